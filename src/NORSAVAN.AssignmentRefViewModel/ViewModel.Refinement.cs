/*
 * Configures the view model for AssignmentRefEntity records. It picks the business-process object
 * the base class builds, either an in-process AssignmentRefBP or a remote service client. It locks
 * four fields of the focused record against editing. It sends command bar copy requests to
 * whichever business-process object is in use. am_SetParentProperties fills the service settings
 * first and then sets the override key.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.AssignmentRefBusinessProcess;
using System.Collections;
using NORSAVAN.AssignmentRefDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.AssignmentRefViewModel
{
	/// <summary>
	/// This is Auto Generated code.  Modify only the CONTROLL LOGIC
	/// </summary>
	public class AssignmentRefViewModel : AB_ViewModel<AssignmentRefEntity>
	{
		/// <summary>
		/// Records three values for the base class: the remote proxy type's full name, the
		/// in-process business-process type, and the service file name.
		/// </summary>
		private void RG_SetParentProperties()
		{
			#region "Service Configration Properties"
			ap_RemoteBPTypeFullName = typeof(NORSAVAN.AssignmentRefViewModel.ServiceProxy.AssignmentRefBPServiceContractClient).FullName;
			ap_DirectBPType = typeof(AssignmentRefBusinessProcess.AssignmentRefBP);
			ap_RemoteBPServiceName = "AssignmentRefBP.svc";
			#endregion
		}
		protected override void am_SetParentProperties()
		{
			// The service settings are filled before ap_BPServiceOverrideKey is set, so both are
			// in place when the base class reads them.
			RG_SetParentProperties();

			ap_BPServiceOverrideKey = "A4DNBP";
		}
    protected override void am_OnBPObjectInitialized()
		{
		}

    public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AssignmentRefEntity FocusedItem)
    {
				// These four read-only flags are set before the switch, so they apply whether no
				// items, one item or several items are selected. The dictionary keys are the
				// property names taken from the entity's static property descriptors.
				FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarNameProperty.ap_PropertyName].ap_IsReadOnly = true;
				FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarNumberProperty.ap_PropertyName].ap_IsReadOnly = true;
				FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.CommandBarDescriptionProperty.ap_PropertyName].ap_IsReadOnly = true;
				FocusedItem.ap_PropertyDataModels[AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName].ap_IsReadOnly = true;

				switch (InputArgs.ap_SelectionState)
				{
            case AB_SelectionState.NoItems:
            {
		            break;
            }
            case AB_SelectionState.SingleItem:
            {
		            break;
            }
            case AB_SelectionState.MultipleItems:
            {
		            break;
            }
				}
    }

    public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AssignmentRefEntity CurrentDataContext)
    {
				switch (InputArgs.ap_Mode)
				{
            case AB_RecordMode.Read:
            {
	            break;
            }
            case AB_RecordMode.Add:
            {
	            break;
            }
            case AB_RecordMode.Edit:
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
    /// Reorders the arguments for AB_CommandState, which takes visible and checked before enabled.
    /// Example: _SetCommandState("X", false) builds AB_CommandState("X", true, false, false).
    /// </summary>
    public void _SetCommandState(string command, bool isEnabled, bool isVisible = true, bool isChecked = false)
    {
		  base.am_SetCommandState(new AB_CommandState(command, isVisible, isChecked, isEnabled));
    }

    protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AssignmentRefEntity CurrentEntity)
    {
    }
/*
	*******************************
		UI - PROCESSING LOGIC
	*******************************
*/
#region " --------------Command Bar Copy Process--------------"
public bool am_CopyCommandBars(string FromReferenceType, int FromRefNumber, string ToReferenceType, int ToRefNumber, bool CreateCommandBars = false)
{
	 // ap_BPIsService decides which type ap_BPObject is cast to. Both branches pass the same five
	 // arguments and return the bool result unchanged.
	 if (ap_BPIsService == false)
	 {
			 AssignmentRefBusinessProcess.AssignmentRefBP clientBPInstance = ap_BPObject as AssignmentRefBusinessProcess.AssignmentRefBP;
			 return clientBPInstance.am_CopyCommandBars(FromReferenceType, FromRefNumber, ToReferenceType, ToRefNumber, CreateCommandBars);
	 }
	else
	{
			 NORSAVAN.AssignmentRefViewModel.ServiceProxy.AssignmentRefBPServiceContractClient serviceBPInstance = ap_BPObject as NORSAVAN.AssignmentRefViewModel.ServiceProxy.AssignmentRefBPServiceContractClient;
			 return serviceBPInstance.am_CopyCommandBars(FromReferenceType, FromRefNumber, ToReferenceType, ToRefNumber, CreateCommandBars);
	}
}
#endregion
}
}
