/*
 * Content window that lists exclude-system-reference entries and opens
 * ExcludeSystemReferenceDetail for one of them. During am_SetParentProperties it loads its XAML
 * and takes field maps from a new ExcludeSystemReferenceMaps. It uses the view model declared in
 * its resources under the same key as the detail screen. Commands pass through with no special
 * handling.
 */
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;
using NORSAVAN.ExcludeSystemReferenceViewModel;

namespace WPF.ExcludeSystemReference
{
    public partial class ExcludeSystemReferenceExpContent : AB_ContentWindowBase
    {
        ExcludeSystemReferenceVM _ViewModel;

        static ExcludeSystemReferenceExpContent()
        {
            RG_StaticInit();
        }

        public ExcludeSystemReferenceExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }

        static void RG_StaticInit()
        {
            #region Locale Control
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ExcludeSystemReferenceExpContent), WPF.ExcludeSystemReference.Properties.Resources.Culture);
            #endregion
        }

        void RG_SetParentProperties()
        {
            #region Innit Components
            this.InitializeComponent();
            #endregion
            // The map instance is built with no qualifier, and only its ap_FieldMaps is kept.
            ap_DataMaps = (new NORSAVAN.ExcludeSystemReferenceDataMaps.ExcludeSystemReferenceMaps()).ap_FieldMaps;
            // This view model is the window's own resource instance, separate from the one the
            // detail screen declares.
            _ViewModel = this.FindResource("ExcludeSystemReferenceVM") as ExcludeSystemReferenceVM;
            ap_ViewModel = _ViewModel;
            // This is the type the window opens for an entry, the same one the drop-down uses as
            // its ap_DetailType.
            ap_MainDetailType = typeof(ExcludeSystemReferenceDetail);
        }

        protected override void am_SetParentProperties()
        {

            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {

            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }
    }
}
