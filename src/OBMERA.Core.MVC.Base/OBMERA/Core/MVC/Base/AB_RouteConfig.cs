using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.MVC.Base.Infrastructure.Routing;

namespace OBMERA.Core.MVC.Base
{
    public class AB_RouteConfig
    {
        /// <summary>
        /// Configure friendly routes exposed in a Web application that uses Accelerator.
        /// </summary>
        /// <remarks>
        /// Generic routes and Accelerator routes require special handling. The two major concerns are:
        /// 
        /// 1) Routes need to be added in the correct order as routes registered earlier have higher precedence. You
        /// shouldn't be matching /ProjectInformation/project/0580200002 with a {controller}/{action} route with earlier
        /// registration and an index of 0580200002.
        /// 
        /// 2) Content files like CSS, JS, or image files need to be served (via AB_ContentController). This special 
        /// framework controller should have a specific set of routes (to ensure no other controller can be confused 
        /// with it, and to provide precedence for its routing). It's important to keep this set of routes broad so that
        /// only AB_ContentController gets served, and not, for instance, the Main page.
        /// </remarks>
        /// <param name="routeFlags"></param>
        /// <see cref="RouteFlags"/>
        public static void RegisterRoutes(RouteCollection routes, RouteFlags routeFlags
            = RouteFlags.AB_Content | RouteFlags.MainContentBrowser)
        {
            // Generic route flags are not supported. See RegisterGenericRoutes.
            if ((routeFlags & (AB_RouteConfig.RouteFlags.MainGeneric | RouteFlags.AppModuleGeneric)) > 0)
                throw new ArgumentException("Use generic route flags with RegisterGenericRoutes", "routeFlags");

            // If performing a RegisterRoutes call from Application_Start, ignore unmatched AXD requests
            if (routes.Count == 0) routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            if ((routeFlags & AB_RouteConfig.RouteFlags.AB_Content) == AB_RouteConfig.RouteFlags.AB_Content)
            {
                // Project catalog images (sorry)
                routes.MapRoute(null,
                    "AB_Content/img/Accelerator/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                // Image content
                routes.MapRoute(null,
                    "AB_Content/img/AcceleratorCore/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/img/MVC/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/img/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                // CSS content
                routes.MapRoute(null,
                    "AB_Content/css/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/css/images/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/css/themes/obmera.dark/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/css/jquery-ui-themes-1.9.2/themes/smoothness/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/css/jquery-ui-themes-1.9.2/themes/smoothness/images/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                // JS content
                routes.MapRoute(null,
                    "AB_Content/js/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                routes.MapRoute(null,
                    "AB_Content/Scripts/{id}",
                    new
                    {
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    });

                // Support generic AB_ContentController actions. Must be the last route added in the AB_Content group.
                routes.MapRoute(
                    null,
                    "AB_Content/{action}/{id}",
                    new
                    {
                        // Changing this signature? It may affect the AB_OpenAccess filter in most Accelerator projects
                        controller = "AB_Content",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_ContentController.ContentFile)
                    }
                );
            }

            if ((routeFlags & AB_RouteConfig.RouteFlags.ModuleFriendlyUrls) == AB_RouteConfig.RouteFlags.ModuleFriendlyUrls)
            {
                // Module naturalization
                routes.Add("ModuleRoutes", new AB_ModuleRoute());
            }

            if ((routeFlags & AB_RouteConfig.RouteFlags.MainContentBrowser) == AB_RouteConfig.RouteFlags.MainContentBrowser)
            {
                // Supports certain URLs in the main content browser - pages with no parameters
                routes.MapRoute(
                    null,
                    "About",
                     new
                     {
                         controller = "Main",
                         action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.About)
                     }
                );

                routes.MapRoute(
                    null,
                    "Main",
                    new
                    {
                        controller = "Main",
                        action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.Index)
                    }
                );

                routes.MapRoute(null, "Main/Index/{modulenum}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.Index),
                    modulenum = UrlParameter.Optional
                });

                routes.MapRoute(null, "Main/Index/{modulenum}/{style}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.Index),
                    modulenum = UrlParameter.Optional,
                    style = UrlParameter.Optional
                });

                routes.MapRoute(null, "Main/SubBrowser/{modulenum}/{record_unique_key}/{sbkey}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.SubBrowser),
                    modulenum = UrlParameter.Optional,
                    record_unique_key = UrlParameter.Optional,
                    sbkey = UrlParameter.Optional
                });

                routes.MapRoute(null, "Main/MenuBar/{modulenum}/{commandBarLocation}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.MenuBar),
                    modulenum = UrlParameter.Optional,
                    commandBarLocation = UrlParameter.Optional
                });


                // Supports common URL paths for the detail form - /Main/[action]/[modulenum]/[record_unique_key]
                routes.MapRoute(null, "Main/{action}/{modulenum}/{record_unique_key}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.Detail),
                    modulenum = UrlParameter.Optional,
                    record_unique_key = UrlParameter.Optional
                });

            }
        }

        /// <summary>
        /// Registers generic routes that allow you to interface with any {controller-name} directly.
        /// </summary>
        /// <remarks>
        /// If you are not specifically registering routes for your controllers, you may wish to use
        /// the generic route configurations.
        /// </remarks>
        /// <param name="routeFlags">a combination of generic route config values from RouteFlags.</param>
        public static void RegisterGenericRoutes(RouteCollection routes, RouteFlags routeFlags
                    = RouteFlags.MainGeneric | RouteFlags.AppModuleGeneric)
        {
            if ((routeFlags & (RouteFlags.AB_Content | RouteFlags.MainContentBrowser)) > 0)
                throw new ArgumentException("Use non-generic route flags with RegisterRoutes", "routeFlags");

            if ((routeFlags & RouteFlags.MainGeneric) == RouteFlags.MainGeneric)
            {
                // For MVC exploration and troubleshooting, this really ought to be specified, but it can bypass
                // module loading logic. With that in mind, we default to off.
                routes.MapRoute(null, "Main/{action}/{id}", new
                {
                    controller = "Main",
                    action = nameof(OBMERA.Core.MVC.Base.Controllers.AB_MainController.Index),
                    id = UrlParameter.Optional
                });
            }

            if ((routeFlags & RouteFlags.AppModuleGeneric) == RouteFlags.AppModuleGeneric)
            {
                routes.MapRoute(null, "{controller}/{action}/{modulenum}/{record_unique_key}", new
                {
                    controller = "Home",
                    action = "Index",
                    modulenum = UrlParameter.Optional,
                    record_unique_key = UrlParameter.Optional
                });
            }
        }

        /// <summary>
        /// Combination of route flags to configure
        /// </summary>
        [Flags]
        public enum RouteFlags
        {
            /// <summary>
            /// Don't configure any Core Accelerator specific routes.
            /// </summary>
            None,


            /// <summary>
            /// Configure routes that allow AB_ContentController to fetch content files.
            /// </summary>
            AB_Content = 1,


            /// <summary>
            /// Configure routes that exist for the Core Accelerator main content browser
            /// </summary>
            MainContentBrowser = 2,


            /// <summary>
            /// Configure generic routes that allow you to access {controller}/{action}/{id} on AB_MainController
            /// </summary>
            MainGeneric = 4,


            /// <summary>
            /// Configure the generic route that allows you to access any {controller-name}/{action}/{id}, where
            /// controller-name is an Accelerator MVC View with an AB_ViewMainModel view model model (ideally derived
            /// from AB_ApplicationModuleModel).
            /// </summary>
            AppModuleGeneric = 8,


            /// <summary>
            /// Configure module friendly URLs for all modules in the Core Accelerator system (app_mod_maintenance)
            /// </summary>
            /// <remarks>
            /// Status: BETA - Please report issues
            /// </remarks>
            ModuleFriendlyUrls = 16,
        }
    }
}
