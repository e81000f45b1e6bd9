using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionRefViewModel;
using WPF.ModuleM;
using WPF.OptionRef.Properties;
using WPF.SystemM;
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
    public partial class OptionRefDetail : AB_DetailBase
    {
        #region OptionRef Instance Variables
        /// <summary>
        /// Region: Instance Variables
        /// </summary>
        private NORSAVAN.OptionRefViewModel.OptionRefViewModel _VisualStateManager;
        #endregion

        #region OptionRef Class Definition
        /// <summary>
        /// Region: Class Definition
        /// </summary>
        #region Default Constructors

        static OptionRefDetail()
        {
            RG_StaticInit();
        }

        public OptionRefDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

        public OptionRefDetail()
        {
        }
        #endregion

        #region Static Init
        //NOTE - Don't forget to call StaticInit from constructor
        private static void RG_StaticInit()
        {
            //Initialize all resurces of this module
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
                typeof(OptionRefDetail), Properties.Resources.Culture
                );
        }
        #endregion

        #region Set Parent Properties
        
        private void RG_SetParentProperties()
        {
            //Call to Initialize XAML Components
            this.InitializeComponent();

            //Assign the main tab control
            ap_MainTabControl = FieldsTabControl;

            //Assign the layour root control with the highest level container control defined in 'Detail.xaml'
            ap_LayoutRoot = LayoutRoot;

            //Assign the main fields tab with the tab item identifier
            ap_MainFieldsTab = DetailFieldsTab;

            //Assign Audit fields tab
            ap_AuditFieldsTab = AuditFieldsTab;

            //Assign Subbrowser Load ID to Subbrowser View to load the related list
            ap_SubBrowserLoadID = "FWORFD01";

            //Assign the Entity Type of this Drilldown
            ap_EntityType = typeof(AB_OptionRefEntity);


            //Assign the Visual State Manager Instance
            _VisualStateManager = FindResource("OptionRefViewModel") as NORSAVAN.OptionRefViewModel.OptionRefViewModel;

            //Assign the Visual State Manager to the base class's instance property 'ViewModel'
            ap_ViewModel = _VisualStateManager;

        }

        #region Parent Implement Members
        protected override void am_SetParentProperties()
        {
            //Set within Class Context
            RG_SetParentProperties();

            //Invoke Base Class Context
            base.am_SetParentProperties();
        }
        #endregion

        #endregion
        #endregion

        #region On Initialized
        protected override void am_OnInitialized()
        {
            //Add overriding code here that you want to invoke before base's on initialized

            //Invoking base event handling
            base.am_OnInitialized();

            //Add overriding code here that you want to invoke after base's on initialized
        }
        #endregion

        #region Data Loaded
        //Implement all the behaviour here when the Detail View has been loaded.
        protected override void am_OnDataLoaded()
        {
            //Add overriding code here that you want to invoke before base's data loaded

            //Invoking base event handling
            base.am_OnDataLoaded();

            //Add overriding code here that you want to invoke after base's data loaded

        }
        #endregion

        #region Process Command
        //Before Process Command
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                //Command Cases
            }
        }

        //After Process Command
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                //Command Cases
            }
        }
        #endregion

        #region Detail Field Events
        private void Field_ReferenceType_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Field_SystemDropDown.Visibility = Visibility.Collapsed;
            Field_ModuleDropDown.Visibility = Visibility.Collapsed;
            Field_Component.Visibility = Visibility.Collapsed;

            switch (Field_ReferenceType.Value)
            {
                case "System":
                    Field_SystemDropDown.Visibility = Visibility.Visible;
                    break;

                case "*ALL Systems":
                    Field_SystemDropDown.Visibility = Visibility.Visible;
                    break;

                case "Module":
                    Field_ModuleDropDown.Visibility = Visibility.Visible;
                    break;

                case "Component":
                    Field_Component.Visibility = Visibility.Visible;
                    break;
                    
            }


        }
        #endregion
    }
    #endregion
}
#endregion
