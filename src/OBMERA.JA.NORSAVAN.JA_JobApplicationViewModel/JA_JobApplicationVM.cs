/*
 * Sets up the view model for job application entities and decides how its business process is
 * reached. am_SetParentProperties first calls RG_SetParentProperties, which records a remote proxy
 * type named by a string, a service file name and a directly referenced type. It then assigns the
 * override key. When the detail view is set up, JobId and JobPostLocationId are made read-only on
 * the given entity before the record mode is examined, so the lock holds in every mode, New
 * included.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationBusinessProcess; 
using System.Collections;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel
{
    public class JA_JobApplicationVM : AB_ViewModel<JA_JobApplicationEntity>
    {
        /// <summary>
        /// The remote proxy is named only by its full type-name string, so the compiler will not
        /// catch a rename or move of that class. ap_DirectBPType is a typeof reference, so a rename
        /// of JA_JobApplicationBP breaks the build here.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel.ServiceProxy.JA_JobApplicationBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_JobApplicationBP);

            this.ap_RemoteBPServiceName = "JA_JobApplicationBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The helper fills in the shared business-process settings first. The override key is
            // then assigned last, after them.
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_JobApplicationEntity focusedItem)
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_JobApplicationEntity currentDataContext)
        {
            // Both locks are applied before the switch and outside every case, so no record mode
            // can leave these two properties editable.
            currentDataContext.am_GetPropertyModelObject(JA_JobApplicationEntity.JobIdProperty).ap_IsReadOnly = true;
            currentDataContext.am_GetPropertyModelObject(JA_JobApplicationEntity.JobPostLocationIdProperty).ap_IsReadOnly = true;
            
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_JobApplicationEntity currentEntity)
        {
        }
    }
}
