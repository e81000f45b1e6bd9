using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.QueryViewFieldBusinessProcess;
using OBMERA.Core.NORSAVAN.Base; // was NORSAVAN.QueryViewFieldBusinessProcess.Interfaces, declared nowhere; AB_RecordMode stands in OBMERA.Core.NORSAVAN.Base
using System.Collections;
using NORSAVAN.QueryViewModel;

namespace NORSAVAN.QueryViewFieldViewModel
{
	/// <summary> This class represents the view model for the NORSAVAN.QueryViewFieldViewModel.QueryViewFieldVM object.
	/// </summary>
	/// <seealso cref="OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel"/>
	/// <seealso cref="OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity"/>
	/// <seealso cref="NORSAVAN.QueryViewFieldBusinessProcess.QueryViewFieldBP"/>
	public class QueryViewFieldVM : AB_ViewModel<AB_QueryViewFieldEntity>
	{
		/// <summary>
		/// This method sets the following properties of the AB_BusinessViewModel parent class:
		/// <para></para>
		/// <para></para>ap_RemoteBPTypeFullName is set to "NORSAVAN.QueryViewFieldViewModel.ServiceProxy.QueryViewFieldBPServiceContractClient"
		/// <para></para>ap_DirectBPType is set to typeof(NORSAVAN.QueryViewFieldBusinessProcess.QueryViewFieldBP)
		/// <para></para>ap_RemoteBPServiceName is set to "QueryViewFieldBP.svc"
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_RemoteBPTypeFullName = "NORSAVAN.QueryViewFieldViewModel.ServiceProxy.QueryViewFieldBPServiceContractClient";
			this.ap_DirectBPType = typeof(NORSAVAN.QueryViewFieldBusinessProcess.QueryViewFieldBP);
			this.ap_RemoteBPServiceName = "QueryViewFieldBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			this.ap_BPServiceOverrideKey = "A4DNBP";
		}


		protected override void am_OnBPObjectInitialized()
		{

		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_QueryViewFieldEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.InitialActivation:
					break;
				case AB_SelectionState.FocusChanged:
					break;
				case AB_SelectionState.SelectionChanged:
					break;
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_QueryViewFieldEntity currentDataContext)
		{
			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.Browse:
					break;
				case AB_RecordMode.Add:
					break;
				case AB_RecordMode.Update:
					break;
				case AB_RecordMode.Delete:
					break;
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_QueryViewFieldEntity currentEntity)
		{

		}

	}
}
