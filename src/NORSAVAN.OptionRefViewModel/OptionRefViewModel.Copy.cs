/*
 * Sets up the view model for option reference entities by telling its base class how to reach the
 * business process: a remote client type name, a service file name, a direct in-process type and a
 * service override key. The hooks for selection state, record mode, BP initialisation and entity
 * property changes are overridden with empty bodies, so they do no work for any input.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.Collections;

#region Warning Suppression

#pragma warning disable

#endregion Warning Suppression

namespace NORSAVAN.OptionRefViewModel
{
#pragma warning disable

    public class OptionRefViewModel : AB_ViewModel<AB_OptionRefEntity>
    {
        private void RG_SetParentProperties()
        {
            #region Generated Code - Never Change This Region
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionRefViewModel.ServiceProxy.OptionRefBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.OptionRefBusinessProcess.OptionRefBP);
            ap_RemoteBPServiceName = "OptionRefBP.svc";

            #endregion Generated Code - Never Change This Region
        }

        protected override void am_SetParentProperties()
        {
            // The generated values are set first, so any user assignment below wins if it touches
            // the same property.
            RG_SetParentProperties();
            #region USER-CODE: AFTER-RG-SetParentProperties

            ap_BPServiceOverrideKey = "A4DNBP";

            #endregion USER-CODE: AFTER-RG-SetParentProperties
        }

        protected override void am_OnBPObjectInitialized()
        {
            #region USER-CODE: FOR-BP-OBJECT-UPDATE-IN-VIEW-MODEL

            #endregion USER-CODE: FOR-BP-OBJECT-UPDATE-IN-VIEW-MODEL
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionRefEntity FocusedItem)
        {
            // Every case only breaks and there is no default, so all selection states behave the
            // same.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.SelectOneOnly: break;

                case AB_SelectionState.SelectNone: break;

                case AB_SelectionState.SelectMulti: break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionRefEntity CurrentDataContext)
        {
            // Add, Edit, Display and Dropped all fall out unchanged; any other mode is ignored as
            // well.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Add: break;

                case AB_RecordMode.Edit: break;

                case AB_RecordMode.Display: break;

                case AB_RecordMode.Dropped: break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionRefEntity CurrentEntity)
        {
            #region USER-CODE: ONDATACONTEXTPROPERTYCHANGED

            #endregion USER-CODE: ONDATACONTEXTPROPERTYCHANGED
        }
    }
}

#pragma warning restore
