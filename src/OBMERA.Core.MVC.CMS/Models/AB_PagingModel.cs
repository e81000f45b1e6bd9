/*
 * Pages through a sorted entity search and keeps the last select response as the single source for
 * results, counts and navigation keys. Callers set sort, view, page size, paging key and method,
 * then call UpdateSearchResults. That call resolves an entity from the paging key and builds
 * select arguments, with an optional updater applied. It runs the select through a view model and
 * runs a second count query only when the response reports records before or after the page.
 * Virtual members such as am_GetModuleEntity, ap_DefaultSortBy and am_CustomOrderBy are left for
 * subclasses to override.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Configuration;
using AB_ViewOption = OBMERA.Core.MVC.Shared.AB_ViewOption;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.CMS.Infrastructure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace OBMERA.Core.MVC.CMS.Models
{
    public partial class AB_PagingModel<Tentity> : AB_ISortableModel, AB_IRefreshableModel, AB_IStepableModel, AB_IHasViewSelector
        where Tentity : AB_BusinessObjectEntityBase, new()
    {
        /// <summary>
        /// Refresh parameter "sortby". When it is blank, _am_AddOrderByToInputArgs fills it from
        /// ap_DefaultSortBy and stores the result here.
        /// </summary>
        [AB_RefreshParam("sortby")]
        public string ap_SortBy { get; set; }

        [AB_RefreshParam("v")]
        public string ap_View { get; set; }
        /// <summary>
        /// Returns null here, which makes am_GetViews return an empty list. An override makes
        /// am_GetViews return the views registered for that module's number.
        /// </summary>
        protected virtual AB_ModuleEntity am_GetModuleEntity()
        {
            return null;
        }

        public IEnumerable<AB_ViewOption> am_GetViews()
        {
            var moduleEntity = am_GetModuleEntity();
            if (moduleEntity == null)
                return new List<AB_ViewOption>();
            var frameworkHelper = System.Web.HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            var views = frameworkHelper.am_GetViewsForModuleNumber(moduleEntity.ModuleNumber);
            return views;
        }

        [AB_RefreshParam("pps")]
        public int ap_PageSize { get; set; }

        /// <summary>
        /// When set, UpdateSearchResults parses this key into an entity and resolves a paging
        /// entity from it before building the search arguments.
        /// </summary>
        [AB_RefreshParam("puk")]
        public string ap_CurrentPagingKey { get; set; }

        [AB_RefreshParam("pmd")]
        public AB_SearchMethods ap_CurrentMethod { get; set; }

        /// <summary>
        /// Set by UpdateSearchResults. When no records lie before or after the page, the full-set
        /// count equals the page's record count. Otherwise it comes from a separate count query,
        /// and it is -1 if that query fails.
        /// </summary>
        public int ap_NumberOfRecordsInFullSet { get; protected set; }
        public int ap_NumberOfRecordsOnPage { get; protected set; }
        /// <summary>
        /// Compact keys of the first and last result on the page, or null when the page is empty.
        /// </summary>
        public string ap_BackCompactUniqueKey { get { return SearchResults.Count == 0 ? null : SearchResults.First().ap_CompactUniqueKey; } }
        public string ap_NextCompactUniqueKey { get { return SearchResults.Count == 0 ? null : SearchResults.Last().ap_CompactUniqueKey; } }
        /// <summary>
        /// Both flags are false before any search has run.
        /// </summary>
        public bool ap_PrevRecords { get { return LastSearchResponse == null ? false : LastSearchResponse.ap_PreviousRecord; } }
        public bool ap_MoreRecords { get { return LastSearchResponse == null ? false : LastSearchResponse.ap_MoreRecords; } }

        public AB_SelectReturnArgs LastSearchResponse { get; protected set; }

        public ObservableCollection<Tentity> SearchResults
        {
            get
            {
                // An empty collection when no search has run. The 'as' cast gives null when the
                // output records are some other collection type.
                return (LastSearchResponse == null || LastSearchResponse.ap_OutputRecords == null) ? new ObservableCollection<Tentity>() : LastSearchResponse.ap_OutputRecords as ObservableCollection<Tentity>;
            }
        }

        protected virtual AB_QueryWhereClause am_CustomWhereClause() { return null; }
        protected virtual Tentity am_CustomSearchEntity()
        {
            return new Tentity();
        }

        protected virtual string ap_DefaultSortBy { get; set; }
        /// <summary>
        /// Returns null by default, which adds no ordering.
        /// </summary>
        protected virtual IEnumerable<AB_QueryOrderBy> am_CustomOrderBy(string sortBy) { return null; }

        /// <summary>
        /// Fills a blank ap_SortBy from ap_DefaultSortBy, keeping that value on the model, then
        /// appends whatever am_CustomOrderBy returns for it. A null or empty result leaves the
        /// query's ordering unchanged. Its own type parameter lets it order arguments for entity
        /// types other than Tentity.
        /// </summary>
        public void _am_AddOrderByToInputArgs<Tentity1>(AB_SelectInputArgs<Tentity1> inArgs)
            where Tentity1 : AB_BusinessObjectEntityBase, new()
        {
            if (string.IsNullOrWhiteSpace(this.ap_SortBy))
            {
                this.ap_SortBy = this.ap_DefaultSortBy;
            }
            IEnumerable<AB_QueryOrderBy> customOrderBys = this.am_CustomOrderBy(this.ap_SortBy);

            if (customOrderBys != null && customOrderBys.Any())
                inArgs.ap_Query.ap_OrderBys.AddRange(customOrderBys);
        }


        /// <summary>
        /// Runs one page of the search and stores the outcome in LastSearchResponse, which the
        /// results and navigation properties read. The updater is passed to both argument builders,
        /// so it shapes the page query and the count query alike.
        /// </summary>
        public void UpdateSearchResults<Tviewmodel>(Action<AB_SelectInputArgs<Tentity>> updater = null)
            where Tviewmodel : AB_ViewModel<Tentity>, new()
        {
            using (new AB_LogicalOperationScope("Select " + typeof(Tentity).Name + " records"))
            {
                Tviewmodel viewModel = new Tviewmodel();

                // Stays null when there is no paging key.
                Tentity entity = default(Tentity);

                if (!string.IsNullOrWhiteSpace(this.ap_CurrentPagingKey))
                {
                    // The key is parsed into a blank entity first so am_GetPagingEntity receives
                    // key properties; the entity it returns is parsed again.
                    Tentity keyEntity = new Tentity { ap_UniqueKey = this.ap_CurrentPagingKey };
                    keyEntity.am_ParseUniqueKeyIntoProperties();
                    entity = am_GetPagingEntity<Tviewmodel>(keyEntity, viewModel, updater);
                    entity.am_ParseUniqueKeyIntoProperties();
                }

                AB_SelectInputArgs<Tentity> inArgs = this.am_CreateInArgsForSearch<Tentity>(entity, updater: updater);

                
                try
                {
                    AB_SelectReturnArgs outArgs;
                    using (new OBMERA.Core.NORSAVAN.Base.AB_LogicalOperationScope(typeof(Tviewmodel).Name + ".am_Select"))
                    {
                        outArgs = viewModel.am_Select(inArgs);
                    }
                    this.LastSearchResponse = outArgs;

                    this.ap_NumberOfRecordsOnPage = outArgs.ap_RecordCount;
                    #region Run count if required
                    // A count query runs only when the select succeeded and records exist before
                    // or after this page; otherwise the page holds the whole set. For example, a
                    // first page of 20 with more records triggers the count, while a single page
                    // of 7 sets the full-set count to 7.
                    if (outArgs.ap_IsSuccess && (outArgs.ap_PreviousRecord || outArgs.ap_MoreRecords))
                    {
                        AB_SelectInputArgs<Tentity> countInArgs = this.am_CreateInArgsForCount<Tentity>(updater: updater);
                        AB_SelectReturnArgs countOutArgs = viewModel.am_Select(countInArgs);

                        if (countOutArgs.ap_IsSuccess)
                            ap_NumberOfRecordsInFullSet = countOutArgs.ap_RecordCount;
                        else
                            ap_NumberOfRecordsInFullSet = -1;
                    }
                    else
                    {
                        ap_NumberOfRecordsInFullSet = outArgs.ap_RecordCount;
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // A thrown error becomes a failed response carrying the exception message, so
                    // the log step below reports it instead of the exception escaping. The record
                    // counts are not reset.
                    AB_SelectReturnArgs outArgs = new AB_SelectReturnArgs(0, "ER", false, false, "ER");
                    outArgs.ap_Messages = new List<NORSAVAN.DataController.AB_Message> { new NORSAVAN.DataController.AB_Message(ex.Message) };
                    this.LastSearchResponse = outArgs;
                }
            }

            // Runs after the logging scope closes and logs any failed response, with its messages
            // joined by semicolons.
            if (!LastSearchResponse.ap_IsSuccess)
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "UpdateSearchResults", String.Join("; ", LastSearchResponse.am_MessageList()));
        }
    }
}
