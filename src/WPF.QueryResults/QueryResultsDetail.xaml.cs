using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.QueryResultsViewModel;
using System.Windows;

namespace WPF.QueryResults
{
    /// <summary>
    /// Interaction logic for QueryResultsDetail.xaml.
    /// </summary>
    public partial class QueryResultsDetail : AB_DetailBase
    {
        private QueryResultsVM _ViewModel;

        static QueryResultsDetail()
        {
            RG_StaticInit();
        }

        public QueryResultsDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public QueryResultsDetail()
        {
        }

        /// <summary>
        /// Registers the resource culture for this control.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryResultsDetail), WPF.QueryResults.Properties.Resources.Culture);
        }

        /// <summary>
        /// Loads the layout and connects the detail to its tabs, entity type and view model.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            //Sets the main tab control.
            base.ap_MainTabControl = (AB_ITabHost)FieldsTabControl;

            //Sets the layout root.
            base.ap_LayoutRoot = (FrameworkElement)LayoutRoot;

            //Sets the main fields tab and the audit fields tab.
            base.ap_MainFieldsTab = (AB_ITabItem)DetailFieldsTab;
            base.ap_AuditFieldsTab = (AB_ITabItem)AuditFieldsTab;

            //Sets the sub browser load ID.
            base.ap_SubBrowserLoadID = "QueryResultsDetail";

            //Sets up connection to the FrameworkEntity Class
            ap_EntityType = typeof(AB_QueryResultsEntity);

            //Sets view model to what the control is using for XAML bindings.
            _ViewModel = this.FindResource("QueryResultsVM") as QueryResultsVM;
            base.ap_ViewModel = _ViewModel;
        }

        /// <summary>
        /// This method gets called first when the CLR constructs the detail.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        /// <summary>
        /// am_OnInitialized is called after am_SetParentProperties() and before restoring the previous records.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// Virtual method which is called when data is loaded.
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        /// <summary>
        /// Override to adjust behavior of buttons.
        /// </summary>
        /// <param name="command">The command whose behavior is to be modified.</param>
        /// <param name="e"></param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }

        /// <summary>
        /// Override to adjust behavior of buttons.
        /// </summary>
        /// <param name="command">The command whose behavior is to be modified.</param>
        /// <param name="e"></param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }
    }
}
