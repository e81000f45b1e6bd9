/*
 * Configures the view model for applicant entities by naming how its business process is reached:
 * as a proxy client type plus service file for remote calls, or as a direct type. It then sets an
 * override key. The hooks for list selection, record detail mode and entity property changes are
 * overrides whose bodies take no action.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;
using System.Collections;

// using WPF = OBMERA.JA.WPF; -- unused, and the screens of OBMERA.JA.WPF build on this view model

namespace OBMERA.JA.NORSAVAN.JA_ApplicantViewModel
{
    public class JA_ApplicantVM : AB_ViewModel<JA_ApplicantEntity>
    {
        #region ParentInitProperties

        /// <summary>
        /// Sets the three business process locations together. The remote proxy type is given as a
        /// full name string, so renaming that class would not be caught by the compiler, unlike the
        /// typeof used for the direct type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantViewModel.ServiceProxy.JA_ApplicantBPServiceContractClient";

            ap_DirectBPType = typeof(JA_ApplicantBusinessProcess.JA_ApplicantBP);

            ap_RemoteBPServiceName = "JA_ApplicantBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is set here, after RG_SetParentProperties has filled the three
            // location properties, and not inside that helper.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        #endregion

        protected override void am_OnBPObjectInitialized()
        {
            // this will only be called if the BP is being run directly through
            // the VM.
        }

        #region UIControlInitialization

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, JA_ApplicantEntity focusedItem)
        {
            // Each selection state has its own empty case, so no state changes the visual model. A
            // value outside these three matches no case and is ignored the same way.
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                    break;

                case AB_SelectionState.SingleSelection:
                    break;

                case AB_SelectionState.MultiSelection:
                    break;
            }
        }

        #endregion

        #region DetailRecordViewInitialization

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, JA_ApplicantEntity currentDataContext)
        {
            // Each record mode has its own empty case; any per-mode setup of the detail view goes
            // into the matching case.
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.QueryMode:
                    break;

                case AB_RecordMode.InsertMode:
                    break;

                case AB_RecordMode.InsertNewMode:
                    break;

                case AB_RecordMode.EditMode:
                    break;
            }
        }

        #endregion

        #region UIControlEventHandling

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_ApplicantEntity currentEntity)
        {

        }

        #endregion
    }
}
