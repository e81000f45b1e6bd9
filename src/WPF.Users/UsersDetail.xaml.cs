#pragma warning disable CS1591
namespace WPF.Users {
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.WPF.Base;


    /// <summary>
    /// UsersDetail: the detail screen of the Users module.
    /// </summary>
    public partial class UsersDetail : AB_DetailBase {
        private NORSAVAN.UsersViewModel.UsersViewModel _ViewModel;

        static UsersDetail() {
            RG_StaticInit();
        }
        public UsersDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) {
        }

        public UsersDetail() {
        }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UsersDetail), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            this.InitializeComponent();

            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "UsersDetail";

            this.ap_EntityType = typeof(NORSAVAN.UsersDataEntity.UsersEntity);
            _ViewModel = this.FindResource("UsersViewModel") as NORSAVAN.UsersViewModel.UsersViewModel;
            this.ap_ViewModel = _ViewModel;
        }
        protected override void am_SetParentProperties() {
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }
    }
}
#pragma warning restore CS1591
