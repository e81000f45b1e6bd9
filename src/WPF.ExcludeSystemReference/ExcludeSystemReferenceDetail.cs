/*
 * Detail screen for one exclude-system-reference entry, with key fields on one tab and audit
 * fields on another. The static constructor enrolls the resource culture once per type.
 * am_SetParentProperties fills the framework properties from the XAML before the base version
 * runs.
 */
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ExcludeSystemReferenceViewModel;

namespace WPF.ExcludeSystemReference
{
    public partial class ExcludeSystemReferenceDetail : AB_DetailBase
    {
        ExcludeSystemReferenceVM _ViewModel;

        static ExcludeSystemReferenceDetail()
        {
            RG_StaticInit();
        }

        public ExcludeSystemReferenceDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {

        }

        public ExcludeSystemReferenceDetail()
        {

        }

        static void RG_StaticInit()
        {
            #region Locale Control
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ExcludeSystemReferenceDetail), WPF.ExcludeSystemReference.Properties.Resources.Culture);
            #endregion
        }

        void RG_SetParentProperties()
        {
            #region Innit Components
            // Named elements such as FieldsTabControl are only set after InitializeComponent, so
            // it must come before the assignments below.
            this.InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = this.LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            #endregion
            ap_SubBrowserLoadID = "ExcludeSystemReferenceDetail";
            ap_EntityType = typeof(NORSAVAN.ExcludeSystemReferenceDataEntity.ExcludeSystemReferenceEntity);
            // The view model is the instance declared in the XAML resources under this key.
            // FindResource throws if the key is missing, and the as cast yields null if the
            // resource is of another type.
            _ViewModel = this.FindResource("ExcludeSystemReferenceVM") as ExcludeSystemReferenceVM;
            ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {

            // These properties are set first, so the base setup finds the tabs, entity type and
            // view model already filled in.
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
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // Only the default case exists, so no command gets special handling before or after
            // processing.
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }
    }
}
