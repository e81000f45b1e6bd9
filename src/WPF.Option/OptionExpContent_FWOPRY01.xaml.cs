/*
 * Sets up a content window for option records. Setup builds the XAML and takes the field maps from
 * a new OptionMaps instance. It names OptionDetail as the main detail type and uses the
 * OptionViewModel resource from the XAML as its view model. The static constructor enrolls this
 * type's resource culture once.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

using WPF.Option.Properties;

using NORSAVAN.OptionViewModel;
using NORSAVAN.OptionDataMaps;

namespace WPF.Option
{
    public partial class OptionExpContent_FWOPRY01 : AB_ContentWindowBase
    {
        #region Resource Dictionary Declarations

        private OptionViewModel _VisualStateManager;

        #endregion Resource Dictionary Declarations

        #region Constructors -------------------------------------

        public OptionExpContent_FWOPRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }	

        static OptionExpContent_FWOPRY01()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionExpContent_FWOPRY01), Properties.Resources.Culture);
        }

        #endregion Constructors ----------------------------------
        #region Initialization Methods ---------------------------
        private void RG_SetParentProperties()
        {
            // Must come before FindResource, since the XAML resources are loaded by
            // InitializeComponent.
            InitializeComponent();
            // A new OptionMaps is built on each setup, and only its ap_FieldMaps is kept.
            ap_DataMaps = (new OptionMaps()).ap_FieldMaps;
            ap_MainDetailType = typeof(OptionDetail);
            // Gives null if the resource is absent or of another type.
            _VisualStateManager = FindResource("OptionViewModel") as OptionViewModel;
            
            ap_ViewModel = (AB_ViewModel)_VisualStateManager;
        }
        /// <summary>
        /// Does not call the base version, so only the properties set in RG_SetParentProperties are
        /// applied.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }     
        #endregion Initialization Methods ------------------------        
        #region Custom Methods -----------------------------------

        /// <summary>
        /// Empty overrides: nothing runs before or after commands in this window.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        #endregion Custom Methods --------------------------------
    }
}
