// JA_JobVM: the view model of JA_Job, used by the JA_Job screens (OBMERA.JA.WPF.JA_Job) and their XAML but in no file of the repo;
// written after its siblings (JA_JobCategoryVM): in-process JA_JobBP, or the WCF client JA_JobBPServiceContractClient.
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobBusinessProcess; 
using System.Collections;

namespace OBMERA.JA.NORSAVAN.JA_JobViewModel
{
    public class JA_JobVM : AB_ViewModel<JA_JobEntity>
    {
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobViewModel.ServiceProxy.JA_JobBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_JobBP);

            this.ap_RemoteBPServiceName = "JA_JobBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_JobEntity focusedItem)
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_JobEntity currentDataContext)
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_JobEntity currentEntity)
        {
        }
    }
}
