/*
 * Code-behind for a detail window that edits security question entities. A static constructor
 * enrolls the class's resource culture once per type. When the framework calls
 * am_SetParentProperties, the window loads its XAML, hands its named tab control, layout root and
 * field tabs to the base, sets the sub-browser ID and entity type, and takes its view model from
 * the XAML resources before the base setup runs. The initialization and data-loaded hooks defer to
 * the base, and the command hooks read the command ID without matching any case.
 */
#pragma warning disable CS1591
namespace WPF.SecurityQuestion {
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using System.Windows;
    
    
    /// <summary>
    /// SecurityQuestionDetail
    /// </summary>
    public partial class SecurityQuestionDetail : AB_DetailBase {
        private NORSAVAN.SecurityQuestionViewModel.SecurityQuestionVM _ViewModel;

        /// <summary>
        /// A static constructor runs once per type before first use, so the culture enrollment
        /// happens a single time however many detail windows are created.
        /// </summary>
        static SecurityQuestionDetail() {
            RG_StaticInit();
        }
        public SecurityQuestionDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) {
        }

        public SecurityQuestionDetail() {
        }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SecurityQuestionDetail), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            // InitializeComponent must run first, because it loads the XAML that creates
            // FieldsTabControl, LayoutRoot, the tabs and the SecurityQuestionVM resource used
            // below.
            this.InitializeComponent();

            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "SecurityQuestionDetail";

            // These are required to get our detail window to work right.
            this.ap_EntityType = typeof(AB_SecurityQuestionEntity);
            // FindResource looks the key up in the element's resource tree, and the as cast leaves
            // _ViewModel null if that resource is of another type.
            _ViewModel = this.FindResource("SecurityQuestionVM") as NORSAVAN.SecurityQuestionViewModel.SecurityQuestionVM;
            this.ap_ViewModel = _ViewModel;
        }
        protected override void am_SetParentProperties() {
            // The local setup runs before the base version, so the base runs with these properties
            // already assigned.
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }
        #region Virtuals

        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded() {
            base.am_OnDataLoaded();
        }
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e) {
            string comm = command.ap_CommandID;
            switch (comm) {
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e) {
            string comm = command.ap_CommandID;
            switch (comm) {
            }
        }
        #endregion

    }
}
#pragma warning restore CS1591
