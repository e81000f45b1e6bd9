#pragma warning disable CS1591
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.SecurityQuestionDataMaps;
using NORSAVAN.SecurityQuestionViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.AcceleratorShared;

namespace WPF.SecurityQuestion {
    /// <summary>
    /// This is a codebehind class for the content window.
    /// If you need to deal with a specific command string, override am_BeforeProcessCommand and handle the commandID.
    /// The base handling will usually try to handle any command you don't. If you add your own local algorithm handling something
    /// it's usually best to mark e as Handled so the base won't "handle" it.
    /// </summary>
    public partial class SecurityQuestionExpContent : AB_ContentWindowBase {
        private NORSAVAN.SecurityQuestionViewModel.SecurityQuestionVM _ViewModel;

        static SecurityQuestionExpContent() {
            RG_StaticInit();
        }
        public SecurityQuestionExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs) {
        }

        private static void RG_StaticInit() {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SecurityQuestionExpContent), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            this.InitializeComponent();

            this.ap_DataMaps = new NORSAVAN.SecurityQuestionDataMaps.SecurityQuestionMaps().ap_FieldMaps;
            _ViewModel = this.FindResource("SecurityQuestionVM") as SecurityQuestionVM;
            this.ap_ViewModel = _ViewModel;

            // Note: this references the detail window you built.
            this.ap_MainDetailType = typeof(SecurityQuestionDetail);

        }
        protected override void am_SetParentProperties() {
            this.RG_SetParentProperties();
        }
        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e) {
            string comm = command.ap_CommandID;
            switch (comm) {
            }
        }
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e) {
            string comm = command.ap_CommandID;
            switch (comm) {
            }
        }
    }
}
#pragma warning restore CS1591
