using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssemblyExtensionBusinessProcess;

namespace NORSAVAN.AssemblyExtensionViewModel
{
	// The view model that the AssemblyExtension screens (WPF.AssemblyExtension) create as AssemblyExtensionVM;
	// laid out as the other module view models.
	public class AssemblyExtensionVM : AB_ViewModel<AB_AssemblyExtensionEntity>
	{
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "NORSAVAN.AssemblyExtensionViewModel.ServiceProxy.AssemblyExtensionBPServiceContractClient";
			ap_DirectBPType = typeof(AssemblyExtensionBP);
			ap_RemoteBPServiceName = "AssemblyExtensionBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_AssemblyExtensionEntity focusedItem)
		{
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_AssemblyExtensionEntity currentDataContext)
		{
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_AssemblyExtensionEntity currentEntity)
		{
		}
	}
}
