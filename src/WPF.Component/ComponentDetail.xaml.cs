using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.Component
{
    /// <summary>
    /// File: ComponentDetail.xaml.cs
    /// Type: Method files allow the programmer to extend the generated View files with their own methods and properties.
    /// 
    /// Body:
    /// Write here any customized method or properties
    /// This file is only generated once, those subsequent calls of the code generator will not affect it.
    /// Create a similar file for the Bar/Window you want to customize.
    /// 
    /// Remarks:
    /// </summary>

    public partial class ComponentDetail
    {
        #region Private fields
        private NORSAVAN.ComponentViewModel.ComponentViewModel _ViewModel;

        #endregion

        #region Shared constructor.
        /// <summary>
        /// Shared constructor resolving localization.
        /// </summary>
        static ComponentDetail()
        {
            RG_StaticInit();
        }
        #endregion

        #region Constructor with initialization argument
        /// <summary>
        /// Constructor with initialization argument.
        /// </summary>
        /// <param name="DetailInitArgs">Detail Initialization Arguments</param>
        public ComponentDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ComponentDetail()
        {
        }

        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ComponentDetail), WPF.Component.Properties.Resources.Culture);
        }

        //--------------------------------------------------------------------------------
        // Method RG_SetParentProperties: Sets the view properties
        //--------------------------------------------------------------------------------
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            ap_MainTabControl = this.FieldsTabControl;

            // This line sets the detail layout root,
            // all main taps will be removed when there is only 1 view in the module
            ap_LayoutRoot = this.LayoutRoot;

            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "FFWCPD01";
            ap_EntityType = typeof(NORSAVAN.ComponentDataEntity.ComponentEntity);

            _ViewModel = this.FindResource("ComponentViewModel") as NORSAVAN.ComponentViewModel.ComponentViewModel;
            ap_ViewModel = _ViewModel;
        }

        //--------------------------------------------------------------------------------
        // Method am_SetParentProperties: Common view initializations
        //--------------------------------------------------------------------------------
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            // Do not remove base method, it handles Role, Entity Relationships and readonly components.
            base.am_SetParentProperties();
        }

        //--------------------------------------------------------------------------------
        // Method am_OnInitialized: View initialization.
        //--------------------------------------------------------------------------------
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        //--------------------------------------------------------------------------------
        // Method am_OnDataLoaded: Invoked after an existing record is loaded from the database.
        //--------------------------------------------------------------------------------
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Method am_BeforeProcessCommand: Invokes after ViewModel validate and dirty checks (EnableCommand) and will execute
        //--------------------------------------------------------------------------------------------------------------------
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)

        {
            switch (Command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Method am_AfterProcessCommand: Invokes after ViewModel execute command
        //--------------------------------------------------------------------------------------------------------------------
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                default:
                    break;
            }
        }
    } // end public partial class ComponentDetail
} // end namespace WPF.Component
