using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract class AB_MainController : AB_BaseController
    {
        [HttpGet]
        public virtual ActionResult About()
        {
            #region Security - Authentication

            //  NEEDED OR NOT? DETERMINES IF THE USER IS LOGGED IN OR NOT AND GETS THEM INTO THE DefaultController REGISTRATION/LOGIN PROCESS
            if (HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
            {
                // NB: this function requires a logged in user; GlobalApplication will have redirected to the login page

                return RedirectToAction("Index", "Home", new { startpage = Request.RawUrl });
            }

            #endregion Security

            if (ap_FrameworkHelper != null)
            {
                //  SHOULD BE DONE ON SUCCESSFUL LOG IN SO IT COULD BE DONE ONLY ONCE INSTEAD OF EVERY TIME A LINK IS CLICKED (EVEN AJAX/ JSON ONES?)
                ViewBag.Versions = ap_FrameworkHelper.am_FetchAcceleratorVersions();
            }

            return View();
        }
        
        [ChildActionOnly]
        [Obsolete("Use HtmlHelpers.am_RenderMenuBar instead")]
        public virtual ActionResult MenuBar(int? modulenum, string commandBarLocation, string style = "GridList")
        {
            AB_ModuleEntity o_ModuleEntity = null;

            if (modulenum != null)
            {
                o_ModuleEntity = ap_FrameworkHelper.am_GetModuleByModuleNumber((int)modulenum);

                ViewBag.CommandBars = ap_FrameworkHelper.am_GetCommandBars(o_ModuleEntity, commandBarLocation, false);
            }

            #region MobileRemoveExpBar

            ViewBag.Location = commandBarLocation;
            ViewBag.Style = style;

            #endregion

            return PartialView(o_ModuleEntity);
        }

        [ChildActionOnly]
        [Obsolete("Use HtmlHelpers.am_RenderContentHeader instead")]
        public virtual ActionResult ContentHeader(int? modulenum, string commandBarLocation, string style = "GridList")
        {
            AB_ModuleEntity o_ModuleEntity = null;

            if (modulenum != null)
            {
                o_ModuleEntity = ap_FrameworkHelper.am_GetModuleByModuleNumber((int)modulenum);

                ViewBag.CommandBars = ap_FrameworkHelper.am_GetCommandBars(o_ModuleEntity, commandBarLocation, false);
            }

            #region MobileRemoveExpBar

            ViewBag.Location = commandBarLocation;
            ViewBag.Style = style;

            #endregion

            return PartialView("_ContentHeader", o_ModuleEntity);
        }

        public virtual ActionResult Navigator(int? appId)
        {
            return View("_Navigator", appId);
        }




        public virtual ActionResult RecordDetails(string modulenum, string record_unique_key, string style = "Detail")
        {
            #region Security - Authentication

            //  NEEDED OR NOT? DETERMINES IF THE USER IS LOGGED IN OR NOT AND GETS THEM INTO THE DefaultController REGISTRATION/LOGIN PROCESS
            if (HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
            {
                // NB: this function requires a logged in user; GlobalApplication will have redirected to the login page

                return RedirectToAction("Index", "Home");
            }

            #endregion Security

            // Refetch Bug 47246 : Module is NULL when sent back from Client to Controller by Ajax in Record Details when a Sub B is open
            {

                ViewBag.Style = style;
                ViewBag.UniqueKey = record_unique_key;

                // as of 28.12.2012 record details pages are expected to include modulenum in the parameters
                // but we have a scenario where it is not; this identifies it so we can check why
                if (string.IsNullOrWhiteSpace(modulenum))
                {
                    ap_Logger.am_WriteLog(GetType().Name, AB_LogLevel.Warn, "RecordDetails", "Module /RecordDetails called with no module number. " + Request.RawUrl );
                }

                int parsedModuleNum;
                var modEntityC = string.IsNullOrWhiteSpace(modulenum) ? this.am_GetModuleEntity((int?)null) : int.TryParse(modulenum, out parsedModuleNum) ? this.am_GetModuleEntity(parsedModuleNum) : null;

                // Bug 45937 : [System Error] Nullreference error is displayed when tampering URL in Detail page (removed url from message text) 
                if (modEntityC == null)
                {
                    if (!string.IsNullOrWhiteSpace(modulenum)) ap_Logger.am_WriteLog(GetType().Name, AB_LogLevel.Warn, "RecordDetails", "Module number " + modulenum + " not returned by am_GetModuleEntity. " + Request.RawUrl);
                    ViewBag.ModuleNumber = modulenum;
                    return View("ModuleNotFound", null);
                }
                else // Bug 47246 : Module is NULL when sent back from Client to Controller by Ajax in Record Details when a Sub B is open
                {
                    Session["Module"] = modEntityC;
                    return View("_RecordDetails", modEntityC);
                }
            }
        }


        [AB_AjaxOnly]
        public virtual ActionResult am_ModuleGridContent(int modulenum, string style, string record_unique_key = null, int? sbkey = null, string pe = null)
        {
            var o_FrameworkHelper = Session["FrameworkHelper"] as AB_FrameworkHelper;

            var o_ModuleEntity = this.am_GetModuleEntity(modulenum);

            ViewBag.style = style;
            ViewBag.CurrentSB = sbkey;
            ViewBag.UniqueKey = record_unique_key;
            ViewBag.PagingEntityID = pe;  // Bug 46847 : [Details] Incorrect page size shows up while switching b/w details and grid view

            return PartialView("_MultipleRecordDisplayContent", o_ModuleEntity);
        }


        public virtual ActionResult Index(string modulenum, string style, string context = null, string record_unique_key = null)
        {

            bool isMobileIndex = (AB_MvcApplication.am_GetDisplayModeId(this.HttpContext) == DisplayMode.Mobile.ToString());
        
            #region Security - Authentication

            //  NEEDED OR NOT? DETERMINES IF THE USER IS LOGGED IN OR NOT AND GETS THEM INTO THE DefaultController REGISTRATION/LOGIN PROCESS

            if (HttpContext.ApplicationInstance.ap_ValidatedUser() == null)
            {
                // NB: this function requires a logged in user; GlobalApplication will have redirected to the login page

                return RedirectToAction("Index", "Home", new { startpage = Request.RawUrl });
            }

            #endregion Security

            TempData["MobileDataUrl"] =   String.Concat("data-url=", Url.Action("Index" , "Main")); // attribute for modile navigation
        

            if (isMobileIndex)
            {
                // if user provided the modulenum parameter we can load the list view straight away

                if (!string.IsNullOrWhiteSpace(modulenum))
                {
                    return RedirectToAction("Module" , "Main", new {modulenum = modulenum, style = style, context = context, record_unique_key = record_unique_key});
                }

                // otherwise we need to provide module lists by category for the user to browse


                else
                {
                
                    am_ClearAllExpBarData();
                }
            }

            return this.am_IndexDisplay(modulenum, style, RedirectToAction, View, "Index", context, record_unique_key);
        }    

        public virtual ActionResult Module(string modulenum, string style, string context = null, string record_unique_key = null)
        {
            TempData["MobileDataUrl"] = String.Concat("data-url=", Url.Action("Module","Main", new{modulenum = modulenum })); // attribute for modile navigation
            return this.am_IndexDisplay(modulenum, style, RedirectToAction, View, "_MultipleRecordDisplay", context, record_unique_key);
        }




        [HttpGet]
        public virtual ActionResult Detail(string modulenum, string record_unique_key, string context = null)
        {
            ViewBag.DetailStyle = ap_DefaultDetailStyle;
            ViewBag.DetailSectionAccordian = ap_DetailIsAccordian;
            string tmpString = TempData["CurrentSections"] as string;
            ViewBag.CurrentSections = string.IsNullOrWhiteSpace(tmpString) ? new List<string>() : new List<string>(tmpString.Split(','));

            return this.am_DetailForm(modulenum, record_unique_key, "Detail", RedirectToAction, View, "", "Index", null);
        }

        [HttpGet]
        public virtual ActionResult SubBrowser(string modulenum, string record_unique_key, int sbkey)
        {
            ViewBag.DetailStyle = ap_DefaultDetailStyle;
            ViewBag.DetailSectionAccordian = ap_DetailIsAccordian;
            string tmpString = TempData["CurrentSections"] as string;
            ViewBag.CurrentSections = string.IsNullOrWhiteSpace(tmpString) ? new List<string>() : new List<string>(tmpString.Split(','));

            var entity = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(sbkey);
            ViewBag.SubBrowserNamespace = entity != null ? entity.Namespace : ((sbkey == 90000103) ? "Remark" : "Unknown");
            ViewBag.CurrentSB = sbkey;

            TempData["IsSubBrowser"] = true;

            return this.am_DetailForm(modulenum, record_unique_key, "SubBrowser", RedirectToAction, View , "", "Index", null);       
        }
    
        [HttpGet]
        public virtual ActionResult Audit(string modulenum, string record_unique_key)
        {

            ViewBag.DetailStyle = ap_DefaultDetailStyle;
            ViewBag.DetailSectionAccordian = ap_DetailIsAccordian;
            string tmpString = TempData["CurrentSections"] as string;
            ViewBag.CurrentSections = string.IsNullOrWhiteSpace(tmpString) ? new List<string>() : new List<string>(tmpString.Split(','));
            return this.am_DetailForm(modulenum, record_unique_key, "Audit", RedirectToAction, View, "", "Index", null);
        }

        // Stub, pending plugins
        [HttpGet]
        public virtual ActionResult Create(string modulenum, string context = null, string parentInfo = null)
        {
            return this.am_DetailForm(modulenum, null, "Create", RedirectToAction, View, "", "Index", parentInfo);
        }

        // Stub, pending plugins
        [HttpPost]
        public virtual ActionResult Create(string modulenum, FormCollection collection)
        {
            return this.am_DetailForm(modulenum, null, "Create", RedirectToAction, View, "", "Index", null);
        }

        // Stub, pending plugins
        [HttpGet]
        public virtual ActionResult Copy(string modulenum, string record_unique_key, string context = null, string parentInfo = null)
        {
            return this.am_DetailForm(modulenum, record_unique_key, "Copy", RedirectToAction, View, "", "Index", parentInfo);
        }

        // Stub, pending plugins
        [HttpPost]
        public virtual ActionResult Copy(string modulenum, string record_unique_key, FormCollection collection)
        {
            return this.am_DetailForm(modulenum, record_unique_key, "Copy", RedirectToAction, View, "", "Index", null);
        }

        // Stub, pending plugins
        [HttpGet]
        public virtual ActionResult Edit(string modulenum, string record_unique_key, string error , string context = null)
        {
            TempData["MobileDataUrl"] = String.Concat("data-url=", Url.Action("Edit", "Main", new { modulenum = modulenum, record_unique_key = record_unique_key})); // attribute for modile navigation
            return this.am_DetailForm(modulenum, record_unique_key, "Edit", RedirectToAction, View, error, "Index", null);
        }

        // Stub, pending plugins
        [HttpGet]
        public virtual ActionResult Delete(string modulenum, string record_unique_key, string context = null)
        {
            return this.am_DetailForm(modulenum, record_unique_key, "Delete", RedirectToAction, View, "", "Index", null);
        }


    #region AJAX

        [AB_AjaxOnly]
        public virtual void ShowHideMenu(bool value)
        {
            var o_ValidatedUser = HttpContext.ApplicationInstance.ap_ValidatedUser();

            if (o_ValidatedUser != null)
            {
                o_ValidatedUser.ap_UISettings.ap_ShowMenu = value;
            }
        }

    #endregion AJAX
    }
}
