/*
 * Defines the detail screen for standard remark notes on AB_DetailBase, using the same structure
 * as the remark detail screen. The static constructor enrolls the type's resource culture once.
 * am_SetParentProperties builds the XAML and assigns the tab controls and layout root. It also
 * sets the entity type and sub-browser load ID and takes the StandardRemarkNotesVM resource as the
 * view model, then calls the base step. The command hooks read the command ID and take no further
 * action.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesViewModel;
using System.Windows;
using WPF.StandardRemarkNotes.Properties;

#region "using"
#endregion
namespace WPF.StandardRemarkNotes
{
    public partial class StandardRemarkNotesDetail : AB_DetailBase
    {
        #region "Constructor / Deconstructor"

        static StandardRemarkNotesDetail()
        {
            RG_StaticInit();
        }

        public StandardRemarkNotesDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        { }

        public StandardRemarkNotesDetail()
            : base()
        { }


        #endregion

        #region "Static Initialize Methods"
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkNotesDetail), Properties.Resources.Culture);
        }
        #endregion

        #region "Private member Variables"

        /// <summary>
        /// Holds the StandardRemarkNotesVM found in resources; it is the same object assigned to
        /// ap_ViewModel.
        /// </summary>
        private StandardRemarkNotesVM _VisualStateManager;
        #endregion

        #region "Initialize Methods"
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWRND01";

            ap_EntityType = typeof(StandardRemarkNotesEntity);

            // If the resource exists but is not a StandardRemarkNotesVM, the as cast leaves both
            // this field and ap_ViewModel null.
            _VisualStateManager = this.FindResource("StandardRemarkNotesVM") as StandardRemarkNotesVM;
            ap_ViewModel = _VisualStateManager;
        }

        protected override void am_SetParentProperties()
        {
            // Must come before the base call, because the base step runs with the properties
            // assigned here.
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
            string CommandID = Command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;

        }

        #endregion
    }
}
