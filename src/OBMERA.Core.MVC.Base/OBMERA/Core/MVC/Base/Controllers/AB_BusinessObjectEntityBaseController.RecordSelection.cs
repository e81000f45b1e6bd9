/*
 * Runs a record selection for the controller's entity type and prepares the pager links and audit
 * view that go with it. _selectRecords picks a search mode from whichever key or entity it is
 * given, builds select input arguments, lets a subclass adjust them, then runs a supplied selector
 * or the view model's select, turning an "ER" return code into an exception. SetPagerUrls derives
 * four pager URLs from the first and last record keys of a result and puts them in ViewBag after a
 * subclass hook. _LoadSubBrowserCounts gathers record counts per sub-browser module, and am_Audit
 * renders a partial view restricted to audit-stamp columns.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.Mvc;
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

namespace OBMERA.Core.MVC.Base.Controllers
{
  public abstract partial class AB_BusinessObjectEntityBaseController<Tentity, TviewModel, TdataMaps> :
          AB_BusinessObjectEntityBaseController
          where Tentity : AB_BusinessObjectEntityBase, new()
          where TviewModel : AB_ViewModel<Tentity>, new()
          where TdataMaps : AB_DataMaps, new()
  {
    /// <summary>
    /// Branch precedence is: a paging entity matching the key, then the key alone, then
    /// searchEntity, then the expansion-bar entity. maxCount must be non-null because it is cast to
    /// int.
    /// </summary>
    private AB_SelectReturnArgs _selectRecords(AB_ModuleEntity module = null, string dbView = null, string category = "*ALL",
            int? maxCount = 25,
            string pagingEntityKey = null, AB_SearchMethods searchMethod = AB_SearchMethods.PAGING,
            AB_BusinessObjectEntityBase searchEntity = null, Tentity pagingEntity = null, Tentity expBarSearchEntity = null,
            Func<AB_SelectInputArgs, AB_SelectReturnArgs> selector = null, AB_ViewModel viewModel = null, bool doCountOnly = false)
    {
      Tentity browseEntity = null;
      bool sharedKeys = false;
      var search_mode = SelectSearchMode.GENERAL;
      // Falls back to the module stored in session, so module may still be null here.
      module = module ?? Session["Module"] as AB_ModuleEntity;
      // The expansion-bar facet is consulted only when no search entity was passed, and it builds
      // an entity only when the facet holds at least one key.
      if (searchEntity == null && expBarSearchEntity == null && module != null)
      {
        var facet = am_GetExpBarData(module.ModuleNumber);
        if (facet.AllKeys.Any())
        {
          expBarSearchEntity = new Tentity();
          expBarSearchEntity.SetProperties(facet);
        }
      }
      dbView = dbView ?? am_DefaultViewName(module?.ModuleNumber);
      // Keys are compared after trimming, so "A1 " matches "A1", and the caller's entity is reused
      // without a refetch.
      if (pagingEntity != null && pagingEntityKey != null
          && pagingEntity.ap_UniqueKey.Trim() == pagingEntityKey.Trim())
      {
        browseEntity = pagingEntity;
        search_mode = SelectSearchMode.PAGING;
      }
      else if (pagingEntityKey != null)
      {
        // A key with no matching entity triggers a fetch of the record with that unique key to
        // page from.
        var pe = new Tentity();
        pe.ap_UniqueKey = pagingEntityKey;
        browseEntity = am_FetchByMatch(pe);
        search_mode = SelectSearchMode.PAGING;
      }
      else if (searchEntity != null)
      {
        // Sub-browser mode copies searchEntity's parent keys onto a fresh entity and forces PAGING
        // whatever searchMethod was passed.
        browseEntity = new Tentity();
        searchMethod = AB_SearchMethods.PAGING;
        var parentGetter = new AB_ParentKeyGetter();
        var keys = parentGetter.am_GetParentKeys(searchEntity, AB_DataShouldBePassed.SHOULD_NOT_BE_PASSED, AB_TitleMode.PARENT_CUSTOMIZED, null);
        // This changes the caller's searchEntity, not a copy.
        searchEntity.ap_TitleMode = AB_TitleMode.NO_TITLE;
        var fks = new AB_ForeignKeySetter(browseEntity.GetType());
        fks.am_SetParentKeys(keys, browseEntity);
        sharedKeys = true;
        search_mode = SelectSearchMode.SUBBROWSER;
      }
      else if (expBarSearchEntity != null)
      {
        // browseEntity is still null on reaching this branch, so the expansion-bar entity becomes
        // the browse entity.
        if (browseEntity == null) browseEntity = expBarSearchEntity;
        sharedKeys = true;
        search_mode = SelectSearchMode.EXPBARSEARCH;
      }

      // General mode pages from an empty entity.
      if (browseEntity == null) browseEntity = new Tentity();
      var inputs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(dbView, searchMethod, browseEntity,
              (int)maxCount, sharedKeys);
      // Later query assignments override this one, so an empty query survives only for a plain
      // paging request.
      if (!string.IsNullOrWhiteSpace(pagingEntityKey) && expBarSearchEntity == null && searchEntity == null)
      {
        inputs.ap_Query = new AB_Query();
      }
      if (expBarSearchEntity != null)
      {
        inputs.ap_Query = expBarSearchEntity.am_BuildDefaultQuery();
      }
      // In sub-browser mode the query is built from the entity that holds the copied parent keys,
      // replacing any expansion-bar query set above.
      if (search_mode == SelectSearchMode.SUBBROWSER)
      {
        if (browseEntity != null)
        {
          inputs.ap_Query = browseEntity.am_BuildDefaultQuery();
        }
      }
      else if (searchEntity != null)
      {
        inputs.ap_Query = searchEntity.am_BuildDefaultQuery();
      }
      inputs.ap_MaxCount = (int)maxCount;
      inputs.ap_ModuleDescription = module?.ModuleDescription;
      inputs.ap_AddMessage = true;
      inputs.ap_AddTitle = true;
      inputs.ap_ModuleName = module?.ModuleName;
      // The category is written to both the inputs and their advanced parameters.
      inputs.ap_Category = inputs.ap_AdvancedParameters.ap_Category = category;
      // The hook runs after every default is set, so an override sees and can replace the final
      // inputs.
      inputs = am_CustomizeSelectInputArgs(search_mode, inputs, module, dbView, category, maxCount, pagingEntityKey,
              searchMethod, searchEntity, expBarSearchEntity);

      AB_SelectReturnArgs output = null;
      // A selector that returns null falls back to the view model's select.
      if (selector != null) output = selector(inputs);
      if (output == null)
      {
        try
        {
          output = ap_ViewModel.am_Select(inputs);
        }
        catch (Exception ex)
        {
          // The failure becomes an "ER" result carrying the message and the full exception text,
          // which the check below rethrows as an ApplicationException.
          output = new AB_SelectReturnArgs<Tentity>(0, "ER", false, false, "ER", new ObservableCollection<Tentity>())
          {
            ap_Messages = new List<AB_Message>()
            {
              new AB_Message(ex.Message),
              new AB_Message(ex.ToString()),
            },
          };
        }
      }
      // Zero-record results are logged with the view and return code.
      if (output.ap_RecordCount == 0) this.am_DebugLog($"am_Select: module={module?.ModuleNumber}, view={inputs.ap_View}; " +
              $"ReturnCode={output.ap_ReturnCode}, messages={string.Join("; ", output.am_MessageList())}");
      // Every "ER" result, from the selector, the view model or the catch above, surfaces as an
      // exception joining its messages with newlines.
      if (output.ap_ReturnCode.Equals("ER")) throw new ApplicationException(string.Join("\n", output.am_MessageList()));
      return output;
    }
    protected virtual AB_SelectInputArgs am_CustomizeSelectInputArgs(SelectSearchMode mode, AB_SelectInputArgs inArgs, AB_ModuleEntity module, string dbView, string category, int? maxCount,
            string pagingEntityKey, AB_SearchMethods searchMethod,
            AB_BusinessObjectEntityBase searchEntity, Tentity expBarSearchEntity)
    {
      return inArgs;
    }
    /// <summary>
    /// module must be non-null whenever there are records and recordsPerPage is positive.
    /// </summary>
    private void SetPagerUrls(AB_ModuleEntity module, bool previousRecord, bool moreRecords, int recordsPerPage,
            IEnumerable<Tentity> outputRecords, string pagerSelector,
            bool useModuleController = false, string action = "Index",
            string record_unique_key = null, string style = null,
            int? parentModuleNumber = null, string parentUniqueKey = null)
    {
      if (!String.IsNullOrWhiteSpace(record_unique_key)) record_unique_key = record_unique_key.Trim();
      string prevRecordUrl = "";
      string prevRecordsUrl = "";
      string nextRecordUrl = "";
      string nextRecordsUrl = "";

      // With no records or a non-positive page size all four URLs stay empty strings.
      if (outputRecords != null && outputRecords.Count() > 0 && recordsPerPage > 0)
      {
        // First and previous links page backward from the first record's key; next and last links
        // page forward from the last record's key, so a page with records K1 to K25 gives K1 for
        // both back links and K25 for both forward links.
        var pagingParamsMaster = new AB_PagingQueryParams
        {
          ap_ModuleNumber = module.ModuleNumber,
          ap_RecordUniqueKey = record_unique_key,
          ap_SearchMethod = AB_SearchMethods.PREVIOUS_RECORD,
          ap_PagingEntityKey = outputRecords.First().ap_CompactUniqueKey,
          ap_RecordsPerPage = recordsPerPage,
          ap_ParentModuleNumber = parentModuleNumber,
          ap_ParentUniqueKey = parentUniqueKey,
          ap_DisplayStyle = style
        };
        // Each variant copies the master parameters and overrides only the search method and, for
        // forward links, the key.
        var pagingParamsPrevRecords = new AB_PagingQueryParams(pagingParamsMaster)
        {
          ap_SearchMethod = AB_SearchMethods.PREVIOUS_PAGE,
        };
        var pagingParamsNextRecords = new AB_PagingQueryParams(pagingParamsMaster)
        {
          ap_SearchMethod = AB_SearchMethods.NEXT_PAGE,
          ap_PagingEntityKey = outputRecords.Last().ap_CompactUniqueKey
        };
        var pagingParamsNextRecord = new AB_PagingQueryParams(pagingParamsMaster)
        {
          ap_SearchMethod = AB_SearchMethods.NEXT_RECORD,
          ap_PagingEntityKey = outputRecords.Last().ap_CompactUniqueKey
        };

        // Links go to the module's own controller only on request, otherwise to Main.
        var controller = useModuleController ? module.Namespace : "Main";
        // previousRecord gates both backward links and moreRecords both forward links, so either
        // pair can be empty independently.
        if (previousRecord)
        {
          prevRecordUrl = Url.Action(action, controller, pagingParamsMaster.ap_Params);
          prevRecordsUrl = Url.Action(action, controller, pagingParamsPrevRecords.ap_Params);
        }
        if (moreRecords)
        {
          nextRecordsUrl = Url.Action(action, controller, pagingParamsNextRecords.ap_Params);
          nextRecordUrl = Url.Action(action, controller, pagingParamsNextRecord.ap_Params);
        }
      }
      // The hook runs even when every URL is empty.
      this.AdjustPagerUrls(ref prevRecordUrl, ref prevRecordsUrl, ref nextRecordsUrl, ref nextRecordUrl);
      // The ViewBag names map PREVIOUS_RECORD to First and NEXT_RECORD to Last.
      ViewBag.PagerFirstUrl = prevRecordUrl;
      ViewBag.PagerPreviousUrl = prevRecordsUrl;
      ViewBag.PagerNextUrl = nextRecordsUrl;
      ViewBag.PagerLastUrl = nextRecordUrl;

      ViewBag.RecordsPerPage = recordsPerPage;
      ViewBag.ap_PagerSelector = pagerSelector;
    }
    /// <summary>
    /// Default keeps the URLs unchanged.
    /// </summary>
    protected virtual void AdjustPagerUrls(ref string pagerFirstUrl, ref string pagerPreviousUrl, ref string pagerNextUrl, ref string pagerLastUrl)
    {
    }

    /// <summary>
    /// Counts are keyed by module number, and for duplicate modules the first stored count is kept.
    /// </summary>
    private Dictionary<int, int> _LoadSubBrowserCounts(List<AB_StandardBaseInterfaceEntity> subBrowsers,
            AB_BusinessObjectEntityBase searchEntity,
            AB_ModuleEntity module)
    {
      Dictionary<int, int> counts = new Dictionary<int, int>();
      foreach (var browser in subBrowsers)
      {
        var view = am_DefaultViewName(browser.ModuleNumber);
        var target_module = ap_FrameworkHelper.am_GetModuleByModuleNumber(browser.ModuleNumber);
        if (target_module != null)
        {
          // Every sub-browser is counted against the same searchEntity, using its module's default
          // view.
          var count = ap_FrameworkHelper.am_FetchRecordCount(target_module, searchEntity, null, view);
          // A null count leaves the module absent, so a later duplicate entry can still fill it.
          if (count != null && !counts.ContainsKey(browser.ModuleNumber))
          {
            counts.Add(browser.ModuleNumber, count.Value);
          }
        }
        else
        {
          if (!counts.ContainsKey(browser.ModuleNumber))
          {
            // A module that cannot be resolved counts as zero.
            counts.Add(browser.ModuleNumber, 0);
          }
        }
      }
      return counts;
    }
    [HttpGet]
    protected PartialViewResult am_Audit(Tentity searchEntity, string dbView = null)
    {
      dbView = dbView ?? am_DefaultViewName();
      // Without a modulenum route value no module or title is put in ViewBag.
      var moduleNumber = Request.RequestContext.RouteData.Values["modulenum"] as string;
      var browseEntity = am_FetchByMatch(searchEntity);
      if (!string.IsNullOrWhiteSpace(moduleNumber))
      {
        var module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(moduleNumber.am_ToInteger());
        // The detail type is registered only on the first audit request for a module.
        if (!AB_MvcApplication.am_HasModuleDetailType(module.ModuleNumber)) AB_MvcApplication.am_AddModuleDetailType(module.ModuleNumber, ap_ExternalDetailType);
        ViewBag.Module = module;
        // The title identifies the parent when session holds parent info.
        ViewBag.Title = browseEntity.am_GetTitle(Session["ParentInfo"] == null ? AB_TitleMode.SELF_IDENTIFIABLE : AB_TitleMode.PARENT_IDENTIFIABLE, module.ModuleName);
      }
      // Only columns flagged as audit stamps are shown.
      ViewBag.DisplayColumns = am_DisplayColumns(dbView, true).Where(c => c.IsAuditStamp);
      ViewBag.Style = "Audit";
      am_SetOverridablePropertiesInViewBag();
      return PartialView(browseEntity);
    }
  }
}
