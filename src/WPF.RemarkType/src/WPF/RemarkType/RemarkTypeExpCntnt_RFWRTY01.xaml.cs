using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.RemarkType.Properties;
using System.Windows;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeViewModel;
using NORSAVAN.RemarkTypeDataMaps;

namespace WPF.RemarkType
{
    /// <summary>
    /// Interaction logic for RemarkTypeExpContent_RFWRTY01.xaml
    /// </summary>
    public partial class RemarkTypeExpContent_RFWRTY01 : AB_ContentWindowBase
    {

        #region Variables

        private RemarkTypeViewModel _ViewModel;

        #endregion
        #region Static Initializer

        static RemarkTypeExpContent_RFWRTY01()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkTypeExpContent_RFWRTY01), Properties.Resources.Culture);
        }

        #endregion

        #region Constructors

        public RemarkTypeExpContent_RFWRTY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        #endregion

        #region Method Overrides

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_DataMaps = new RemarkTypeMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(RemarkTypeDetail);
            this._ViewModel = this.FindResource("RemarkTypeViewModel") as RemarkTypeViewModel;
            this.ap_ViewModel = this._ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>	OBMERA virtual do command pre-processing method for all toolstrip commands. </summary>
        ///
        /// <param name="e">	Routed event information. </param>

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string _cmdID = Command.ap_CommandID;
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
