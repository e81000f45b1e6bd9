using System.Linq;
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkNotesDataEntity;
using NORSAVAN.RemarkNotesDataMaps;
using NORSAVAN.RemarkNotesBusinessProcess;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkBusinessProcess;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeBusinessProcess;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesBusinessProcess;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceBusinessProcess;

namespace NORSAVAN.RemarkNotesViewModel
{
	/// <summary> 
	/// A class that represents the View Model for the <see cref="NORSAVAN.RemarkNotesDataEntity.RemarkNotesEntity" /> object. 
	/// </summary> 
	public class RemarkNotesVM : AB_ViewModel<RemarkNotesEntity>
	{
		#region RG Methods
				
		/// <summary>
 		/// RG Method to set base DataMap and BusinessProxy properties. Should ONLY be called from the base object constructor.
		/// </summary>
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "NORSAVAN.RemarkNotesViewModel.ServiceProxy.RemarkNotesBPServiceContractClient";
			ap_DirectBPType = typeof(RemarkNotesBP);
			ap_RemoteBPServiceName = "RemarkNotesBP.svc";
		}
		#endregion	
		#region Abstract Methods
		/// <summary>
 		/// An abstract method that sets the business process properties of the base object.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		/// <summary>
 		/// An abstract method. Called piror to setting up the visual model.
		/// </summary>
		protected override void am_OnBPObjectInitialized() 
		{
			// Nothing to do at this time.

		}

		/// <summary>
 		/// An abstract method that setup internal properties used in the list case.
		/// </summary>
		/// <param name="InputArgs">Input Args</param>
		/// <param name="CurrentSelectedItems">List of current selected items</param>
		/// <param name="FocusedItem">Currently focused item.</param>
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, RemarkNotesEntity FocusedItem)
		{	
			switch (InputArgs.ap_SelectionState)
			{
				case AB_SelectionState.NoSelection:
				{
					break;
				}
				case AB_SelectionState.SingleSelection:
				{
					break;
				}
				case AB_SelectionState.MultiSelection:
				{
					break;
				}
			}
		}

		/// <summary>
 		/// An abstract method that setup internal properties used when the view is used as a detail.
		/// </summary>
		/// <param name="InputArgs">Input Args</param>
		/// <param name="CurrentDataContext">The selected Remark Notes entity.</param>
		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkNotesEntity CurrentDataContext) 
		{
			switch (InputArgs.ap_Mode)
			{
				case AB_RecordMode.New:
				{
					break;
				}
				case AB_RecordMode.Update:
				{
					break;
				}
				case AB_RecordMode.Copy:
				{
					break;
				}
				case AB_RecordMode.Delete:
				{
					break;
				}
			}
		}

		/// <summary>
 		/// A virtual method that ran when a data property in the backing data object changes.
		/// </summary>
		/// <param name="InputArgs">Input Args</param>
		/// <param name="PropertyName">The name of the property that caused this to run</param>
		/// <param name="CurrentEntity">The Remark Notes entity backing this view model.</param>
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, RemarkNotesEntity CurrentEntity)
		{
			
		}
		#region Remote BP Methods

		/// <summary>
		/// A method that inserts records.
		/// </summary>
		/// <param name="InputArgs">Contains the input arguments needed to perform the insert operation.</param>
		/// <returns>Contains any return values from the insert operation.</returns>
		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
		{
			return base.am_Insert(InputArgs);
		}

		/// <summary>
		/// A method that selects records.
		/// </summary>
		/// <param name="InputArgs">Contains the input arguments needed to perform the select operation.</param>
		/// <returns>Contains any return values and filled entities from the select operation.</returns>
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs) 
		{
			return base.am_Select(InputArgs); 	
		}

		/// <summary>
		/// A method that fetches records.
		/// </summary>
		/// <param name="InputArgs">Contains the input arguments needed to perform the fetch operation.</param>
		/// <returns>Contains any return values and filled entities from the fetch operation.</returns>
		public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
		{
			return base.am_Fetch(InputArgs);
		}

		/// <summary>
		/// A method that updates records.
		/// </summary>
		/// <param name="InputArgs">Contains the input arguments needed to perform the update operation.</param>
		/// <returns>Contains any return values from the update operation.</returns>
		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
		{
			return base.am_Update(InputArgs);
		}

		/// <summary>
		/// A method that permanently deletes (NOT FLAG DELETE) records.
		/// </summary>
		/// <param name="InputArgs">Contains the input arguments needed to perform the perm delete operation.</param>
		/// <returns>Contains any return values from the perm delete operation.</returns>
		public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
		{
			return base.am_Delete(InputArgs);
		}
		#endregion
		#endregion
		#region Constructors
		/// <summary>
 		/// Initializes the view model.
		/// </summary>
		public RemarkNotesVM()
		{
			// Nothing to do at this time.
		}

		#endregion
	}
}
