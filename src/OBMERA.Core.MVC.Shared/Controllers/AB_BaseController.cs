/*
 * Gives MVC controllers shared services: a framework helper and a logger taken from the
 * application instance, detail-style settings read from appSettings, per-module explorer bar
 * search data kept in session, and model-state error handling. Explorer bar data lives in one
 * session dictionary keyed by module number; am_SetExpBarData writes it, the get, has and clear
 * methods read or prune it, and am_IsSearchActive and am_CurrentRecordCount use it to decide
 * whether a record count is filtered by a search. Validation errors are merged into ModelState
 * without repeating a message, and can be parked in TempData and merged back on a later request.
 * Ajax requests that throw get a JSON error result instead of the default error handling.
 */
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Controllers {
    public class AB_BaseController : Controller {
        /// <summary>
        /// Cached helper; stays null until the application instance first returns one.
        /// </summary>
        private AB_FrameworkHelper _fh;
        public AB_FrameworkHelper ap_FrameworkHelper {
            get {
                if (_fh == null) {
                    // Polls up to 50 times, 100 ms apart, so a read can sleep about 5 seconds; if
                    // every try gives null, null is returned and the next read polls again, while
                    // a non-null result is kept for the controller's lifetime.
                    for (var i = 0; i < 50; i++) {
                        _fh = HttpContext.ApplicationInstance.ap_FrameworkHelper();
                        if (_fh != null) break;
                        System.Threading.Thread.Sleep(100);
                    }
                }

                return _fh;
            }
        }

        protected string ap_DefaultDetailStyle
        {
            get
            {
                // A missing setting means "ButtonTabs".
                return System.Configuration.ConfigurationManager.AppSettings["Detail.Style.Default"] ?? "ButtonTabs";
            }
        }

        protected bool ap_DetailIsAccordian
        {
            get {
                // The ButtonTabs style always counts as accordion whatever
                // Detail.Sections.Accordian says; any other style needs that setting to parse as a
                // bool, and a missing or unparsable value gives false.
                if (ap_DefaultDetailStyle == "ButtonTabs") return true;
                else {
                    bool acc;
                    if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["Detail.Sections.Accordian"], out acc))
                        return acc;
                    else
                        return false;
                }
            }
        }
        #region ExplorerBar
        /// <summary>
        /// Holds a Dictionary&lt;int, FormCollection&gt; keyed by module number.
        /// </summary>
        private const string EXPLORER_BAR_DICT = "ExplorerBarDictionary"; //Session Key (not view bag)

        /* Returns a delimited string of Explorer Bar Cache data (any cached explorer bar data) or null if none is cached */
        public static string am_GetExpBarCustomCacheString(string modulenum, System.Web.SessionState.HttpSessionState session) {
            int modnum;
            // A module number that is not an integer reads as nothing cached.
            if (int.TryParse(modulenum, out modnum)) return am_GetExpBarCustomCacheString(modnum, session);
            else return null;
        }

        /* Returns a delimited string of Explorer Bar Cache data (any cached explorer bar data) or null if none is cached */
        public static string am_GetExpBarCustomCacheString(int modulenum, System.Web.SessionState.HttpSessionState session) {
            if (session == null) return null;
            // The as cast makes a value of any other type read as no cache.
            var dict = session[EXPLORER_BAR_DICT] as Dictionary<int, System.Web.Mvc.FormCollection>;
            if (dict == null) return null;
            FormCollection data;
            if (!dict.TryGetValue(modulenum, out data)) return null; //modulenum not in this cache~

            var sb = new StringBuilder();
            // Builds key=value; pairs, e.g. Name="Smith" and City="" give "Name=Smith;", since
            // blank values are dropped; an entry with only blank values yields an empty string,
            // not null.
            foreach (var key in data.AllKeys) {
                var value = data[key];
                if (!string.IsNullOrWhiteSpace(value)) { //only think that counts is non-empty values
                    sb.Append(key + "=" + value + ";");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A missing dictionary or entry yields a new empty collection that is not stored in
        /// session, so changes to it are lost unless passed to am_SetExpBarData.
        /// </summary>
        protected FormCollection am_GetExpBarData(int modulenum) {
            var dict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (dict == null) dict = new Dictionary<int, FormCollection>();
            FormCollection data;
            if (!dict.TryGetValue(modulenum, out data)) data = new FormCollection();
            return data;
        }

        protected void am_SetExpBarData(int modulenum, FormCollection expBarData) {
            var dict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            if (dict == null) {
                dict = new Dictionary<int, FormCollection>();
                Session[EXPLORER_BAR_DICT] = dict;
            }

            // Replaces any earlier data for the module and stores the given collection itself.
            dict[modulenum] = expBarData;
        }

        public void am_ClearExpBarData(int modulenum) {
            var dict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            // Removing a module that has no entry does nothing.
            if (dict != null && dict.ContainsKey(modulenum)) {
                dict.Remove(modulenum);
            }
        }

        public void am_ClearAllExpBarData() {
            Session.Remove(EXPLORER_BAR_DICT);
        }

        protected bool am_HasExpBarData(int modulenum) {
            var dict = Session[EXPLORER_BAR_DICT] as Dictionary<int, FormCollection>;
            return dict != null && dict.ContainsKey(modulenum);
        }

        public bool am_IsSearchActive(NORSAVAN.FrameworkEntity.AB_ModuleEntity module) {
            // Needs a stored entry with at least one key; unlike the cache string, Count also
            // counts keys whose values are blank.
            return am_HasExpBarData(module.ModuleNumber) && am_GetExpBarData(module.ModuleNumber).Count > 0;
        }

        public int? am_CurrentRecordCount(NORSAVAN.FrameworkEntity.AB_ModuleEntity module, NORSAVAN.Base.AB_BusinessObjectEntityBase parentRecord = null, bool ignoreActiveSearch=false, NORSAVAN.Base.AB_BusinessObjectEntityBase searchEnt=null) {
            // A parent record turns the explorer bar search off, so counts under a parent ignore
            // it.
            if (parentRecord != null) ignoreActiveSearch = true;
            var expBarData = ignoreActiveSearch ? null : am_GetExpBarData(module.ModuleNumber);
            // An explicit searchEnt takes priority; otherwise one is built from the session form
            // data. When both a parent and searchEnt are given, this branch runs and the parent is
            // not passed on.
            if (searchEnt != null || (expBarData != null && expBarData.Count > 0)) {
                //search active - re-fetch count with search criteria
                if (searchEnt == null) {
                    searchEnt = module.am_CreateDataEntity();
                    // Copies the form values onto the new entity's properties.
                    AB_EntityProperties.SetProperties(searchEnt, expBarData);
                }
                return ap_FrameworkHelper.am_FetchRecordCount(module, searchEntity: searchEnt);
            }
            else {
                return ap_FrameworkHelper.am_FetchRecordCount(module, parentRecord);
            }
        }
        #endregion
        #region Logger
        public NORSAVAN.Base.AB_ILogger ap_Logger {
            get {
                // Fetched from the application instance on every call, not cached.
                return HttpContext.ApplicationInstance.ap_Logger();
            }
        }

        public void am_LogDebug(string message, string location = "") {
            // Each log method tags the entry with the concrete controller's type name and its own
            // level.
            ap_Logger.am_WriteLog(this.GetType().Name, NORSAVAN.Base.AB_LogLevel.Debug, location, message);
        }

        public void am_LogError(string message, string location = "") {
            ap_Logger.am_WriteLog(this.GetType().Name, NORSAVAN.Base.AB_LogLevel.Error, location, message);
        }

        public void am_LogFatal(string message, string location = "") {
            ap_Logger.am_WriteLog(this.GetType().Name, NORSAVAN.Base.AB_LogLevel.Fatal, location, message);
        }

        public void am_LogInfo(string message, string location = "") {
            ap_Logger.am_WriteLog(this.GetType().Name, NORSAVAN.Base.AB_LogLevel.Info, location, message);
        }

        public void am_LogWarn(string message, string location = "") {
            ap_Logger.am_WriteLog(this.GetType().Name, NORSAVAN.Base.AB_LogLevel.Warn, location, message);
        }
        #endregion
        #region Model Errors Management

        protected void am_TriggerValidate(IValidatableObject model) {
            // Calls the model's own Validate method directly.
            IEnumerable<ValidationResult> errors = model.Validate(new ValidationContext(model, null, null));
            var modelStateKeys = ModelState.Keys.ToList();
            var modelStateValues = ModelState.Values.ToList();
            foreach (ValidationResult error in errors) {
                var errorFieldNames = error.MemberNames.ToList();
                // Errors naming no member go under the empty key, the model-level entry.
                if (errorFieldNames.Count == 0)
                    errorFieldNames.Add(string.Empty);
                foreach (var errorField in errorFieldNames) {
                    int pos = modelStateKeys.IndexOf(errorField);     //Get position matching top-level model property name
                    // Adds an error only if its key is new or holds no error with the same
                    // message; the lists are refreshed after each add because a new key would
                    // otherwise be missed by the next duplicate check.
                    if (pos == -1 || modelStateValues[pos].Errors.All(i => i.ErrorMessage != error.ErrorMessage)) {
                        ModelState.AddModelError(errorField, error.ErrorMessage);
                        modelStateKeys = ModelState.Keys.ToList();
                        modelStateValues = ModelState.Values.ToList();
                    }
                }
            }
        }

        internal void am_StoreModelStateErrors() {
            // Stores the ModelStateDictionary reference itself; TempData keeps it until it is
            // read.
            TempData["_AB_ModelStateCache"] = ModelState;
        }

        internal void am_ClearModelStateErrors() {
            TempData.Remove("_AB_ModelStateCache");
        }
        internal void am_RestoreModelStateErrors() {
            // Nothing stored, or a value of another type, leaves ModelState unchanged.
            var cachedModelState = TempData["_AB_ModelStateCache"] as ModelStateDictionary;
            if (cachedModelState == null) return;
            
            // Snapshots are taken once, so duplicates are checked only against errors present
            // before the restore began.
            var modelStateKeys = ModelState.Keys.ToList();
            var modelStateValues = ModelState.Values.ToList();

            foreach (var key in cachedModelState.Keys) {
                var errorList = cachedModelState[key].Errors;
                foreach (var error in errorList) {
                    int pos = modelStateKeys.IndexOf(key);     //Get position matching top-level model property name
                    if (pos == -1 || modelStateValues[pos].Errors.All(i => i.ErrorMessage != error.ErrorMessage))
                        ModelState.AddModelError(key, error.ErrorMessage);
                }
            }
        }

        #endregion
        /// <summary>
        /// Name of the partial view rendered into Ajax error results; blank falls back to
        /// "_OBMERA_AjaxException".
        /// </summary>
        protected string ap_PartialView_AjaxException { get; set; }

        protected override void OnException(ExceptionContext filterContext) {
            // Non-Ajax requests leave the exception unhandled, so default error handling still
            // runs.
            if (Request.IsAjaxRequest()) {
                //ER:Exception - Message to pass out, filterContext.Exception is the exception
                filterContext.ExceptionHandled = true;
                if (string.IsNullOrWhiteSpace(ap_PartialView_AjaxException)) { ap_PartialView_AjaxException = "_OBMERA_AjaxException"; }
                string contentData = this.am_RenderView(ap_PartialView_AjaxException, filterContext, null);
                // Status "ER" with the exception message prefixed, plus the rendered partial view
                // as content.
                filterContext.Result = this.AB_JsonResult("ER", "Exception Message: " + filterContext.Exception.Message, null, contentData, JsonRequestBehavior.AllowGet, null, null, null, null);
            }
        }
    }
}
