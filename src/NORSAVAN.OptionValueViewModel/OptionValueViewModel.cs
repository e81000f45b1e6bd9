/*
 * A view model for option-value entities, built on the framework's generic view model base. When
 * the base asks for parent properties, it sets the remote proxy type name, the direct business
 * process type, the service name and an override key. Opening a detail record in New mode sends a
 * "GetSequenceNumber" process request and stores the returned display sequence on the new entity
 * before accepting its changes. Other selection states, record modes and property changes leave
 * the view model unchanged.
 */
using System.Collections;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionValueViewModel
{
    public class OptionValueViewModel
    : AB_ViewModel<AB_OptionValueEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = @"NORSAVAN.OptionValueViewModel.ServiceProxy.OptionValueBPServiceContractClient";
            ap_DirectBPType = typeof(global::NORSAVAN.OptionValueBusinessProcess.OptionValueBP);
            ap_RemoteBPServiceName = @"OptionValueBP.svc";
        }

        protected override void am_SetParentProperties()
        {
			// The three business process settings are assigned first, then the override key.
			RG_SetParentProperties();
            ap_BPServiceOverrideKey = @"A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {

        }
        
		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionValueEntity FocusedItem)
        {
            // All three selection states fall through with no changes.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                   break;
    			case AB_SelectionState.SingleSelection:
    				break;
    			case AB_SelectionState.MultipleSelection:
    				break;
            }
        }

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionValueEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.New:
                    // Only new records get a sequence; the entity's changes are then accepted with
                    // that value in place.
                    CurrentDataContext.DisplaySequence = GetSequence(CurrentDataContext);
                    CurrentDataContext.am_AcceptChanges();
                    break;
    			case AB_RecordMode.ReadOnly:
    				break;
    			case AB_RecordMode.Update:
    				break;
    			case AB_RecordMode.Delete:
    				break;
            }
        }

        /// <summary>
        /// Sends the entity as a "GetSequenceNumber" process request. On "OK" it adds 5 to the
        /// first output record's DisplaySequence, so 20 becomes 25.
        /// </summary>
        private int GetSequence(AB_OptionValueEntity entityToProcess) 
        {
            // Prepare input
            AB_ProcessRequestInputArgs<AB_OptionValueEntity> requestInput =
                               new AB_ProcessRequestInputArgs<AB_OptionValueEntity>(
                               @"GetSequenceNumber", entityToProcess);

            // Call processrquest
            AB_ProcessRequestReturnArgs requestReturn =
                                    am_ProcessRequest(requestInput);

            // Get Output
            if (requestReturn.ap_ReturnCode == "OK")
                return (requestReturn.ap_OutputRecords[0] as AB_OptionValueEntity).DisplaySequence.Value + 5;

            // Any return code other than "OK" gives 5, the same value a returned sequence of 0
            // would give.
            return 5;
        }

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, 
													string                  PropertyName,
													AB_OptionValueEntity              CurrentEntity)
        {
        }
    }
}
