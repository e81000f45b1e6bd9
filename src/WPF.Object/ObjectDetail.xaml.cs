using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ObjectViewModel;
using OBMERA.Core.WPF.Base;
using WPF.Object.Properties;
using NORSAVAN.ObjectDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.Object
{
    /// <summary>
    /// Class <c>ObjectDetail</c> Interaction logic for ObjectDetail.xaml
    /// </summary> 

    public partial class ObjectDetail : AB_DetailBase
    {
        #region "Attributes"
        
	        private NORSAVAN.ObjectViewModel.ObjectViewModel _VisualStateManager;
        #endregion

        #region "Setup"
/// <summary>
/// Initializes the static members of the <see cref="ObjectDetail"/> class.
/// </summary>
static ObjectDetail()
        {
            // Static initialization for this detail
            RG_StaticInit();
        }
/// <summary>
/// Initializes a new instance of the <see cref="ObjectDetail"/> class.
/// </summary>
        /// <param name="DetailInitArgs">The initialize args.</param>
        public ObjectDetail(AB_DetailInitializationArgs DetailInitArgs)
         : base(DetailInitArgs)
        {
            // Empty constructor needed for dynamic loading.
        }
/// <summary>
/// Initializes a new instance of the <see cref="ObjectDetail"/> class.
/// </summary>
        public ObjectDetail()
        {
            // Empty constructor needed for dynamic loading.
        }
        #endregion

        #region Virtual Methods
        
/// <summary>
        /// Generated Static Constructor
/// </summary>
        private static void RG_StaticInit()
        {
            // Add the resources to the System Directory
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ObjectDetail), Properties.Resources.Culture);
        }

        
/// <summary>
        /// Generated code for method: ap_SetParentPropertiesProc
/// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = (AB_ITabItem)DetailFieldsTab;
            this.ap_AuditFieldsTab = (AB_ITabItem)AuditFieldsTab;
            this.ap_SubBrowserLoadID = "FFWOJD01"; //Load the group of attributes

            // No security level group

            this.ap_EntityType = typeof (ObjectEntity);

            this._VisualStateManager = this.FindResource("ObjectViewModel") as NORSAVAN.ObjectViewModel.ObjectViewModel;
            this.ap_ViewModel = this._VisualStateManager;
        }
/// <summary>
/// Method <c>am_SetParentProperties</c> .26.
/// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }
/// <summary>
/// Method <c>am_OnInitialized</c> .28.
/// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
/// <summary>
/// Method <c>am_OnDataLoaded</c> .36.
/// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }
        #endregion

        #region Events / Commands
/// <summary>
/// Method <c>am_BeforeProcessCommand</c> .43.
/// </summary>
        /// <param name="Command">The command.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                
                default:
                    break;
            }
        }
/// <summary>
/// Method <c>am_AfterProcessCommand</c> .43.
/// </summary>
        /// <param name="Command">The command.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                
                default:
                    break;
            }
        }
        #endregion
    }
}
