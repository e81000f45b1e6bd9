using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.ApplicationMBusinessProcess;
using NORSAVAN.ApplicationMViewModel;

using NORSAVAN.ApplicationMViewModel.ServiceProxy;

namespace NORSAVAN.ApplicationMViewModel
{
	//~--- Begin Strings ~
	//~--- End Strings ~

	//~--- Begin ViewModel Class ~
	public class ApplicationMViewModel : AB_ViewModel<AB_ApplicationEntity>
	{
		//~--- Begin Constants ~
		private const string OPEN_IMAGE = "FolderOpen32";
		private const string CLOSED_IMAGE = "FolderClosed32";
		//~--- End Constants ~

		//~--- Begin Private Methods ~
		void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "NORSAVAN.ApplicationMViewModel.ServiceProxy.ApplicationMBPServiceContractClient";
			ap_DirectBPType = typeof(ApplicationMBP);
			ap_RemoteBPServiceName = @"ApplicationMBP.svc";
		}
		//~--- End Private Methods ~

		//~--- Begin Protected Methods ~
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
			//~--- Begin Customized Code ~
			//~--- End Customized Code ~
		}
		//~--- End Protected Methods ~

		//~--- Begin Public Methods ~
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ApplicationEntity FocusedItem = null)
		{
			//~--- Begin Customized Code ~
			//~--- End Customized Code ~
			switch (InputArgs.ap_SelectionState)
			{
				case AB_SelectionState.ap_SelectedConfirmation:
					//~--- Begin Customized Code ~
					//~--- End Customized Code ~
					break;
				case AB_SelectionState.ap_SelectedDetailDisplay:
					//~--- Begin Customized Code ~
					//~--- End Customized Code ~
					break;
				case AB_SelectionState.ap_SelectedDetailDisplaySwitchView:
					//~--- Begin Customized Code ~
					//~--- End Customized Code ~
					break;
				default:
					break;
			}
		}


		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ApplicationEntity CurrentDataContext)
		{
			//~--- Begin Customized Code ~
			//~--- End Customized Code ~
			switch (InputArgs.ap_Mode)
			{
				case AB_RecordMode.ap_Add:
					//~--- Begin Customized Code ~
					CurrentDataContext.OpenImage = OPEN_IMAGE;
                    CurrentDataContext.ClosedImage = CLOSED_IMAGE;

					//~--- End Customized Code ~
					break;
				case AB_RecordMode.ap_Update:
				case AB_RecordMode.ap_Copy:
				case AB_RecordMode.ap_Link:
					//~--- Begin Customized Code ~
					//~--- End Customized Code ~
					break;
				default:
					//~--- Begin Customized Code ~
					//~--- End Customized Code ~
					break;
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ApplicationEntity CurrentEntity)
		{
		}

		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
		{
			//~--- Begin Customized Code ~
			//~--- End Customized Code ~
			return base.am_Select(InputArgs);
		}
		//~--- End Public Methods ~
	}
	//~--- End ViewModel Class ~
}
