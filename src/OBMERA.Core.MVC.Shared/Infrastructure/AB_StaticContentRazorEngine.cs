using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using System.Web.SessionState;

namespace OBMERA.Core.MVC.Shared.Infrastructure
{
    public class AB_StaticContentRazorEngine : RazorViewEngine
    {
        public static string CacheFormat = "~/Views/{1}/Cache/{0}.cshtml";

        public AB_StaticContentRazorEngine()
        {
            AreaMasterLocationFormats = new string[0];
            AreaPartialViewLocationFormats = new string[0];
            AreaViewLocationFormats = new string[0];
            PartialViewLocationFormats = new string[0];
            ViewLocationFormats = new string[0];

            // Here we set the root path of the view engine to the root of our cached view directory.
            var locationFormats = new[] { CacheFormat };

            PartialViewLocationFormats = locationFormats;
            ViewLocationFormats = locationFormats;
        }
    }
}
