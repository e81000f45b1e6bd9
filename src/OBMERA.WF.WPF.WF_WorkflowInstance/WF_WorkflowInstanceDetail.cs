/*
 * Detail form for a single workflow instance record, built on AB_DetailBase. The static
 * constructor enrolls this assembly's resource culture for the type once, before any instance
 * exists. When the base asks for parent properties, the XAML is loaded first. Its named tab
 * control, layout root, field and audit tabs, entity type and view model are then handed to the
 * base before base.am_SetParentProperties runs, so the base finds them already set. The command
 * hooks run around the base's command handling and branch on the string command ID.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel;


namespace OBMERA.WF.WPF.WF_WorkflowInstance
{
    /// <summary>
    ///  Interaction logic for WF_WorkflowInstanceDetail.xaml
    /// </summary>
    public partial class WF_WorkflowInstanceDetail : AB_DetailBase
    {
        /// <summary>
        /// Typed handle on the view model declared in the XAML resources; it is the same object
        /// given to ap_ViewModel, and it stays null if that resource is not a
        /// WF_WorkflowInstanceVM.
        /// </summary>
        private WF_WorkflowInstanceVM            _ViewModel;

        #region Constructors...
        /// <summary>
        /// Constructor of WF_WorkflowInstanceDetail Class
        /// </summary> 
        static WF_WorkflowInstanceDetail()
        {
            RG_StaticInit();
        }
        public WF_WorkflowInstanceDetail()
        {
        }
        public WF_WorkflowInstanceDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
        }
        
        #endregion

        #region RG_ sections
        
        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WF_WorkflowInstanceDetail), OBMERA.WF.WPF.WF_WorkflowInstance.Properties.Resources.Culture);
        }        
        private void RG_SetParentProperties()
        {
            // Must come first, because the named elements read on the following lines exist only
            // after the XAML is loaded.
            InitializeComponent();
            this.ap_MainTabControl     = this.FieldsTabControl;
            this.ap_LayoutRoot         = this.LayoutRoot;
            this.ap_MainFieldsTab      = this.DetailFieldsTab;
            this.ap_AuditFieldsTab     = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID   = "WF_WorkflowInstanceDetail";
            ap_EntityType              = typeof(OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity);
            // FindResource throws when no resource with this key can be found, while the as cast
            // yields null when one exists but has another type.
            this._ViewModel            = this.FindResource("WF_WorkflowInstanceVM") as WF_WorkflowInstanceVM;
            this.ap_ViewModel          = _ViewModel;
        }

        #endregion
               

        #region Protected Methods...
        protected override void am_SetParentProperties()
        {
            // This class's own properties are set before the base call so the base finds them
            // already filled.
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

        protected override void am_BeforeProcessCommand(AB_Command command, System.Windows.RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                case "Add" :
                {
                }
                break;
                case "Edit" :
                {
                }
                break;
                case "Delete" :
                {
                }
                break;
           }
        }

        protected override void am_AfterProcessCommand(AB_Command command, System.Windows.RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                case "Save":
                    {
                    }
                    break;
           }
        }
        #endregion
    }
}
