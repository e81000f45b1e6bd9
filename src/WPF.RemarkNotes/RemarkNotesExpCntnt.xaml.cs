using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.RemarkNotes.Properties;
using System.Windows;
using NORSAVAN.RemarkNotesViewModel;
using NORSAVAN.RemarkNotesDataMaps;

namespace WPF.RemarkNotes
{
    /// <summary>
    /// Interaction logic for RemarkNotesExpContent.xaml
    /// </summary>
    public partial class RemarkNotesExpContent : AB_ContentWindowBase
    {
        #region Variables

        private RemarkNotesVM _ViewModel;
        #endregion
        #region Static Initializer

        static RemarkNotesExpContent()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesExpContent), Properties.Resources.Culture);
        }

        #endregion

        #region Constructors

        public RemarkNotesExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        #endregion

        #region Method Overrides

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_DataMaps = new RemarkNotesMaps().ap_FieldMaps;
            this._ViewModel = this.FindResource("RemarkNotesVM") as RemarkNotesVM;
            this.ap_ViewModel = this._ViewModel;
            this.ap_MainDetailType = typeof(RemarkNotesDetail);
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
