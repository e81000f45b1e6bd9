/*
 * Sets up the view model for job category entities and decides how its business process is
 * reached. am_SetParentProperties calls RG_SetParentProperties to record the remote proxy type
 * name, the directly referenced JA_JobCategoryBP type and the service file name. It then assigns
 * the override key.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobCategoryBusinessProcess; 
using System.Collections;

namespace OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel
{
    public class JA_JobCategoryVM : AB_ViewModel<JA_JobCategoryEntity>
    {
        /// <summary>
        /// The proxy class appears only as a full type-name string, so renaming or moving it is not
        /// checked by the compiler. The typeof reference to JA_JobCategoryBP is checked.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel.ServiceProxy.JA_JobCategoryBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_JobCategoryBP);

            this.ap_RemoteBPServiceName = "JA_JobCategoryBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The helper supplies the proxy, direct type and service name. The override key is set
            // afterwards, so it is the last of the parent properties assigned.
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_JobCategoryEntity focusedItem)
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_JobCategoryEntity currentDataContext)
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_JobCategoryEntity currentEntity)
        {
        }
    }
}
