/*
 * Registers the application's MVC routes, picking route groups from a RouteFlags bit mask. Two
 * entry points split the flags: RegisterRoutes handles content files, the main content browser and
 * module-friendly URLs, and RegisterGenericRoutes handles the broad catch-all patterns. Routing
 * tries routes in the order they were added and uses the first match, so when both are used,
 * RegisterRoutes runs first to keep specific patterns ahead of the generic ones.
 */
#region Using

using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using OBMERA.Core.MVC.Shared.Infrastructure.Routing;

#endregion

namespace OBMERA.Core.MVC.Shared {
    public class AB_RouteConfig {

        #region Methods
        public static void RegisterRoutes(RouteCollection routes, RouteFlags routeFlags = RouteFlags.AB_Content | RouteFlags.MainContentBrowser) {
            // Any generic bit makes this throw. For example, AB_Content|MainGeneric is 5, and 5 &
            // 12 gives 4, which is greater than zero.
            if ((routeFlags & (RouteFlags.MainGeneric | RouteFlags.AppModuleGeneric)) > 0)
                throw new ArgumentException("Use generic route flags with RegisterGenericRoutes", "routeFlags");

            // The .axd ignore rule is added only to an empty collection, so it comes ahead of
            // every mapped route and a second call does not add it again.
            if (routes.Count == 0) routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // The fixed folder routes come before the AB_Content/{action}/{id} route because that
            // route would also match AB_Content/img/x.png, with action taken as "img". Each folder
            // route takes exactly one {id} segment after its prefix.
            if ((routeFlags & RouteFlags.AB_Content) == RouteFlags.AB_Content) {
				//AB_Content/img/Accelerator is for backwards compatibility only
				routes.MapRoute(null, "AB_Content/img/Accelerator/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/img/AcceleratorCore/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/img/MVC/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/img/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/css/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/css/images/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/css/themes/obmera.dark/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/css/jquery-ui-themes-1.9.2/themes/smoothness/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/css/jquery-ui-themes-1.9.2/themes/smoothness/images/{id}", new { controller = "AB_Content", action = "ContentFile" });
				routes.MapRoute(null, "AB_Content/js/{id}", new { controller = "AB_Content", action = "ContentFile" });
                routes.MapRoute(null, "AB_Content/Scripts/{id}", new { controller = "AB_Content", action = "ContentFile" });
                routes.MapRoute(null, "AB_Content/{action}/{id}", new { controller = "AB_Content", action = "ContentFile" });
            }

            if ((routeFlags & RouteFlags.ModuleFriendlyUrls) == RouteFlags.ModuleFriendlyUrls) {
                // Module-friendly URLs are off in the default flags and are added only when
                // ModuleFriendlyUrls is passed in.
                routes.Add("ModuleRoutes", new AB_ModuleRoute());
            }

            if ((routeFlags & RouteFlags.MainContentBrowser) == RouteFlags.MainContentBrowser) {
                routes.MapRoute(null, "About", new { controller = "Main", action = "About" });
                routes.MapRoute(null, "Main", new { controller = "Main", action = "Index" });
                routes.MapRoute(null, "Main/Index/{modulenum}", new { controller = "Main", action = "Index", modulenum = UrlParameter.Optional });
                routes.MapRoute(null, "Main/Index/{modulenum}/{style}", new { controller = "Main", action = "Index", modulenum = UrlParameter.Optional, style = UrlParameter.Optional });
                routes.MapRoute(null, "Main/SubBrowser/{modulenum}/{record_unique_key}/{sbkey}", new { controller = "Main", action = "SubBrowser", modulenum = UrlParameter.Optional, record_unique_key = UrlParameter.Optional, sbkey = UrlParameter.Optional });
                routes.MapRoute(null, "Main/MenuBar/{modulenum}/{commandBarLocation}", new { controller = "Main", action = "MenuBar", modulenum = UrlParameter.Optional, commandBarLocation = UrlParameter.Optional });
                // A URL such as Main/Edit/3/abc gives action Edit, modulenum 3 and
                // record_unique_key abc. This route also matches Main/MenuBar/1/top, so the
                // MenuBar entry above must stay ahead of it.
                routes.MapRoute(null, "Main/{action}/{modulenum}/{record_unique_key}", new { controller = "Main", action = "Detail", modulenum = UrlParameter.Optional, record_unique_key = UrlParameter.Optional });
            }
        }

        public static void RegisterGenericRoutes(RouteCollection routes, RouteFlags routeFlags = RouteFlags.MainGeneric | RouteFlags.AppModuleGeneric) {
            // This check mirrors the one in RegisterRoutes. Passing AB_Content or
            // MainContentBrowser here throws instead of being ignored.
            if ((routeFlags & (RouteFlags.AB_Content| RouteFlags.MainContentBrowser)) > 0)
                throw new ArgumentException("Use non-generic route flags with RegisterRoutes", "routeFlags");

            if ((routeFlags & RouteFlags.MainGeneric) == RouteFlags.MainGeneric) {
                routes.MapRoute(null, "Main/{action}/{id}", new { controller = "Main", action = "Index", id = UrlParameter.Optional });
            }

            if ((routeFlags & RouteFlags.AppModuleGeneric) == RouteFlags.AppModuleGeneric) {
                // With defaults Home and Index, the site root goes to Home/Index. This pattern
                // matches nearly any path of up to four segments, so routes added after it are
                // reached only by longer paths.
                routes.MapRoute(null, "{controller}/{action}/{modulenum}/{record_unique_key}", new { controller = "Home", action = "Index", modulenum = UrlParameter.Optional, record_unique_key = UrlParameter.Optional });
            }
        }

        #endregion


        #region Enums

        /// <summary>
        /// Each value is a separate bit, so groups combine with the | operator. The default for
        /// RegisterRoutes is 1|2 = 3, and the default for RegisterGenericRoutes is 4|8 = 12.
        /// </summary>
        [Flags]
        public enum RouteFlags : int {
            None = 0,
            AB_Content = 1,
            MainContentBrowser = 2,
            MainGeneric = 4,
            AppModuleGeneric = 8,
            ModuleFriendlyUrls = 16
        }

        #endregion

    }

}
