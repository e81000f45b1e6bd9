/*
 * Sets up the detail form for a single query view field entity. After InitializeComponent, it
 * hands the named XAML tab control, layout root and field tabs to the detail base. It also sets
 * AB_QueryViewFieldEntity as the entity type and takes the view model from the QueryViewFieldVM
 * resource. Once this setup is done, the base setup runs and preview record fetching is turned on.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.QueryViewFieldViewModel;
using System.Windows;

namespace WPF.QueryViewField
{
    /// <summary>
    /// Interaction logic for QueryViewFieldDetail.xaml
    /// </summary>
    public partial class QueryViewFieldDetail : AB_DetailBase
    {
        private QueryViewFieldVM _ViewModel;

        /// <summary>
        /// The static constructor registers this type's resource culture once, before the first use
        /// of the type.
        /// </summary>
        static QueryViewFieldDetail()
        {
            RG_StaticInit();
        }

        public QueryViewFieldDetail()
            : base()
        {
        }

        public QueryViewFieldDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryViewFieldDetail), WPF.QueryViewField.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // InitializeComponent must come first, because the named elements and the
            // QueryViewFieldVM resource used below exist only after the XAML is loaded.
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "QueryViewFieldDetail";
            ap_EntityType = typeof(AB_QueryViewFieldEntity);
            _ViewModel = this.FindResource("QueryViewFieldVM") as QueryViewFieldVM;
            this.ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // The base setup runs only after the controls, entity type and view model have been
            // assigned.
            base.am_SetParentProperties();
            // This flag is set after the base call, so the value given here is the one that stays
            // once setup finishes.
            ap_FetchRecordForPreview = true;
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
            string sCommandID = command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string sCommandID = command.ap_CommandID;
        }
    }
}
