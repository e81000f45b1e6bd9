/*
 * Wires a WPF content window into its base class: a static constructor enrolls the type's resource
 * culture once, and the setup override loads the markup, then gives the base class field maps, a
 * view model taken from the window's resources, and the detail and quick-add types.
 */
using System.Windows;
using System.Windows.Markup;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssemblyExtensionViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.AssemblyExtension.Properties;

namespace WPF.AssemblyExtension
{
    public partial class AssemblyExtensionExpContent : AB_ContentWindowBase
    {
        AssemblyExtensionVM _ViewModel;

        /// <summary>
        /// Runs once before the type is first used, so the resource culture is enrolled before any
        /// instance is built.
        /// </summary>
        static AssemblyExtensionExpContent()
        {
            RG_StaticInit();
        }

        public AssemblyExtensionExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }

        private static void RG_StaticInit()
        {
            // register the resource files with the system during class construction
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AssemblyExtensionExpContent), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Must come first, because the view model resource looked up below is declared in the
            // markup that this call loads.
            InitializeComponent();
            ap_DataMaps = new NORSAVAN.AssemblyExtensionDataMaps.AssemblyExtensionMaps().ap_FieldMaps;
            // The "as" cast yields null if the resource has another type, and that null then
            // reaches both view model references.
            _ViewModel = this.FindResource("AssemblyExtensionVM") as AssemblyExtensionVM;
            ap_ViewModel = _ViewModel;
            ap_MainDetailType = typeof(AssemblyExtensionDetail);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Set after the shared setup step, and the quick-add type is the only setting this
            // override adds to it.
            ap_QuickAddType = typeof(AssemblyExtensionQuickAdd);
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {

            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {

            }
        }

    }
}
