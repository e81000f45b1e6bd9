/*
 * Configures a content window for query groups in the same way as the query condition window,
 * using the QueryGroup types. The static constructor enrolls this type's resource culture once,
 * before first use. am_SetParentProperties loads the XAML and then gives the base the field maps
 * of a new QueryGroupMaps, the QueryGroupVM from the resources, and QueryGroupDetail as the main
 * detail type. It does not call the base version. Both command hooks have only a default case, so
 * no command is handled here.
 */
#pragma warning disable 1591

namespace WPF.QueryGroup {
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.QueryGroupDataMaps;
    using NORSAVAN.QueryGroupViewModel;
    using System.Windows;
    using System.Windows.Controls;
    using WPF.QueryGroup.Properties;
    
    /// <summary>
    /// Interaction logic for QueryGroupExpContent.xaml
    /// </summary>
    public partial class QueryGroupExpContent : AB_ContentWindowBase {
        private QueryGroupVM _ViewModel;

        static QueryGroupExpContent() {
            RG_StaticInit();
        }

        public QueryGroupExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs) { }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryGroupExpContent), Properties.Resources.Culture);
        }

private void RG_SetParentProperties() {

    this.InitializeComponent();
    this.ap_DataMaps = new QueryGroupMaps().ap_FieldMaps;
    // FindResource throws if the key is missing, and the as cast leaves the field null if the
    // resource has another type.
    this._ViewModel = this.FindResource("QueryGroupVM") as QueryGroupVM;
    this.ap_ViewModel = this._ViewModel;
    this.ap_MainDetailType = typeof(QueryGroupDetail);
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
