using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Helpers;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public partial class AB_BaseController : Controller
    {
        /// <summary>
        /// Private, internal reference to framework's framework helper
        /// </summary>
        private AB_FrameworkHelper _fh = null;

        /// <summary>
        /// Returns reference to the framework helper of the current http application instance
        /// (Framework :: Framework Helper)
        /// </summary>
        public AB_FrameworkHelper ap_FrameworkHelper
        {
            get
            {
                // if off, get it!
                if (_fh == null)
                {
                    // wait until it is there, may not be, so check for 5 secs, then continue
                    for (int i =0; i < 50; ++i)
                    {
                        // get reference
                        _fh = AB_MvcApplicationExtensions.ap_FrameworkHelper(this.HttpContext.ApplicationInstance);
                        // if we have it, break and continue
                        if (_fh != null) break;
                        // put thread to sleep 
                        System.Threading.Thread.Sleep(100);
                    }
                }

                return _fh;
            }
        }

        /// <summary>
        /// Used to get the default style of the detail sections
        /// </summary>
        protected string ap_DefaultDetailStyle
        {
            get
            {
                return ConfigurationManager.AppSettings["Detail.Style.Default"] ?? "ButtonTabs";
            }
        }

        /// <summary>
        /// Used to get whether the detail sections are accordian type or not
        /// </summary>
        protected bool ap_DetailIsAccordian
        {
            get
            {
                if (this.ap_DefaultDetailStyle == "ButtonTabs") return true;

                bool retVal;
                if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["Detail.Sections.Accordian"], out retVal))
                {
                    return retVal;
                }
                return false;
            }
        }

        public static string am_GetExpBarCustomCacheString(string modulenum, System.Web.SessionState.HttpSessionState session)
        {
            int z;
            if (int.TryParse(modulenum, out z))
                return am_GetExpBarCustomCacheString(z, session);
            return null;
        }

        public static string am_GetExpBarCustomCacheString(int modulenum, System.Web.SessionState.HttpSessionState session)
        {
            if (session == null) return null;
            Dictionary<int, FormCollection> moduleDict = session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (moduleDict == null) return null;
            FormCollection modValue;
            if (!moduleDict.TryGetValue(modulenum, out modValue)) return null;

            StringBuilder str = new StringBuilder();
            foreach (string key in modValue.AllKeys)
            {
                string val = modValue[key];
                if (!string.IsNullOrWhiteSpace(val))
                {
                    str.Append(key + "=" + val + ";");
                }
            }
            return str.ToString();
        }
    }

    public partial class AB_BaseController // Helper methods
    {
        private const string EXPLORER_BAR_DICT = "ExplorerBarDictionary";
        /// <summary>
        /// Get current search/filter data in the explorer bar, for the specified module
        /// </summary>
        /// <param name="modulenum"></param>
        /// <returns></returns>
        protected FormCollection am_GetExpBarData(int modulenum)
        {
            Dictionary<int, FormCollection> moduleDict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (moduleDict == null) moduleDict = new Dictionary<int, FormCollection>();
            FormCollection modValue;
            if (!moduleDict.TryGetValue(modulenum, out modValue)) modValue = new FormCollection(); // new form collection is basically empty
            return modValue;
        }
        /// <summary>
        /// Set current search/filter data in the explorer bar, for the specified module
        /// </summary>
        /// <param name="modulenum"></param>
        /// <param name="expBarData"></param>
        protected void am_SetExpBarData(int modulenum, FormCollection expBarData)
        {
            Dictionary<int, FormCollection> moduleDict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (moduleDict == null)
            {
                moduleDict = new Dictionary<int, FormCollection>();
                Session[EXPLORER_BAR_DICT] = moduleDict;
            }
            moduleDict[modulenum] = expBarData;
        }

        /// <summary>
        /// Clear current search/filter data in all explorer bars
        /// </summary>
        public void am_ClearAllExpBarData()
        {
            Session.Remove(EXPLORER_BAR_DICT);
        }

        /// <summary>
        /// Clear current search/filter data in the explorer bar for the specified module
        /// </summary>
        /// <param name="modulenum"></param>
        public void am_ClearExpBarData(int modulenum)
        {
            Dictionary<int, FormCollection> moduleDict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (moduleDict != null && moduleDict.ContainsKey(modulenum))
            {
                moduleDict.Remove(modulenum);
            }
        }

        /// <summary>
        /// True if the explorer bar has search/filter data, for the specified module
        /// </summary>
        /// <param name="modulenum"></param>
        /// <returns></returns>
        protected bool am_HasExpBarData(int modulenum)
        {
            Dictionary<int, FormCollection> moduleDict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            return (moduleDict != null && moduleDict.ContainsKey(modulenum));
        }
        /// <summary>
        /// True if the module has search/filter data in the explorer bar
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public bool am_IsSearchActive(AB_ModuleEntity module)
        {
            return am_HasExpBarData(module.ModuleNumber) && am_GetExpBarData(module.ModuleNumber).Count > 0;
        }
        /// <summary>
        /// Current number of records for the module, as determined by search/filter data, and optionally linking to parent record
        /// </summary>
        /// <param name="module"></param>
        /// <param name="parentRecord"></param>
        /// <param name="ignoreActiveSearch"></param>
        /// <returns></returns>
        public int? am_CurrentRecordCount(AB_ModuleEntity module, AB_BusinessObjectEntityBase parentRecord = null, bool ignoreActiveSearch = false, AB_BusinessObjectEntityBase searchEnt = null)
        {
            if (parentRecord != null) ignoreActiveSearch = true;
            FormCollection expBarCollection = ignoreActiveSearch ? null : this.am_GetExpBarData(module.ModuleNumber);
            if (searchEnt != null || (expBarCollection != null && expBarCollection.Count > 0))
            {
                // More complicated when search/filter is in play, need to pass that in
                if (searchEnt == null)
                {
                    searchEnt = module.am_CreateDataEntity();
                    AB_EntityProperties.SetProperties(searchEnt, expBarCollection as System.Collections.Specialized.NameValueCollection);
                }
                return ap_FrameworkHelper.am_FetchRecordCount(module, null, searchEnt);
            }
            else
            {
                return ap_FrameworkHelper.am_FetchRecordCount(module, parentRecord, null);
            }
        }
    }

    public partial class AB_BaseController // Logger methods
    {
        /// <summary>
        /// Returns reference to the logger of the current http application instance
        /// </summary>
        public AB_ILogger ap_Logger
        {
            get
            {
                return AB_MvcApplicationExtensions.ap_Logger(this.HttpContext.ApplicationInstance);
            }
        }
        /// <summary>
        /// write debug message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        public void am_LogDebug(string message, string location = "")
        {
            ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.DEBUG, location, message);
        }
        /// <summary>
        /// write error message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        public void am_LogError(string message, string location = "")
        {
            ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.ERROR, location, message);
        }
        /// <summary>
        /// write fatal error message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        public void am_LogFatal(string message, string location = "")
        {
            ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.FATAL, location, message);
        }

        /// <summary>
        /// write info message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        public void am_LogInfo(string message, string location = "")
        {
            ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.INFO, location, message);
        }


        /// <summary>
        /// write warning message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        public void am_LogWarn(string message, string location = "")
        {
            ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.WARN, location, message);
        }
    }

    public partial class AB_BaseController  // Helper Functions for model state errors 
    {
        /// <summary>
        /// manually trigger validate entity ('model' here), generally used to simulate a reactive
        /// behavior in a client-side (such as triggering other validation on an onblur event for a text field)
        /// </summary>
        /// <param name="model"></param>
        protected void am_TriggerValidate(IValidatableObject model)
        {
            var validationResults = model.Validate(new ValidationContext(model, null, null));
            var keys = ModelState.Keys.ToList();
            var values = ModelState.Values.ToList();
            foreach (var error in validationResults)
            {
                var memberNames = error.MemberNames.ToList();
                if (memberNames.Count == 0)
                {
                    memberNames.Add(string.Empty);
                }
                foreach (var memberName in memberNames)
                {
                    var keyIndex = keys.IndexOf(memberName);

                    if (keyIndex == -1 || (values[keyIndex].Errors.All(i => i.ErrorMessage != error.ErrorMessage)))
                    {
                        ModelState.AddModelError(memberName, error.ErrorMessage);
                        keys = ModelState.Keys.ToList();
                        values = ModelState.Values.ToList();
                    }
                }
            }
        }
        /// <summary>
        /// store current model state in TempData, for later re-use (e.g. between redirects, in such cases Model is null by default)
        /// </summary>
        protected void am_StoreModelStateErrors()
        {
            TempData["_AB_ModelStateCache"] = ModelState;
        }
        /// <summary>
        /// Clears any cached model state (see am_StoreModelStateErrors()) from TempData
        /// </summary>
        protected void am_ClearModelStateErrors()
        {
            TempData.Remove("_AB_ModelStateCache");
        }
        /// <summary>
        /// Restores cached model state errors (see am_StoreModelStateErrors())
        /// </summary>
        protected void am_RestoreModelStateErrors()
        {
            var c = TempData["_AB_ModelStateCache"] as ModelStateDictionary;
            if (c == null) return;
            var keys = ModelState.Keys.ToList();
            var values = ModelState.Values.ToList();
            foreach (string key in c.Keys)
            {
                var errors = c[key].Errors;
                foreach (var error in errors)
                {
                    var keyIndex = keys.IndexOf(key);
                    if (keyIndex == -1 || (values[keyIndex].Errors.All(i => i.ErrorMessage != error.ErrorMessage)))
                        ModelState.AddModelError(key, error.ErrorMessage);
                }
            }
        }
    }
}
