/*
 * Hosts the content window listing saved queries and handles running one of them. When
 * ADVANCEDQUERYRUN fires with a query selected, it asks the main browser window to run that query
 * by ID and name. It then sends the same command and query to the view model asynchronously. When
 * that request completes, the run details in the returned entity are copied into the matching row
 * already on screen. If the request did not return OK with an entity, the whole list is reloaded
 * instead.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.QueryDataMaps;
using NORSAVAN.QueryViewModel;
using System;
using System.Windows;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for QueryExpContent.xaml
    /// </summary>

    public partial class QueryExpContent : AB_ContentWindowBase
    {
        /// <summary>
        /// Typed reference to the same view model that is assigned to ap_ViewModel, so the run
        /// request can be sent without a cast.
        /// </summary>
        private QueryVM _ViewModel;

        static QueryExpContent()
        {
            RG_StaticInit();
        }

        public QueryExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(QueryExpContent), WPF.Query.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = (new QueryMaps()).ap_FieldMaps;
            // FindResource needs the resources loaded by InitializeComponent above. The as cast
            // yields null if the resource is not a QueryVM.
            _ViewModel = this.FindResource("QueryVM") as NORSAVAN.QueryViewModel.QueryVM;
            this.ap_ViewModel = _ViewModel;
            // The completion handler is attached once during setup, so any request completion the
            // view model raises ends in ap_ViewModel_ae_ProcessRequestAsyncCompleted.
            ap_ViewModel.ae_ProcessRequestAsyncCompleted += new EventHandler<AB_ProcessRequestEventArgs>(ap_ViewModel_ae_ProcessRequestAsyncCompleted);
            ap_MainDetailType = typeof(QueryDetail);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnDataPresenterCreated()
        {
            base.am_OnDataPresenterCreated();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string sCommandID = command.ap_CommandID;

            switch (sCommandID)
            {
                case "ADVANCEDQUERYRUN":
                    // A run happens only when the selected item is an AB_QueryEntity. With nothing
                    // selected, or with another item type, nothing is run.
                    OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity query = ap_DataPresenter.ap_SelectedItem as OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity;
                    if (query != null)
                    {
                        Int32 iQueryID = query.QueryID.Value;
                        (System.Windows.Application.Current.MainWindow as OBMERA.Core.WPF.Base.AB_Browser).am_RunAdvancedQuery(iQueryID, query.Name);
                        // The request carries the current user name, password and token from the
                        // data property controller, with the query as its input entity. Its
                        // outcome arrives in the completion handler below.
                        _ViewModel.am_ProcessRequestAsync(new AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity>(command.ap_CommandID, query, OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserIdentityStore.ap_UserName, OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserIdentityStore.ap_Password, OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_Token, null));
                    }
                    // The routed event is marked handled for every ADVANCEDQUERYRUN, whether or
                    // not a query was selected.
                    e.Handled = true;
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string sCommandID = command.ap_CommandID;
        }

        private void ap_ViewModel_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            AB_ProcessRequestReturnArgs pspReturnArgsCompleted = e.ap_ReturnArgs as AB_ProcessRequestReturnArgs;
            // Success requires return code OK and a non-null output entity. Anything else falls
            // through to a full list refresh.
            if (pspReturnArgsCompleted.ap_ReturnCode == "OK" && pspReturnArgsCompleted.ap_OutputEntity != null)
            {
                OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity query = pspReturnArgsCompleted.ap_OutputEntity as OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity;
                // Rows are matched by QueryID and their TimeExecuted, LastRunUser and
                // LastRunDatetime values are updated in place, so the list keeps its current items
                // instead of being reloaded.
                foreach (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity queryInBrowser in ap_DataPresenter.ap_ItemsSource)
                {
                    if (query.QueryID == queryInBrowser.QueryID)
                    {
                        queryInBrowser.TimeExecuted = query.TimeExecuted;
                        queryInBrowser.LastRunUser = query.LastRunUser;
                        queryInBrowser.LastRunDatetime = query.LastRunDatetime;
                    }
                 }
            }
            else
            {
                this.am_RefreshList();
            }
        }
    }
}
