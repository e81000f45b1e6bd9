/*
 * Sets up the view model for AB_UserRecordLockEntity records by giving the base AB_ViewModel a
 * client proxy type name string, the UserRecordLockBP type, a service file name and an override
 * key. These are the settings it uses to locate the business process. am_SetParentProperties
 * gathers all four, and the private helper fills in three of them. The visual-model hooks branch
 * on selection state and record mode, but no branch changes any state.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;

using NORSAVAN.UserRecordLockBusinessProcess;

namespace NORSAVAN.UserRecordLockViewModel
{
    /// <summary>
    /// The ViewModel for UserRecordLockVM 
    /// </summary>
    public class UserRecordLockViewModel : AB_ViewModel<AB_UserRecordLockEntity>
    {
        #region Constructor

        private void RG_SetParentProperties()
        {
            // ap_RemoteBPTypeFullName should be in the format - {NameSpace of the Client proxy}.{Class Name of the Client proxy}
            this.ap_RemoteBPTypeFullName = "NORSAVAN.UserRecordLockViewModel.ServiceProxy.UserRecordLockBPServiceContractClient";
            // Given as a Type object, so it binds at compile time to UserRecordLockBP, whereas the
            // proxy above is named only by a string.
            this.ap_DirectBPType = typeof(UserRecordLockBP);
            // Names the service endpoint file. Keep it in step with the business-process class
            // above, because nothing here checks that the two match.
            this.ap_RemoteBPServiceName = "UserRecordLockBP.svc";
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
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_UserRecordLockEntity FocusedItem)
        {
            // Every selection state, including default, breaks with no work done, so
            // CurrentSelectedItems and FocusedItem are never read.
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_UserRecordLockEntity CurrentDataContext)
        {
            // All four record modes and default break straight away, so CurrentDataContext is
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_UserRecordLockEntity CurrentEntity)
        {

        }



        #endregion
    }
}
