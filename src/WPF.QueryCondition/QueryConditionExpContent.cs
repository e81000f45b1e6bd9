/*
 * Configures a content window for query conditions on top of AB_ContentWindowBase. The static
 * constructor enrolls this type's resource culture once. In am_SetParentProperties the XAML is
 * loaded first. The base then receives the field maps from a new QueryConditionMaps, the view
 * model from the window's resources, and QueryConditionDetail as the main detail type. This
 * override does not call the base version, and the command hooks do nothing.
 */
#pragma warning disable 1591

namespace WPF.QueryCondition {
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.QueryConditionDataMaps;
    using NORSAVAN.QueryConditionViewModel;
    using System.Windows;
    using WPF.QueryCondition.Properties;
    
    /// <summary>
    /// Interaction logic for QueryConditionExpContent.xaml
    /// </summary>
    public partial class QueryConditionExpContent : AB_ContentWindowBase {
        private QueryConditionVM _ViewModel;

        static QueryConditionExpContent() {
            RG_StaticInit();
        }

        public QueryConditionExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs) { }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryConditionExpContent), Properties.Resources.Culture);
        }

private void RG_SetParentProperties() {

    // Loads the XAML so that FindResource below can see the QueryConditionVM resource.
    this.InitializeComponent();
    this.ap_DataMaps = new QueryConditionMaps().ap_FieldMaps;
    this._ViewModel = this.FindResource("QueryConditionVM") as QueryConditionVM;
    this.ap_ViewModel = this._ViewModel;
    // Names the detail view type that this window is linked to.
    this.ap_MainDetailType = typeof(QueryConditionDetail);
}

        protected override void am_SetParentProperties() {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e) {
            switch(command.ap_CommandID) { 
                default:
                break;
            }//switch
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e) {
            switch(command.ap_CommandID) { 
                default:
                break;
            }//switch
        }
    }
}
#pragma warning restore 1591
