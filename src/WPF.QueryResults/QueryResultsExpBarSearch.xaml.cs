using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.QueryResultsDataMaps;
using NORSAVAN.QueryResultsViewModel;
using System.Windows;
using System.Windows.Controls;

namespace WPF.QueryResults
{
    /// <summary>
    /// Interaction logic for QueryResultsExpBarSearch.xaml.
    /// </summary>
    public partial class QueryResultsExpBarSearch : AB_ExplorerBarBase
    {
        static QueryResultsExpBarSearch()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Registers the resource culture for this control.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryResultsExpBarSearch), WPF.QueryResults.Properties.Resources.Culture);
        }

        /// <summary>
        /// Loads the layout and sets the search entity type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            base.ap_SearchEntityType = typeof(AB_QueryResultsEntity);
        }

        #region Before and after init/load.
        /// <summary>
        /// Occurs after user changes views in view buttons and all the columns are rebuilt.
        /// </summary>
        /// <param name="currentView"></param>
        protected override void am_ViewSwitched(string currentView)
        {
            //Base logic empty.
        }

        /// <summary>
        /// This method gets called first when the CLR constructs the result set viewer.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// am_OnInitialized() occurs after am_SetParentProperties() and is virtual so that the developer may override it.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// am_ResetSearchEntity() occurs after am_OnInitialized() and is called anytime a new search occurs.
        /// It is virtual so that the developer may override it.
        /// </summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
        }

        /// <summary>
        /// Occurs after query keys are loaded from record browser, which occurs in the UI thread at the last possible moment so don't put business
        /// logic inside here.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
            //Empty stub.
        }
        #endregion

        #region Building the search and sorting conditions.

        /// <summary>
        /// Returns the query to be used to populate the search.
        /// </summary>
        /// <returns></returns>
        protected override AB_Query am_BuildFilter()
        {
            return base.ap_SearchEntity.am_BuildDefaultQuery();
        }

        /// <summary>
        /// Restricts the search to the query of the current module before starting it.
        /// </summary>
        protected override void am_StartSearch()
        {
            AB_QueryResultsEntity searchEntity = base.ap_SearchEntity as AB_QueryResultsEntity;

            if (base.ap_InitializationArgs != null && base.ap_InitializationArgs.ap_ModuleEntity != null)
            {
                searchEntity.QueryID = base.ap_InitializationArgs.ap_ModuleEntity.AdvancedQueryID;
            }

            base.am_StartSearch();
        }
        #endregion
    }
}
