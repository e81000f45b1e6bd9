/*
 * Adds one more Razor view engine, AB_StaticContentRazorEngine, after the global engines, so those
 * already registered are asked for views first.
 */
using OBMERA.Core.MVC.Shared.Infrastructure;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.App_Start {
    public static class AB_StaticContentRazorEngineStart {
        public static void Start() {

            var customProvider = new OBMERA.Core.MVC.Shared.Infrastructure.AB_StaticContentRazorEngine();
            ViewEngines.Engines.Add(customProvider);
        }
    }
}
