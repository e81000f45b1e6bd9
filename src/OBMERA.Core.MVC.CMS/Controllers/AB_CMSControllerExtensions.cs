using System;
using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.CMS.Controllers
{
    /// <summary>
    /// The JSON result of the CMS controllers, by the names they give its parts: html/content is the markup, data the additional data, redirectUrl the url to go to.
    /// </summary>
    public static class AB_CMSControllerExtensions
    {
        public static JsonResult AB_JsonResult(this Controller controller, string resultCode = "OK", string message = "", string html = null, object data = null, string content = null, string redirectUrl = null)
        {
            return AB_ControllerExtensions.AB_JsonResult(controller, resultCode, message, html ?? content, urlForward: redirectUrl, additionalData: data);
        }
    }

    public partial class AB_MessagesController
    {
        protected JsonResult AB_JsonResult(string resultCode = "OK", string message = "", string markup = null, object dataObject = null)
        {
            return AB_ControllerExtensions.AB_JsonResult(this, resultCode, message, markup, additionalData: dataObject);
        }

        protected JsonResult AB_JsonErrorResult(string message, string markup = "", Exception exception = null)
        {
            return AB_ControllerExtensions.AB_JsonErrorResult(this, message, markup, exception);
        }

        protected JsonResult AB_JsonNotAuthorizedResult()
        {
            return AB_ControllerExtensions.AB_JsonNotAuthorizedResult(this);
        }

        /// <summary>
        /// Opens the record a message refers to: the detail page of the module named by the reference, at the referred key.
        /// </summary>
        protected virtual ActionResult am_RedirectToReference(string referenceName, string referenceKey)
        {
            AB_ModuleEntity module = ap_FrameworkHelper.am_GetModuleByModuleName(referenceName);
            if (module == null)
                return HttpNotFound();
            return RedirectToAction("Detail", "Main", new { modulenum = module.ModuleNumber, record_unique_key = referenceKey });
        }
    }
}
