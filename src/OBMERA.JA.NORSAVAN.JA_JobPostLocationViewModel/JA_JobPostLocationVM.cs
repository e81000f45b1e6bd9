/*
 * Sets up the view model for job post location entities and decides how its business process is
 * reached. am_SetParentProperties calls RG_SetParentProperties, which records the remote proxy
 * type name, the directly referenced JA_JobPostLocationBP type and the service file name. It then
 * assigns the override key.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobPostLocationBusinessProcess; 

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel
{
    public class JA_JobPostLocationVM : AB_ViewModel<JA_JobPostLocationEntity>
    {
        /// <summary>
        /// The proxy class is named only by a full type-name string, so a rename or namespace move
        /// of it goes unchecked by the compiler. The typeof reference to JA_JobPostLocationBP fails
        /// to build if that type changes.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobPostLocationViewModel.ServiceProxy.JA_JobPostLocationBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_JobPostLocationBP);

            this.ap_RemoteBPServiceName = "JA_JobPostLocationBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The helper's three settings are applied first. The override key is then assigned as
            // the last parent property.
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_JobPostLocationEntity focusedItem)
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_JobPostLocationEntity currentDataContext)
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_JobPostLocationEntity currentEntity)
        {
        }
    }
}
