/*
 * Search bar for remark types that shows one search field at a time. The field depends on the
 * current view. Setup loads the XAML and hands Field_StackPanel to the base as its fields panel.
 * It also names RemarkTypeEntity as the search entity. When the view switches, the panel is
 * emptied and refilled with the field for that view. The filter is the search entity's default
 * query.
 */
using WPF.RemarkType.Properties;
using NORSAVAN.RemarkTypeDataEntity;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;

namespace WPF.RemarkType
{
    /// <summary>
    /// Interaction logic for RemarkTypeExpBarSearch_RFWRTEBS1.xaml
    /// </summary>
    public partial class RemarkTypeExpBarSearch_RFWRTEBS1 : AB_ExplorerBarBase
    {
        #region Static Initializer

        static RemarkTypeExpBarSearch_RFWRTEBS1()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkTypeExpBarSearch_RFWRTEBS1), Properties.Resources.Culture);
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// InitializeComponent must run first so Field_StackPanel exists before it is cast to Panel
        /// and assigned to ap_FieldsPanel.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_FieldsPanel = (Panel)Field_StackPanel;
            this.ap_SearchEntityType = typeof(RemarkTypeEntity);
        }

        private void RG_ViewSwitched(string currentView)
        {
            // Clearing first keeps the panel down to a single field; for example, switching to
            // "FWRTV01" leaves only Field_RemarkType.
            Field_StackPanel.Children.Clear();
            // A view name matching none of the three cases leaves the panel empty, since no
            // default case adds a field.
            switch (currentView)
            {
                case ("FWRTV00"):
                    Field_StackPanel.Children.Add(Field_RemarkTypeID);
                    break;

                case ("FWRTV01"):
                    Field_StackPanel.Children.Add(Field_RemarkType);
                    break;

                case ("FWRTV02"):
                    Field_StackPanel.Children.Add(Field_Description);
                    break;
            }
        }

        protected override void am_ViewSwitched(string currentView)
        {
            this.RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// Returns the search entity's default query; the field shown in the panel adds nothing to
        /// it in this method.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            var query = new AB_Query();
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }
        #endregion
    }
}
