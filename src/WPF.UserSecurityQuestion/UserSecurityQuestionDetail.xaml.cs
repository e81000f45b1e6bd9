/*
 * Provides the detail view for AB_UserSecurityQuestionEntity records on top of AB_DetailBase. The
 * static constructor registers the resource culture for the type once. When the base calls
 * am_SetParentProperties, the view loads its XAML and hands the base its tab controls, layout
 * root, entity type and the view model taken from the XAML resources. After that, the base
 * finishes its own setup. The remaining overrides defer to the base or do nothing.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System.Windows;
using NORSAVAN.UserSecurityQuestionViewModel;

namespace WPF.UserSecurityQuestion
{
    public partial class UserSecurityQuestionDetail : AB_DetailBase
    {
        /// <summary>
        /// Typed reference to the view model found in the XAML resources; it is the same object
        /// passed to ap_ViewModel.
        /// </summary>
        private UserSecurityQuestionVM _ViewModel;

        public UserSecurityQuestionDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
        }

        /// <summary>
        /// Runs once, before the type is first used, so the culture is registered before any
        /// instance reads its resources.
        /// </summary>
        static UserSecurityQuestionDetail()
        {
            UserSecurityQuestionDetail.RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserSecurityQuestionDetail), WPF.UserSecurityQuestion.Properties.Resources.Culture);
        }

        public UserSecurityQuestionDetail()
            : base()
        {
        }

        private void RG_SetParentProperties()
        {
            // Must run first, because the named elements and FindResource below are only available
            // once the XAML is loaded.
            this.InitializeComponent();
            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = ( FrameworkElement )this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "UserSecurityQuestionDetail";
            this.ap_EntityType = typeof(AB_UserSecurityQuestionEntity);
            // `as` yields null if the resource is missing or of another type, and that null is
            // then passed on to ap_ViewModel.
            this._ViewModel = this.FindResource("UserSecurityQuestionVM") as UserSecurityQuestionVM;
            this.ap_ViewModel = this._ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // Own properties are set before the base call, so the base works with the tabs, entity
            // type and view model already in place.
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        /// <summary>
        /// Reads the command ID without acting on it, so every command gets the base handling
        /// unchanged.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string commandId = command.ap_CommandID;
        }
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string commandId = command.ap_CommandID;
        }
    }
}
