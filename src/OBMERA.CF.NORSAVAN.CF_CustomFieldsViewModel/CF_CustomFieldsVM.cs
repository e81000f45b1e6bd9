using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel
{
	// The view model of custom field definitions that the CF_CustomFields screens and the
	// CustomFieldSearchControl create; laid out as its sibling CF_CustomFieldValuesVM.
	public class CF_CustomFieldsVM : AB_ViewModel<CF_CustomFieldsEntity>
	{
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel.ServiceProxy.CF_CustomFieldsBPServiceContractClient";
			ap_DirectBPType = typeof(CF_CustomFieldsBP);
			ap_RemoteBPServiceName = "CF_CustomFieldsBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, CF_CustomFieldsEntity focusedItem)
		{
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, CF_CustomFieldsEntity currentDataContext)
		{
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, CF_CustomFieldsEntity currentEntity)
		{
		}
	}
}
