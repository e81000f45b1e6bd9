/*
 * Builds the record list and view data for an index (browse) page. The module comes from the
 * argument or else the session, and its default or named explorer view is loaded. If the default
 * view does not autoload and no load was requested, the page starts with an empty result and no
 * query runs. Otherwise records are selected, and ViewBag is filled with display state, a record
 * count and pager selectors that depend on the browser mode. Pager URLs are then built and the
 * loaded records are returned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Collections.ObjectModel;
using System.IO.Compression;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> : AB_BusinessObjectEntityBaseController
        where Tentity : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase, new()
        where TviewModel : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<Tentity>, new()
        where TdataMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps, new()
    {
    [NonAction]
    protected ObservableCollection<Tentity> _setupIndexDisplay(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity module = null, string dbView = null, string category = "*ALL",
        int? maxCount = 25, string pagingEntityKey = null, OBMERA.Core.NORSAVAN.Base.AB_SearchMethods searchMethod = OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.MatchExact,
        OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase searchEntity = null, string style = "BlockList", Func<OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs, OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs> selector = null,
        Tentity expBarSearchEntity = default(Tentity), Boolean isSubBrowser = false, Boolean isSearchAndSelect = false, string pagerSelectorContainerElementID = null)
    {
        // A result already placed in TempData takes precedence over any query run below.
        var selectReturnArgs = TempData["SelectRetArgs"] as OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs;
        if (module == null) module = Session["Module"] as OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity;

        if (module != null)
        {
            OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerViewEntity explViewEnt;
            Boolean vwLoaded = false;
            // vwLoaded is true only when the default view is used, so the empty-start rule below
            // never applies to a named dbView.
            if (String.IsNullOrWhiteSpace(dbView))
            {
                vwLoaded = true;
                explViewEnt = am_DefaultView(module.ModuleNumber);
            }
            else explViewEnt = am_View(dbView, module.ModuleNumber);

            if (explViewEnt != null)
            {
                // A true TempData["LoadView"] overrides the view's no-autoload setting and lets
                // the query run.
                Boolean loadView = TempData["LoadView"] != null && (Boolean)TempData["LoadView"];
                if (!explViewEnt.AutoLoad && !loadView && vwLoaded)
                {
                    //- The current view doesn't autoload, so start with an empty result.
                    if (selectReturnArgs == null)
                        selectReturnArgs = OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs.am_CreateGenericSelectReturnArgs(0, "OK", false, false, "OK",
                            new ObservableCollection<Tentity>(), typeof(Tentity));
                }

                if (!(isSubBrowser))
                {
                    ViewBag.ShowSearch = explViewEnt.ShowComponent;
                }
            }
        }

        // The query runs only when neither TempData nor the empty-start rule has supplied a
        // result.
        if (selectReturnArgs == null)
            selectReturnArgs = _selectRecords(module, dbView, category, maxCount, pagingEntityKey, searchMethod, searchEntity, default(Tentity), expBarSearchEntity, selector, null);

        // The output records are expected to be an ObservableCollection of Tentity; records.Count
        // below relies on it.
        ObservableCollection<Tentity> records = selectReturnArgs.ap_OutputRecords as ObservableCollection<Tentity>;

        String pagerStyle;
        String pagerContainerIdPath;

        ViewBag.Style = style;
        ViewBag.Module = module;
        ViewBag.DbView = dbView;
        ViewBag.SearchEntity = searchEntity;
        ViewBag.ap_CompletionStatus = selectReturnArgs.ap_CompletionStatus;
        ViewBag.ap_MoreRecordsAvailable = selectReturnArgs.ap_MoreRecords;
        ViewBag.IsSearchAndSelect = isSearchAndSelect;
        // The mode decides what is counted. The sub-browser counts against searchEntity,
        // search-and-select against expBarSearchEntity, and the main browser unfiltered. For
        // example, module number 12 as a sub-browser gives the pager path "#SubBrowser_12
        // .pagersubmodule".
        if (isSubBrowser)
        {
            pagerContainerIdPath = "#SubBrowser_" + module.ModuleNumber + " .pagersubmodule";
            ViewBag.RecordCount = am_CurrentRecordCount(module, searchEntity, false, null); //Count what's actually in the browser.
            ViewBag.BrowserHeaderSelector = "#subbrowserHeader_" + module.ModuleNumber;
        }
        else if (isSearchAndSelect)
        {
            pagerContainerIdPath = "#" + pagerSelectorContainerElementID + " .pager-searchandselect";
            ViewBag.RecordCount = am_CurrentRecordCount(module, null, false, expBarSearchEntity);
            ViewBag.BrowserHeaderSelector = "#" + pagerSelectorContainerElementID;
        }
        else
        {
            pagerContainerIdPath = "#pager";
            ViewBag.RecordCount = am_CurrentRecordCount(module, null, false, null);
            ViewBag.BrowserHeaderSelector = "#browserHeader";
        }
        ViewBag.RecordsLoaded = records.Count;

        // IsSearchActive is only ever set to true here; when neither condition holds it is left
        // unset.
        if ((isSearchAndSelect == true) || (am_IsSearchActive(module) == true))
        {
            ViewBag.IsSearchActive = true;
        }

        // From here on, module must be non-null, since its ModuleNumber is read directly.
        ViewBag.DisplayColumns = am_DisplayColumns(dbView, allowAutoSort: true, moduleNumber: module.ModuleNumber);

        am_SetOverridablePropertiesInViewBag();

        // maxCount.Value requires a non-null maxCount, which serves as the page size (25 by
        // default). The previous-record key and more-records flag from the selection drive the
        // pager's back and forward links.
        SetPagerUrls(module, selectReturnArgs.ap_PreviousRecord, selectReturnArgs.ap_MoreRecords,
            maxCount.Value, records, pagerContainerIdPath, false, "Index", null, null);

        return records;
    }
}
}
