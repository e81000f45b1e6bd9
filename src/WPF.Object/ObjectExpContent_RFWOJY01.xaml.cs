/*
 * Content window for Object records that loads its XAML, takes field maps from ObjectMaps and
 * names ObjectDetail as its detail type. It hands the ObjectViewModel declared as a XAML resource
 * to the base class. The static constructor enrolls the type's resource culture once, before any
 * instance is built. The command hooks switch on the command ID but handle no IDs.
 */
using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ObjectViewModel;
using OBMERA.Core.WPF.Base;
using WPF.Object.Properties;

namespace WPF.Object
{
    /// <summary>
    /// Interaction logic for ObjectExpContent_RFWOJY01.xaml
    /// </summary>

    public partial class ObjectExpContent_RFWOJY01 : AB_ContentWindowBase
    {
        #region Member Attributes
        /// <summary>
        /// Typed reference to the same object stored in ap_ViewModel.
        /// </summary>
        private NORSAVAN.ObjectViewModel.ObjectViewModel _VisualStateManager;
        #endregion

        #region Setup

        static ObjectExpContent_RFWOJY01()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ObjectExpContent_RFWOJY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        /// <summary>
        /// Generated Static Constructor
        /// </summary>
        private static void RG_StaticInit()
        {
            // Runs once per type from the static constructor, not once per window.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ObjectExpContent_RFWOJY01), Properties.Resources.Culture);
        }
        /// <summary>
        /// Generated method: ap_SetParentPropertiesProc
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Must come first, because FindResource below can only find resources after the XAML
            // has been loaded.
            InitializeComponent();
            this.ap_DataMaps = new NORSAVAN.ObjectDataMaps.ObjectMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(WPF.Object.ObjectDetail);

            // Because of the as cast, a missing resource or one of another type leaves both fields
            // null.
            this._VisualStateManager = this.FindResource("ObjectViewModel") as NORSAVAN.ObjectViewModel.ObjectViewModel;
            this.ap_ViewModel = this._VisualStateManager;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
     
        #endregion

        #region Events / Commands

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
         }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
         }
        }


        #endregion
    }
}
