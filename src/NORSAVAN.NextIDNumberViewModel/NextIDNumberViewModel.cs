#region USING STATEMENTS
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.NextIDNumberBusinessProcess;
using NORSAVAN.NextIDNumberDataEntity;
using System.Collections;
using System.Runtime.Remoting;
#endregion USING STATEMENTS

namespace NORSAVAN.NextIDNumberViewModel
{
  /// <summary>
  /// Defines the NextIDNumber ViewModel, which exposes properties to wire to WPF GUI and methods to invoke 
  /// business processes and perform other business logic
  /// </summary>
  public class NextIDNumberViewModel : AB_ViewModel<NextIDNumberEntity>
  {
    #region PRIVATE METHODS

    #region SET_PARENT_PROPERTIES
    /// <summary>
    /// Set the Parent class properties using the RemoteServiceName of the BusinessProcess
    /// </summary>
    private void RG_SetParentProperties()
    {
      this.ap_RemoteBPTypeFullName = "NORSAVAN.NextIDNumberViewModel.ServiceProxy.NextIDNumberBPServiceContractClient";
      this.ap_DirectBPType = typeof(NextIDNumberBP);

      // If they implement the service, the name will be the same
      this.ap_RemoteBPServiceName = "NextIDNumberBP.svc";
    }
    #endregion SET_PARENT_PROPERTIES

    #endregion PRIVATE METHODS

    #region MODEL_SETUP_OVERRIDES
    /// <summary>
    /// Set the Parent class properties using the RemoteServiceName of the BusinessProcess
    /// </summary>
    protected override void am_SetParentProperties()
    {
      this.RG_SetParentProperties();
      this.ap_BPServiceOverrideKey = "A4DNBP";
    }

    protected override void am_OnBPObjectInitialized()
    {

    }

    /// <summary>
    /// Excecute after a CRUD operation is executed, using InitArgs.ap_SelectionState to determine
    /// actions (e.g. selected p_Create, updated CreateButton.IsEnabled
    /// CurrentSelectedItems is null,  FocusedItem may be null.
    /// </summary>
    /// <param name="InputArgs"></param>
    /// <param name="CurrentSelectedItems"></param>
    /// <param name="FocusedItem"></param>
    public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, NextIDNumberEntity FocusedItem)
    {
      switch (InputArgs.ap_SelectionState)
      {
        case AB_SelectionState.p_NoSelection:
          {
         
            break;
          }
        case AB_SelectionState.p_SingleSelection:
          {
      
            break;
          }
        case AB_SelectionState.p_MultipleSelection:
          {
         
            break;
          }
      }
    }

    /// <summary>
    /// Execute after a CRUD operation is executed, using InitArgs.ap_SelectionState to determine
    /// actions (e.g. selected p_Create, updated ViewContent.IsEnabled
    /// </summary>
    /// <param name="InputArgs">BaseClass input fields from View to VM</param>
    /// <param name="CurrentDataContext">Currently bound data context of the detail input</param>
    public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, NextIDNumberEntity CurrentDataContext)
    {
      switch (InputArgs.ap_Mode)
      {
        case AB_RecordMode.p_NoSelection:
          {
   
            break;
          }
        case AB_RecordMode.p_Create:
          {
  
            break;
          }
        case AB_RecordMode.p_Update:
          {
 
            break;
          }
        case AB_RecordMode.p_Display:
          {
  
            break;
          }
      }
    }
    #endregion MODEL_SETUP_OVERRIDES

    protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, NextIDNumberEntity CurrentEntity)
    {
    }
  }
}
