/*
 * Shows the detail view for module explorer entities on top of the AB_DetailBase lifecycle. A
 * static constructor registers the resource culture once for the type. The am_SetParentProperties
 * override loads the XAML, then hands the named controls, the entity type, the sub-browser load ID
 * and the view model resource to the base before the base version runs. After initialization,
 * PathText is bound to the same view model. Unchecking a radio button writes a one-letter search
 * default onto the current entity.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using NORSAVAN.ModuleExplorerViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.ModuleExplorer
{
    /// <summary>
    /// AVDetail for ModuleExplorer
    /// </summary>
    public partial class ModuleExplorerDetail : AB_DetailBase
    {
        #region Private Variables
        /// <summary>
        /// Typed reference to the view model taken from the XAML resources; the same object is also
        /// handed to the base as ap_ViewModel.
        /// </summary>
        NORSAVAN.ModuleExplorerViewModel.ModuleExplorerViewModel _ViewModel = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs once for the type, before the first instance is created, so the culture is enrolled
        /// even when several details are opened.
        /// </summary>
        static ModuleExplorerDetail()
        {
            RG_StaticInit();
        }

        public ModuleExplorerDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        {
        }

        public ModuleExplorerDetail()
        { }

        #endregion

        #region Protected Methods

        private static void RG_StaticInit()
        {
            // The first parameter: Current class name
            // The second parameter to this function is the Resources.Culture Object of the Resource File generated on a Class Library Project
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ModuleExplorerDetail), WPF.ModuleExplorer.Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            // Must run before the named elements below are read, because they stay null until the
            // XAML is loaded.
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWMED01";

            ap_EntityType = typeof(AB_ModuleExplorerEntity);
            // FindResource throws if the key is missing; the "as" cast gives null if the resource
            // is present but of another type.
            _ViewModel = this.FindResource("ModuleExplorerViewModel") as NORSAVAN.ModuleExplorerViewModel.ModuleExplorerViewModel;
            ap_ViewModel = _ViewModel;
            ap_ViewModel = _ViewModel;
        }
        protected override void am_SetParentProperties()
        {
            // The derived properties are set first so the base implementation already sees the
            // controls, entity type and view model.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
            // Set after the base initialization so this binding is not overwritten by the data
            // context the base assigns.
            PathText.DataContext = this.ap_ViewModel;
        }
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        private void RadioButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                AB_ModuleExplorerEntity vm_currentEntity = ap_CurrentEntity as AB_ModuleExplorerEntity;

                // Unchecking rbposotion stores "F"; unchecking any other radio button wired to
                // this handler stores "P". If there is no current entity, the exception is caught
                // and SearchDefault stays as it was.
                if (sender == rbposotion)
                    vm_currentEntity.SearchDefault = "F";
                else
                    vm_currentEntity.SearchDefault = "P";
            }
            catch
            {

            }
        }

        #endregion
    }
}
