using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using WPF.QueryCondition;

namespace WPF.QueryGroup
{
    /// <summary>
    /// Interaction logic for QueryGroupExpBarSearch.xaml.
    /// </summary>
    public partial class QueryGroupExpBarSearch : AB_ExplorerBarBase
    {
        static QueryGroupExpBarSearch()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Registers the resource culture for this control.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryGroupExpBarSearch), WPF.QueryGroup.Properties.Resources.Culture);
        }

        /// <summary>
        /// Loads the layout and sets the search entity type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            base.ap_SearchEntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryGroupEntity);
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
        #endregion
    }
}
