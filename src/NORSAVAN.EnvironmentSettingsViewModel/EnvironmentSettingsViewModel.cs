/*
 * Configures the view model for EnvironmentSettingsEntity records. am_SetParentProperties hands
 * off to RG_SetParentProperties, which names the business process two ways: as a directly
 * referenced type, and as a remote proxy type name plus a service name. The other overrides are
 * the hooks that receive the selection state, the record mode or the name of a changed property on
 * the current entity.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsViewModel
{
  public class EnvironmentSettingsViewModel : AB_ViewModel<EnvironmentSettingsEntity>
  {
    //------------------------
    // Code for client packages

    private void RG_SetParentProperties()
    {
      // The proxy is named by a full type-name string rather than typeof, so renaming that class
      // means changing this string by hand; the direct type on the next line is checked by the
      // compiler.
      ap_RemoteBPTypeFullName = "NORSAVAN.EnvironmentSettingsViewModel.ServiceProxy.EnvironmentSettingsBPServiceContractClient";
      ap_DirectBPType = typeof(NORSAVAN.EnvironmentSettingsBusinessProcess.EnvironmentSettingsBP);
      ap_RemoteBPServiceName = "EnvironmentSettingsBP.svc";
    }

    protected override void am_SetParentProperties()
    {
    RG_SetParentProperties();
    }

    protected override void am_OnBPObjectInitialized()
    {
    }

    /// <summary>
    /// Branches on MultiSelect, NoneSelected or SingleSelect; a state outside these three matches
    /// no case, so this method changes nothing for it.
    /// </summary>
    public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, EnvironmentSettingsEntity FocusedItem)
    {
      switch (InputArgs.ap_SelectionState)
      {
        case AB_SelectionState.MultiSelect:
        {
          break;
        }

        case AB_SelectionState.NoneSelected:
        {
          break;
        }

        case AB_SelectionState.SingleSelect:
        {
          break;
        }

      }
    }

    public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, EnvironmentSettingsEntity CurrentDataContext)
    {
      switch (InputArgs.ap_Mode)
      {
        case AB_RecordMode.ModeAdd:
        {
          break;
        }

        case AB_RecordMode.ModeCopy:
        {
          break;
        }

        case AB_RecordMode.ModeDelete:
        {
          break;
        }

        case AB_RecordMode.ModeUpdate:
        {
          break;
        }

      }
    }

    protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, EnvironmentSettingsEntity CurrentEntity)
    {
    }

  }
}
