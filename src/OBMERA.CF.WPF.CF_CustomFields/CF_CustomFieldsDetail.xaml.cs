/*
 * Detail form for custom field records, built on AB_DetailBase. The static constructor enrolls
 * this type's resource culture once. When the base asks for parent properties, the form loads its
 * XAML and hands the base its tab control, layout root, main and audit tabs, sub-browser id,
 * entity type, and the CF_CustomFieldsVM found in its resources. The base's own setup runs after
 * that.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.CF.WPF.CF_CustomFields.Properties;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;



namespace OBMERA.CF.WPF.CF_CustomFields
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldsDetail.xaml
    /// </summary>
    public partial class CF_CustomFieldsDetail : AB_DetailBase
    {
        static CF_CustomFieldsDetail()
        {
            RG_StaticInit();
        }
        
        public CF_CustomFieldsDetail(AB_DetailInitializationArgs detailInitArgs):base(detailInitArgs)
        {
        }

        public CF_CustomFieldsDetail()
        {
        }
        
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldsDetail), OBMERA.CF.WPF.CF_CustomFields.Properties.Resources.Culture);
        }

        /// <summary>
        /// InitializeComponent comes first because the named elements and the CF_CustomFieldsVM
        /// resource exist only once the XAML is loaded. FindResource throws if the key is missing,
        /// and the as-cast yields null if the resource is of another type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            this.ap_SubBrowserLoadID = "CF_CustomFieldsDetail";
            ap_EntityType = typeof(CF_CustomFieldsEntity);
            _ViewModel = FindResource("CF_CustomFieldsVM") as CF_CustomFieldsVM;
            ap_ViewModel = _ViewModel;
        }

        private CF_CustomFieldsVM _ViewModel;

        /// <summary>
        /// The local properties are assigned before the base call, so the base's setup sees them
        /// already filled in.
        /// </summary>
        protected override void am_SetParentProperties()
        {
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
