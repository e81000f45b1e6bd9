namespace WPF.ModuleM {
    using System.Windows;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.WPF.Base;

    /// <summary>
    /// Interaction logic for ModuleMExpBarSearch_RFWMDEBS1.xaml
    /// </summary>
    public partial class ModuleMExpBarSearch_RFWMDEBS1 : AB_ExplorerBarBase {

        static ModuleMExpBarSearch_RFWMDEBS1 () {
            RG_StaticInit();
        }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ModuleMExpBarSearch_RFWMDEBS1), WPF.ModuleM.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            InitializeComponent();
            //Assign fieldspanel to Panelform
            this.ap_FieldsPanel = this.Field_StackPanel;
            this.ap_SearchEntityType = typeof(AB_ModuleEntity);
        }

        private void RG_ViewSwitched(string currentView) {
            //Switch the code to the appropriate view
            this.Field_StackPanel.Children.Clear();
            this.Field_StackPanel.Children.Add(this.Field_Modulename);
            this.Field_StackPanel.Children.Add(this.Field_Moduledescription);
            this.Field_StackPanel.Children.Add(this.Field_ModuleNumber);
        }

        /// <summary>
        /// This method will be called on view switch
        /// <summary xml:lang="goz">This method will be called on view switch</summary>
        /// </summary>
        protected override void am_ViewSwitched(string currentView) {
            RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded() {
        }

        /// <summary>
        /// Build the Filter object
        /// <summary xml:lang="goz">Build the Filter object</summary>
        /// </summary>
        /// <returns>OBMERA.Core.NORSAVAN.Base.AB_Query</returns>
        protected override AB_Query am_BuildFilter() {
            return (this.ap_SearchEntity.am_BuildDefaultQuery());
        }

        public ModuleMExpBarSearch_RFWMDEBS1() {
        }
    }
}
