/*
 * Shows and edits one standard base interface entity as a framework detail form. A static
 * constructor enrolls the resource culture, and am_SetParentProperties wires the named XAML
 * controls, the entity type and the view model into the base class. After initialization the
 * parent combo box is enabled unless the mode is Read or Delete. After data loads, the combo box
 * is filled and made to show the entity's ParentComponent, and any selection change writes back to
 * the entity. After "SAVE AND NEW" the parent and module fields are cleared.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;



namespace WPF.SBInterface
{
    /// <summary>
    /// The detail for standard base interface entries
    /// </summary>  
    public partial class SBInterfaceDetail : AB_DetailBase
    {
        /// <summary>
        /// Runs once per app domain, before the first instance is created, so the culture is
        /// enrolled before any detail is built.
        /// </summary>
        static SBInterfaceDetail()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Used by the framework, which supplies the mode and context through the initialization
        /// arguments.
        /// </summary>
        public SBInterfaceDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        {
        }

        public SBInterfaceDetail()
            : base()
        {   // This constructor will never be called by code
        }

        /// <summary>
        /// Enrolls the resource culture info for the current component.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SBInterfaceDetail), WPF.SBInterface.Properties.Resources.Culture);
        }

        private NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel _ViewModel;
        /// <summary>
        /// This sets the parent properties for the detail
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            // control id
            ap_SubBrowserLoadID = "FFWSBD01";
            //end control Id
            ap_EntityType = typeof(AB_StandardBaseInterfaceEntity);
            // FindResource throws if the key is missing, and the as-cast yields null if the
            // resource is of another type.
            _ViewModel = this.FindResource("SBInterfaceViewModel") as NORSAVAN.SBInterfaceViewModel.SBInterfaceViewModel;
            ap_ViewModel = _ViewModel;
            ap_ViewModel = _ViewModel;
        }

        /// <summary>
        /// Own properties are set first, so the base implementation already sees the tab controls,
        /// the entity type and the view model.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
            // Read and Delete show the parent read-only, and every other mode allows editing it.
            switch (ap_DetailMode)
            {
                case AB_DetailModes.Read:
                case AB_DetailModes.Delete:
                    cobSBParent.IsEnabled = false;
                    break;
                default:
                    cobSBParent.IsEnabled = true;
                    break;
            }
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
            // Called after the base load, so ap_CurrentEntity holds the loaded record before the
            // combo box is synced.
            _setSBParentComboBox();
        }

        public void _setSBParentComboBox()
        {
            AB_StandardBaseInterfaceEntity entity = ap_CurrentEntity as AB_StandardBaseInterfaceEntity;
            // Any exception inside is discarded, for example when ap_CurrentEntity is not an
            // AB_StandardBaseInterfaceEntity and entity is null.
            try
            {
                // Filled only on the first call: one blank entry, then SUB_BROWSER1 to
                // SUB_BROWSER25, for 26 items in all.
                if (cobSBParent.Items.Count == 0)
                {
                    cobSBParent.Items.Add("");
                    for (int i = 1; i != 26; i++)
                    {
                        cobSBParent.Items.Add("SUB_BROWSER" + i.ToString());
                    }
                }
                // If no item equals ParentComponent, the previous selection stays, and setting
                // SelectedItem raises SelectionChanged, writing the same value back.
                foreach (string v in cobSBParent.Items)
                {
                    if (v == entity.ParentComponent)
                    {
                        cobSBParent.SelectedItem = v;
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// No command gets special handling before processing.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                // Setting ParentComponent to "" matches the blank first item, so the combo box
                // shows empty, and the module dropdown is zeroed for the new record.
                case "SAVE AND NEW":
                    (ap_CurrentEntity as AB_StandardBaseInterfaceEntity).ParentComponent = "";
                    _setSBParentComboBox();
                    ddModules.ModuleNumber = 0;
                    ddModules.ModuleDescription = "";
                    ddModules.ModuleName = "";
                    break;
            }
        }

        /// <summary>
        /// If nothing is selected, ParentComponent becomes null.
        /// </summary>
        private void cobSBParent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (ap_CurrentEntity as AB_StandardBaseInterfaceEntity).ParentComponent = (string)cobSBParent.SelectedItem;
        }



    }
}
