using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ViewReferencesBusinessProcess;
// ReSharper disable ExplicitCallerInfoArgument

namespace NORSAVAN.ViewReferencesViewModel
{
    class Inotifypropertychanged { }

    public class ViewReferencesViewModel : AB_ViewModel<AB_ViewReferenceEntity>, INotifyPropertyChanged
    {
        #region Properties
        public bool IsDefaultUpdated = false;
        private bool _isEnabled;
        /// <summary>
        /// Property to enable/disable the fields and command buttons in the Add/Edit Views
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

        public bool IsModuleLocationEnabled
        {
            get { return (bool)GetValue(IsModuleLocationEnabledProperty); }
            set
            {
                SetValue(IsModuleLocationEnabledProperty, value);
            }
        }

        public static readonly DependencyProperty IsModuleLocationEnabledProperty = DependencyProperty.Register(
            "IsModuleLocationEnabled", typeof(bool), typeof(ViewReferencesViewModel), new PropertyMetadata(true));
        #endregion

        #region View Model Specific Customizations
        private void RG_SetParentProperties()
        {
            //Do not edit this function
            ap_RemoteBPTypeFullName = "NORSAVAN.ViewReferencesViewModel.ServiceProxy.ViewReferencesBPServiceContractClient";
            ap_DirectBPType = typeof(ViewReferencesBP);
            ap_RemoteBPServiceName = "ViewReferencesBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            //Do not delete or edit the next line(Call to RG_SetParentProperties)
            RG_SetParentProperties();

            //Normally set this. Rarely should it be the default view model service name.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
            //Not used for View Reference
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ViewReferenceEntity FocusedItem)
        {
            //This method is used to control preset modes that are not mutable and other content view only aspects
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ViewReferenceEntity CurrentDataContext)  //Detail View Load
        {
            //This method is used to control preset modes that are not mutable and other detail view only aspects
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Unset:
                    break;
                case AB_RecordMode.Add:
                    CurrentDataContext.SequenceNumber = GetNextDisplaySequence(CurrentDataContext);
                    IsEnabled = true;
                    break;
                case AB_RecordMode.Edit:
                    //Flag whether the view is being used and keep the field enabled
                    if (string.IsNullOrWhiteSpace(CurrentDataContext.ReferenceExtension))
                    {
                        CurrentDataContext.ViewUsed = false;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = true;
                    }
                    else
                    {
                        CurrentDataContext.ViewUsed = true;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = true;
                    }

                    //Enable module location annoucnce if module can be used
                    IsModuleLocationEnabled = true;

                    IsEnabled = true;
                    break;
                case AB_RecordMode.Copy:
                    break;
                case AB_RecordMode.View:
                    //If view is being used set to true and disabled respectively
                    if (string.IsNullOrWhiteSpace(CurrentDataContext.ReferenceExtension))
                    {
                        CurrentDataContext.ViewUsed = false;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = false;
                    }
                    else
                    {
                        CurrentDataContext.ViewUsed = true;
                        InputArgs.ap_PropertyModelDictionary["ViewUsed"].ap_IsEnabled = false;
                    }
                    if (CurrentDataContext.DefaultViewFlag.HasValue)
                    {
                        InputArgs.ap_PropertyModelDictionary["ShowComponent"].ap_IsEnabled = CurrentDataContext.DefaultViewFlag.Value;
                        InputArgs.ap_PropertyModelDictionary["AutoLoadFlag"].ap_IsEnabled = CurrentDataContext.DefaultViewFlag.Value;
                    }
                    IsModuleLocationEnabled = false;
                    IsEnabled = false;
                    break;
                case AB_RecordMode.Delete:
                    IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// Called when a property value in the CurrentEntity (For Detail View) changes
        /// Useful for handling field specific changes to other fields on the current view model
        /// </summary>
        /// <param name="InputArgs">Detail View Input Args</param>
        /// <param name="PropertyName">Name of the Property with the value change</param>
        /// <param name="CurrentEntity">Current Entity in Context</param>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ViewReferenceEntity CurrentEntity)
        {
            switch (PropertyName)
            {
                case "DefaultViewFlag":
                {
                    if (CurrentEntity.DefaultViewFlag.HasValue)
                    {
                        InputArgs.ap_PropertyModelDictionary["ShowComponent"].ap_IsEnabled = CurrentEntity.DefaultViewFlag.Value;
                        InputArgs.ap_PropertyModelDictionary["AutoLoadFlag"].ap_IsEnabled = CurrentEntity.DefaultViewFlag.Value;
                    }
                    break;
                }
                case "ReferenceExtension":
                {
                    CurrentEntity.SequenceNumber = GetNextDisplaySequence(CurrentEntity);
                    break;
                }
            }
        }
        #endregion

        #region SequenceBP

        private int? GetNextDisplaySequence(AB_ViewReferenceEntity DataContext)
        {
            var requestInputArgs =
                new AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>("NEXTSEQUENCE", DataContext);

            var returnArgs = am_ProcessRequest(requestInputArgs);

            if (returnArgs != null)
            {
                string returnCode = returnArgs.ap_ReturnCode;

                if (returnCode == "OK")
                {
                    return int.Parse(returnArgs.ap_ReturnInfo["SequenceNumber"].ap_Value.ToString());
                }
                else
                {
                    return 5;
                }
            }
            return 5;
        }
        #endregion

        #region Control Command Events

        #region Property Change Subscription
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion

        #region Command Control Methods
        public void _SetCommandState(string command, bool isEnabled, bool isVisible = true, bool isChecked = false)
        {
            am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
        }
        #endregion
    }
}
