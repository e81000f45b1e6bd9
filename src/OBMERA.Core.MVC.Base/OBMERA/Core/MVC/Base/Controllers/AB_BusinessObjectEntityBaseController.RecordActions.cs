/*
 * A generic controller base serves one entity type for record maintenance, sidebar searching and
 * the prompts around them. Actions that take an existing record check its key, wrap the key in a
 * new Tentity and pass that to the matching am_ method. Search posts drop blank and button fields,
 * then either return search-and-select markup as JSON or save the filters for the module and
 * redirect to Main/Index, where ExpBarSearch reads them back. DeletePrompt needs an earlier
 * request to have put a string array into TempData["records"].
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.MVC.Base.Models; 
//using OBMERA.Core.MVC.Base.Infrastructure.Action; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController where Tentity : AB_BusinessObjectEntityBase,new() where TviewModel : AB_ViewModel<Tentity>,new() where TdataMaps: AB_DataMaps,new()
    {
        #region action definitions
        [HttpGet]
        public virtual ActionResult Audit(string modulenum, string record_unique_key)
        {
            // These ViewBag values are set before the key check, so they are present even when
            // RecordNotFound is returned.
            ViewBag.DetailStyle = ap_DefaultDetailStyle;
            ViewBag.DetailSectionAccordian = ap_DetailIsAccordian;

            // A null, empty or whitespace key ends the request here, and am_Audit is never called.
            if (string.IsNullOrWhiteSpace(record_unique_key))
                return PartialView("RecordNotFound");

            // Only ap_UniqueKey is set on this instance; every other property keeps the value the
            // parameterless constructor gives it.
            Tentity unique = new Tentity {ap_UniqueKey = record_unique_key};

            return am_Audit(unique);
        }

        [HttpGet]
        public virtual ActionResult Create(string modulenum)
        {
            return am_Create();
        }

        [HttpGet]
        public virtual ActionResult Copy(string modulenum, string record_unique_key)
        {
            if (string.IsNullOrWhiteSpace(record_unique_key))
                return PartialView("RecordNotFound");

            Tentity unique = new Tentity {ap_UniqueKey = record_unique_key};

            return am_Copy(unique);
        }

        /// <summary>
        /// MVC chooses between the two Create overloads by the HttpPost attribute, not by the extra
        /// FormCollection parameter.
        /// </summary>
        [HttpPost]
        public virtual ActionResult Create(string modulenum, FormCollection collection)
        {
            return am_Create(collection);
        }

        [HttpPost]
        public virtual ActionResult Copy(string modulenum, FormCollection collection)
        {
            return am_Copy(collection);
        }

        [HttpGet]
        public virtual ActionResult Edit(string modulenum, string record_unique_key)
        {
            if (string.IsNullOrWhiteSpace(record_unique_key))
                return PartialView("RecordNotFound");

            Tentity unique = new Tentity {ap_UniqueKey = record_unique_key};

            return am_Edit(unique);
        }

        [HttpPost]        
        public virtual ActionResult Edit(string modulenum, string record_unique_key, FormCollection collection)
        {
            // When ap_ValidatedUser(null) returns null, the request goes to Home/Index before any
            // entity is built or any form value is read.
            if (HttpContext.ApplicationInstance.ap_ValidatedUser(null) == null)
                return RedirectToAction("Index","Home");

            Tentity unique = new Tentity {ap_UniqueKey = record_unique_key};

            return am_Edit(unique, collection);
        }

        [HttpPost]
        public virtual ActionResult Delete(string modulenum, string[] record_unique_keys)
        {
            // Despite its name, this sequence holds true for each filled key. For {"", " "} the
            // count is 0 and RecordNotFound is returned. For {"", "A1"} the count is 1, and
            // am_Delete receives both entries, blank one included.
            IEnumerable<bool> empty = (record_unique_keys ?? new string[0]).Select( str => !string.IsNullOrWhiteSpace(str));
            if (empty.Count(isFilled => isFilled) == 0)
                return PartialView("RecordNotFound");

            return am_Delete(modulenum, record_unique_keys);
        }
        #endregion action definitions

        #region explorer bar stuff
        /// <summary>
        /// The rendered partial is cached for 3600 seconds, with a separate copy for each modulenum
        /// and isSearchAndSelect pair and for each value of the custom vary key, which AB_MvcApplication
        /// never repeats: each request draws the form from its own session's filters.
        /// </summary>
        [OutputCache(VaryByParam = "modulenum;isSearchAndSelect", VaryByCustom = "_ExpBarSearchPopulated", Duration = 3600)]
        public virtual ActionResult ExpBarSearch(int? modulenum, bool? isSearchAndSelect)
        {
            // A missing number is only logged here; module then stays null and the branch below
            // returns ModuleNotFound.
            if (!modulenum.HasValue)
            {
                ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Error, "ExpBarSearch", "Module /ExpBarSearch called with no module number. " + Request.RawUrl);
            }

            var module = modulenum != null ? ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.Value) : null;
            if (module == null)
            {
                // This log entry is written only when a number was given but no module matched, so
                // a missing number is not logged twice.
                if (modulenum != null )
                    ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Error, "ExpBarSearch", "Module number " + modulenum + " not returned by am_GetModuleEntity. " + Request.RawUrl);
                ViewBag.ModuleNumber = modulenum;

                return PartialView("ModuleNotFound");
            }


            //set the search values
            Tentity se = new Tentity();
            // Only an explicit true leaves the search entity blank; null or false fills it from
            // the filters that ExpBarPerformSearch saved through am_SetExpBarData.
            if (isSearchAndSelect != true)
                se.SetProperties(am_GetExpBarData((int)modulenum));

            ViewBag.SearchEntity = se;
            ViewBag.RenderTriStateCheckboxes = true;

            return PartialView("_ExpBarSearch", module);
        }

        [HttpPost]
        public virtual ActionResult ExpBarPerformSearch(int? modulenum, FormCollection collection)
        {
            if (!modulenum.HasValue)
            {
                ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Error, "ExpBarPerformSearch", "Module /ExpBarPerformSearch called with no module number. " + Request.RawUrl);
            }

            var module = modulenum != null ? ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.Value) : null;
            if (module == null)
            {
                if (modulenum != null)
                    ap_Logger.am_WriteLog(this.GetType().Name, AB_LogLevel.Error, "ExpBarPerformSearch", "Module number " + modulenum + " not returned by am_GetModuleEntity. " + Request.RawUrl);
                ViewBag.ModuleNumber = modulenum;
                
                // Unlike ExpBarSearch, this failure returns a full view rather than a partial.
                return View("ModuleNotFound");
            }


            AB_ValidatedUser validatedUser = HttpContext.ApplicationInstance.ap_ValidatedUser(null);

            // The loop walks the AllKeys array taken at its start, so removing keys inside it is
            // allowed. Example: Name="Smith", City="" and btnSearch="Go" leave only Name.
            foreach (var key in collection.AllKeys)
            {
                if (string.IsNullOrWhiteSpace(collection[key]) || key.StartsWith("btn"))
                {
                    collection.Remove(key);
                }
            }

            //SearchAndSelect search
            var ss = collection["ap_IsSearchAndSelect"];
            // Only a value that bool.TryParse reads as true starts a search-and-select search;
            // "false" or unparseable text falls through to the normal search.
            if (!string.IsNullOrWhiteSpace(ss))
            {
                //perform a SaS search against the search filters in the collection

                bool sasSearch;
                if (bool.TryParse(ss, out sasSearch) == true && sasSearch == true)
                {
                    var dropdown = am_GetDropDownModel();
                    Tentity entit = dropdown.am_GetSearchAndSelectSearchInitialSearchEntity();
                    // Form values are laid over the dropdown's initial search entity, so fields
                    // the form does not send keep their initial values.
                    entit.SetProperties(collection);

                    AB_SearchMethods searchMethod = AB_SearchMethods.Normal;
                    // The search method is read only when a paging key is also present; otherwise
                    // Normal is used.
                    if (!string.IsNullOrWhiteSpace(collection["ap_SearchMethod"]) && !string.IsNullOrWhiteSpace(collection["ap_PagingEntityKey"]))
                    {
                        searchMethod = (AB_SearchMethods)Enum.Parse(typeof(AB_SearchMethods), collection["ap_SearchMethod"]);
                    }

                    AB_SearchAndSelect sas;
                    string html = am_GetSearchAndSelectMarkup(dropdown.ap_Module, dropdown.ap_View, entit,
                        out sas, collection["ap_PagingEntityKey"], searchMethod, collection["ap_DialogID"]);

                    // The dialog ID comes back in the JSON so the client can place the markup in
                    // the matching dialog.
                    return this.AB_JsonResult("OK", "", html, false, null, false, null, null, JsonRequestBehavior.AllowGet, null, new { ap_DialogID = sas.ap_DialogID });
                }
            }

            if (validatedUser == null)
                return RedirectToAction("Index","Home");

            // The saved filters are what am_GetExpBarData returns later, when ExpBarSearch draws
            // the sidebar for this module.
            am_SetExpBarData((int)modulenum, collection);

            // TempData keeps this flag across the redirect below, for the next request.
            TempData["LoadView"] = true;

            // The flag is per user and per module and is true whenever any field survived the
            // cleanup. A leftover ap_IsSearchAndSelect of "false" also counts as one.
            if (!validatedUser.ap_UISettings.ap_ShowSearch.ContainsKey(module.ModuleNumber))
                validatedUser.ap_UISettings.ap_ShowSearch.Add(module.ModuleNumber, collection.Count != 0);
            else
                validatedUser.ap_UISettings.ap_ShowSearch[module.ModuleNumber] = collection.Count != 0;

            // Because of the redirect, a browser refresh reloads Main/Index and does not post the
            // search again.
            return RedirectToAction("Index", "Main", new { modulenum = modulenum });
        }
        #endregion explorer bar stuff

        #region command bars and prompts
        [ChildActionOnly]
        public virtual ActionResult am_ActionCommands(Tentity record, ObservableCollection<AB_CommandBarEntity> actions = null)
        {
            // A null actions argument is passed to the view unchanged as null.
            ViewBag.Actions = actions;
            return PartialView("_ActionBar", record);
        }

        [AB_AjaxOrChildActionOnly]
        public virtual ActionResult DeletePrompt(string url, string moduleName)
        {
            string message;
            // The cast needs a string array in TempData["records"]. With more than one key only
            // the count goes into the message; with exactly one, that record is fetched.
            string[] keys = (string[])TempData["records"];
            if (keys.Length > 1)
                message = "Are you sure you want to delete the " + keys.Length + " items that are currently selected?";
            else
            {
                var unique = new Tentity() {ap_UniqueKey = keys[0]};
                Tentity record = am_FetchByMatch(unique);
                // When ap_MessageField is blank, a generic message is used instead of the record's
                // own text from am_GetMessage.
                if (string.IsNullOrWhiteSpace(record.ap_MessageField))
                {
                    message = "Are you sure you want to delete the current record?";
                }
                else
                {
                    message = "Are you sure you want to delete the record: " + record.am_GetMessage(moduleName) + "?";
                }
            }


            // The dialog's Yes button is tied to the supplied url, so the caller decides which
            // action performs the deletion.
            return this.AB_JsonResult("OK", "", dialog: new AB_DialogModel{ ap_Title = "Delete?", ap_Message = message, ap_Action = url, ap_Buttons = "YesNo" });
        }

        [AB_AjaxOrChildActionOnly]
        public virtual ActionResult AddToFolderPrompt(string url, int moduleNumber, int appNumber, string record_unique_key)
        {
            Tentity unique = new Tentity{ap_UniqueKey = record_unique_key};
            Tentity entity = am_FetchByMatch(unique);

            ViewBag.Url = url;
            ViewBag.ModuleNumber = moduleNumber;
            ViewBag.ApplicationNumber = appNumber;
            AB_ModuleEntity module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber);
            // The title is built in AddToFolder mode and uses the name of the module that
            // moduleNumber resolves to.
            ViewBag.RecordTitle = entity.am_GetTitle(AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(AB_RecordMode.AddToFolder), module.ModuleName);
            ViewBag.UniqueKey = record_unique_key;

            // The model passed to the view is the folder list; the record's key and title reach it
            // only through ViewBag.
            return PartialView("TaskPanes/_FoldersAddRecord", ap_FrameworkHelper.am_FetchAllFolders(this, false));
        }
        #endregion
    }
}
