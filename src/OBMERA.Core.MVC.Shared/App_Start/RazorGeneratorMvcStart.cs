/*
 * Adds a precompiled-view engine built over this assembly and registers it as a virtual path
 * factory. It reads HttpContext.Current.Request, so a current request is required.
 */
using OBMERA.Core.MVC.Shared.Infrastructure;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;

namespace OBMERA.Core.MVC.Shared.App_Start {
    public static class RazorGeneratorMvcStart {
        public static void Start() {
            var engine = new RazorGenerator.Mvc.PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly) {
                UsePhysicalViewsIfNewer = HttpContext.Current.Request.IsLocal
            };

            ViewEngines.Engines.Add(engine);
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
