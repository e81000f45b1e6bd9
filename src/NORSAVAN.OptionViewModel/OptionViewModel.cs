/*
 * Backs the editing screen for option entities and passes option reads and writes to a business
 * process. When a record's detail is set up, or its OptionVisualization or OptionValueType
 * changes, the view model clears dependent value fields, derives OptionValueType from the
 * visualization, and switches which entity fields are visible. It also exposes a lookup table name
 * and a note flag as WPF dependency properties for binding. The business methods build an
 * AB_OptionEntity from their arguments, wrap it in a request named after the operation, and hand
 * it to the inherited am_ProcessRequest. The parent properties set at the start name the
 * business-process type and the remote service that the base class is given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OptionBusinessProcess;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionViewModel
{
    /// <summary>
    /// View Model for the Option Entity
    /// </summary>
    public class OptionViewModel : AB_ViewModel<AB_OptionEntity>
    {
        #region Set Business Process Type

        /// <summary>
        /// Stores a direct business-process type and, separately, a remote proxy type name with its
        /// service file; nothing in this class chooses between them, so all three values must be
        /// kept consistent with each other.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionViewModel.ServiceProxy.OptionBPServiceContractClient";
            ap_DirectBPType = typeof(OptionBusinessProcess.OptionBP);
            ap_RemoteBPServiceName = "OptionBP.svc";
        }

        #endregion

        #region Set up visual model

        /// <summary>
        /// Fills the inherited business-process settings first and then adds the service override
        /// key, so every base property is assigned before the base class asks for it.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP"; //Assigning ServiceOverrideKey of Provider Business Processor
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        // Gets the user value.
        public object GetuserValue()
        {
            return null;
        }

        // Sets the user value.
        public bool SetUserValue()
        {
            return false;
        }

        /// <summary>
        /// Specifiying the setup for the content that should be done for the visual model
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <param name="CurrentSelectedItems"></param>
        /// <param name="FocusedItem"></param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Fresh:
                    break;

                case AB_SelectionState.Range:
                    break;

                case AB_SelectionState.Single:
                    break;
            }
        }

        /// <summary>
        /// Specifiying the setup for detail that should be done for the visual model
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <param name="CurrentDataContext"></param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionEntity CurrentDataContext)
        {
            // Visibility and the lookup table are computed from the entity as loaded, before any
            // NewEntry reset, so Modify, ViewDetail and LookUp records show fields that match
            // their stored visualization and value type.
            SetupOptionValueType(CurrentDataContext);
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.NewEntry:
                    // For a new record only, the dependent value fields are cleared and
                    // OptionValueType is derived from whatever visualization the fresh entity
                    // already carries.
                    OptionVisualizationChanged(CurrentDataContext);
                    break;

                case AB_RecordMode.Modify:
                    break;

                case AB_RecordMode.ViewDetail:
                    break;

                case AB_RecordMode.LookUp:
                    break;
            }
        }

        /// <summary>
        /// Reacts only to the two property names tested below; a change to any other property does
        /// nothing here.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionEntity CurrentEntity)
        {
            // Visibility is refreshed before the clearing calls below. For the Date and SpinButton
            // branches it therefore reads OptionValueType as it stands at this moment, not the
            // value OptionVisualizationChanged assigns afterwards.
            if (PropertyName == AB_OptionEntity.OptionVisualizationProperty.ap_PropertyName || PropertyName == AB_OptionEntity.OptionValueTypeProperty.ap_PropertyName)
            {
                SetupOptionValueType(CurrentEntity);
            }

            // A visualization change wipes every value field and then reassigns OptionValueType to
            // match the new control kind.
            if (PropertyName == AB_OptionEntity.OptionVisualizationProperty.ap_PropertyName)
            {
                OptionVisualizationChanged(CurrentEntity);
            }

            // A value-type change clears only the min and max bounds (number and date) and keeps
            // the default values the user has entered.
            if(PropertyName == AB_OptionEntity.OptionValueTypeProperty.ap_PropertyName)
            {
                OptionValueTypeChanged(CurrentEntity);
            }
        }
        #endregion

        #region Display Settings

        /// <summary>
        /// Bound flag that is true only while the visualization is "UserControl"; the metadata
        /// default keeps it false until SetupOptionValueType runs.
        /// </summary>
        public static readonly DependencyProperty ShowUserControlNoteProperty = DependencyProperty.Register("ShowUserControlNote", typeof(bool), typeof(OptionViewModel),new PropertyMetadata(false));

        public bool ShowUserControlNote
        {
            get { return (bool)GetValue(ShowUserControlNoteProperty); }
            set { SetValue(ShowUserControlNoteProperty, value); }
        }

        /// <summary>
        /// Name of the table that lists the allowed value types for the current visualization. It
        /// is registered without metadata, so it stays null until a known visualization is
        /// processed.
        /// </summary>
        public static readonly DependencyProperty OptionValueTypeTableProperty = DependencyProperty.Register("OptionValueTypeTable", typeof(string), typeof(OptionViewModel));

        public string OptionValueTypeTable
        {
            get { return (string)GetValue(OptionValueTypeTableProperty); }
            set { SetValue(OptionValueTypeTableProperty, value); }
        }

        /// <summary>
        /// Clears both the numeric and the date bounds whatever the new value type is, because
        /// bounds entered under one value type are not carried over to another.
        /// </summary>
        private void OptionValueTypeChanged(AB_OptionEntity CurrentEntity)
        {
            CurrentEntity.MinDateValue = null;
            CurrentEntity.MaxDateValue = null;

            CurrentEntity.MinValue = null;
            CurrentEntity.MaxValue = null;
        }

        /// <summary>
        /// Resets every visualization-dependent field, then maps the control kind to a value type.
        /// For example, "SpinButton" gives "Range", "RadioButtons" gives "List" and "CheckBox"
        /// gives "Value".
        /// </summary>
        private void OptionVisualizationChanged(AB_OptionEntity CurrentEntity)
        {   
            CurrentEntity.ComponentName = null;
            CurrentEntity.DefaultValue = null;
            CurrentEntity.MinValue = null;
            CurrentEntity.MaxValue = null;
            CurrentEntity.MaxDateValue = null;
            CurrentEntity.MinDateValue = null;
            CurrentEntity.DefaultDateValue = null;
            // A null or unrecognized visualization matches no case: the fields are still cleared,
            // but OptionValueType keeps its previous value.
            switch (CurrentEntity.OptionVisualization)
            {
                case "Date":
                case "SpinButton":
                    CurrentEntity.OptionValueType = "Range";
                    break;

                case "DropDown":
                case "RadioButtons":
                    CurrentEntity.OptionValueType = "List";
                    break;

                case "EditBox":
                case "Button":
                case "UserControl":
                case "CheckBox":
                case "FilePicker":
                case "FolderPicker":
                    CurrentEntity.OptionValueType = "Value";
                    break;
            }
        }

        /// <summary>
        /// These three names are the only values SetupOptionValueType assigns to
        /// OptionValueTypeTable, paired with the same groups that OptionVisualizationChanged maps
        /// to "List", "Range" and "Value".
        /// </summary>
        const string ListTableName = "STOptionValueTypeList";
        const string ValueRangeTableName = "STOptionValueTypeValueRange";
        const string ValueTableName = "STOptionValueTypeValue";


        /// <summary>
        /// Sets the ap_IsVisible flag of each value-related field from the visualization and, for
        /// Date and SpinButton, also from OptionValueType, then publishes the matching table name.
        /// A visualization that matches no case leaves field visibility and the table name
        /// untouched.
        /// </summary>
        private void SetupOptionValueType(AB_OptionEntity currentEntity)
        {
             // The note flag is reset on every call so it cannot stay on after the visualization
             // moves away from "UserControl".
             ShowUserControlNote = false;

            switch (currentEntity.OptionVisualization)
            {
                case "DropDown":
                case "RadioButtons":
                    // List-based controls get no direct value fields at all: every value, bound
                    // and component field is hidden.
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    OptionValueTypeTable = ListTableName;
                    break;

                // Date controls show the date default. The date bounds appear only for a "Range"
                // value type, while the numeric fields stay hidden.
                case "Date":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = true;
                    // Example: Date with OptionValueType "Range" shows MinDateValue and
                    // MaxDateValue, while Date with "Value" hides them but still shows
                    // DefaultDateValue.
                    if (currentEntity.OptionValueType == "Range")
                    {
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = true;
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = true;
                    }
                    else
                    {
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    }
                    OptionValueTypeTable = ValueRangeTableName;
                    break;

                // The numeric counterpart of the Date case: the numeric default is shown, and
                // MinValue and MaxValue are shown only for a "Range" value type.
                case "SpinButton":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = true;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    if (currentEntity.OptionValueType == "Range")
                    {
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = true;
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = true;
                    }
                    else
                    {
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                        currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    }
                    OptionValueTypeTable = ValueRangeTableName;
                    break;

                // Simple input controls need only a plain default value; no bounds or component
                // name apply.
                case "CheckBox":
                case "EditBox":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = true;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    OptionValueTypeTable = ValueTableName;
                    break;

                // Button and UserControl show ComponentName in place of a default value.
                case "Button":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = true;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    OptionValueTypeTable = ValueTableName;
                    break;

                case "UserControl":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = true;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    // Only this branch turns the note on; every other path leaves it at the false
                    // set at the start of the method.
                    ShowUserControlNote = true;
                    OptionValueTypeTable = ValueTableName;
                    break;

                // Pickers are treated like an edit box: only the plain default value is visible.
                case "FilePicker":
                case "FolderPicker":
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.ComponentNameProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultValueProperty.ap_PropertyName].ap_IsVisible = true;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MinDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.MaxDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    currentEntity.ap_PropertyDataModels[AB_OptionEntity.DefaultDateValueProperty.ap_PropertyName].ap_IsVisible = false;
                    OptionValueTypeTable = ValueTableName;
                    break;
            }
        }
        #endregion

        #region Business methods
        /// <summary>
        /// Shortcut that passes null for both SystemNumber and ModuleNumber.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionEntity> am_GetUserOptionValue(int? UserID, string OptionTag)
        {
            return am_GetUserOptionValue(UserID, OptionTag, null, null);
        }

        /// <summary>
        /// Sends a "GetValue" request built only from the lookup keys. The "as" cast returns null
        /// if the base returns a result that is not the generic AB_OptionEntity form.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionEntity> am_GetUserOptionValue(int? UserID, string OptionTag, int? SystemNumber, int? ModuleNumber)
        {
            AB_OptionEntity currentEntity = new AB_OptionEntity() { UserID = UserID, OptionTag = OptionTag, SystemNumber = SystemNumber, ModuleNumber = ModuleNumber };
            AB_ProcessRequestInputArgs<AB_OptionEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionEntity>("GetValue", currentEntity, false, false);
            AB_ProcessRequestReturnArgs processRequestOutput = am_ProcessRequest(InputArgs);
            return processRequestOutput as AB_ProcessRequestReturnArgs<AB_OptionEntity>;
        }

        /// <summary>
        /// Shortcut that passes null for both SystemNumber and ModuleNumber.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionEntity> am_SetUserOptionValue(object OptionValue, int? UserID, string OptionTag)
        {
            return am_SetUserOptionValue(OptionValue, UserID, OptionTag, null, null);
        }

        /// <summary>
        /// Sends a "SetValue" request that carries the value as text in OptionUserValue.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionEntity> am_SetUserOptionValue(object OptionValue, int? UserID, string OptionTag, int? SystemNumber, int? ModuleNumber)
        {
            // The value is stored through ToString, so 5 becomes "5" and true becomes "True"; a
            // null value stays null instead of throwing.
            AB_OptionEntity currentEntity = new AB_OptionEntity() { UserID = UserID, OptionTag = OptionTag, SystemNumber = SystemNumber, ModuleNumber = ModuleNumber, OptionUserValue = OptionValue?.ToString() };
            AB_ProcessRequestInputArgs<AB_OptionEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionEntity>("SetValue", currentEntity, false, false);
            AB_ProcessRequestReturnArgs processRequestOutput = am_ProcessRequest(InputArgs);
            // Yields null if the returned object is not the generic AB_OptionEntity form.
            return processRequestOutput as AB_ProcessRequestReturnArgs<AB_OptionEntity>;
        }

        /// <summary>
        /// Unlike am_GetUserOptionValue, returns the base result uncast and takes OptionTag first
        /// in its parameter list.
        /// </summary>
        public AB_ProcessRequestReturnArgs am_GetOption(string OptionTag, int? UserID, int? SystemNumber, int? ModuleNumber)
        {
            AB_OptionEntity currentEntity = new AB_OptionEntity() { UserID = UserID, OptionTag = OptionTag, SystemNumber = SystemNumber, ModuleNumber = ModuleNumber };
            AB_ProcessRequestInputArgs<AB_OptionEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionEntity>("GetOption", currentEntity, false, false);
            AB_ProcessRequestReturnArgs processRequestOutput = am_ProcessRequest(InputArgs);
            return processRequestOutput;
        }

        /// <summary>
        /// Sends the caller's entity unchanged as a "SaveOption" request; no view-model state is
        /// read or written.
        /// </summary>
        public AB_ProcessRequestReturnArgs am_SaveOption(AB_OptionEntity optionEntity)
        {
            AB_ProcessRequestInputArgs<AB_OptionEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionEntity>("SaveOption", optionEntity, false, false);
            AB_ProcessRequestReturnArgs processRequestOutput = am_ProcessRequest(InputArgs);
            return processRequestOutput;
        }

        /// <summary>
        /// Resets the caller's own entity before sending it, so that object is changed even if the
        /// "ResetDefaults" request fails.
        /// </summary>
        public AB_ProcessRequestReturnArgs am_ResetDefaults(AB_OptionEntity optionEntity)
        {
            // Applied before the request is built, so the request carries the entity's default
            // values rather than whatever was being edited.
            optionEntity.am_SetDefaultValue();
            AB_ProcessRequestInputArgs<AB_OptionEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionEntity>("ResetDefaults", optionEntity, false, false);
            AB_ProcessRequestReturnArgs processRequestOutput = am_ProcessRequest(InputArgs);
            return processRequestOutput;
        }
       
        #endregion
    }
}
