/*
 * Detail form for one applicant reference entity. The static constructor registers this type's
 * resource culture once. When the base asks for parent properties, RG_SetParentProperties loads
 * the XAML, hands the named tabs and layout root to the base, sets the sub-browser load ID and
 * entity type, and takes the view model from the XAML resources. The remaining overrides pass
 * straight to the base.
 */
using System;
using System.Windows;
using System.Windows.Controls;

// Custom Using Statements
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.WPF.JA_ApplicantReference
{
    public partial class JA_ApplicantReferenceDetail : AB_DetailBase
    {
        /// <summary>
        /// Typed handle on the view model found in XAML resources; the same object is stored in
        /// ap_ViewModel, so both names refer to one instance.
        /// </summary>
        private JA_ApplicantReferenceVM _ViewModel;

        static JA_ApplicantReferenceDetail()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Used when the form is opened with initialization arguments, which go unchanged to the
        /// base constructor.
        /// </summary>
        public JA_ApplicantReferenceDetail(AB_DetailInitializationArgs detailInitArgs): base (detailInitArgs)
        {
        }

        public JA_ApplicantReferenceDetail(): base() // for UserControl
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantReferenceDetail), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // InitializeComponent must run before the next four lines, because FieldsTabControl,
            // LayoutRoot, DetailFieldsTab and AuditFieldsTab are only assigned while the XAML
            // loads.
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;

            // These parameters will assist the reader to quickly know the detail, and build the sub-browser command triggers
            this.ap_SubBrowserLoadID = "JA_ApplicantReferenceDetail";
            ap_EntityType = typeof(OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity.JA_ApplicantReferenceEntity);

            // FindResource throws if no resource has this key, and the "as" cast yields null if
            // the resource has another type.
            _ViewModel = this.FindResource("JA_ApplicantReferenceVM") as JA_ApplicantReferenceVM;
            this.ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // Call RG_SetParentProperties() must be as first here
            RG_SetParentProperties();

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

        protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command command, RoutedEventArgs e)
        {
            String commandId = command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command command, RoutedEventArgs e)
        {
            String commandId = command.ap_CommandID;
        }
    }
}
