/*
 * Builds the search filter for the explorer bar that lists saved query entities. The filter always
 * limits results to the current system number and, depending on the selected view name, also to
 * the user's personal queries, shared queries, or both. Setup initialises the XAML and sets
 * AB_QueryEntity as the search entity type. Each view switch restarts the search, so the filter
 * can reflect the newly chosen view.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System.Collections.Generic;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for QueryExpBarSearch.xaml
    /// </summary>
    public partial class QueryExpBarSearch : AB_ExplorerBarBase
    {
        /// <summary>
        /// The static constructor registers this type's resource culture once, before the first
        /// instance is created or any static member is used.
        /// </summary>
        static QueryExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryExpBarSearch), WPF.Query.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();

            this.ap_SearchEntityType = typeof(AB_QueryEntity);
        }

        protected override void am_ViewSwitched(string currentView)
        {
            this.am_StartSearch();
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
            var qryEnt = this.ap_SearchEntity;
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = ap_SearchEntity.am_BuildDefaultQuery();
            // Every view is restricted to the current system number, and this restriction is
            // applied before any view-specific clause is added.
            query.am_OverrideWhereClause(AB_QueryEntity.SystemNumberProperty.ap_PropertyName, "=", OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_SystemNumber);
            // View names are compared as exact strings. A view matching none of the three names
            // gets only the default query plus the system-number clause.
            if (this.ap_CurrentView.ViewName == "My Queries")
            {
                // Together, these two clauses select personal queries owned by the current user.
                query.am_AddWhereClause(AB_QueryEntity.UserIDProperty.ap_PropertyName, "=", OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserId);
                query.am_AddWhereClause(AB_QueryEntity.TypeProperty.ap_PropertyName, "=", (OBMERA.Core.NORSAVAN.Base.AB_AdvancedQueryTypes.Personal).ToString());
            }
            else if (this.ap_CurrentView.ViewName == "Shared Queries")
            {
                query.am_AddWhereClause(AB_QueryEntity.TypeProperty.ap_PropertyName, "=", (OBMERA.Core.NORSAVAN.Base.AB_AdvancedQueryTypes.Shared).ToString());
            }
            else if (this.ap_CurrentView.ViewName == "All Queries")
            {
                // All Queries is built as Type = Shared OR (UserID = current user AND Type =
                // Personal): shared queries from anyone plus only this user's own personal
                // queries. For example, another user's personal query matches neither branch and
                // is left out.
                List<AB_QueryWhereClause> whereClauses = new List<AB_QueryWhereClause>() { new AB_QueryWhereClause(AB_QueryEntity.TypeProperty.ap_PropertyName, "=", (OBMERA.Core.NORSAVAN.Base.AB_AdvancedQueryTypes.Shared).ToString()),
                                                                                            new AB_QueryWhereClause(new List<AB_QueryWhereClause>() { new AB_QueryWhereClause(AB_QueryEntity.UserIDProperty.ap_PropertyName, "=", OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserId),
                                                                                                                                                                new AB_QueryWhereClause(AB_QueryEntity.TypeProperty.ap_PropertyName, "=", (OBMERA.Core.NORSAVAN.Base.AB_AdvancedQueryTypes.Personal).ToString())}, "AND")};

                query.am_AddWhereClause("OR", whereClauses);
            }
            return query;
        }
    }
}
