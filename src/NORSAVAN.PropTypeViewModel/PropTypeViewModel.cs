/*
 * Sets up a view model for PropTypeEntity records by telling the AB_ViewModel base which business
 * process to use. That business process is given two ways: in-process by type, or remotely through
 * a service client class named by string plus a service file name. am_SetParentProperties fills
 * those three fields through RG_SetParentProperties and then sets the override key. The
 * visual-model and property-change hooks take the base's callbacks without changing any state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.PropTypeDataEntity;
// using NORSAVAN.PropTypeDataEntity.ServiceProxy; -- no file declares this namespace and nothing here uses it
using NORSAVAN.PropTypeViewModel.ServiceProxy;
using NORSAVAN.PropTypeBusinessProcess;
using System.Windows;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.PropTypeViewModel
{
    public class PropTypeViewModel : AB_ViewModel<PropTypeEntity>
    {
        #region Setup

        private void RG_SetParentProperties()
        {
            // The proxy class is named by a string, not a type reference, so a misspelt name is
            // not caught at compile time.
            this.ap_RemoteBPTypeFullName = "NORSAVAN.PropTypeViewModel.ServiceProxy.PropTypeBPServiceContractClient";
            // Unlike the remote name above, this is a compile-time type reference to the
            // in-process business process.
            this.ap_DirectBPType = typeof(NORSAVAN.PropTypeBusinessProcess.PropTypeBP);
            this.ap_RemoteBPServiceName = "PropTypeBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            // Assigned only after RG_SetParentProperties returns, so the three business-process
            // fields are already set.
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }
        #endregion

        #region Virtual Methods

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, PropTypeEntity FocusedItem)
        {
            // Every selection state, None, Single or Multiple, reaches only break, so no case
            // alters the visual model.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.Multiple:
                    break;
            }

        }        

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, PropTypeEntity CurrentDataContext)
        {
            // Same pattern for the four record modes: no mode changes the detail's visual model.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.eReadOnly:
                    break;
                case AB_RecordMode.eInsert:
                    break;
                case AB_RecordMode.eUpdate:
                    break;
                case AB_RecordMode.eDelete:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, PropTypeEntity CurrentEntity)
        {
        }
        #endregion
    }
}
