using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.App_Start;

namespace Site
{
    /// <summary>The host's part: the application class and the start-up hooks of OBMERA.Core.MVC.Base.</summary>
    public class MvcApplication : AB_MvcApplication
    {
        protected void Application_Start()
        {
            AB_FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters, new[] { typeof(Controllers.HomeController), typeof(Controllers.LoginController) });
            // AB_ContentController and AB_BaseController stand in Base and in Shared: the controllers of Base answer their names.
            ControllerBuilder.Current.DefaultNamespaces.Add("OBMERA.Core.MVC.Base.Controllers");
            AB_RouteConfig.RegisterRoutes(RouteTable.Routes);
            ModelBinders.Binders.Add(typeof(OBMERA.Core.MVC.Base.Models.AB_ForgotIDModel), new Models.ForgotModelBinder());
            ModelBinders.Binders.Add(typeof(OBMERA.Core.MVC.Base.Models.AB_ForgotPasswordModel), new Models.ForgotModelBinder());
            AB_RouteConfig.RegisterGenericRoutes(RouteTable.Routes);
            RazorGeneratorMvcStart.Start();
            AB_StaticContentRazorEngineStart.Start();
            RazorEngine.Razor.SetTemplateService(new RazorEngine.Templating.TemplateService(new RazorEngine.Configuration.TemplateServiceConfiguration { CompilerServiceFactory = new MonoRazorCompilerServiceFactory() }));
        }
    }
}
