/*
 * Provides the content window that lists group-option rows. Setup loads the XAML, takes the field
 * maps from GroupOptionMaps and the GroupOptionVM from resources, and names GroupOptionDetail as
 * the main detail type. After base initialization it sets the quick-add type. The OPEN command is
 * intercepted. Depending on the current view name, it opens one of two option-tab detail types or
 * the option detail, keyed from the selected row, and then marks the routed event handled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.GroupOptionViewModel;
using NORSAVAN.GroupOptionDataMaps;
using WPF.Option;
using WPF.OptionTab;

namespace WPF.GroupOption
{
    public partial class GroupOptionExpContent : AB_ContentWindowBase
    {
        #region Protected Members
        /// <summary>
        /// Holds the view model taken from the window's resources; ap_ViewModel refers to the same
        /// instance.
        /// </summary>
        private GroupOptionVM _ViewModel;
        #endregion Protected Members

        #region Protected Methods
        static GroupOptionExpContent()
        {
            RG_StaticInit();
        }

        public GroupOptionExpContent(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }

       private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(GroupOptionExpContent), global::WPF.GroupOption.Properties.Resources.Culture);
        }

       private void RG_SetParentProperties()
        {
            // Call Generated Routine to Locate Named Controls
            InitializeComponent();

            // Bind View Controls to Parent Properties
            ap_DataMaps = new GroupOptionMaps().ap_FieldMaps;
            _ViewModel = this.FindResource("GroupOptionVM") as GroupOptionVM;
            ap_ViewModel = _ViewModel;
            // This registers GroupOptionDetail as the main detail type, but OPEN is routed to
            // other detail types in am_BeforeProcessCommand.
            ap_MainDetailType = typeof(GroupOptionDetail);
        }
        #endregion Protected Methods

        #region Events
        #endregion Events

        #region AB_ContentWindowBase Virtual Methods Implementation
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            // Tell the system the Quick Add class
            base.am_OnInitialized();
            // The quick-add type is assigned only after the base initialization has finished.
            this.ap_QuickAddType = typeof(GroupOptionQuickAdd);
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommandID = Command.ap_CommandID;
            // Only OPEN is intercepted; every other command passes through without change.
            if (strCommandID == "OPEN")
            {
                // For view "FWGR_FWOP", the OptionTabDetail02 type is opened with module entity
                // 90000255. The "FWGR_FWOP02" branch below pairs OptionTabDetail with 90000273.
                if (this.ap_currentView.ViewName == "FWGR_FWOP")
                {
                    // The key entity carries only the selected row's OptionGroupID. If the
                    // selected entity is not an AB_GroupOptionEntity, the direct cast throws; if
                    // it is null, the property access throws.
                    AB_OptionTabEntity OptionTabEntity = new AB_OptionTabEntity() { OptionGroupID = ((AB_GroupOptionEntity)this.ap_SelectedEntity).OptionGroupID };
                    AB_DetailInitializationArgs DetailInitArgs = new AB_DetailInitializationArgs(AB_FrameworkViewModel.am_GetModuleEntity(90000255));
                    AB_DetailController.am_ProcessRecordLevelCommand(DetailInitArgs, typeof(WPF.OptionTab.OptionTabDetail02), OptionTabEntity, AB_Command.OpenCommand);
                }
                else if (this.ap_currentView.ViewName == "FWGR_FWOP02")
                {
                    AB_OptionTabEntity OptionTabEntity = new AB_OptionTabEntity() { OptionGroupID = ((AB_GroupOptionEntity)this.ap_SelectedEntity).OptionGroupID };
                    AB_DetailInitializationArgs DetailInitArgs = new AB_DetailInitializationArgs(AB_FrameworkViewModel.am_GetModuleEntity(90000273));
                    AB_DetailController.am_ProcessRecordLevelCommand(DetailInitArgs, typeof(WPF.OptionTab.OptionTabDetail), OptionTabEntity, AB_Command.OpenCommand);
                }
                else
                {
                    // Any other view name, including the default one, opens the option detail
                    // keyed by the selected row's OptionID.
                    AB_OptionEntity OptionEntity = new AB_OptionEntity() { OptionID = ((AB_GroupOptionEntity)this.ap_SelectedEntity).OptionID };
                    AB_DetailInitializationArgs DetailInitArgs = new AB_DetailInitializationArgs(AB_FrameworkViewModel.am_GetModuleEntity(90000256));
                    AB_DetailController.am_ProcessRecordLevelCommand(DetailInitArgs, typeof(WPF.Option.OptionDetail), OptionEntity, AB_Command.OpenCommand);
                }
                // All three branches reach this line, so every intercepted OPEN is marked handled
                // in WPF routing.
                e.Handled = true;
            }

        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // The after-command hook reads the ID and takes no action.
            string strCommandID = Command.ap_CommandID;
        }
        #endregion AB_ContentWindowBase Virtual Methods Implementation
    }
}
