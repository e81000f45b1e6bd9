/*
 * Sets up the view model for AB_UserJobLogEntity records by giving the base AB_ViewModel two ways
 * to name the business process, a client proxy type name string and the UserJobLogBP type, along
 * with a service file name and an override key. am_SetParentProperties gathers all four settings,
 * and the private helper fills in three of them. The visual-model hooks branch on selection state
 * and record mode, but no branch changes any state.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;

using NORSAVAN.UserJobLogBusinessProcess;

namespace NORSAVAN.UserJobLogViewModel
{
    /// <summary>
    /// The ViewModel for UserJobLogVM 
    /// </summary>
    public class UserJobLogViewModel : AB_ViewModel<AB_UserJobLogEntity>
    {
        #region Constructor

        private void RG_SetParentProperties()
        {
            // ap_RemoteBPTypeFullName should be in the format - {NameSpace of the Client proxy}.{Class Name of the Client proxy}
            this.ap_RemoteBPTypeFullName = "NORSAVAN.UserJobLogViewModel.ServiceProxy.UserJobLogBPServiceContractClient";
            // Given as a Type object rather than a name string, so it binds at compile time to
            // UserJobLogBP in the referenced business-process assembly, unlike the proxy, which is
            // named only by string.
            this.ap_DirectBPType = typeof(UserJobLogBP);
            // Names the service endpoint file. Keep it in step with the business-process class
            // above when renaming, because nothing here checks that the two match.
            this.ap_RemoteBPServiceName = "UserJobLogBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Set after the helper returns, so all four location settings are in place when this
            // override ends. The key string is used exactly as written.
            this.ap_BPServiceOverrideKey = "A4DNBP";
        } 
        #endregion

        #region Methods

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Initializes the visual model.
        /// </summary>
        /// <param name="InputArgs">The input args.</param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_UserJobLogEntity FocusedItem)
        {
            // Every selection state, including default, falls through to break with no work done,
            // so CurrentSelectedItems and FocusedItem are never read.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Empty:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multiple:
                    break;
                default:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_UserJobLogEntity CurrentDataContext)
        {
            // The four record modes and default all break straight away, so CurrentDataContext is
            // never read.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.New:
                    break;
                case AB_RecordMode.Edit:
                    break;
                case AB_RecordMode.Delete:
                    break;
                default:
                    break;
            }

        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_UserJobLogEntity CurrentEntity)
        {

        }



        #endregion
    }
}
