/*
 * Sets up a view model for command-bar records that names its business-process back end and
 * controls which fields can be edited. am_SetParentProperties gives the base class the remote
 * proxy type, the direct BP type, the service name and an override key. Detail set-up makes the
 * three selection-default fields writable for a POPUP bar in add or modify mode and read-only for
 * any other bar type, and it sets IsCommandComboEnabled from the record mode. A change to the bar
 * type during add or modify applies the same rule again, and clears the defaults when the bar is
 * not a POPUP. Delete, update and select pass straight to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.CommandBarViewModel
{
    public class CommandBarViewModel :  AB_ViewModel<AB_CommandBarEntity>
    {

        /// <summary>
        /// Backing field for IsCommandComboEnabled; it stays false until a detail set-up runs in
        /// modify or add mode.
        /// </summary>
        bool _IsCommandComboEnabled;
        public int CopyFromCommandBarNumber { get; set;}

        private void RG_SetParentProperties()
        {
            //------------AUTOGEN-START----ao_InitParentProperties--------
            ap_RemoteBPTypeFullName = "NORSAVAN.CommandBarViewModel.ServiceProxy.CommandBarBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.CommandBarBusinessProcess.CommandBarBP);
            ap_RemoteBPServiceName = "CommandBarBP.svc";
            //------------AUTOGEN-END------ao_InitParentProperties--------
        }
       
       	/// <summary>
       	/// Runs the generated helper first, so the proxy type, direct type and service name are in
       	/// place before the override key is added.
       	/// </summary>
       	protected override void am_SetParentProperties()
		{
            RG_SetParentProperties();
            //------------AUTOGEN-START----ap_SetParentProperties----------
            ap_BPServiceOverrideKey = "A4DNBP";
            //------------AUTOGEN-END------ap_SetParentProperties----------
		}

		protected override void am_OnBPObjectInitialized ()
		{
        }		

		public override void am_SetUpVisualModelForContent (AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_CommandBarEntity FocusedItem)
		{
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ZeroItemsSelected:
                    break;
                case AB_SelectionState.OneItemSelected:
                    break;
                case AB_SelectionState.MultipleItemsSelected:
                    break;
            }
		}


        public bool IsCommandComboEnabled
        {
            get
            {
                return _IsCommandComboEnabled ;
            }
            set
            {
                _IsCommandComboEnabled = value;
                // Raises the notification on every assignment, even when the value is unchanged.
                am_FirePropertyChanged("IsCommandComboEnabled");
            }
        }

    

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_CommandBarEntity CurrentDataContext)
        {
            // With no record, the method returns before any flag or combo state changes, so
            // IsCommandComboEnabled keeps its last value.
            if (CurrentDataContext == null)
                return;

			 // The comparison is exact and case-sensitive, so a bar type of "popup" falls to the
			 // read-only branch.
			 if (CurrentDataContext.CommandBarType == "POPUP")
            {
                // A POPUP opened in view or copy mode keeps whatever read-only flags it already
                // had.
                if (InputArgs.ap_Mode == AB_RecordMode.ModifyRecord || InputArgs.ap_Mode == AB_RecordMode.AddRecord)
                {
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                }
            }
            else
            {
                // A non-POPUP bar is locked in every mode, but its stored defaults are left as
                // they are; only a type change clears them.
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                CurrentDataContext.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
            }


            // Copy and view disable the combo, while modify and add enable it; any other mode
            // leaves the previous value in place.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.CopyRecord:
                case AB_RecordMode.ViewRecord:
                    IsCommandComboEnabled = false;
                    break;
                case AB_RecordMode.ModifyRecord:
                    IsCommandComboEnabled = true;
                    break;
                case AB_RecordMode.AddRecord:
                    IsCommandComboEnabled = true;
                    break;
            }
        }

		protected override void am_OnCurrentEntityPropertyChanged (AB_VisualModelInitArgs InputArgs, string PropertyName, AB_CommandBarEntity CurrentEntity)
		{
			// Only a change to the bar type is handled here; other property changes are ignored.
			if (PropertyName == AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName)
            {

                // Outside add and modify mode a type change alters nothing, which matches detail
                // set-up leaving view and copy records alone.
                if (!(InputArgs.ap_Mode == AB_RecordMode.ModifyRecord 
                    || InputArgs.ap_Mode == AB_RecordMode.AddRecord))
                    return;
                

                if (CurrentEntity.CommandBarType == "POPUP")
                {
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = false;
                }
                else
                {
                    // The defaults are cleared before the fields are locked. For example,
                    // switching a bar from POPUP to another type empties all three values, so none
                    // is kept on a bar that cannot edit them.
                    CurrentEntity.ZeroItemsSelectedDefault = null;
                    CurrentEntity.OneItemsSelectedDefault = null;
                    CurrentEntity.MultipleItemsSelectedDefault = null;

                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.OneItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                    CurrentEntity.ap_PropertyDataModels[AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty.ap_PropertyName].ap_IsReadOnly = true;
                }

            }
		}

		/// <summary>
		/// These overrides only delegate to the base implementation, so they add no behaviour of
		/// their own.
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
