using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionRefViewModel;
using WPF.OptionRef.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Region: Using Section
/// Description: Include all ussing namespaces references.
/// </summary>
#region Using


#endregion

/// <summary>
/// Region: Namespace Section
/// Description: All module classes references must include under module namespace.
/// </summary>
#region OptionRef Module Namespace
namespace WPF.OptionRef
{
    /// <summary>
    /// Region: Class Section
    /// Description: All Detail classes must be included under one Detail Class Header Region.
    /// </summary>
    #region OptionRef Detail Class
    public partial class OptionRefExpContent_FWORRY01 : AB_ContentWindowBase
    {
        #region Instance Variables
        /// <summary>
        /// Region: Instance Variables
        /// </summary>
        private NORSAVAN.OptionRefViewModel.OptionRefViewModel _VisualStateManager;
        #endregion

        #region OptionRef Detail Class Definition

        static OptionRefExpContent_FWORRY01()
        {
            RG_StaticInit();
        }
        
        //NOTE - Don't forget to call StaticInit from constructor
        private static void RG_StaticInit()
        {
            //Load all resurces of this module
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
                typeof(OptionRefExpContent_FWORRY01), Properties.Resources.Culture
                );
        }


        #region Default Constructors
        public OptionRefExpContent_FWORRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }
        #endregion

        #region Set Parent Properties
        private void RG_SetParentProperties()
        {
            //Call to Initialize XAML Components
            this.InitializeComponent();
            
            //Assign the Data Map
            ap_DataMaps = new NORSAVAN.OptionRefDataMaps.OptionRefMaps().ap_FieldMaps;

            //Assign the Detail Class type
            ap_MainDetailType = typeof(OptionRefDetail);

            //Initialize the Instance the Visual State Manager
            _VisualStateManager = FindResource("OptionRefViewModel") as NORSAVAN.OptionRefViewModel.OptionRefViewModel;

            //Assign the Visual State Manager to the base class's instance property 'ViewModel'
            ap_ViewModel = _VisualStateManager;

            //Assign the Quick Add Type
            ap_QuickAddType = typeof(OptionRefQuickAdd);
        }

        #region Parent Implement Members
        protected override void am_SetParentProperties()
        {
            //Call Local Context's am_SetParentProperties 
            RG_SetParentProperties();
        }
        #endregion
        #endregion


        #region On Post Initialized
        //Implement all the behaviour here when the content component is initialized.
        protected override void am_OnInitialized()
        {
            //Add overriding code here that you want to invoke before base's on initialized

            //Invoking base event handling
            base.am_OnInitialized();

            //Add overriding code here that you want to invoke after base's on initialized
        }
        #endregion

        #endregion

        #region Process Command
        //Before Process Command
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                //Before Command Cases
            }
        }

        //After Process Command
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                //After Command Cases
            }
        }
        #endregion
    }
    #endregion
}
#endregion
