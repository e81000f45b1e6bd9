/*
 * Configures the view model for ExcludeSystemReferenceEntity records. It gives the base class two
 * ways to reach the business process: the ExcludeSystemReferenceBP type for direct calls, and a
 * proxy client type name plus a service file name for remote calls. The remaining overrides are
 * hooks for content, detail and property-change events.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using System.Collections.Generic;

using NORSAVAN.ExcludeSystemReferenceDataEntity;
using NORSAVAN.ExcludeSystemReferenceBusinessProcess;

namespace NORSAVAN.ExcludeSystemReferenceViewModel
{
	public class ExcludeSystemReferenceVM : AB_ViewModel<ExcludeSystemReferenceEntity>
	{
		void RG_SetParentProperties()
		{
			// Held as a string, not a typeof, so it must be edited by hand if the proxy class's
			// namespace or name changes.
			this.ap_RemoteBPTypeFullName = "NORSAVAN.ExcludeSystemReferenceViewModel.ServiceProxy.ExcludeSystemReferenceBPServiceContractClient";
			this.ap_DirectBPType = typeof(ExcludeSystemReferenceBP);
			this.ap_RemoteBPServiceName = "ExcludeSystemReferenceBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, ExcludeSystemReferenceEntity focusedItem)
		{
			// Only these three selection states are matched; any other value passes through
			// unchanged.
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.NoRecordSelected:
				{
					break;
				}
				case AB_SelectionState.SingleRecordSelected:
				{
					break;
				}
				case AB_SelectionState.MultipleRecordsSelected:
				{
					break;
				}
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, ExcludeSystemReferenceEntity currentDataContext)
		{
			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.Insert:
				{
					break;
				}
				case AB_RecordMode.Update:
				{
					break;
				}
				case AB_RecordMode.ReadOnly:
				{
					break;
				}
				case AB_RecordMode.Revert:
				{
					break;
				}
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, ExcludeSystemReferenceEntity currentEntity)
		{
		}

	}
}
