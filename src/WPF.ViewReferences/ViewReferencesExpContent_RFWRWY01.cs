/*
 * Content window listing view references; its setup assigns field maps, ViewReferencesDetail as
 * the detail type, and the shared view model resource. Two commands are handled before the
 * framework processes them. SEQUENCE reads the module number, name and explorer-bar component from
 * the parent keys and shows a reusable sequence dialog, refreshing the list when the dialog
 * returns true. OPEN_VIEW opens the selected reference's view in the views detail form through an
 * OPEN command. After each asynchronous search, SEQUENCE is enabled only when at least two records
 * came back.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using System.Windows.Input;
using System.Collections;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Controls.Primitives;
using NORSAVAN.ViewReferencesViewModel;
using NORSAVAN.ViewReferencesBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using NORSAVAN.ViewReferencesDataMaps;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using WPF.Views;

namespace WPF.ViewReferences
{
    public partial class ViewReferencesExpContent_RFWRWY01 : AB_ContentWindowBase
    {
        private ViewReferencesViewModel _ViewModel;
        /// <summary>
        /// Created on the first SEQUENCE command that finds a module number, then reused; its owner
        /// is the window containing this control.
        /// </summary>
        EditViewReferenceSequenceDialog _SeqDialog;

        static ViewReferencesExpContent_RFWRWY01()
        {
            RG_StaticInit();
        }
        
        public ViewReferencesExpContent_RFWRWY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }
        
        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.ViewReferences.ViewReferencesExpContent_RFWRWY01), WPF.ViewReferences.Properties.Resources.Culture);
        }
        
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // Field maps are taken from a new ViewReferencesMaps instance each time setup runs.
            this.ap_DataMaps = new ViewReferencesMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(ViewReferencesDetail);
            this._ViewModel = FindResource("ViewReferencesViewModel") as ViewReferencesViewModel;
            ap_ViewModel = _ViewModel;
        }
        
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                case "SEQUENCE":
                    #region MyRegion
                    
                    if (ap_ParentKeys != null)
                    {
                        int? ModuleNumber = null;
                        string ModuleName = null;
                        string ComponentID = null;
                        // Keys are matched against the module entity's property names. The loop
                        // stops once all three are found; until then, a later key with the same
                        // name overwrites an earlier value.
                        foreach (AB_KeyValueHolder Key in ap_ParentKeys)
                        {
                            if (Key.ap_KeyName == AB_ModuleEntity.ModuleNumberProperty.ap_PropertyName)
                            {
                                // The cast throws if a key with this name holds a value that is
                                // not an int.
                                ModuleNumber = (int)Key.ap_KeyValue;
                            }
                            if (Key.ap_KeyName == AB_ModuleEntity.ModuleNameProperty.ap_PropertyName)
                            {
                                ModuleName = (string)Key.ap_KeyValue;
                            }
                            if (Key.ap_KeyName == AB_ModuleEntity.ExplorerBarComponentProperty.ap_PropertyName)
                            {
                                ComponentID = (string)Key.ap_KeyValue;
                            }
                            if (ModuleName != null && ModuleNumber != null && ComponentID != null)
                            {
                                break;
                            }
                        }
                        // Only the module number is required; the name and component may still be
                        // null when they reach the dialog.
                        if (ModuleNumber != null)
                        {
                            if (_SeqDialog == null)
                            {
                                _SeqDialog = new EditViewReferenceSequenceDialog();
                                _SeqDialog.Owner = Window.GetWindow(this);
                            }
                            // A true result triggers a list refresh; false leaves the list
                            // unchanged.
                            if (_SeqDialog.am_ShowSequenceDialog((int)ModuleNumber, ModuleName, ComponentID, null))
                            {
                                am_RefreshList();
                            }
                        }
                    }
                    // Set on every path through SEQUENCE, including when there are no parent keys
                    // or no module number was found.
                    e.Handled = true;
                    #endregion
                    break;
                case "OPEN_VIEW":
                    // Builds an OPEN command and a view entity carrying only the selected
                    // reference's view name. It then has the detail controller process it against
                    // ViewsDetail for module 90000005; e.Handled is not set in this branch.
                    AB_Command OpenViewCommand = new AB_Command("OPEN", "Open");
                    AB_ModuleExplorerViewEntity View = new AB_ModuleExplorerViewEntity ();
                    View.ViewName = (ap_SelectedEntity as AB_ViewReferenceEntity).ViewName;
                    AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(AB_SystemController.ap_SystemPropertyMethods.am_GetModuleEntity(90000005)), typeof(WPF.Views.ViewsDetail), View, OpenViewCommand);
                break;
                default:
                    break;
            }
        }
        
        protected override void am_AsyncSearchCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);
            // Example: zero or one record disables SEQUENCE, two or more enable it; only the first
            // flag differs between the two calls.
            if (ap_RecordCount < 2)
            {
                _ViewModel._SetCommandState("SEQUENCE", false, true, false);
            }
            else
            {
                _ViewModel._SetCommandState("SEQUENCE", true, true, false);
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CmdID = Command.ap_CommandID;
        }
    }
}
