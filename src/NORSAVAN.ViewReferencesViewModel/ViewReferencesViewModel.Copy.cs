/*
 * Runs the detail form for AB_ViewReferenceEntity records on top of the AB_ViewModel base, which
 * is given the ViewReferencesBP business process by a direct type and by a remote proxy and
 * service name. When a detail view is set up, am_SetUpVisualModelForDetail sets two screen-wide
 * switches from the record mode: IsEnabled, raised through INotifyPropertyChanged, and the
 * IsModuleLocationEnabled dependency property. It also decides which fields are editable. ViewUsed
 * is derived from whether ReferenceExtension has text, and ShowComponent and AutoLoadFlag follow
 * DefaultViewFlag whenever it has a value. New records and ReferenceExtension edits ask the
 * business process for the next sequence number through GetNextDisplaySequence.
 */
using System;
using System.Collections;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Windows;

namespace NORSAVAN.ViewReferencesViewModel
{
    public class ViewReferencesViewModel : AB_ViewModel<AB_ViewReferenceEntity>, INotifyPropertyChanged
    {
        public bool IsModuleLocationEnabled
        {
            get { return (bool)GetValue(IsModuleLocationEnabledProperty); }
            set { SetValue(IsModuleLocationEnabledProperty, value); }
        }

        /// <summary>
        /// Registered with a default of true, so the module location stays enabled until a Modify
        /// setup turns it off; AddNew turns it back on.
        /// </summary>
        public static readonly DependencyProperty IsModuleLocationEnabledProperty = DependencyProperty.Register("IsModuleLocationEnabled", typeof(bool), typeof(NORSAVAN.ViewReferencesViewModel.ViewReferencesViewModel), new PropertyMetadata(true));


        #region fields
        private bool _isEnabled;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region public propertys
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Setup ViewModel Parent Items
        void RG_SetParentProperties()
        {
            // Three values for the base: a proxy type name, a concrete business process type, and
            // a service file name.
            base.ap_RemoteBPTypeFullName = "NORSAVAN.ViewReferencesViewModel.ServiceProxy.ViewReferencesBPServiceContractClient";  
            base.ap_DirectBPType = typeof(NORSAVAN.ViewReferencesBusinessProcess.ViewReferencesBP);
            base.ap_RemoteBPServiceName = "ViewReferencesBP.svc";
        }
        #endregion

        #region Initialization
        public bool IsDefaultUpdated = false;
        /// <summary>
        /// Calls RG_SetParentProperties first, then sets ap_BPServiceOverrideKey to the same key
        /// ViewsViewModel uses.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();

            base.ap_BPServiceOverrideKey = "A4DNBP";

        }
        protected override void am_OnBPObjectInitialized()
        {

        }

        #endregion

        #region Display Visual Model
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ViewReferenceEntity FocusedItem)
        {        
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ap_NothingSelected:
                    break;
                case AB_SelectionState.ap_AtLeasOneSelected:
                    break;
                case AB_SelectionState.ap_AllSelected: //"Select All" was executed
                    break;
            }
        }
        /// <summary>
        /// Any mode not listed in the switch leaves the screen state as it was.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ViewReferenceEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ap_ViewOnly:
                    // View-only and Duplicate both disable the screen through IsEnabled; only
                    // AddNew and Modify enable it.
                    IsEnabled = false;
                    break;
                case AB_RecordMode.ap_AddNew:
                    // A null, empty or whitespace-only ReferenceExtension gives ViewUsed false,
                    // and any other text gives true; for example, "" gives false and "X1" gives
                    // true. In AddNew the user may still change ViewUsed.
                    if (String.IsNullOrWhiteSpace(CurrentDataContext.ReferenceExtension))
                    {
                        CurrentDataContext.ViewUsed = false;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = true;
                    }
                    else
                    {
                        CurrentDataContext.ViewUsed = true;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = true;
                    }
                    IsModuleLocationEnabled = true;
                    // A new record opens with the number from the business process, or 5 when the
                    // request fails.
                    CurrentDataContext.SequenceNumber = GetNextDisplaySequence(CurrentDataContext);
                    IsEnabled = true;
                    break;
                case AB_RecordMode.ap_Modify:
                    if (String.IsNullOrWhiteSpace(CurrentDataContext.ReferenceExtension))
                    {
                        CurrentDataContext.ViewUsed = false;
                        // In Modify the derived ViewUsed is shown but locked.
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = false;
                    }
                    else
                    {
                        CurrentDataContext.ViewUsed = true;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = false;
                    }
                    // With DefaultViewFlag null, ShowComponent and AutoLoadFlag keep the
                    // editability they had; true enables both, and false disables both.
                    if (CurrentDataContext.DefaultViewFlag.HasValue)
                    {
                        InputArgs.ap_PropertyModelDictionary["ShowComponent"].ap_IsEnabled = CurrentDataContext.DefaultViewFlag.Value;
                        InputArgs.ap_PropertyModelDictionary["AutoLoadFlag"].ap_IsEnabled = CurrentDataContext.DefaultViewFlag.Value;
                    }
                    // The module location is locked for existing records.
                    IsModuleLocationEnabled = false;
                    IsEnabled = true;
                    break;
                case AB_RecordMode.ap_Duplicate:


                    IsEnabled = false;
                    break;
            }
        }
        #endregion


        #region Handle Business Process Messages & Events -- Client Side

        #region Handle View Entiy Property Changed

        /// <summary>
        /// Matches edited property names as literal strings, so a renamed property would stop
        /// matching without any error.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ViewReferenceEntity CurrentEntity)
        {
            switch (PropertyName)
            {
                case "DefaultViewFlag":
                    if (CurrentEntity.DefaultViewFlag.HasValue)
                    {
                        InputArgs.ap_PropertyModelDictionary["ShowComponent"].ap_IsEnabled = CurrentEntity.DefaultViewFlag.Value;
                        InputArgs.ap_PropertyModelDictionary["AutoLoadFlag"].ap_IsEnabled = CurrentEntity.DefaultViewFlag.Value;
                    }
                    break;

                case "ReferenceExtension":
                    // Every change to ReferenceExtension sends a new NEXTSEQUENCE request and
                    // overwrites the current SequenceNumber.
                    CurrentEntity.SequenceNumber = GetNextDisplaySequence(CurrentEntity);
                    break;
            }
        }
        /// <summary>
        /// Sends a "NEXTSEQUENCE" request carrying the entity and returns 5 when there is no reply
        /// or the return code is not "OK". On "OK", the SequenceNumber entry is passed through
        /// ToString and int.Parse, so a reply value of 30 yields 30, and a non-numeric value throws
        /// FormatException.
        /// </summary>
        private int? GetNextDisplaySequence(AB_ViewReferenceEntity DataContext)
        {
            AB_ProcessRequestInputArgs<AB_ViewReferenceEntity> inputEntityArgs = new AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>("NEXTSEQUENCE", DataContext, false);
            AB_ProcessRequestReturnArgs returnEntityArgs = am_ProcessRequest(inputEntityArgs);

            if (returnEntityArgs == null)
                return 5;
            else if (returnEntityArgs.ap_ReturnCode == ("OK"))
                return int.Parse(returnEntityArgs.ap_ReturnInfo["SequenceNumber"].ap_Value.ToString());
            else
                return 5;
        }
        #endregion


        /// <summary>
        /// Reorders its arguments for AB_CommandState, which takes command, visible, checked,
        /// enabled. Callers give enabled first, with visible defaulting to true and checked to
        /// false.
        /// </summary>
        public void _SetCommandState(string command, bool isEnabled, bool isVisible = true, bool isChecked = false)
        {
            am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
        }

        #endregion
    }
}
