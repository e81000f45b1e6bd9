using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Windows;
using OBMERA.Core.WPF.Base;

namespace WPF.PropCodeTable
{
    /// <summary>
    /// Interaction logic for PropCodeTableDetail.xaml
    /// </summary>
    public partial class PropCodeTableDetail : AB_DetailBase
    {
        private NORSAVAN.PropCodeTableViewModel.PropCodeTableViewModel _VisualStateManager;

        #region Construction

        /// <summary>
        /// Class Constructor.
        /// (used in production)
        /// </summary>
        /// <param name="DetailInitArgs">Initialization Arguments</param>
        public PropCodeTableDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

        // Must have this no-arg constructor when using this object as the 
        // Detail keyword of on instance of an AB_FilterablContent object.
        public PropCodeTableDetail() : base() { }

        // This static constructor will be called once when the class is loaded.
        // It is executed before the class's default construtor is called.
        static PropCodeTableDetail()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeTableDetail),
                                                       WPF.PropCodeTable.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();            // Required for AB_ReferencedWindowsContent class!!

            // ------- Mandatory for All Details -------------
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWPBD01";

            // ------- Optional for Specialized Details -------
            ap_EntityType = typeof(NORSAVAN.PropCodeTableDataEntity.PropCodeTableEntity);
            _VisualStateManager = FindResource("PropCodeTableViewModel") as NORSAVAN.PropCodeTableViewModel.PropCodeTableViewModel;
            ap_ViewModel = _VisualStateManager;
        }
        #endregion Construction

        #region Initialization

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            // Do custom initialization code.
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            // Do Custom Stufff after class data is loaded.
            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommand = Command.ap_CommandID;
            switch (strCommand)
            {
                case AB_CommonCommandIDs.Save:
                    break;

                case AB_CommonCommandIDs.Add:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommand = Command.ap_CommandID;
            switch (strCommand)
            {
                case AB_CommonCommandIDs.Save:
                    break;

                case AB_CommonCommandIDs.Add:
                    break;
            }
        }

        #endregion Initialization

        #region UI Control Event Handlers

        #endregion UI Control Event Handlers

        #region Other Methods (including overrides)

        #endregion Other Methods (including overrides)
    }
}
