using System;
using System.Collections.Generic;
using System.Collections;



namespace NORSAVAN.CommandViewModel
{
    using System.ServiceModel;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.Base;

    /// <summary>
    /// ViewModel for the Command entity. Binds the command business process either directly
    /// or through the remote service proxy.
    /// </summary>
    public class CommandViewModel : AB_ViewModel<AB_CommandEntity>
    {
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.CommandViewModel.ServiceProxy.CommandBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.CommandBusinessProcess.CommandBP);
            ap_RemoteBPServiceName = "CommandBP.svc";
        }

        /// <summary>
        /// Sets up the parent properties specific for this ViewModel
        /// </summary>
        protected override void am_SetParentProperties()
        {
            //Cascade Parent properties first.
            RG_SetParentProperties();

            //Add override specific to this ViewModel
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        /// <summary>
        /// Triggered by base class when the Bound BPinstance is initialized. PLease use this in place of 
        /// constructor as the entire MVVM initialization may not be complete during the constructor.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }


        /// <summary>
        /// Sets up the visual model based on the current selection state of the content view.
        /// </summary>
        public override void am_SetUpVisualModelForContent(
            AB_VisualModelInitArgs InputArgs,
            IList CurrentSelectedItems,
            AB_CommandEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Nothing:
                    break;
                case AB_SelectionState.OneRow:
                    break;
                case AB_SelectionState.Many:
                    break;
            }
        }

        /// <summary>
        /// Sets up the visual model of the details view based on the current record mode.
        /// </summary>
        /// <param name="CurrentDataContext">
        /// Reference of the current entity bound to the current details view.
        /// </param>
        public override void am_SetUpVisualModelForDetail(
            AB_VisualModelInitArgs InputArgs,
            AB_CommandEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.AddNew:
                    break;
                case AB_RecordMode.Edit:
                    break;
                case AB_RecordMode.View:
                    break;
                case AB_RecordMode.Delete:
                    break;
            }
        }

        /// <summary>
        /// Overriden to set up viewmodel properties that are based on the BusinessObject properties.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(
            AB_VisualModelInitArgs InputArgs,
            String PropertyName,
            AB_CommandEntity CurrentEntity)
        {
        }
    }
}
