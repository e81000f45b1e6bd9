/*
 * Detail form for one static web content record. The static constructor enrolls the resource
 * culture once per type. When the framework asks for parent properties, the form loads its XAML
 * and passes its tab control, layout root, tabs and entity type to the base. It also takes its
 * view model from its own resources. The command hooks are left open, with no special cases.
 */
using System.Windows;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.StaticWebContentDataMaps;
using NORSAVAN.StaticWebContentViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.StaticWebContent
{
    public partial class StaticWebContentDetail : AB_DetailBase
    {
        static StaticWebContentDetail()
        {
            RG_StaticInit();
        }

        public StaticWebContentDetail( AB_DetailInitializationArgs detailInitArgs ) : base( detailInitArgs )
        {
        }

        public StaticWebContentDetail()
        {
        }

        private static void RG_StaticInit()
        {
            // Set the resources culture info
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo( typeof(StaticWebContentDetail) , Properties.Resources.Culture );
        }

        // Locates external parent references and sets local reference properties
        private void RG_SetParentProperties()
        {
            // This must run first. The named elements and the StaticWebContentVM resource only
            // exist after the XAML is loaded, and FindResource below throws if the key is not
            // found.
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "StaticWebContentDetail";
            ap_EntityType = typeof(AB_StaticWebContentEntity);
            // The as cast leaves _ViewModel null if the resource is not a StaticWebContentVM.
            this._ViewModel = this.FindResource( "StaticWebContentVM" ) as StaticWebContentVM;
            ap_ViewModel = this._ViewModel;
        }

        // Locates parent properties in managed templates.
        protected override void am_SetParentProperties()
        {
            // The local references are set before the base call so that the base sees them.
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

        protected override void am_BeforeProcessCommand( AB_Command command , RoutedEventArgs e )
        {
            switch ( command.ap_CommandID )
            {
                default:
                    break;
            }
        }

        protected override void am_AfterProcessCommand( AB_Command command , RoutedEventArgs e )
        {
            switch ( command.ap_CommandID )
            {
                default:
                    break;
            }
        }

        StaticWebContentVM _ViewModel;
    }
}
