/*
 * Provides the search fields of an explorer bar and shows a different set of input fields for each
 * view. The static constructor registers the resource culture for this type once. The base class
 * calls am_SetParentProperties to load the XAML and hand over the field panel and search entity
 * type. On each view change it calls am_ViewSwitched, and it calls am_BuildFilter to get the
 * query, which comes from the search entity's default query.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;


namespace WPF.SBInterface
{
    public partial class SBInterfaceExpBarSearch_RFWSBEBS1 : AB_ExplorerBarBase
    {
        static SBInterfaceExpBarSearch_RFWSBEBS1() { RG_StaticInit(); }
        private static void RG_StaticInit()
        { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SBInterfaceExpBarSearch_RFWSBEBS1), WPF.SBInterface.Properties.Resources.Culture); }

        private void RG_SetParentProperties()
        {
            // InitializeComponent has to run before Field_StackPanel is read, because the panel
            // reference is only set once the XAML has loaded.
            InitializeComponent();
            this.ap_FieldsPanel = this.Field_StackPanel;
            this.ap_SearchEntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity);
        }

        /// <summary>
        /// The panel is cleared first so that each call shows only the current view's fields. A
        /// view id with no case, such as "FWSBV03", leaves the panel empty.
        /// </summary>
        private void RG_ViewSwitched(string currentView)
        {
            // Define the fields shown in the searchbar for each view.
            
            Field_StackPanel.Children.Clear();

            switch (currentView)
            {
                case "FWSBV01":
                    Field_StackPanel.Children.Add(this.Field_ReferenceID);
                    Field_StackPanel.Children.Add(this.Field_ReferenceExtension);
                    break;
                case "FWSBV02":
                    Field_StackPanel.Children.Add(this.Field_SystemNumber);
                    break;
                case "FWSBV04":
                    Field_StackPanel.Children.Add(this.Field_ApplicationNumber);
                    break;
                case "FWSBV06":
                    Field_StackPanel.Children.Add(this.Field_ModuleNumber);
                    break;
            }
        }

        protected override void am_ViewSwitched(string currentView)
        { 
            this.RG_ViewSwitched(currentView);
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
        { }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query CriteriaQuery = new AB_Query();
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
