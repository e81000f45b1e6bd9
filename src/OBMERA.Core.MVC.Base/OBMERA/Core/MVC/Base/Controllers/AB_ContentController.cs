/*
 * Serves files embedded as manifest resources in this assembly. Responses are cached on the client
 * for an hour, and session state is read-only. Index lists every resource name, restricted to
 * local requests. ContentFile streams the first resource whose name ends with "." plus the id,
 * typed by its extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using System.Reflection;


namespace OBMERA.Core.MVC.Base.Controllers
{
    [OutputCache(Duration = 3600, Location = System.Web.UI.OutputCacheLocation.Client)]
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AB_ContentController : Controller
    {
        private static Dictionary<string, string> _MimeTypes = new Dictionary<string, string>
        {
            { ".js", "text/javascript" },
            { ".css", "text/css" },
            { ".png", "image/png" },
            { ".jpg", "image/jpg" },
            { ".gif", "image/gif" },
            { ".xml", "text/xml" },
            { ".html", "text/html" },
            { ".txt", "text/plain" },
        };

        [HttpGet]
        [AB_Restricted(LocalOnly=true)]
        public ActionResult Index()
        {
            var resourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            return View(resourceNames);
        }

        [HttpGet]
        public FileStreamResult ContentFile(string id)
        {
            try
            {
                var names = Assembly.GetExecutingAssembly().GetManifestResourceNames().ToList();
                // The match ignores case, so id "site.css" finds a name such as
                // "X.Content.site.css".
                var fileName = names.FirstOrDefault(f => f.EndsWith("." + id, StringComparison.InvariantCultureIgnoreCase));
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName);
                return new FileStreamResult(stream, GetMIMEType(id));
            }
            catch (Exception)
            {
                // Any failure becomes a 404. For example, when no name matches, fileName is null
                // and GetManifestResourceStream throws ArgumentNullException.
                throw new HttpException(404, "Resource not found.");
            }
        }

        private string GetMIMEType(string fileId)
        {
            // The extension runs from the last dot, and any extension missing from the table falls
            // back to application/octet-stream.
            var fileExtension = fileId.Substring(fileId.LastIndexOf('.'));
            string mimeType;
            if (_MimeTypes.TryGetValue(fileExtension, out mimeType))
                return mimeType;
            else
                return "application/octet-stream";
        }
    }
}
