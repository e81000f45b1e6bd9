/*
 * Sets up the content window for this interface by passing its data maps, main detail type and
 * view model to the base window. The static constructor enrolls the resource culture.
 * am_SetParentProperties loads the XAML and then looks up the view model resource. The before- and
 * after-command hooks take no action for any command id.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;


namespace WPF.SBInterface
{
    public partial class SBInterfaceExpContent_RFWSBY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// Typed reference to the view model, which stays null until RG_SetParentProperties sets
        /// it.
        /// </summary>
        private NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel _ViewModel = null;

        // StaticInit
        static SBInterfaceExpContent_RFWSBY01() { RG_StaticInit(); }
        private static void RG_StaticInit() { AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.SBInterface.SBInterfaceExpContent_RFWSBY01), WPF.SBInterface.Properties.Resources.Culture); }

        // InstanceInit
        public SBInterfaceExpContent_RFWSBY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs) { }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // A new maps object is created on each call, and only its field maps are kept.
            this.ap_DataMaps = new NORSAVAN.SBInterfaceDataMaps.SBInterfaceMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(SBInterfaceDetail);
            // The resource lookup needs InitializeComponent to have run first. FindResource throws
            // if the key is missing, and the as cast gives null if the resource has a different
            // type.
            _ViewModel = FindResource("SBInterfaceViewModel") as NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel;
            this.ap_ViewModel = _ViewModel;
            this.ap_ViewModel = _ViewModel;
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                default:
                break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                default:
                break;
            }
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
    }
}
