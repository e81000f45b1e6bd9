/*
 * Drives the detail form for a view column entity by switching each field's read-only, visible and
 * enabled flags in a property-model dictionary keyed by property name. When a detail is set up, it
 * first sets visibility from the inherit flag, then sets enablement from the use-default flags,
 * then applies the record mode. New records also fetch a display sequence through a
 * "GetSequenceNumber" process request and get default flags. Later changes to the default or sort
 * properties re-run only the enablement step.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections;

namespace NORSAVAN.ViewColumnsViewModel
{
    public class ViewColumnsViewModel : AB_ViewModel<AB_ViewColumnEntity>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsEnabled; changing it through the property raises PropertyChanged.
        /// </summary>
        System.Boolean _isEnabled;
        Boolean _isReadOnly;

        public System.Boolean IsEnabled
        {
            get { return _isEnabled; }
            // Raises the notification on every assignment, even when the value is unchanged.
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Sets three values: the proxy type name used for remote calls, the business-process type
        /// used for direct calls, and the service endpoint name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.ViewColumnsViewModel.ServiceProxy.ViewColumnsBPServiceContractClient";
            ap_DirectBPType = typeof(global::NORSAVAN.ViewColumnsBusinessProcess.ViewColumnsBP);
            ap_RemoteBPServiceName = "ViewColumnsBP.svc";
        }  //   End of RG_SetParentProperties  

        /// <summary>
        /// Fills the shared parent settings, then sets the override key the base class uses.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ViewColumnEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.OnlyOneSelected:
                    break;
                case AB_SelectionState.MoreThanOneSelected:
                    break;
                case AB_SelectionState.NoneSelected:
                    break;
            }
        }

        /// <summary>
        /// Does the visibility and enablement set-up for every mode. Only the record mode decides
        /// IsEnabled and whether the entity gets new-record defaults.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ViewColumnEntity CurrentDataContext)
        {
            var vc_Entity = CurrentDataContext;
            var vc_MetaData = InputArgs.ap_PropertyModelDictionary;
            // Every dictionary lookup below uses the indexer, so each named property must have an
            // entry in the metadata or a KeyNotFoundException is thrown.
            _SetInitialDetailState(vc_Entity.InheritViewFlag, vc_MetaData, vc_Entity);
            _SetEnableState(vc_MetaData, vc_Entity);
            switch ((AB_RecordMode)InputArgs.ap_Mode)
            {
                case AB_RecordMode.ExistingRecord:
                    _isReadOnly = true;
                    this.IsEnabled = false;
                    break;
                case AB_RecordMode.NewRecord:
                    // Fetched before the defaults are set, so the sequence is included in the
                    // values accepted below.
                    CurrentDataContext.DisplaySequence = GetSequence(CurrentDataContext);
                    _ConfigureNewDetailer(CurrentDataContext.InheritViewFlag, InputArgs.ap_PropertyModelDictionary, CurrentDataContext);
                    this.IsEnabled = true;
                    // Called last, after the sequence and default flags are assigned, so those
                    // values are part of the accepted state.
                    CurrentDataContext.am_AcceptChanges();
                    break;
                case AB_RecordMode.EditRecord:
                    this.IsEnabled = true;
                    break;
                case AB_RecordMode.DeletedExistingRecord:
                    _isReadOnly = true;
                    IsEnabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With InheritViewFlag true, the five use-default toggles show and the caption-override
        /// toggle hides; with it false, the reverse. The view name is always read-only.
        /// </summary>
        private void _SetInitialDetailState(Boolean InheritViewFlag, Dictionary<String, AB_PropertyModel> MetaData, AB_ViewColumnEntity CurrentDataContext)
        {
            MetaData[AB_ViewColumnEntity.ViewNameProperty.ap_PropertyName].ap_IsReadOnly = true;
            MetaData[AB_ViewColumnEntity.OverrideCaptionTypeBoolProperty.ap_PropertyName].ap_IsVisible = !InheritViewFlag;
            MetaData[AB_ViewColumnEntity.UseDefaultDescriptionProperty.ap_PropertyName].ap_IsVisible = InheritViewFlag;
            MetaData[AB_ViewColumnEntity.UseDefaultDisplayPositionProperty.ap_PropertyName].ap_IsVisible = InheritViewFlag;
            MetaData[AB_ViewColumnEntity.UseDefaultVisibleStateProperty.ap_PropertyName].ap_IsVisible = InheritViewFlag;
            MetaData[AB_ViewColumnEntity.UseDefaultWidthTypeProperty.ap_PropertyName].ap_IsVisible = InheritViewFlag;
            MetaData[AB_ViewColumnEntity.UseDefaultColumnWidthProperty.ap_PropertyName].ap_IsVisible = InheritViewFlag;
        }

        /// <summary>
        /// For an inherited column, each of DisplaySequence, Visible and ColumnWidth is editable
        /// unless its matching use-default flag is true. For example, UseDefaultColumnWidth = true
        /// disables ColumnWidth. Sort direction and sort position stay enabled in both branches.
        /// </summary>
        private void _SetEnableState(Dictionary<String, AB_PropertyModel> MetaData, AB_ViewColumnEntity CurrentDataContext)
        {
            if (CurrentDataContext.InheritViewFlag)
            {
                MetaData[AB_ViewColumnEntity.DisplaySequenceProperty.ap_PropertyName].ap_IsEnabled = CurrentDataContext.UseDefaultDisplayPosition == true ? false : true;
                MetaData[AB_ViewColumnEntity.VisibleProperty.ap_PropertyName].ap_IsEnabled = CurrentDataContext.UseDefaultVisibleState == true ? false : true;
                MetaData[AB_ViewColumnEntity.ColumnWidthProperty.ap_PropertyName].ap_IsEnabled = CurrentDataContext.UseDefaultColumnWidth == true ? false : true;
                MetaData[AB_ViewColumnEntity.SortDirectionProperty.ap_PropertyName].ap_IsEnabled = true;
                MetaData[AB_ViewColumnEntity.SortPositionProperty.ap_PropertyName].ap_IsEnabled = true;
            }
            else
            {
                MetaData[AB_ViewColumnEntity.DisplaySequenceProperty.ap_PropertyName].ap_IsEnabled = true;
                MetaData[AB_ViewColumnEntity.VisibleProperty.ap_PropertyName].ap_IsEnabled = true;
                MetaData[AB_ViewColumnEntity.ColumnWidthProperty.ap_PropertyName].ap_IsEnabled = true;
                MetaData[AB_ViewColumnEntity.SortDirectionProperty.ap_PropertyName].ap_IsEnabled = true;
                MetaData[AB_ViewColumnEntity.SortPositionProperty.ap_PropertyName].ap_IsEnabled = true;
            }
        }

        /// <summary>
        /// Sets one default flag on a new column, and which one depends on the inherit flag. It
        /// does not touch the metadata it is passed.
        /// </summary>
        private void _ConfigureNewDetailer(Boolean InheritViewFlag, Dictionary<String, AB_PropertyModel> MetaData, AB_ViewColumnEntity CurrentDataContext)
        {
            if (InheritViewFlag)
            {
                CurrentDataContext.OverrideCaptionTypeBool = true; //  If the InheritViewFlag for the Column was set, then the OverrideCaptionType must be initialized to True, for a new Column part.
            }
            else
            {
                CurrentDataContext.UseDefaultDescription = true; //  This will ensure that the Column is colonOverridden by default, since this is a New Column part.
            }
        }
        /// <summary>
        /// Asks the business process for the current sequence and returns the first output record's
        /// DisplaySequence plus 5. For example, 15 becomes 20. If the return code is not "OK" or no
        /// records come back, it falls back to 5.
        /// </summary>
        private Int32 GetSequence(AB_ViewColumnEntity entityToProcess)
        {

            AB_ProcessRequestInputArgs<AB_ViewColumnEntity> vc_pref = new AB_ProcessRequestInputArgs<AB_ViewColumnEntity>("GetSequenceNumber", entityToProcess, false, false, 0, 0);
            AB_ProcessRequestReturnArgs vc_prf1 = this.am_ProcessRequest(vc_pref);
            // Compared as an exact, case-sensitive string.
            if (vc_prf1.ap_ReturnCode == "OK")
            {
                if (vc_prf1.ap_OutputRecords.Count > 0)
                {
                    var item = vc_prf1.ap_OutputRecords[0] as AB_ViewColumnEntity;
                    return item.DisplaySequence + 5;
                }
            }
            return 5;
        }
        
        /// <summary>
        /// Only enablement is recomputed here. Visibility set from InheritViewFlag stays as it was
        /// when the detail was set up.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, String PropertyName, AB_ViewColumnEntity CurrentEntity)
        {
            var vc_MetaData = InputArgs.ap_PropertyModelDictionary;
            // Any one of these eight property names triggers the recompute, including the two sort
            // properties whose enablement never changes.
            if (PropertyName == AB_ViewColumnEntity.OverrideCaptionTypeProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.UseDefaultDescriptionProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.UseDefaultDisplayPositionProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.UseDefaultVisibleStateProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.UseDefaultWidthTypeProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.UseDefaultColumnWidthProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.SortDirectionProperty.ap_PropertyName ||
                PropertyName == AB_ViewColumnEntity.SortPositionProperty.ap_PropertyName)
            {
                _SetEnableState(vc_MetaData, CurrentEntity);
            }
        }

        #region INotifiable interface implementation

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Parameters are reordered to match the AB_CommandState constructor, which takes visible
        /// and checked before enabled. By default the command is visible and unchecked.
        /// </summary>
        public void _SetCommandState(String command, System.Boolean isEnabled, System.Boolean isVisible = true, System.Boolean isChecked = false)
        {
            am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
        }

        #endregion // INotifiable interface implementation  

    }  //   End of Class Definition.
}
