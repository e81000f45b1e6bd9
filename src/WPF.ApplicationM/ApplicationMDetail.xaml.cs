/*
 * Detail form for an application entity, built on AB_DetailBase. The static constructor registers
 * this assembly's resource culture for the type once. am_SetParentProperties loads the XAML, then
 * gives the base class its tab control, layout root, field tabs, sub-browser load ID, entity type
 * and a view model taken from the resources. The other overrides take the application number field
 * out of the tab order and mark the REMOVE command's event as handled before it is processed.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;

namespace WPF.ApplicationM
{
    /// <summary>
    /// Interaction logic for ApplicationMDetail.xaml
    /// </summary>
    public partial class ApplicationMDetail : AB_DetailBase
    {
        /// <summary>
        /// Looked up from the resource key "ApplicationMViewModel" and also assigned to
        /// ap_ViewModel.
        /// </summary>
        private NORSAVAN.ApplicationMViewModel.ApplicationMViewModel _ViewModel;

        static ApplicationMDetail()
        {
            RG_StaticInit();
        }

        public ApplicationMDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }
        public ApplicationMDetail() { }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ApplicationMDetail),
                WPF.ApplicationM.Properties.Resources.Culture);
        }

        /// <summary>
        /// InitializeComponent has to run first, because the named controls and the
        /// "ApplicationMViewModel" resource only exist after the XAML is loaded. FindResource
        /// throws if that key is missing.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = this.LayoutRoot;

            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;

            this.ap_SubBrowserLoadID = "FFWAPD01";

            ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity);
            _ViewModel = this.FindResource("ApplicationMViewModel") as NORSAVAN.ApplicationMViewModel.ApplicationMViewModel;
            this.ap_ViewModel = this._ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // This form's own properties are set before the base version runs, so the base already
            // sees them.
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
           
            base.am_OnInitialized();

            // Runs after base initialization, once the field's text box exists; tabbing then skips
            // the application number.
            Field_ApplicationNumber.ap_FieldTextBox.IsTabStop = false;
        }

        protected override void am_OnDataLoaded()
        {
            
            base.am_OnDataLoaded();
        }
        
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                // Only the REMOVE command has its routed event marked handled; every other command
                // ID falls through untouched.
                case "REMOVE":
                    e.Handled = true;
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // No command ID has any after-processing yet.
            switch (Command.ap_CommandID)
            {

                default:
                    break;
            }
        }

    }
}
