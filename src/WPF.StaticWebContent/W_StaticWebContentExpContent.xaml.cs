/*
 * Content window listing static web content. On setup it loads its XAML and takes field maps from
 * a new StaticWebContentMaps. It then picks up the StaticWebContentVM declared in its own
 * resources and names StaticWebContentDetail as its main detail type. The command hooks have no
 * special cases.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StaticWebContentDataMaps;
using NORSAVAN.StaticWebContentViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.StaticWebContent
{
    public partial class StaticWebContentExpContent : AB_ContentWindowBase
    {
        static StaticWebContentExpContent()
        {
            RG_StaticInit();
        }

        public StaticWebContentExpContent( AB_VisualComponentInitializationArgs initializationArgs ) : base( initializationArgs )
        {
        }

        private static void RG_StaticInit()
        {
            // Set the resources culture info
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo( typeof( StaticWebContentExpContent ) , Properties.Resources.Culture );
        }

        // Locates external parent references and sets local reference properties
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            // This is a fresh maps instance built with the parameterless constructor, so no
            // qualifier is passed.
            ap_DataMaps = new StaticWebContentMaps().ap_FieldMaps;
            // This view model instance is declared in this window's XAML and is separate from the
            // one the detail form finds in its own resources.
            this._ViewModel = this.FindResource( "StaticWebContentVM" ) as StaticWebContentVM;
            ap_ViewModel = this._ViewModel;
            ap_MainDetailType = typeof( StaticWebContentDetail );
        }

        // Locates parent properties in managed templates.
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand( AB_Command command , RoutedEventArgs e )
        {
            // Every command falls through to default, so commands pass without extra handling. Add
            // cases keyed on ap_CommandID.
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
