// JA_ApplicantEducationVM: the view model of JA_ApplicantEducation, used by the JA_ApplicantEducation screens (OBMERA.JA.WPF.JA_ApplicantEducation) and their XAML but in no file of the repo;
// written after its siblings (JA_JobCategoryVM): in-process JA_ApplicantEducationBP, or the WCF client JA_ApplicantEducationBPServiceContractClient.
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationBusinessProcess; 
using System.Collections;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel
{
    public class JA_ApplicantEducationVM : AB_ViewModel<JA_ApplicantEducationEntity>
    {
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel.ServiceProxy.JA_ApplicantEducationBPServiceContractClient";
            this.ap_DirectBPType = typeof(JA_ApplicantEducationBP);

            this.ap_RemoteBPServiceName = "JA_ApplicantEducationBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_ApplicantEducationEntity focusedItem)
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

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_ApplicantEducationEntity currentDataContext)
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

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_ApplicantEducationEntity currentEntity)
        {
        }
    }
}
