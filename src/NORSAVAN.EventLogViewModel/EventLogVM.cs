using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;
using System.Collections.Generic;

namespace NORSAVAN.EventLogViewModel
{
    public class EventLogVM : AB_ViewModel<AB_EventLogEntity>
    {
        #region Override Methods
        /// <summary>
        /// Common setting properties for Both Store & Mediator
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.EventLogViewModel.ServiceProxy.EventLogBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.EventLogBusinessProcess.EventLogBP);
            ap_RemoteBPServiceName = "EventLogBP.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }
        protected override void am_OnBPObjectInitialized()
        {
            //OnBPObjectInitialized called after internal initial and bpobject.current has been created
        }
        /// <summary>
        /// this method is method to set up common stuff for different selection state
        /// the selection state is include : NoSelection,SingleSelection,MultiSelection
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, AB_EventLogEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                    break;
                case AB_SelectionState.SingleSelection:
                    break;
                case AB_SelectionState.MultiSelection:
                    break;
            }

            // default logic is not implemented for content layout screen
        }
        /// <summary>
        /// This method is abstract to customize every detail Layout to suit
        /// requirements.(Change from a Layout to another Layout)
        /// </summary>
        /// <param name="InputArgs">Input arguments</param>
        /// <param name="CurrentDataContext">Current BPObject</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_EventLogEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Insert:
                    break;
                case AB_RecordMode.Update:
                    break;
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.Search:
                    break;
            }
        }
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_EventLogEntity CurrentEntity)
        {
        }
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            return base.am_Fetch(InputArgs);
        }
        /// <summary>
        /// new update parameter:AB_UpdateInputArgs
        /// old update parameter: AB_EntityDataSourceController DSC
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }
        #endregion
    }
}
