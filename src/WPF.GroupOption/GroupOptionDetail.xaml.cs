/*
 * Defines the detail view for group-option records, built on AB_DetailBase. The static constructor
 * registers this type's resource culture with the system controller. The framework's
 * am_SetParentProperties hook first runs the local setup and then the base version. The local
 * setup loads the XAML and passes the base class the tab controls, the layout root, the
 * sub-browser load ID, the entity type and the GroupOptionVM resource. The other overrides pass
 * straight to the base or only read the command ID.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using NORSAVAN.GroupOptionViewModel;
using NORSAVAN.GroupOptionDataMaps;

namespace WPF.GroupOption
{
    public partial class GroupOptionDetail : AB_DetailBase
    {
        #region Protected Members
        /// <summary>
        /// Holds the GroupOptionVM found in the view's resources; it is set at the same time as
        /// ap_ViewModel, so both refer to one instance.
        /// </summary>
        private GroupOptionVM _VisualStateManager;
        #endregion Protected Members

        #region Protected Methods

        static GroupOptionDetail()
        {
            RG_StaticInit();
        }

        public GroupOptionDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        {
        }

        public GroupOptionDetail()
        { 
        }

        private static void RG_StaticInit()
        {
            // Registers the culture of the assembly's generated resources under this view type; it
            // runs once per type, before any instance is built.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(GroupOptionDetail), global::WPF.GroupOption.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Call Generated Routine to Locate Named Controls
            InitializeComponent();

            // Bind View Controls to Parent Properties
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            // This string identifies the view to the sub-browser loading in the base class.
            ap_SubBrowserLoadID = "GroupOptionDetail";

            // Handle Multi-Table Configuration Options
            ap_EntityType = typeof(AB_GroupOptionEntity);

            // Retrieve View Model
            _VisualStateManager = this.FindResource("GroupOptionVM") as GroupOptionVM;
            // Because of the "as" cast, a resource with this key but of another type gives null
            // here rather than an exception.
            ap_ViewModel = _VisualStateManager;
        }
        #endregion Protected Methods

        #region AB_DetailBase Virtual Methods Implementation
        protected override void am_SetParentProperties()
        {
            // The controls and view model are assigned before the base implementation runs, so the
            // base sees them already set.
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
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // Neither command hook acts on the command; the ID is read and nothing else happens.
            string strCommand = Command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommand = Command.ap_CommandID;
        }
        #endregion AB_DetailBase Virtual Methods Implementation
    }
}
