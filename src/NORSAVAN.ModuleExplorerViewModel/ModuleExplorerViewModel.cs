/*
 * Drives the detail form for a module explorer entity. It names the business-process service the
 * base view model should use, and it decides which fields are editable or visible and what
 * defaults a new record gets. Those choices depend on the entity's command ID and explorer
 * component. am_SetUpVisualModelForDetail and am_OnCurrentEntityPropertyChanged both call
 * checkPathVisibility, so the field rules apply when the form is set up and again when either of
 * those two values changes. Results go into the property models of the passed InputArgs and into
 * three dependency properties a view can bind to.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ModuleExplorerBusinessProcess;
using NORSAVAN.ModuleExplorerDataMaps;
using NORSAVAN.SystemMBusinessProcess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Collections;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System.ComponentModel.DataAnnotations;
using NORSAVAN.SBInterfaceBusinessProcess;
using NORSAVAN.ViewReferencesBusinessProcess;

namespace NORSAVAN.ModuleExplorerViewModel
{
    #region ViewModel

    /// <summary>
    /// This class defines the Business Object view model for ModuleExplorer entity
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class ModuleExplorerViewModel : AB_ViewModel<AB_ModuleExplorerEntity>
    {
        #region AssignmentReference Methods

        /// <summary>
        /// Fills in the three base-class settings that locate the business process: a remote client
        /// type given by full name, the direct ModuleExplorerBP type and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.ModuleExplorerViewModel.ServiceProxy.ModuleExplorerBPServiceContractClient";
            ap_DirectBPType = typeof(ModuleExplorerBP);
            ap_RemoteBPServiceName = "ModuleExplorerBP.svc";
        }

        #endregion

        #region Constructors

        public ModuleExplorerViewModel()
        {
        }

        #endregion

        #region Overrides from the framework

        /// <summary>
        /// Sets the parent properties of the view model
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // The shared settings are applied first, then the service override key is added; the
            // key string is used exactly as written.
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Perform permanent (hard) deletion of entity record from the database
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            // Adds nothing to the base deletion and returns its result unchanged.
            return base.am_Delete(InputArgs);
        }

        /// <summary>
        /// Sets up the view model for content control
        /// </summary>
        /// <param name="InputArgs"></param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ModuleExplorerEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multiple:
                    break;
                case AB_SelectionState.None:
                    break;
            }


        }

        /// <summary>
        /// Sets up the view model for detail control
        /// </summary>
        /// <param name="InputArgs"></param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerEntity CurrentDataContext)
        {
            // Field states are computed first, from ExplorerComponent as it stands before the
            // Create defaults below are filled in.
            checkPathVisibility(InputArgs, CurrentDataContext);

            // The command ID is locked in every mode, so the user cannot change the value the
            // switch below reacts to.
            InputArgs.ap_PropertyModelDictionary["ModuleExplorerCommandID"].ap_IsReadOnly = true;

            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Create:
                    // Defaults are filled in only for new records and only for known command IDs,
                    // matched case-sensitively. "SEARCH" sets name and description to "Search",
                    // and both "USERCONTROL" and "USER CONTROL" set them to "User Control". Each
                    // of these also sets ExplorerComponent to AB_ModuleExplorerBase. Any other ID,
                    // such as lower-case "search", leaves the entity untouched.
                    switch (CurrentDataContext.ModuleExplorerCommandID)
                    {
                        case "SEARCH":
                            CurrentDataContext.ModuleExplorerName = "Search";
                            CurrentDataContext.ModuleExplorerDescription = "Search";
                            CurrentDataContext.ExplorerComponent = "AB_ModuleExplorerBase";
                            break;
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
            // Only changes to the command ID or the explorer component recompute field states. Any
            // other property falls through with no action, including the two component fields that
            // checkPathVisibility itself assigns.
            if (PropertyName == AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity);
                return;
            }
            if (PropertyName == AB_ModuleExplorerEntity.ExplorerComponentProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity);
                return;
            }

        }

        private void checkPathVisibility(AB_VisualModelInitArgs InputArgs, AB_ModuleExplorerEntity CurrentEntity)
        {
            // This is an exact, case-sensitive match. Only the SEARCH command lets the user edit
            // the explorer bar and content window components; every other command ID locks them.
            if (CurrentEntity.ModuleExplorerCommandID == "SEARCH")
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = false;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = false;
            }
            else
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
            }

            // Both flags are reset on every call before the early return, so an entity with an
            // empty ExplorerComponent ends with the property table hidden and disabled.
            IsPropertyTableVisible = false;
            IsPropertyTableEnabled = false;
            if (CurrentEntity == null || String.IsNullOrEmpty(CurrentEntity.ExplorerComponent))
                return;

            // Upper-casing makes the match case-insensitive. For example, "ab_PdfExplorer" becomes
            // "AB_PDFEXPLORER", which shows Path labelled "PDF Page URL". The first three cases
            // differ only in their label, and each makes Path editable only when the entity is in
            // Create or DetailEdit mode.
            switch (CurrentEntity.ExplorerComponent.ToUpper())
            {
                case "AB_WEBPAGEEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "Web Page URL";

                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Create || CurrentEntity.ap_RecordMode == AB_RecordMode.DetailEdit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;

                    break;

                case "AB_PDFEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "PDF Page URL";

                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Create || CurrentEntity.ap_RecordMode == AB_RecordMode.DetailEdit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;

                    break;

                case "AB_DRABEVIKEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "XML Parameters";

                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Create || CurrentEntity.ap_RecordMode == AB_RecordMode.DetailEdit)
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsEnabled = true;
                    break;

                // The property table explorer hides Path and locks both component fields, even for
                // SEARCH. It also overwrites those fields with fixed component names. The table is
                // always shown in this case but is enabled only in Create or DetailEdit mode.
                case "AB_PROPERTYTABLEEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;

                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    CurrentEntity.ExplorerBarComponent = "RFWPVEBS2";
                    CurrentEntity.ContentWindowComponent = "RFWPVY01";

                    IsPropertyTableVisible = true;
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.Create || CurrentEntity.ap_RecordMode == AB_RecordMode.DetailEdit)
                        IsPropertyTableEnabled = true;
                    break;

                // Any other component hides both Path and the extension field.
                default:
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ModuleExplorerExtension"].ap_IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Registered as WPF dependency properties so a view can bind to them. PathLabel defaults
        /// to an empty string and the two flags default to false until checkPathVisibility sets
        /// them.
        /// </summary>
        public static readonly DependencyProperty PathLabelProperty
            = DependencyProperty.Register("PathLabel", typeof(string), typeof(ModuleExplorerViewModel), new PropertyMetadata(""));

        /// <summary>
        /// Label of the path field
        /// </summary>
        public string PathLabel
        {
            get { return (string)GetValue(PathLabelProperty); }
            set { SetValue(PathLabelProperty, value); }
        }


        public static readonly DependencyProperty IsPropertyTableVisibleProperty
            = DependencyProperty.Register("IsPropertyTableVisible", typeof(bool), typeof(ModuleExplorerViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Property Table Visible
        /// </summary>
        public bool IsPropertyTableVisible
        {
            get { return (bool)GetValue(IsPropertyTableVisibleProperty); }
            set { SetValue(IsPropertyTableVisibleProperty, value); }
        }


        public static readonly DependencyProperty IsPropertyTableEnabledProperty
            = DependencyProperty.Register("IsPropertyTableEnabled", typeof(bool), typeof(ModuleExplorerViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Property Table Enabled
        /// </summary>
        public bool IsPropertyTableEnabled
        {
            get { return (bool)GetValue(IsPropertyTableEnabledProperty); }
            set { SetValue(IsPropertyTableEnabledProperty, value); }
        }
        #endregion

    }

    #endregion
}
