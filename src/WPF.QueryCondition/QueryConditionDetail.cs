/*
 * Sets up the detail view for query condition entities on top of AB_DetailBase. A static
 * constructor enrolls this type's resource culture once, before any instance exists. When
 * am_SetParentProperties is called, the local setup runs first. It loads the XAML, hands the named
 * tabs and layout root to the base properties, and sets the entity type and view model. Only after
 * that does the base version run. The other overrides defer to the base or, for commands, do
 * nothing.
 */
#pragma warning disable 1591

namespace WPF.QueryCondition {
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.QueryConditionViewModel;
    using NORSAVAN.SBInterfaceViewModel;
    using WPF.QueryCondition.Properties;
    using System.Windows;

    public partial class QueryConditionDetail : AB_DetailBase {

        /// <summary>
        /// Typed copy of the view model found in the XAML resources; it stays null if that resource
        /// is not a QueryConditionVM.
        /// </summary>
        private QueryConditionVM _ViewModel;

        static QueryConditionDetail() {
            RG_StaticInit();
        }

        public QueryConditionDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) { }

        public QueryConditionDetail() {}

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryConditionDetail), Properties.Resources.Culture);
        }

private void RG_SetParentProperties() {

    // Must run first, because it creates the named elements and resources that the following lines
    // read.
    InitializeComponent();
    this.ap_MainTabControl = this.FieldsTabControl;
    this.ap_LayoutRoot = this.LayoutRoot;
    this.ap_MainFieldsTab = this.DetailFieldsTab;
    this.ap_AuditFieldsTab = this.AuditFieldsTab;
    this.ap_SubBrowserLoadID = "QueryConditionDetail";
    this.ap_EntityType = typeof(AB_QueryConditionEntity);
    this._ViewModel = this.FindResource("QueryConditionVM") as QueryConditionVM;
    this.ap_ViewModel = this._ViewModel;
}

        protected override void am_SetParentProperties() {

            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized() {

            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded() {

            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e) {
                    
            switch (command.ap_CommandID) { 
                default:
                break;
            }//switch
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e) {
                     
            switch (command.ap_CommandID) { 
                default:
                break;
            }//switch
        }
    }
}
#pragma warning restore 1591
