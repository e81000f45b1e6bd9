using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.RemarkNotes.Properties;
using System.Windows;
using NORSAVAN.RemarkNotesDataEntity;
using NORSAVAN.RemarkNotesViewModel;

namespace WPF.RemarkNotes
{
    /// <summary>
    /// Interaction logic for RemarkNotesDetail.xaml
    /// </summary>
    public partial class RemarkNotesDetail : AB_DetailBase
    {
        #region Variables

        private RemarkNotesVM _VisualStateManager;
        #endregion

        #region Static Initializer

        static RemarkNotesDetail()
        {
            RG_StaticInit();
        }

        public RemarkNotesDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }

        public RemarkNotesDetail() { }


        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesDetail), Properties.Resources.Culture);
        }
        #endregion

        #region Method Overrides

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            this.ap_SubBrowserLoadID = "FFWRND01";
            this.ap_EntityType = typeof(RemarkNotesEntity);
            this._VisualStateManager = this.FindResource("RemarkNotesVM") as RemarkNotesVM;
            this.ap_ViewModel = this._VisualStateManager;
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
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

        /// <summary>	OBMERA virtual do command pre-processing method for all toolstrip commands. </summary>
        ///
        /// <param name="e">	Routed event information. </param>

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            int _cmdID = Command.ap_CommandID;
        }

        /// <summary>	OBMERA method for post-processing execution of any toolstrip command after the command is executed. </summary>
        ///
        /// <param name="Command">	Reference identifying the buttons command. </param>
        /// <param name="e">	  	Routed event information. </param>

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                default:
                    break;
            }
        }
        #endregion
    }
}
