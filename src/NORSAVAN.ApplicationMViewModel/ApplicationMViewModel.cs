/*
 * Configures a view model over AB_ApplicationEntity records by naming the business-process class
 * for direct calls, the client proxy type and service file for remote calls, and an override key.
 * New detail records get default folder image names. The other runtime hooks are empty, and
 * selection passes straight through to the base class.
 */
using System.Collections;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace NORSAVAN.ApplicationMViewModel
{
    public class ApplicationMViewModel : AB_ViewModel<AB_ApplicationEntity>
    {
        /// <summary>
        /// These image names are assigned only in New mode, so records opened to change, copy or
        /// delete keep whatever names they already hold.
        /// </summary>
        const string OPEN_IMAGE ="FolderOpen32";
		const string CLOSED_IMAGE ="FolderClosed32";
		
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName="NORSAVAN.ApplicationMViewModel.ServiceProxy.ApplicationMBPServiceContractClient";
            ap_DirectBPType=typeof(NORSAVAN.ApplicationMBusinessProcess.ApplicationMBP);
            ap_RemoteBPServiceName="ApplicationMBP.svc";
        }
		
		/// <summary>
		/// The helper's three business-process settings are applied first and the override key
		/// last, so one call sets all four.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey="A4DNBP";
		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		#region "ShaspheRunTime Methods"

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
													IList CurrentSelectedItems,
													AB_ApplicationEntity FocusedItem)
		{
			switch (InputArgs.ap_SelectionState)
			{
				case AB_SelectionState.Empty :
					break;
				case AB_SelectionState.Loaded :
					break;
				case AB_SelectionState.Changeable :
					break;
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
														AB_ApplicationEntity CurrentDataContext)
		{
			switch (InputArgs.ap_Mode)
			{
				case AB_RecordMode.New :
					CurrentDataContext.OpenImage = OPEN_IMAGE;
					CurrentDataContext.ClosedImage = CLOSED_IMAGE;
					break;
                case AB_RecordMode.Delete:
                    break;
                case AB_RecordMode.Change:
                    break;
                case AB_RecordMode.Copy:
					break;
			}
		}
		
		protected override void am_OnCurrentEntityPropertyChanged(
			AB_VisualModelInitArgs InputArgs,
			string PropertyName, 
			AB_ApplicationEntity CurrentEntity)
		{
		}
		#endregion
		#region "ViewModel BP Method Overrides"

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Passes the input to the base selection and returns its result unchanged.
            var xBaseResult = base.am_Select(InputArgs);
            return xBaseResult;
        }

		#endregion
    }
}
