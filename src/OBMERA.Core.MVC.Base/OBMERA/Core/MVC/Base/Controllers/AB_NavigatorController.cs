/*
 * Builds the navigation menu partials from the module and application lists held by
 * ap_FrameworkHelper, and accepts posted navigator state changes. Index and Navigator both pass
 * ap_NavigatorModules as the view model and put ap_Applications in ViewBag. Index also resolves
 * the current module, while Navigator records the requested application id.
 */
using System;
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Models;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract class AB_NavigatorController : AB_BaseController
    {
        [ChildActionOnly]
        public virtual ActionResult Index(string id)
        {
            var data = ap_FrameworkHelper.ap_NavigatorModules;
            ViewBag.Applications = ap_FrameworkHelper.ap_Applications;
            // A null, empty or whitespace id skips the lookup, so the current module stays null
            // for both ViewBag and the navigator model.
            AB_ModuleEntity currentModule = string.IsNullOrWhiteSpace(id) ? null : ap_FrameworkHelper.am_GetModuleByModuleNumber(id);
            ViewBag.CurrentModule = currentModule;
            ViewBag.NavigatorModel = new AB_NavigatorModel(DisplayMode.Desktop, data, 
                currentModule);
            return PartialView("Index", data);
        }

        [HttpPost]
        public JsonResult State(String newState)
        {
            try
            {
                AB_NavigatorModel navData = new AB_NavigatorModel();
                // Sets CurrentState on a newly built model and replies "OK"; any exception thrown
                // is returned as a JSON error carrying its message.
                navData.CurrentState = newState;
                return this.AB_JsonResult("OK");
            }
            catch (Exception ex)
            {
                return this.AB_JsonErrorResult(ex.Message, "", ex);
            }
        }

        public virtual ActionResult Navigator(Int32? appId)
        {
            var data = ap_FrameworkHelper.ap_NavigatorModules;
            ViewBag.Applications = ap_FrameworkHelper.ap_Applications;
            ViewBag.CurrentApplication = appId;

            // On mobile devices am_ClearAllExpBarData runs before the partial is rendered.
            if (AB_MvcApplication.am_GetDeviceType(this.HttpContext) == DisplayMode.Mobile)
            {
                am_ClearAllExpBarData();
            }
            return PartialView("_Navigator", data);
        }
    }
}
