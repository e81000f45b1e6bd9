/*
 * Sets up the content window listing query view field entities. After InitializeComponent, it
 * loads the field maps from QueryViewFieldMaps and takes the view model from the QueryViewFieldVM
 * XAML resource. It also names QueryViewFieldDetail as the detail type. The command hooks add no
 * behaviour of their own, and no view model event is subscribed.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.QueryViewFieldDataMaps;
using NORSAVAN.QueryViewFieldViewModel;
using System.Windows;

namespace WPF.QueryViewField
{
    /// <summary>
    /// Interaction logic for QueryViewFieldExpContent.xaml
    /// </summary>

    public partial class QueryViewFieldExpContent : AB_ContentWindowBase
    {
        private QueryViewFieldVM _ViewModel;

        /// <summary>
        /// The static constructor registers this type's resource culture once, before the first use
        /// of the type.
        /// </summary>
        static QueryViewFieldExpContent()
        {
            RG_StaticInit();
        }

        public QueryViewFieldExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryViewFieldExpContent), WPF.QueryViewField.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = (new QueryViewFieldMaps()).ap_FieldMaps;
            // FindResource depends on InitializeComponent having loaded the resources. A resource
            // of another type yields null through the as cast.
            _ViewModel = this.FindResource("QueryViewFieldVM") as QueryViewFieldVM;
            this.ap_ViewModel = _ViewModel;
            ap_MainDetailType = typeof(QueryViewFieldDetail);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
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
