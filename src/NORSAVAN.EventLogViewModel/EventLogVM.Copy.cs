/*
 * Configures which business-process class serves event log entities, then leaves the rest of the
 * view-model behaviour to AB_ViewModel<AB_EventLogEntity>. am_SetParentProperties runs the shared
 * setup first and then adds the override key. The visual-model hooks make no changes, and each
 * insert, select, fetch, update and delete override passes its input straight to the base class
 * and returns what the base returns.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace NORSAVAN.EventLogViewModel{
	public class EventLogVM : AB_ViewModel<AB_EventLogEntity>{
	
		/// <summary>
		/// Fills in the three business-process settings: the client type for remote calls as a full
		/// type-name string, the in-process type as a Type object, and the service file name.
		/// </summary>
		private void RG_SetParentProperties(){
			ap_RemoteBPTypeFullName = "NORSAVAN.EventLogViewModel.ServiceProxy.EventLogBPServiceContractClient";
			ap_DirectBPType = typeof(NORSAVAN.EventLogBusinessProcess.EventLogBP);
			ap_RemoteBPServiceName = "EventLogBP.svc";
		}
		
		/// <summary>
		/// The shared settings are written first, so all four values are set by the time this hook
		/// returns.
		/// </summary>
		protected override void am_SetParentProperties() {
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized() {
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_EventLogEntity FocusedItem) {
			
			switch(InputArgs.ap_SelectionState) {
				case AB_SelectionState.NothingSelectedContent:
					break;
				case AB_SelectionState.SingleSelectedContent:
					break;
				case AB_SelectionState.MultiSelectedContent:
					break;
				default:
					break;
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_EventLogEntity CurrentDataContext) {
			
			switch(InputArgs.ap_Mode) {
				case AB_RecordMode.Add:
					break;
				case AB_RecordMode.Edit:
					break;
				case AB_RecordMode.View:
					break;
				case AB_RecordMode.None:
					break;
				default:
					break;
			}
		}
		
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_EventLogEntity CurrentEntity) {
		}

		/// <summary>
		/// This override and the four after it add no logic of their own; changing behaviour for
		/// one operation means replacing only its base call.
		/// </summary>
		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs){
		
			return base.am_Insert(InputArgs);
		}
		
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs){
		
			return base.am_Select(InputArgs);
		}

		public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs){
		
			return base.am_Fetch(InputArgs);
		}

		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs){
		
			return base.am_Update(InputArgs);
		}

		public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs){
		
			return base.am_Delete(InputArgs);
		}
	}
}
