/*
 * Provides the WPF detail form for one AB_AssemblyExtensionEntity on top of AB_DetailBase. The
 * static constructor enrolls the resource culture once per type. The base class calls
 * am_SetParentProperties, which loads the XAML and hands the named tab controls, layout root,
 * entity type and view model up to the base. The lifecycle and command overrides add no behaviour
 * of their own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssemblyExtensionViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.AssemblyExtension.Properties;

namespace WPF.AssemblyExtension
{
    public partial class AssemblyExtensionDetail : AB_DetailBase
    {
        /// <summary>
        /// This holds the same AssemblyExtensionVM instance that is assigned to ap_ViewModel, kept
        /// under its concrete type.
        /// </summary>
        AssemblyExtensionVM _ViewModel;
        //STATIC CONSTRUCTOR
        static AssemblyExtensionDetail()
        {
            // This runs once before the first instance is created, so the resource culture is
            // enrolled before any detail form uses it.
            RG_StaticInit();
        }

        //DETAIL INITIALIZER
        public AssemblyExtensionDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
        }

        //DEFAULT
        public AssemblyExtensionDetail() : base()
        {
        }

        //STATIC INITIALIZER
        private static void RG_StaticInit()
        {
            // register the resource files with the system during class construction
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AssemblyExtensionDetail), Properties.Resources.Culture);
        }

        //SETTER
        private void RG_SetParentProperties()
        {
            // This must run first, because FieldsTabControl, LayoutRoot, both tabs and the
            // "AssemblyExtensionVM" resource only exist once the XAML is loaded.
            this.InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "AssemblyExtensionDetail";
            ap_EntityType = typeof(AB_AssemblyExtensionEntity);
            // FindResource throws if the key is not found, and the `as` cast yields null if the
            // resource has another type.
            _ViewModel = this.FindResource("AssemblyExtensionVM") as AssemblyExtensionVM;
            ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // The local fields are set before the base call, so the base implementation sees them
            // already assigned.
            RG_SetParentProperties();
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

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // No command ID has a case, so every command passes through unchanged before and after
            // processing.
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
