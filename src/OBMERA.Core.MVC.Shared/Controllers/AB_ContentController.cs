/*
 * Serves files embedded as manifest resources in this assembly. ContentFile matches the requested
 * id against resource names by suffix and streams the first match with a MIME type chosen from its
 * extension; Index lists every resource name and is limited to local requests. Responses are
 * cached on the client for an hour, and the session is read only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action;

namespace OBMERA.Core.MVC.Shared.Controllers
{
    [OutputCache(Duration = 3600, Location = System.Web.UI.OutputCacheLocation.Client)]  // 3600 seconds == 60 minutes == 1 hour
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AB_ContentController : Controller
    {

        [HttpGet]
        [AB_Restricted(LocalOnly = true)]
        public ActionResult Index()
        {
            string[] lis = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            return View(lis);
        }



        [HttpGet]
        public FileStreamResult ContentFile(string id)
        {
            FileStreamResult result;

            try
            {
                List<string> manifestResources = Assembly.GetExecutingAssembly().GetManifestResourceNames().ToList<string>();
                // Case-insensitive suffix match, e.g. id "site.css" matches
                // "App.Content.site.css"; the first match in manifest order wins.
                var myResource = manifestResources.FirstOrDefault(f => f.EndsWith("." + id, StringComparison.InvariantCultureIgnoreCase));

                result = new FileStreamResult(Assembly.GetExecutingAssembly().GetManifestResourceStream(myResource), GetMIMEType(id));
            }
            catch (Exception)
            {

                // Any failure becomes a 404, including no match, since a null name makes
                // GetManifestResourceStream throw.
                throw new HttpException(404, "Resource not found.");
            }

            return result;
        }

        private string GetMIMEType(string fileId){
            // Takes the text from the last dot, dot included; an id with no dot makes Substring
            // throw, which ContentFile turns into a 404, and the lookup is case-sensitive, so
            // ".CSS" falls back to octet-stream.
            string extension = fileId.Substring(fileId.LastIndexOf('.'));
            string mimeType;
            if (_MimeTypes.TryGetValue(extension, out mimeType)) return mimeType;
            else
                return "application/octet-stream";
        }

        private static Dictionary<string, string> _MimeTypes = new Dictionary<string, string>(){
            {".js","text/javascript"},
            {".css","text/css"},
            {".png","image/png"},
            {".jpg","image/jpg"},
            {".gif","image/gif"},
            {".xml","text/xml"},
            {".html","text/html"},
            {".txt","text/plain"}
        };


    }
}
