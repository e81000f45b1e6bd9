/*
 * Configures the RemarkTypeEntity view model's link to its business process by setting inherited
 * base-class fields. It names a generated remote proxy class and a service file, and a direct BP
 * type. The visual-model and property-change hooks are empty switches or bodies, so they change
 * nothing yet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeBusinessProcess;

namespace NORSAVAN.RemarkTypeViewModel
{
    public class RemarkTypeViewModel : AB_ViewModel<RemarkTypeEntity>
    {
        /// <summary>
        /// Sets the remote proxy type name, the direct BP type and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Keep this string in step with the namespace and name of the generated client class
            // in ServiceProxy/Reference.cs.
            ap_RemoteBPTypeFullName = "NORSAVAN.RemarkTypeViewModel.ServiceProxy.RemarkTypeBPServiceContractClient";
            ap_DirectBPType = typeof(RemarkTypeBP);
            ap_RemoteBPServiceName = "RemarkTypeBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Runs after the shared setup, so this assignment is the last word on the override
            // key.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        //After the Business Process Object Initialized
        protected override void am_OnBPObjectInitialized()
        {

        }

        //In the case of single content page programming style
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, RemarkTypeEntity FocusedItem)
        {
            // Every branch only breaks, so no selection state changes the visual model.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelected:
                    break;
                case AB_SelectionState.InvalidMultipleSelect:
                    break;
                case AB_SelectionState.SingleSelect:
                    break;
                default:
                    break;
            }
        }

        //In the case of multiple page content page programming style
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkTypeEntity CurrentDataContext)
        {
            // There is no default branch, and each listed mode breaks at once, so no mode does
            // anything.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Insert:
                    break;
                case AB_RecordMode.Update:
                    break;
                case AB_RecordMode.Lookup:
                    break;
                case AB_RecordMode.Duplicate:
                    break;
            }
        }

        //When the CurrentEntity has been Updated
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, RemarkTypeEntity CurrentEntity)
        {

        }
    }
}
