using System;
using System.Collections;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel
{
	public class JA_ApplicantReferenceVM : AB_ViewModel<JA_ApplicantReferenceEntity>
	{
		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel.ServiceProxy.JA_ApplicantReferenceBPServiceContractClient";
			ap_DirectBPType = typeof(OBMERA.JA.NORSAVAN.JA_ApplicantReferenceBusinessProcess.JA_ApplicantReferenceBP);
			ap_RemoteBPServiceName = "JA_ApplicantReferenceBP.svc";
		}

		protected override void am_SetParentProperties()
		{
			// Major Known Properties
			this.RG_SetParentProperties();

			ap_BPServiceOverrideKey = "A4DNBP";

		}

		protected override void am_OnBPObjectInitialized()
		{
		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs,
                                                                IList currentSelectedItems,
                                                                JA_ApplicantReferenceEntity focusedItem)
        {
            switch (inputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:        // Set contents when None is selecteed
                    break;
                case AB_SelectionState.Multiple:     // Set contents when Multiple are selected.
                    break;
                case AB_SelectionState.Single:      // Set contents when a Single item is selected.
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs,
                                                                JA_ApplicantReferenceEntity currentDataContext)
        {
            switch (inputArgs.ap_Mode)
            {
                case AB_RecordMode.Create:          // Set contents when a new instance is created.
                    break;
                case AB_RecordMode.Edit:            // Set contents when an instance is being edited.
                    break;
                case AB_RecordMode.Inquire:          // Set cotnents when an instance is selected.
                    break;
                case AB_RecordMode.Post:            // Set content when instance is postes. 
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, JA_ApplicantReferenceEntity currentEntity)
        {
        }
	}
}
