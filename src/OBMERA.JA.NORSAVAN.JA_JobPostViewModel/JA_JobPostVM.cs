/*
 * Sets up the view model for job post entities and decides how its business process is reached.
 * am_SetParentProperties calls RG_SetParentProperties to record the remote proxy type name, the
 * directly referenced JA_JobPostBP type and the service file name. It then assigns the override
 * key.
 */
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostBusinessProcess;

namespace OBMERA.JA.NORSAVAN.JA_JobPostViewModel
{
    public class JA_JobPostVM : AB_ViewModel<JA_JobPostEntity>
    {
        /// <summary>
        /// The remote proxy is identified only by a full type-name string, so moving or renaming
        /// that class is not caught at compile time. The typeof reference to JA_JobPostBP is
        /// caught.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobPostViewModel.ServiceProxy.JA_JobPostBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_JobPostBP);

            this.ap_RemoteBPServiceName = "JA_JobPostBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The helper's values are assigned before the override key, so the key is always the
            // last parent property set.
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_JobPostEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoItemSelected:
                    break;
                case AB_SelectionState.SingleItemSelected:
                    break;
                case AB_SelectionState.MultipleItemSelected:
                    break;

                default:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_JobPostEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.New:
                    break;
                case AB_RecordMode.Edit:
                    break;
                case AB_RecordMode.Design:
                    break;

                default:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_JobPostEntity currentEntity)
        {
        }
    }
}
