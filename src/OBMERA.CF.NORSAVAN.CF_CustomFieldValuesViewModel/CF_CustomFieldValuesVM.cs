using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel.ServiceProxy;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesBusinessProcess;
// using OBMERA.Core.NORSAVAN.ViewModel.Helpers; -- no such namespace, and nothing here uses it

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel
{
	/// <summary>
	/// Public class <c>CF_CustomFieldValuesVM</c> is a ViewModel class for the CF_CustomFieldValues entity.
	/// This class governs all the forms related to the CF_CustomFieldValues entity.
	/// </summary>
	public class CF_CustomFieldValuesVM : AB_ViewModel<CF_CustomFieldValuesEntity>
	{
		/// <summary>
		/// Private method <c>RG_SetParentProperties</c> set parent properties for the code generation.
		/// </summary>
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel.ServiceProxy.CF_CustomFieldValuesBPServiceContractClient";
			ap_DirectBPType = typeof(CF_CustomFieldValuesBP);
			ap_RemoteBPServiceName = "CF_CustomFieldValuesBP.svc";
		}

		/// <summary>
		/// Protected Overrided method <c>am_SetParentProperties</c> sets the parent properties
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}




		/// <summary>
		/// Protected overrided method <c>am_OnBPObjectInitialized</c> allows
		/// developer to override it to perform any actions to be carried out
		/// when the VM's BP Object is initalized.
		/// </summary>
		protected override void am_OnBPObjectInitialized()
		{

		}


		/// <summary>
		/// Public overrided method <c>am_SetUpVisualModelForContent</c> was developer
		/// to override to whatever he/she wanted to do while setting up visual model
		/// for the various content, etc.
		/// </summary>
		/// <param name="inputArgs">This contains the input arguments for setting up visual model.</param>
		/// <param name="currentSelectedItems">This contains the current selected items.</param>
		/// <param name="focusedItem">This contains the current focus to be set.</param>
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, CF_CustomFieldValuesEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.MULTI_SELECTION:

					break;
				case AB_SelectionState.NO_SELECTION:

					break;
				case AB_SelectionState.SINGLE_SELECTION:

					break;
			}
		}


		/// <summary>
		/// Public overrided method <c>am_SetUpVisualModelForDetail</c> was developer
		/// to override to whatever he/she wanted to do while setting up visual model
		/// for the various detail, etc.
		/// </summary>
		/// <param name="inputArgs">This contains the input arguments for setting up visual model.</param>
		/// <param name="currentDataContext">This contains the current data context of the form to be set.</param>
		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, CF_CustomFieldValuesEntity currentDataContext)
		{
			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.NEW_RECORD_MODE:

					break;
				case AB_RecordMode.EDIT_RECORD_MODE:

					break;
				case AB_RecordMode.DELETED_RECORD_MODE:

					break;
				case AB_RecordMode.ARCHIVED_RECORD_MODE:

					break;
			}
		}



		/// <summary>
		/// Public overrided method <c>am_SetUpVisualModelForEditableGrid</c> sets up visual model details for editable grid.
		/// </summary>
		/// <param name="inputArgs">Defines input arguments for setting up visual models in the form of multiple record setup.</param>
		/// <param name="recordsToBeLoaded">Records to be loaded.</param>
		public override void am_SetUpVisualModelForEditableGrid(AB_VisualModelMultipleRecordInitArgs inputArgs, ObservableCollection<CF_CustomFieldValuesEntity> recordsToBeLoaded)
		{
			base.am_SetUpVisualModelForEditableGrid(inputArgs, recordsToBeLoaded);
			foreach (CF_CustomFieldValuesEntity recordToBeLoaded in recordsToBeLoaded)
			{
				recordToBeLoaded.am_GetPropertyModelObject(CF_CustomFieldValuesEntity.FieldNameProperty.ap_PropertyName).ap_IsReadOnly = true;
			}
		}

		/// <summary>
		/// Protected overrided method <c>am_OnCurrentEntityPropertyChanged</c> handles changes on property
		/// values of the entity.
		/// </summary>
		/// <param name="inputArgs">The road map to the visual model that is to be setup.</param>
		/// <param name="propertyName">The propertyName of the entity that is changed.</param>
		/// <param name="currentEntity">The current entity under operation.</param>
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, CF_CustomFieldValuesEntity currentEntity)
		{

		}


		/// <summary>
		/// <c>am_Select</c> returns all records from data store.
		/// </summary>
		/// <param name="inputArgs">
		/// Input arguments here define where the selection needs to take record off
		/// and how the selection needs to take place.
		/// Developer can populate the paginationArgs for RecordsPerRequest to refine 
        /// the amount of records per pagination got from the service proxy call.
		/// </param>
		/// <returns>returns records selected</returns>
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
		{
			inputArgs.ap_RecordsPerRequest = int.MaxValue;

			return base.am_Select(inputArgs);
		}
	}
}
