/*
 * Configures the view model for environment settings records on top of AB_ViewModel.
 * RG_SetParentProperties gives the base class two ways to reach the business process: the local
 * EnvironmentSettingsBP type, or a service proxy named by its full type name plus a service file
 * name. The visual-model and property-change hooks are overrides whose bodies change nothing.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EnvironmentSettingsBusinessProcess;
using NORSAVAN.EnvironmentSettingsDataEntity;
using System.Collections;

namespace NORSAVAN.EnvironmentSettingsViewModel
{
    public class EnvironmentSettingsViewModel : AB_ViewModel<EnvironmentSettingsEntity>
    {
        private void RG_SetParentProperties()
        {
            // This string must equal the namespace and class name of
            // EnvironmentSettingsBPServiceContractClient in ServiceProxy. Renaming or moving that
            // class without editing this text leaves the name pointing at no type.
            ap_RemoteBPTypeFullName = "NORSAVAN.EnvironmentSettingsViewModel.ServiceProxy.EnvironmentSettingsBPServiceContractClient";
            // Given as a Type, unlike the remote proxy's name string.
            this.ap_DirectBPType = typeof(EnvironmentSettingsBP);
            this.ap_RemoteBPServiceName = "EnvironmentSettingsBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnBPObjectInitialized()
        {

        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, EnvironmentSettingsEntity FocusedItem)
        {
            // Every listed selection state breaks at once, and any other value matches no case, so
            // the content view is left as the base class set it.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                    break;
                case AB_SelectionState.IndividualSelection:
                    break;
                case AB_SelectionState.BulkSelection:
                    break;
            }

        }

        public override void am_SetUpVisualModelForDetail(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, EnvironmentSettingsEntity CurrentDataContext)
        {

            // All four record modes fall through with no action, so the detail view looks the same
            // whether a record is being created, read, updated or deleted.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Create:
                    break;
                case AB_RecordMode.Read:
                    break;
                case AB_RecordMode.Update:
                    break;
                case AB_RecordMode.Delete:
                    break;
            }

        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, EnvironmentSettingsEntity CurrentEntity)
        {
        }
    }
}
