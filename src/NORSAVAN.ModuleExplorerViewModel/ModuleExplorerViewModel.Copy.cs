#region Using Directives

// System Namespaces
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;

// WellaNia Namespaces
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Framework;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ModuleExplorerViewModel.ServiceProxy;

// Custom BP Servicepoint Namespaces
using NORSAVAN.ModuleExplorerBusinessProcess;

#endregion

namespace NORSAVAN.ModuleExplorerViewModel
{
    /// <summary>
    /// View model for AB_ModuleExplorerEntity records. It names the business process types and
    /// service for the base class, and keeps the detail form's Path caption, read-only flags,
    /// visibility flags and property table flags in step with the record's command ID and explorer
    /// component.
    /// </summary>
    public class ModuleExplorerViewModel : AB_ViewModel<AB_ModuleExplorerEntity>
    {
        /// <summary>
        /// Caption for the Path field, empty by default. checkPathVisibility sets it for the web
        /// page, PDF and XML parameter components and leaves it unchanged for every other
        /// component.
        /// </summary>
        public static readonly DependencyProperty PathLabelProperty =
              DependencyProperty.Register("PathLabel", typeof(string), typeof(ModuleExplorerViewModel), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Starts false. checkPathVisibility clears it on every run and sets it only for
        /// AB_PROPERTYTABLEEXPLORER.
        /// </summary>
        public static readonly DependencyProperty IsPropertyTableVisibleProperty =
            DependencyProperty.Register("IsPropertyTableVisible", typeof(bool), typeof(ModuleExplorerViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Starts false. It becomes true only for the property table component while the record is
        /// in Add or Edit mode.
        /// </summary>
        public static readonly DependencyProperty IsPropertyTableEnabledProperty =
            DependencyProperty.Register("IsPropertyTableEnabled", typeof(bool), typeof(ModuleExplorerViewModel), new PropertyMetadata(false));

        ///// <summary>
        ///// Set the business process types and service name used by this view model (called from am_SetParentProperties).
        ///// </summary>
        private void RG_SetParentProperties()
        {
            // The remote type is given as a full name string that matches the generated client
            // class in ServiceProxy. ap_RemoteBPServiceName below gives the matching service file
            // name.
            ap_RemoteBPTypeFullName = "NORSAVAN.ModuleExplorerViewModel.ServiceProxy.ModuleExplorerBPServiceContractClient";
            // Sets the in-process business process type next to the remote names, so both kinds of
            // setting hold values for the base class.
            ap_DirectBPType = typeof(ModuleExplorerBP);

            ap_RemoteBPServiceName = "ModuleExplorerBP.svc";
        }

        ///// <summary>
        ///// Set default values for some of the Protected class fields in Abstract class under value.
        ///// </summary>
        protected override void am_SetParentProperties()
        {
            // The shared settings are applied first, and the override key is assigned after them.
            RG_SetParentProperties();

            ap_BPServiceOverrideKey = "A4DNBP";
        }

        ///// <summary>
        ///// Write Additional Instructions to do after the BP Object has been initialized (if any).
        ///// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Passes the input unchanged to the base delete and returns its result as is.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }

        /// <summary>
        /// Reset Visible/Invisible status of Controls based on SelectionState
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_ModuleExplorerEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:
                    break;

                case AB_SelectionState.Single:
                    break;

                case AB_SelectionState.Multiple:
                    break;
            }
        }

        /// <summary>
        /// Reset Visible/Invisible status of Controls based on Mode
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerEntity CurrentDataContext)
        {
            // Runs before the Add defaults below, so Path visibility and the component read-only
            // states come from the command ID and component as they stand on entry. If the Add
            // branch sets ExplorerComponent to AB_ModuleExplorerBase, that value only reaches
            // checkPathVisibility when it is called again.
            checkPathVisibility(InputArgs, CurrentDataContext);

            // The command ID stays read-only in the detail view in every mode.
            InputArgs.ap_PropertyModelDictionary["ModuleExplorerCommandID"].ap_IsReadOnly = true;

            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Add:
                    // Only in Add mode, and only on an exact, case-sensitive match, does a command
                    // ID fill in default name, description and component. Any other ID leaves
                    // these fields as they were.
                    switch (CurrentDataContext.ModuleExplorerCommandID)
                    {
                        case "SEARCH":
                            CurrentDataContext.ModuleExplorerName = "Search";
                            CurrentDataContext.ModuleExplorerDescription = "Search";
                            CurrentDataContext.ExplorerComponent = "AB_ModuleExplorerBase";
                            break;
                        // Both spellings, with and without the space, get the same defaults.
                        case "USERCONTROL":
                        case "USER CONTROL":
                            CurrentDataContext.ModuleExplorerName = "User Control";
                            CurrentDataContext.ModuleExplorerDescription = "User Control";
                            CurrentDataContext.ExplorerComponent = "AB_ModuleExplorerBase";
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ModuleExplorerEntity CurrentEntity)
        {
            // Only changes to the command ID or the explorer component rerun the visibility logic.
            // Changes to any other property are ignored here.
            if (PropertyName == AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity);
            }
            else if (PropertyName == AB_ModuleExplorerEntity.ExplorerComponentProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity);
            }
        }

        private void checkPathVisibility(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerEntity CurrentEntity)
        {            
            // A null entity, or any command ID other than exactly "SEARCH", makes both component
            // fields read-only.
            if (CurrentEntity != null && CurrentEntity.ModuleExplorerCommandID == "SEARCH")
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = false;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = false;
            }
            else
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
            }
            // Both flags are cleared before the component is checked, so true values left from an
            // earlier record do not carry over. On the early return below they stay false.
            IsPropertyTableVisible = false;
            IsPropertyTableEnabled = false;
            // A null or empty component returns here. Path visibility and PathLabel keep whatever
            // values they had before.
            if (CurrentEntity == null || string.IsNullOrEmpty(CurrentEntity.ExplorerComponent))
                return;

            // Upper-casing makes the match case-insensitive. For example, "ab_PdfExplorer" becomes
            // "AB_PDFEXPLORER" and picks the PDF branch.
            switch (CurrentEntity.ExplorerComponent.ToUpper())
            {
                case "AB_WEBPAGEEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "Web Page URL";
                    // Path is enabled only in Add or Edit mode. In other modes ap_IsEnabled is not
                    // touched here and keeps its earlier value.
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Add || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;
                    break;
                case "AB_PDFEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "PDF Page URL";
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Add || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;
                    break;
                case "AB_DRABEVIKEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "XML Parameters";
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Add || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;
                    break;
                case "AB_PROPERTYTABLEEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    // These two lines override the editable state that a "SEARCH" command ID set
                    // above, because this component fixes both values itself.
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    // Fixed component values are written onto the entity whenever this branch
                    // runs, in any record mode.
                    CurrentEntity.ExplorerBarComponent = "RFWPVEBS2";
                    CurrentEntity.ContentWindowComponent = "RFWPVY01";
                    IsPropertyTableVisible = true;
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Add || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                        IsPropertyTableEnabled = true;
                    break;
                // Hides Path and ModuleExplorerExtension for any other component. PathLabel is not
                // reset.
                default:
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ModuleExplorerExtension"].ap_IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// CLR wrapper over PathLabelProperty. Reads and writes go through the dependency property,
        /// so bindings see the change.
        /// </summary>
        public string PathLabel
        {
            get { return (string)GetValue(PathLabelProperty); }
            set { SetValue(PathLabelProperty, value); }
        }

        /// <summary>
        /// CLR wrapper over IsPropertyTableVisibleProperty, kept in step the same way.
        /// </summary>
        public bool IsPropertyTableVisible
        {
            get { return (bool)GetValue(IsPropertyTableVisibleProperty); }
            set { SetValue(IsPropertyTableVisibleProperty, value); }
        }

        /// <summary>
        /// CLR wrapper over IsPropertyTableEnabledProperty, which checkPathVisibility clears before
        /// each evaluation.
        /// </summary>
        public bool IsPropertyTableEnabled
        {
            get { return (bool)GetValue(IsPropertyTableEnabledProperty); }
            set { SetValue(IsPropertyTableEnabledProperty, value); }
        }
    }
}
