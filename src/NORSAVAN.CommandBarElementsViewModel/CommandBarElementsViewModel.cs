/*
 * Drives the detail form for a command bar element. It names the business process type and service
 * that the base talks to. It also shows, hides, enables or locks fields through the property model
 * dictionary that comes with each AB_VisualModelInitArgs. am_SetUpVisualModelForDetail applies the
 * record-mode rules first and then calls changeDDState for the element type, so the type rules win
 * wherever both touch the same field. am_OnCurrentEntityPropertyChanged reruns changeDDState
 * whenever ElementType changes, which keeps the form in step as the user edits. _SetCommandState
 * reorders its flags into an AB_CommandState for the base.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CommandBarDataMaps;
using NORSAVAN.CommandBarElementsBusinessProcess;
using System.Collections.Generic;
using System.Windows;
using System.Collections;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ComponentDataEntity;
using OBMERA.Core.WPF.Base;
using System.CodeDom;

namespace NORSAVAN.CommandBarElementsViewModel
{
    public class CommandBarElementsViewModel : AB_ViewModel<AB_CommandBarElementEntity>
    {

        #region Set up the Parent Properties and virtual methods

        /// <summary>
        /// Fills in the three values that identify the business process: the full type name of the
        /// remote client proxy, the local CommandBarElementsBP type and the remote service file
        /// name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.CommandBarElementsViewModel.ServiceProxy.CommandBarElementsBPServiceContractClient";

            ap_DirectBPType = typeof(CommandBarElementsBP);
            ap_RemoteBPServiceName = "CommandBarElementsBP.svc";
        }
        /// <summary>
        /// Runs the shared setup first and then assigns the override key, so the key is always set
        /// after the three business process values.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }
        protected override void am_OnBPObjectInitialized()
        {
        }
        #endregion

        #region Virtual Methods

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_CommandBarElementEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.LISTSINGLECLICK:
                    break;
                case AB_SelectionState.CHANGERECORD:
                    break;
                case AB_SelectionState.LISTDOUBLECLICK:
                    break;
            }
        }

        /// <summary>
        /// Defaults to false; am_SetUpVisualModelForDetail turns it on only in UPDATE mode and off
        /// in DUPLICATE, VIEW and INSERT.
        /// </summary>
        public static readonly DependencyProperty IsSelectionEnabledProperty =
            DependencyProperty.Register("IsSelectionEnabled", typeof(bool), typeof(CommandBarElementsViewModel), new PropertyMetadata(false));

        public bool IsSelectionEnabled
        {
            get { return (bool)GetValue(IsSelectionEnabledProperty); }
            set { SetValue(IsSelectionEnabledProperty, value); }
        }

        /// <summary>
        /// Both visibility properties default to Collapsed, and nothing in this class changes them,
        /// so they stay collapsed unless a caller or binding sets them.
        /// </summary>
        public static readonly DependencyProperty DDCommandsVisibilityProperty =
            DependencyProperty.Register("DDCommandsVisibility", typeof(System.Windows.Visibility), typeof(CommandBarElementsViewModel), new PropertyMetadata(Visibility.Collapsed));

        public System.Windows.Visibility DDCommandsVisibility
        {
            get { return (System.Windows.Visibility)GetValue(DDCommandsVisibilityProperty); }
            set { SetValue(DDCommandsVisibilityProperty, value); }
        }

        public static readonly DependencyProperty DDCommandBarsVisibilityProperty =
            DependencyProperty.Register("DDCommandBarsVisibility", typeof(System.Windows.Visibility), typeof(CommandBarElementsViewModel), new PropertyMetadata(Visibility.Collapsed));

        public System.Windows.Visibility DDCommandBarsVisibility
        {
            get { return (System.Windows.Visibility)GetValue(DDCommandBarsVisibilityProperty); }
            set { SetValue(DDCommandBarsVisibilityProperty, value); }
        }

        /// <summary>
        /// Applies the mode rules and then the element-type rules. For example, in UPDATE mode with
        /// ElementType "COMMAND", CommandID is first hidden here and then shown again by
        /// changeDDState, while the number field stays read-only.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_CommandBarElementEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.DUPLICATE:
                case AB_RecordMode.VIEW:
                    IsSelectionEnabled = false;
                    break;
                case AB_RecordMode.INSERT:
                    IsSelectionEnabled = false;
                    // A new record starts with all six state fields set to "E" and ShowImage
                    // switched on, so the user sees these defaults before changing anything.
                    CurrentDataContext.ZeroItemsSelected = "E";
                    CurrentDataContext.OneItemSelected = "E";
                    CurrentDataContext.MultipleItemsSelected = "E";
                    CurrentDataContext.NewState = "E";
                    CurrentDataContext.OpenState = "E";
                    CurrentDataContext.DisplayState = "E";
                    CurrentDataContext.ShowImage = true;
                    break;
                case AB_RecordMode.UPDATE:
                    // The command bar number is locked while updating; the mode-specific hides on
                    // the next two lines are then overridden by changeDDState for COMMAND,
                    // SUB-MENU and USERCONTROL types.
                    InputArgs.ap_PropertyModelDictionary["CommandBarNumber"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["CommandID"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["SubMenuPopupCommandBarNumber"].ap_IsVisible = false;

                    IsSelectionEnabled = true;
                    break;
            }
            // Runs for every mode, including modes that no case above handles, so the type-driven
            // field states are always reapplied last.
            changeDDState(CurrentDataContext.ElementType, InputArgs, CurrentDataContext);
        }

       

        /// <summary>
        /// Reacts only when the changed property matches the name stored for "ElementType"; every
        /// other property change leaves the field states alone.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_CommandBarElementEntity CurrentEntity)
        {
            if (PropertyName == InputArgs.ap_PropertyModelDictionary["ElementType"].ap_PropertyName)
            {
                changeDDState(CurrentEntity.ElementType, InputArgs, CurrentEntity);
            }
        }

        #endregion

        /// <summary>
        /// Sets the visibility of CommandID, SubMenuPopupCommandBarNumber and ComponentID, and
        /// enables or disables the four display options, according to the element type. A type that
        /// matches no case, including null, leaves every field exactly as it was.
        /// </summary>
        private void changeDDState(string elementType, AB_VisualModelInitArgs InputArgs, AB_CommandBarElementEntity CurrentDataContext)
        {
            switch (elementType)
            {
                case "COMMAND":
                    InputArgs.ap_PropertyModelDictionary["CommandID"].ap_IsVisible = true;
                    InputArgs.ap_PropertyModelDictionary["SubMenuPopupCommandBarNumber"].ap_IsVisible = false;

                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowImageProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowTextProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckbuttonProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckGroupProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ComponentIDProperty.ap_PropertyName].ap_IsVisible = false;
                    break;
                // A separator shows neither the command nor the sub-menu field and disables all
                // four display options, since none of them apply.
                case "SEPARATOR":
                    InputArgs.ap_PropertyModelDictionary["CommandID"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["SubMenuPopupCommandBarNumber"].ap_IsVisible = false;

                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowImageProperty.ap_PropertyName].ap_IsEnabled = false;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowTextProperty.ap_PropertyName].ap_IsEnabled = false;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckbuttonProperty.ap_PropertyName].ap_IsEnabled = false;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckGroupProperty.ap_PropertyName].ap_IsEnabled = false;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ComponentIDProperty.ap_PropertyName].ap_IsVisible = false;
                    break;
                // A sub-menu swaps the visible field from CommandID to
                // SubMenuPopupCommandBarNumber and keeps the display options enabled.
                case "SUB-MENU":
                    InputArgs.ap_PropertyModelDictionary["CommandID"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["SubMenuPopupCommandBarNumber"].ap_IsVisible = true;

                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowImageProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowTextProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckbuttonProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckGroupProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ComponentIDProperty.ap_PropertyName].ap_IsVisible = false;
                    break;
                // USERCONTROL is the only type that shows ComponentID, and it also keeps CommandID
                // visible.
                case "USERCONTROL":
                    InputArgs.ap_PropertyModelDictionary["CommandID"].ap_IsVisible = true;
                    InputArgs.ap_PropertyModelDictionary["SubMenuPopupCommandBarNumber"].ap_IsVisible = false;

                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowImageProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ShowTextProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckbuttonProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.CheckGroupProperty.ap_PropertyName].ap_IsEnabled = true;
                    InputArgs.ap_PropertyModelDictionary[AB_CommandBarElementEntity.ComponentIDProperty.ap_PropertyName].ap_IsVisible = true;
                    break;
            }
        }

        /// <summary>
        /// Takes the flags in the order enabled, visible, checked, but the AB_CommandState
        /// constructor takes them as visible, checked, enabled. For example, _SetCommandState("X",
        /// false) builds a state that is visible, unchecked and disabled.
        /// </summary>
        public void _SetCommandState(string command, bool isEnabled, bool isVisible = true, bool isChecked = false)
        {
            am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
        }
    }
}
