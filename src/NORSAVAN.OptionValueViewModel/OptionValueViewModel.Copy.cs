/*
 * Binds the option value view model to its business process and fills in missing display
 * sequences. am_SetParentProperties supplies the proxy type name, direct process type, service
 * name and override key the base view model works with. When a record is shown in view mode
 * without a DisplaySequence, GetSequence sends a "GetSequenceNumber" request through
 * am_ProcessRequest and writes the result back to the entity. The remaining overrides have empty
 * bodies or empty cases.
 */
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OptionValueViewModel.ServiceProxy;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionValueViewModel
{
    public class OptionValueViewModel : AB_ViewModel<AB_OptionValueEntity>
    {
        private void RG_SetParentProperties()
        {
            // The remote proxy client is named by its full type name as a string, while the direct
            // process type below is referenced as a Type.
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionValueViewModel.ServiceProxy.OptionValueBPServiceContractClient";

            ap_DirectBPType = typeof(NORSAVAN.OptionValueBusinessProcess.OptionValueBP);
            ap_RemoteBPServiceName = "OptionValueBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is assigned after the shared remote and direct settings from
            // RG_SetParentProperties.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionValueEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NewValueSelected:
                    break;
                case AB_SelectionState.RecordSelected:
                    break;
                case AB_SelectionState.NoRecordState:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionValueEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ViewMode:
                    //Get the latest display sequence
                    if (!CurrentDataContext.DisplaySequence.HasValue)
                    {
                        CurrentDataContext.DisplaySequence = GetSequence(CurrentDataContext);
                        CurrentDataContext.am_AcceptChanges();
                    }
                    break;
                case AB_RecordMode.EditMode:
                case AB_RecordMode.CreateMode:
                case AB_RecordMode.DeleteMode:
                    break;
            }
        }

        /// <summary>
        /// Gets the sequence of the option value. It is used as the "DisplaySequence" of the option value
        /// </summary>
        private int GetSequence(AB_OptionValueEntity entityToProcess)
        {
            AB_ProcessRequestInputArgs<AB_OptionValueEntity> AB_objSequenceInput = new AB_ProcessRequestInputArgs<AB_OptionValueEntity>("GetSequenceNumber", entityToProcess);
            AB_ProcessRequestReturnArgs objOutput = am_ProcessRequest(AB_objSequenceInput);

            // Any return code other than "OK" falls back to 5. On success only the first output
            // record is read, and its DisplaySequence plus 5 is returned, so 12 gives 17.
            if (objOutput.ap_ReturnCode == "OK")
            {
                AB_OptionValueEntity returnEntity = objOutput.ap_OutputRecords[0] as AB_OptionValueEntity;
                return returnEntity.DisplaySequence.Value + 5; //let gap 5 between 2 sequences
            }
            else
            {
                return 5; //if there is any error, set default value 5
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionValueEntity CurrentEntity)
        {
        }
    }
}
