/*
 * Razor engine that finds views and partials only in Cache folders, first under the current
 * controller and then under Main, with every area location emptied.
 */
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure
{
    public class AB_StaticContentRazorEngine : RazorViewEngine
    {
        public static string CacheFormat = "~/Views/{1}/Cache/{0}.cshtml";

        public AB_StaticContentRazorEngine() : base()
        {
            AreaMasterLocationFormats = new string[] { };
            AreaPartialViewLocationFormats = new string[] { };
            AreaViewLocationFormats = new string[] { };
            PartialViewLocationFormats = new string[] { };
            ViewLocationFormats = new string[] { };

            // CacheFormat is read here, so a later change affects only engines built afterwards;
            // for Home/Index the probes are ~/Views/Home/Cache/Index.cshtml, then
            // ~/Views/Main/Cache/Index.cshtml.
            var locations = new string[] { CacheFormat, "~/Views/Main/Cache/{0}.cshtml" };
            PartialViewLocationFormats = locations;
            ViewLocationFormats = locations;
        }
    }
}
