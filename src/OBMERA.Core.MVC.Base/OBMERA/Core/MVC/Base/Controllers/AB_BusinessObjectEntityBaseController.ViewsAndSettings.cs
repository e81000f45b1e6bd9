using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Exceptions;
using OBMERA.Core.NORSAVAN.NORSAVANExtensions;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.AlternatingEntities;
using OBMERA.Core.NORSAVAN.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ValidationAttributes;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions.UIHelpers;
using OBMERA.Core.MVC.Base.Infrastructure.HTMLHelpers.Navigation;
using OBMERA.Core.MVC.Base.Infrastructure.Mvc.Controllers.Base;
using OBMERA.Core.MVC.Base.Infrastructure.QueryableDataModels;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.Base.Models.RowMenuSystem;

namespace OBMERA.Core.MVC.Base.Controllers {
    /// <summary>
    /// <para>
    /// This is the primary controller to setup an ASP.NET MVC app for performing CRUD operations via auto-generated scaffolding.
    /// </para>
    /// <para>
    /// Routes to Scaffolding Views: Note that both the controller and view names (mostly just the controller, since it dictates CRUD)
    /// must match your business entity names 100%.  Then you may use EntityController/ and EntityController/Index, as the access the
    /// scaffolding directly.  Else, if naming doesn't match, e.g. MyDocumentPO.cs > POController.cs > ~/views/POFinal/Index.cshtml,
    /// you would now want to use a more standard ASP.NET MVC convention, /PO/Index or /PO/SearchAndModifyViewLikeAux.
    /// </para>
    /// </summary>
    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController
        where Tentity : AB_BusinessObjectEntityBase, new()
        where TviewModel : AB_ViewModel<Tentity>, new()
        where TdataMaps : AB_DataMaps, new() {
        TviewModel _viewModel;
        TdataMaps _dataMaps;

        /// <summary>
        /// <para>Return this property to indicate whether the next and previous view hyperlinks should be visible or not.</para>
        /// </summary>
        public virtual bool ap_NextPreviousIsVisible {
            get { return true; }
        }

        /// <summary>
        /// <para>Return visibility for next and previous links based on the currently selected list style. If only false is returned, is should be false for all.  If true, you may selectively adjust by style in this method.</para>
        /// </summary>
        /// <param name="style">Name of current style or list-type.</param>
        /// <returns>True or False if the links are visible.</returns>
        public virtual bool am_NextPreviousIsVisible(string style) {
            return ap_NextPreviousIsVisible;
        }

        /// <summary>
        /// Return a collection of styles which the application supports out-of-the-box.
        /// </summary>
        public virtual List<string> ap_AvailableListStyles {
             get { return new List<string> { "BlockList", "GridList" }; }
        }

        /// <summary>
        /// Returns true if the view dropdown list should be visible.
        /// </summary>
        public virtual bool ap_ViewDropdownIsVisible {
            get { return true; }
        }

        /// <summary>
        /// <para>
        /// <b>Rare case scenario: Most of the time you can ignore this property.</b>
        /// </para>
        /// Return true if you would like to use the Selector function instead of Fetcher when retreiving page results.  By default the fetcher method is used.  
        /// </summary>
        public virtual bool ap_UseSelectForFetch {
            get { return false; }
        }

        /// <summary>
        /// <para>
        /// <b>Rare case scenario: Most of the time you can ignore this property.</b>
        /// </para>
        /// <para>
        /// Implement this method and return the customized extended select method that you want to use 
        /// in place of the ViewModel's default.  Use this if your Entity's DataMaps are not configured in order to 
        /// create lame extended properties but instead you'd like to use Sql functions.  You might also use it to attach 
        /// concatenated strings to your result set, or extended database filtering.
        /// </para>
        /// </summary>
        public virtual Func<AB_SelectInputArgs, AB_SelectReturnArgs> ap_Selector {
            get { return null; }
        }

        /// <summary>
        /// Implement this method and return your custom fetcher instead of AB_ViewModel.AB_Fetch method
        /// </summary>
        public virtual Func<AB_FetchInputArgs, AB_FetchReturnArgs> ap_Fetcher {
            get { return null; }
        }

        /// <summary>
        /// Strongly typed version of private property ap_ViewModel
        /// </summary>
        protected new AB_ViewModel ap_ViewModel {
            get { return _viewModel ?? (_viewModel = new TviewModel()); }
        }

        /// <summary>
        /// Strongly typed version of private property ap_DataMaps
        /// </summary>
        protected new TdataMaps ap_DataMaps {
            get { return _dataMaps ?? (_dataMaps = new TdataMaps()); }
        }

        /// <summary>
        /// Optimized to use UniqueKey if available otherwise use first populated key.
        /// </summary>
        /// <param name="searchEntity"></param>
        /// <returns></returns>
        AB_FetchReturnArgs am_FetchByMatchWithRetArgs(Tentity searchEntity) {
            searchEntity.am_ParseUniqueKeyIntoProperties();
            var fInputArgs = AB_FetchInputArgs.am_CreateGenericFetchInputArgs(searchEntity);
            fInputArgs = am_CustomizeFetchInputArgs(fInputArgs);
            AB_FetchReturnArgs retArgs = null;
            if (ap_Fetcher != null) retArgs = ap_Fetcher(fInputArgs);
            if (retArgs == null){
                retArgs = ap_ViewModel.am_Fetch(fInputArgs);
            }
            return retArgs;
        }

        /// <summary>
        /// <para>If you want to customize the AB_FetchInputArgs object before setting it up, this is the method to override.</para>
        /// </summary>
        /// <param name="inArgs">Input Arguments for Fetch operation</param>
        /// <returns>Modified AB_FetchInputArgs object. Normally you would just return the input object after modification.</returns>
        protected virtual AB_FetchInputArgs am_CustomizeFetchInputArgs(AB_FetchInputArgs inArgs) {
            return inArgs;
        }

        /// <summary>
        /// <para>Returns the *default view* for a particular ModuleNumber.</para>
        /// <para>When no ModuleNumber, or directly via something like /Views/PO/Index.cshtml, then PO.</para>
        /// </summary>
        /// <param name="moduleNumber">ModuleNumber for your Entity which extends AB_BusinessObjectBaseEntity.  Found in its <see cref="AB_EntityInfo"/>.ap_ModuleNumber</param>
        /// <returns>AB_ModuleExplorerViewEntity - has Description, ViewName, ModuleNumber, DisplaySequence, IsSelected, etc.
        /// If null, the Module.ModuleNumber does not exist (did you spell it correctly?), or there are no custom views added
        /// to the database.
        /// </returns>
        [NonActionAttribute]
        public AB_ModuleExplorerViewEntity am_DefaultView(int? moduleNumber = null) {
            if (moduleNumber == null) { moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]); }
            var defaultView = ap_FrameworkHelper.am_GetDefaultViewForModuleNumber(Convert.ToInt32(moduleNumber));
            return defaultView;
        }

        /// <summary>
        /// <para>Returns the selected view's ModuleExplorerEntity for a particular ModuleNumber.</para>
        /// <para>When no ModuleNumber, or directly via something like /Views/PO/Index.cshtml, then PO.</para>
        /// </summary>
        /// <param name="moduleNumber">ModuleNumber for your Entity which extends AB_BusinessObjectBaseEntity.  Found in its <see cref="AB_EntityInfo"/>.ap_ModuleNumber</param>
        /// <returns>AB_ModuleExplorerViewEntity - has Description, ViewName, ModuleNumber, DisplaySequence, IsSelected, etc.
        /// If null, the Module.ModuleNumber does not exist (did you spell it correctly?), or there are no custom views added
        /// to the database.
        /// </returns>
        [NonActionAttribute]
        public AB_ModuleExplorerViewEntity am_View(string viewName, int? moduleNumber = null) {
            if (moduleNumber == null) { moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]); }
            var view = ap_FrameworkHelper.am_GetView(viewName, Convert.ToInt32(moduleNumber));
            return view == null ? null : view.ap_ModuleExplorerViewEntity;
        }

        /// <summary>
        /// <para>Returns the *default view name* for a particular ModuleNumber.</para>
        /// <para>When no ModuleNumber, or directly via something like /Views/PO/Index.cshtml, then PO.</para>
        /// </summary>
        /// <param name="moduleNumber">ModuleNumber for your Entity which extends AB_BusinessObjectBaseEntity.  Found in its <see cref="AB_EntityInfo"/>.ap_ModuleNumber.</param>
        /// <returns>DefaultView's ViewName for a ModuleNumber. If null or empty, the Module.ModuleNumber does not exist (did you spell it correctly?), or there are no custom views added to your list_partial.cshtml view.</returns>
        [NonActionAttribute]
        public string am_DefaultViewName(int? moduleNumber = null) {
            var defaultView = am_DefaultView(moduleNumber);
            return defaultView == null ? "" : defaultView.ViewName;
        }


        /// <summary>
        /// <para>Return Column Names which would be the columns to display in the Listing for the AB_DataEntityListViewModel.</para>
        /// </summary>
        /// <returns>Column names in String format</returns>
        [NonActionAttribute]
        public List<AB_DataEntityColumn> am_DisplayColumns(string currentViewName, bool allowAutoSort = true, bool allowAutoArrange = false, int? moduleNumber = null, bool ShowExtendedColumns = false) {
            if (moduleNumber == null) moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);
            if (moduleNumber == null) return new List<AB_DataEntityColumn>();
            var views = ap_FrameworkHelper.am_GetViewsForModuleNumber(moduleNumber.Value);
            AB_ViewOption currentView = null;
            if (!String.IsNullOrWhiteSpace(currentViewName))
                currentView = views.FirstOrDefault(vo => vo.DataContext.Equals(currentViewName));
            if (currentView == null) currentView = views.FirstOrDefault(vo => vo.IsSelected);
            if (currentView == null) currentView = views.FirstOrDefault();
            if (currentView == null) return new List<AB_DataEntityColumn>();
            return am_DisplayColumns(currentView.ap_ModuleExplorerViewEntity, allowAutoSort, allowAutoArrange, moduleNumber, ShowExtendedColumns);
        }

        /// <summary>
        /// <para>Return Column Names which would be the columns to display in the Listing for the AB_DataEntityListViewModel.</para>
        /// </summary>
        /// <returns>Column names in String format</returns>
        [NonActionAttribute]
        public List<AB_DataEntityColumn> am_DisplayColumns(AB_ModuleExplorerViewEntity currentView, bool allowAutoSort = true, bool allowAutoArrange = false, int? moduleNumber = null, bool ShowExtendedColumns = false) {
            if (moduleNumber == null) moduleNumber = Convert.ToInt32(Request.RequestContext.RouteData.Values["modulenum"]);
            if (moduleNumber == null) return new List<AB_DataEntityColumn>();
            var mod = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber.Value);
            var frameworkViewModel = new AB_FrameworkViewModel();
            var sclRet = frameworkViewModel.am_SelectViewColumns(new AB_SelectViewColumnsInputArgs(mod, currentView, (allowAutoSort ? "Y" : "N"), (allowAutoArrange ? "Y" : "N"), ap_DataMaps.ap_FieldMaps) { ap_DoNotShowExtendedColumns = !ShowExtendedColumns });
            var entity = new Tentity();
            var validationsForProperties = entity.ap_EntityInfo.ap_ValidationsForProperties;
            var propertyMetaData = entity.ap_EntityInfo.ap_PropertyMetaDataDictionary;
            var dataEntityColumns = new List<AB_DataEntityColumn>();
            List<string> auditStampsList;
            if (sclRet.ap_RecordSet != null && sclRet.ap_RecordSet.Any()) auditStampsList = sclRet.ap_RecordSet[0].ap_EntityInfo.ap_AuditStamps.ap_AllAuditStamps.Keys.ToList();
            else auditStampsList = entity.ap_EntityInfo.ap_AuditStamps.ap_AllAuditStamps.Keys.ToList();
            if (sclRet.ap_RecordSet == null) return dataEntityColumns;
            foreach (var col in sclRet.ap_RecordSet.OrderBy(c=>c.DisplaySequence)) {
                AB_IPropertyMetadata propertyMetaDataInstance = null;
                if (!propertyMetaData.TryGetValue(col.ViewField, out propertyMetaDataInstance)) {
                    continue; // Skip view columns that have no property metadata on this entity.
                }
                col.ColumnDescription = propertyMetaDataInstance.ap_Description;
                List<AB_ValidationAttribute> modelValidationAttributes = null;
                if (validationsForProperties != null) {
                    AB_ValidationsForProperty validationsForProperty;
                    if (validationsForProperties.TryGetValue(propertyMetaDataInstance.ap_PropertyName, out validationsForProperty))
                        modelValidationAttributes = validationsForProperty.ap_ValidationAttributes;
                }
                dataEntityColumns.Add(new AB_DataEntityColumn(col, propertyMetaDataInstance, modelValidationAttributes, auditStampsList.Contains(propertyMetaDataInstance.ap_PropertyName)));
            }
            return dataEntityColumns;
        }

        /// <summary>
        /// Create an object to use as the search entity in Index() methods.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <param name="uniqueKey"></param>
        /// <returns></returns>
        [NonActionAttribute]
        public AB_BusinessObjectEntityBase am_CreateSearchEntity(int? moduleNumber, string uniqueKey) {
            if (moduleNumber == null || string.IsNullOrWhiteSpace(uniqueKey)) {
                return null;
            }
            var mod = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber.Value);
            var entity = mod.am_CreateDataEntity();
            if (entity != null) {
                entity.ap_UniqueKey = uniqueKey;
                entity.am_ParseUniqueKeyIntoProperties();
            }
            return entity;
        }

        /// <summary>
        /// <para>A Listing for an entity/table/document.</para>
        /// </summary>
        /// <param name="module">
        /// <para>Type: AB_ModuleEntity containing ModuleNumber and IViewModel for an entity.</para>
        /// </param>
        /// <param name="dbView">
        /// <para>Type: String, 50ch aka AB_ModuleExplorerView.Description</para>
        /// <para>The database view which you want to present the data listing against; can change dynamically.</para>
        /// </param>
        /// <param name="category">
        /// <para>Type: string</para>
        /// <para>For example, the type of records that you want to present, status, specific search string, etc...</para>
        /// </param>
        /// <param name="maxCount">
        /// Type: int.  The maximum limit on number of record to select.
        /// </param>
        /// <param name="searchMethod">
        /// Type: AB_SearchMethods. Summary: Individual Wildcard Criterias have been set, an Exact Match needs to be determined, or a logic with With like statements.
        /// </param>
        /// <param name="searchEntity">
        /// Type: (TypeOf Entity) A business entity which will be used with the Method e.g. WhereEntityEqualTo
        /// </param>
        /// <param name="style">
        /// Type: string of AB_ListStyleEnum; BlockList, MiniColList, GridList, NavigateDetail. Get the readable value from state.
        /// </param>
        /// <returns>ActionResult: partial view of the listing.</returns>
        [AB_AjaxOrChildActionOnly]
        [HttpGet]
        protected ActionResult am_Index(
            AB_ModuleEntity module = null, 
            String dbView = null, 
            String view = null, 
            String category = "*ALL", 
            int? maxCount = 25, 
            String pagingEntityKey = null, 
            AB_SearchMethods searchMethod = AB_SearchMethods.AllRecords, 
            AB_BusinessObjectEntityBase searchEntity = null, 
            String style = "BlockList", 
            Func<AB_SelectInputArgs, AB_SelectReturnArgs> selector = null
            ) {
            var isSubBrowser = TempData["IsSubBrowser"] != null && (bool)TempData["IsSubBrowser"];
            var listViewModel = _setupIndexDisplay(module, dbView, category, maxCount, pagingEntityKey, searchMethod, searchEntity, style, selector, isSubBrowser: isSubBrowser);
            return String.IsNullOrWhiteSpace(view) ? PartialView(listViewModel) : PartialView(view, listViewModel);
        }
    }
}
