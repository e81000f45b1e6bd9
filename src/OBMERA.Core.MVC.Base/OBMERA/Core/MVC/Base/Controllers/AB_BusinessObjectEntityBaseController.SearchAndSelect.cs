/*
 * Ajax endpoints on the generic entity controller that file records into folders or favorites,
 * serve paged dropdown options and build the search-and-select dialog. AddToFolder and
 * AddToFavorites rebuild an entity from its unique key, fetch the stored record by match and pass
 * it to the framework helper. DropDownItems and SearchAndSelectDialog both start from the model
 * returned by am_GetDropDownModel, which works only once a derived controller overrides
 * ap_DropDownModelType. Failures in either of those actions come back as JSON error results
 * instead of propagating. The dialog markup comes from am_GetSearchAndSelectMarkup, which renders
 * a record grid with the command bars for the MODULE_SEARCH_SELECT location.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Routing;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Text.RegularExpressions;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.OSS.Jxl;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using System.Collections.ObjectModel;


namespace OBMERA.Core.MVC.Base.Controllers
{
    using System;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
    using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
    using OBMERA.Core.MVC.Base.Models;
    using System.Web.Mvc;

    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController
        where Tentity : AB_BusinessObjectEntityBase, new()
        where TviewModel : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<Tentity>, new()
        where TdataMaps : AB_DataMaps, new()
    {

        [AB_AjaxOrChildActionOnly]
        public virtual ActionResult AddToFolder(string record_unique_key, int? pid, int moduleNumber, int appNumber)
        {
            // The probe carries only the unique key, and the record returned by am_FetchByMatch is
            // what gets filed.
            Tentity entity = new Tentity { ap_UniqueKey = record_unique_key };
            Tentity record = this.am_FetchByMatch(entity);
            // The leading flag is the only argument that differs from AddToFavorites, which passes
            // true.
            ap_FrameworkHelper.am_AddFolderFavoritesRecord(false, pid, moduleNumber, appNumber, record);
            // Exceptions from the fetch or the helper propagate; otherwise the client always
            // receives the JSON string "Ok".
            var result = "Ok";
            return this.Json(result);
        }

        [AB_AjaxOrChildActionOnly]
        public virtual ActionResult AddToFavorites(string record_unique_key, int? pid, int moduleNumber, int appNumber)
        {
            Tentity entity = new Tentity { ap_UniqueKey = record_unique_key };
            Tentity record = this.am_FetchByMatch(entity);
            ap_FrameworkHelper.am_AddFolderFavoritesRecord(true, pid, moduleNumber, appNumber, record);
            var result = "Ok";
            return this.Json(result);
        }

        /// <summary>
        /// Because this returns null, am_GetDropDownModel throws unless a derived controller
        /// overrides it with a type that has a parameterless constructor.
        /// </summary>
        public virtual Type ap_DropDownModelType { get { return null; } }

        protected AB_DataEntityDropDownModel<Tentity> am_GetDropDownModel()
        {
            if (ap_DropDownModelType == null)
                throw new ApplicationException(this.GetType().Name + " must specify a dropdown class type in ap_DropDownModelType");

            // The type is also checked with `as`, so a type with the wrong base gives a null
            // result and the message below rather than an InvalidCastException.
            var m = Activator.CreateInstance(ap_DropDownModelType) as AB_DataEntityDropDownModel<Tentity>;
            if (m == null)
                throw new ApplicationException(ap_DropDownModelType.Name + " must derive from AB_DataEntityDropDownModel<" + typeof(Tentity).Name + ">");

            // The model is initialized with this controller before callers touch its properties.
            m.am_Initialize(this);

            return m;
        }

        [AB_AjaxOnly]
        [HttpGet] // Client can ask for specific dropdown items by key
        public ActionResult DropDownItems(string selectedItemKey, string pe, string sm)
        {
            // Two separate try blocks turn both a failure to build the model and a failure while
            // loading items into JSON errors carrying the exception message.
            AB_DataEntityDropDownModel<Tentity> m = null;
            try
            {
                m = am_GetDropDownModel();
            }
            catch (Exception ex)
            {
                return this.AB_JsonErrorResult(ex.Message, exception: ex);
            }

            try
            {
                m.ap_SelectedItemID = selectedItemKey;
                // The requested key is marked selected and loading starts from it. Items are then
                // loaded for the paging entity key pe and the search method sm.
                m.ap_StartLoadingFromSelectedItem = true;
                m.am_OnDemandItemLoad(pe, sm);

                // Build the options
                var items = new StringBuilder();
                // Value and text are both HTML-encoded. For example, Value "5", Text "A&B",
                // selected gives <option value="5" selected>A&amp;B</option>.
                foreach (var item in m.ap_Items)
                    items.Append("<option value=\"" + HttpUtility.HtmlEncode(item.Value) + "\"" + (item.Selected ? " selected" : "") + ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");

                string pageBack = "";
                string pageForward = "";
                // Each link points back to this action on the model's controller, with the
                // neighbouring page's paging key and search method. When there is no such page,
                // the string stays empty.
                if (m.ap_PageBack != null)
                    pageBack = "<link rel='prev' href='" + Url.Action("DropDownItems", m.ap_ControllerName, new { pe = m.ap_PageBack.ap_PagingEntityKey, sm = m.ap_PageBack.ap_SearchMethod }) + "' />";
                if (m.ap_PageForward != null)
                    pageForward = "<link rel='next' href='" + Url.Action("DropDownItems", m.ap_ControllerName, new { pe = m.ap_PageForward.ap_PagingEntityKey, sm = m.ap_PageForward.ap_SearchMethod }) + "' />";

                // Add link headers for XHTMLRequest.js to detect
                var returnDataModel = new { pageBack, pageForward };

                // The markup holds only option elements; the page links travel separately in
                // additionalData.
                return this.AB_JsonResult("OK", markup: items.ToString(), additionalData: returnDataModel);
            }
            catch (Exception e)
            {
                return this.AB_JsonErrorResult(e.Message, exception: e);
            }
        }
        /// <summary>
        /// Get the search and select dialog markup
        /// </summary>
        /// <returns></returns>
        [AB_AjaxOnly]
        [HttpGet] // Called by client dialog to search and select entities
        public JsonResult SearchAndSelectDialog()
        {
            AB_DataEntityDropDownModel<Tentity> m = null;
            try
            {
                m = am_GetDropDownModel();
            }
            catch (Exception ex)
            {
                return this.AB_JsonErrorResult(ex.Message, exception: ex);
            }

            try
            {
                var searchEntity = m.am_GetSearchAndSelectSearchInitialSearchEntity();

                AB_SearchAndSelect searchAndSelect;
                // The out parameter returns the created AB_SearchAndSelect, whose dialog ID is
                // sent back to the client.
                var markup = this.am_GetSearchAndSelectMarkup(m.ap_Module, m.ap_View, searchEntity, out searchAndSelect);

                // We pass the dialogID back as a link so we can accommodate multiple search dialogs for multiple forms on one page (nested forms)
                var returnData = new {dialogID=searchAndSelect.ap_DialogID}; 

                return this.AB_JsonResult("OK", markup: markup, additionalData:returnData);
            }
            catch (Exception e)
            {
                return this.AB_JsonErrorResult(e.Message, exception: e);
            }
        }   
        
        #region SearchAndSelect
        // Modes for selecting a search
        protected enum SelectSearchMode
        {
            GENERAL, PAGING, SUBBROWSER, EXPBARSEARCH
        }

        [NonAction]
        protected string am_GetSearchAndSelectMarkup(AB_ModuleEntity module, string dbView, 
            Tentity searchEntity, out AB_SearchAndSelect model, string pagingEntityKey=null, AB_SearchMethods searchMethod=0, string dialogID=null)
        {
            var location = "MODULE_SEARCH_SELECT";
            // The model is created with the given dialogID, which may be null. It carries the
            // command bars loaded for this location.
            model = new AB_SearchAndSelect(dialogID) { ap_Module = module, ap_Location = location, ap_CommandBars = am_CommandBars(module.ModuleNumber, location) };

            // The search entity becomes the expression-bar search, and the pager container is set
            // to the dialog's ID so paging acts inside that dialog.
            model.ap_Records = this._setupIndexDisplay(module, dbView, "*ALL", 25, pagingEntityKey, searchMethod, null, "GridList", null,
                expBarSearchEntity: searchEntity, isSearchAndSelect: true, pagerSelectorContainerElementID: model.ap_DialogID);

            var markup = this.am_RenderView("_SearchAndSelectDialog", model);
            // Each dot in the pattern matches any character, so the id is replaced with both
            // single and double quotes.
            markup = Regex.Replace(markup, "id=.ExpBarSearchForm.", "class='ExpBarSearchForm'"); // Because it appears in a dialog and is added within a form, it must not be an ID

            return markup;
        }

        #endregion
        [NonAction]
        protected ObservableCollection<AB_CommandBarEntity> am_CommandBars(int moduleNumber, string commandBarLocation, bool selectCommandBarsForAllLocations = false)
        {
            // Delegates straight to the framework helper, passing the all-locations flag through
            // unchanged.
            return ap_FrameworkHelper.am_GetCommandBars(moduleNumber, commandBarLocation, selectCommandBarsForAllLocations);
        }
    }
}
