/*
 * Search panel of an explorer bar for EnvironmentSettingsEntity records. Loading the XAML sets the
 * search entity type, and this code assigns no fields panel. View switches leave the search fields
 * unchanged, and filters come only from the search entity's default query.
 */
namespace WPF.EnvironmentSettings
{
    using System.Windows;
    using System.Windows.Controls;
    
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;

    using NORSAVAN.AcceleratorShared;

    /// <summary>
    /// Interaction logic for EnvironmentSettingsExpBarSearch.xaml
    /// </summary>
    public partial class EnvironmentSettingsExpBarSearch : AB_ExplorerBarBase
    {

        /// <summary>
        /// Runs once before the type is first used, so the resource culture is enrolled before any
        /// instance exists.
        /// </summary>
        static EnvironmentSettingsExpBarSearch()
        {
            RG_StaticInit();

        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(
                typeof(EnvironmentSettingsExpBarSearch),
                WPF.EnvironmentSettings.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_SearchEntityType = typeof(NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity);
        }

        /// <summary>
        /// This override is empty, so a view switch does not rearrange any search fields here.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// No view-specific conditions are added, and the search entity builds the whole query.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query Filter = new AB_Query();
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
