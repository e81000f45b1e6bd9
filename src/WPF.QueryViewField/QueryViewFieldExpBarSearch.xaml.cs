/*
 * Configures the explorer bar search for query view field entities, using the search entity's
 * default query as the filter. View switches and sub-browser key loading trigger no extra work
 * here.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;

namespace WPF.QueryViewField
{
    /// <summary>
    /// Interaction logic for QueryViewFieldExpBarSearch.xaml
    /// </summary>
    public partial class QueryViewFieldExpBarSearch : AB_ExplorerBarBase
    {
        /// <summary>
        /// The static constructor registers this type's resource culture once, before the first use
        /// of the type.
        /// </summary>
        static QueryViewFieldExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryViewFieldExpBarSearch), WPF.QueryViewField.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            this.ap_SearchEntityType = typeof(AB_QueryViewFieldEntity);
        }

        protected override void am_ViewSwitched(string currentView)
        {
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
        }

        protected override AB_Query am_BuildFilter()
        {
            // The search entity's default query is returned as it is, with no system-number or
            // user clause added.
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
