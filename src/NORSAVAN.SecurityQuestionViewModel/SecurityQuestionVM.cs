/*
 * Configures a view model for security-question records. It names the business-process type used
 * directly, plus the remote proxy type and service file used otherwise. It also gives each record
 * opened in Add mode a fresh identifier.
 */
using System;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;

using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.SecurityQuestionBusinessProcess;

namespace NORSAVAN.SecurityQuestionViewModel
{
	public class SecurityQuestionVM : AB_ViewModel<AB_SecurityQuestionEntity>
	{
		private void RG_SetParentProperties()
		{
			// Full type name as a string, so the proxy class can be located by name instead of
			// being referenced here.
			ap_RemoteBPTypeFullName = "NORSAVAN.SecurityQuestionViewModel.ServiceProxy.SecurityQuestionBPServiceContractClient";
			ap_DirectBPType = typeof(SecurityQuestionBP);
			ap_RemoteBPServiceName = "SecurityQuestionBP.svc";
		}
		
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_SecurityQuestionEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.None:
				{
					break;
				}
				case AB_SelectionState.Single:
				{
					break;
				}
				case AB_SelectionState.Multiple:
				{
					break;
				}
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_SecurityQuestionEntity currentDataContext)
		{
			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.Add:
				{
					// A new Guid per added record, then am_AcceptChanges is called on the entity,
					// so this assigned key is part of its accepted state.
					currentDataContext.SecurityQuestionId = Guid.NewGuid();
					currentDataContext.am_AcceptChanges();
					break;
				}
				case AB_RecordMode.Edit:
				// Edit and Copy keep whatever identifier the record already holds; only Add
				// assigns one.
				case AB_RecordMode.Copy:
				{
					break;
				}
				default:
				{
					break;
				}
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_SecurityQuestionEntity currentEntity)
		{
		}
	}
}
