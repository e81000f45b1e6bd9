/*
 * Configures the command bar view model: it names the business process to call remotely (proxy
 * type and service file) or directly (process type) and shapes the detail form. When the detail
 * form is set up, the three selection-default properties become editable for POPUP bars in new or
 * copy mode and read-only for other bar types, and the command combo flag follows the record mode.
 * Changing CommandBarType during new or copy re-applies that editability and clears the defaults
 * for non-POPUP types. Delete, update and select pass straight to the base class.
 */
using System.Collections.Generic;
using System.Collections;

using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.CommandBarViewModel
{
    public class CommandBarViewModel : AB_ViewModel<AB_CommandBarEntity>
    {
        #region user code 1 - R2 
        public int CopyFromCommandBarNumber { get; set; }
        #endregion

        /// <summary>
        /// Fills the base class properties that identify the remote proxy type name, the in-process
        /// business process type and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.CommandBarViewModel.ServiceProxy.CommandBarBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.CommandBarBusinessProcess.CommandBarBP);
            ap_RemoteBPServiceName = "CommandBarBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is assigned after the shared settings above.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        #region user code 3 - R2 
        #endregion

        /// <summary>
        /// No branch changes anything, so the content view is left as the base class set it for
        /// every selection state.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
                                                           IList CurrentSelectedItems,
                                                           AB_CommandBarEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoItemsChecked:
                    break;

                case AB_SelectionState.OneItemChecked:
                    break;

                case AB_SelectionState.MultiItemsChecked:
                    break;

            }
        }

        #region user code 4 - R2 
        private bool _IsCommandComboEnabled;
        public bool IsCommandComboEnabled
        {
            get { return _IsCommandComboEnabled; }
            // Raises the change notification on every assignment, even when the value is
            // unchanged.
            set { _IsCommandComboEnabled = value; am_FirePropertyChanged("IsCommandComboEnabled"); }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
                                                          AB_CommandBarEntity CurrentDataContext)
        {
            // With no data context, nothing is updated, including the combo flag below.
            if (CurrentDataContext == null)
                return;

            // Exact, case-sensitive comparison; a value such as "Popup" takes the read-only
            // branch.
            if (CurrentDataContext.CommandBarType == "POPUP")
            {
                // A POPUP bar in any other mode keeps whatever read-only state its property models
                // already had.
                if (InputArgs.ap_Mode == AB_RecordMode.NewMode || InputArgs.ap_Mode == AB_RecordMode.CopyMode)
                {
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                }
            }
            else
            {
                // Non-POPUP bars are locked in every mode, but their stored defaults are not
                // cleared here.
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
            }


            // Modes not listed hit the default branch and leave IsCommandComboEnabled unchanged;
            // for example, NewMode gives true and PreviewMode gives false.
            switch (InputArgs.ap_Mode)
            {
                default:
                    break;
                case AB_RecordMode.NoTransaction:
                case AB_RecordMode.PreviewMode:
                    IsCommandComboEnabled = false;
                    break;
                case AB_RecordMode.NewMode:
                    IsCommandComboEnabled = true;
                    break;
                case AB_RecordMode.CopyMode:
                    IsCommandComboEnabled = true;
                    break;
            }
            
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_CommandBarEntity CurrentEntity)
        {
            // Only changes to the bar type matter; every other property change is ignored.
            if (PropertyName == AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName)
            {
                // Outside new and copy mode, a type change leaves the defaults and their
                // editability alone.
                if (InputArgs.ap_Mode != AB_RecordMode.NewMode && InputArgs.ap_Mode != AB_RecordMode.CopyMode)
                    return;
                if (CurrentEntity.CommandBarType == "POPUP")
                {
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                }
                else
                {
                    // Values are cleared before the fields are locked, so a bar switched away from
                    // POPUP does not keep defaults it can no longer edit or show as editable.
                    CurrentEntity.ZeroItemsSelectedDefault = null;
                    CurrentEntity.OneItemsSelectedDefault = null;
                    CurrentEntity.MultipleItemsSelectedDefault = null;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Delete, update and select add no behaviour of their own and return exactly what the base
        /// class returns.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }


        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }


        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

    }
}
