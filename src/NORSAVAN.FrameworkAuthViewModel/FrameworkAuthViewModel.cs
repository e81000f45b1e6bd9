/*
 * The class loads and saves a user group's security tree through a business-process object,
 * casting it to either a remote service client or an in-process instance depending on
 * ap_BPIsService. LoadRecordsForUserGroup clears SecurityTreeEntities and then, if the call
 * returns "OK", refills SecurityTreeEntities and FrameworkAuthEntities from the returned args. It
 * also records each tree node's current check state as its original state. SaveSecurityTreeView
 * sends the tree, the auth entities and the current user name and password. The Async variants run
 * the synchronous methods on a BackgroundWorker and report through events, turning a thrown
 * exception into an ER return args.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthViewModel
{
  public class FrameworkAuthViewModel : AB_ViewModel<FrameworkAuthEntity>
  {

    /// <summary>
    /// Backing field for FrameworkAuthEntities, created on first read so that the getter never
    /// returns null.
    /// </summary>
    private ObservableCollection<FrameworkAuthEntity> _FrameworkAuthEntities;

    public ObservableCollection<FrameworkAuthEntity> FrameworkAuthEntities
    {
      get
      {
        if (_FrameworkAuthEntities == null)
        {
          _FrameworkAuthEntities = new ObservableCollection<FrameworkAuthEntity>();
        }

        return _FrameworkAuthEntities;
      }

      set
      {
        _FrameworkAuthEntities = value;
      }
    }

    /// <summary>
    /// Unlike FrameworkAuthEntities, this getter creates nothing, so it returns null until
    /// something assigns it; LoadRecordsForUserGroup does that at its start.
    /// </summary>
    private ObservableCollection<SecurityTreeEntity> _SecurityTreeEntities;

    public ObservableCollection<SecurityTreeEntity> SecurityTreeEntities
    {
      get
      {
        return _SecurityTreeEntities;
      }

      set
      {
        _SecurityTreeEntities = value;
      }
    }


    //------------------------
    // Code for client packages

    private void RG_SetParentProperties()
    {
      // The load and save methods cast ap_BPObject to the client type named here or to the direct
      // BP type, so these values must match those casts.
      ap_RemoteBPTypeFullName = "NORSAVAN.FrameworkAuthViewModel.ServiceProxy.FrameworkAuthBPServiceContractClient";
      ap_DirectBPType = typeof(NORSAVAN.FrameworkAuthBusinessProcess.FrameworkAuthBP);
      ap_RemoteBPServiceName = "FrameworkAuthBP.svc";
    }

    protected override void am_SetParentProperties()
    {
    // The client-package values are set first; the override key is then set alongside them.
    RG_SetParentProperties();

    ap_BPServiceOverrideKey = "A4DNBP";
    }

    protected override void am_OnBPObjectInitialized()
    {
    }

    public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, FrameworkAuthEntity FocusedItem)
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

    public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, FrameworkAuthEntity CurrentDataContext)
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

    protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, FrameworkAuthEntity CurrentEntity)
    {
    }


    #region Framework Standard BP method context

    public LoadSecurityTreeViewReturnArgs LoadRecordsForUserGroup(int userGroupId, int requestingSystemNumber)
    {
      // The collection is replaced before the call, so a call that does not return "OK" leaves an
      // empty tree rather than the previous one.
      SecurityTreeEntities = new ObservableCollection<SecurityTreeEntity>();

      LoadSecurityTreeViewReturnArgs lclReturnArgs = null;
      if (this.ap_BPIsService)
      {
        lclReturnArgs = ((NORSAVAN.FrameworkAuthViewModel.ServiceProxy.FrameworkAuthBPServiceContractClient)(this.ap_BPObject)).GetRecordsForSecurityTreeview(userGroupId, requestingSystemNumber);
      }
      else
      {
        lclReturnArgs = ((NORSAVAN.FrameworkAuthBusinessProcess.FrameworkAuthBP)(this.ap_BPObject)).GetRecordsForSecurityTreeview(userGroupId, requestingSystemNumber);
      }

      // Only an "OK" code updates the collections; with any other code FrameworkAuthEntities keeps
      // its earlier contents and the args are returned for the caller to inspect.
      if (lclReturnArgs.ap_ReturnCode == "OK")
      {
        //------------------------
        // Additional code after the "standard" code has been executed and the request has been successfully processed.
        // The class reference "lclReturnArgs" can be used to evaluate whatever required output parameters are present.

        if (lclReturnArgs.SecurityTreeEntities != null)
        {
          // The returned nodes are copied into a new collection, and ResetEntities then baselines
          // every node so that later changes can be compared against the loaded state.
          SecurityTreeEntities = new ObservableCollection<SecurityTreeEntity>(lclReturnArgs.SecurityTreeEntities.ToList());
          ResetEntities(SecurityTreeEntities);
        }

        if (lclReturnArgs.FrameworkAuthEntities != null)
        {
          FrameworkAuthEntities = new ObservableCollection<FrameworkAuthEntity>(lclReturnArgs.FrameworkAuthEntities.ToList());
        }
        //------------------------
      }

      return lclReturnArgs;
    }

    #endregion

    #region Framework Asynchronous BP method context

    public delegate void LoadRecordsForUserGroupCompletedHandler(LoadSecurityTreeViewReturnArgs returnArgs);

    public void LoadRecordsForUserGroupAsync(int userGroupId, int requestingSystemNumber)
    {
      BackgroundWorker ClassBGWorkerProxy = new BackgroundWorker();
      ClassBGWorkerProxy.DoWork += new DoWorkEventHandler(LoadRecordsForUserGroupbw_DoWork);
      ClassBGWorkerProxy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadRecordsForUserGroupbw_RunWorkerCompleted);

      // The boxed values are read back in DoWork by index, so the order userGroupId then
      // requestingSystemNumber must stay the same in both places.
      List<Object> lclArgumentValues = new List<object>() { userGroupId, requestingSystemNumber };

      ClassBGWorkerProxy.RunWorkerAsync(lclArgumentValues);
    }

    public event LoadRecordsForUserGroupCompletedHandler LoadRecordsForUserGroupCompleted;

    private void LoadRecordsForUserGroupbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // If DoWork threw, e.Error is set and an ER result is built from the exception message with
      // null collections. If DoWork returned without a result because its argument was not a list,
      // subscribers receive null.
      LoadSecurityTreeViewReturnArgs lclReturnArgs = e.Error == null ? e.Result as LoadSecurityTreeViewReturnArgs : new LoadSecurityTreeViewReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message(e.Error.Message) }, null, null);

      if (LoadRecordsForUserGroupCompleted != null)
      {
        LoadRecordsForUserGroupCompleted(lclReturnArgs);
      }

    }

    private void LoadRecordsForUserGroupbw_DoWork(object sender, DoWorkEventArgs e)
    {
      List<Object> lclArgumentValues = e.Argument as List<object>;
      // This exits without setting e.Result, which the completion handler then passes on as null.
      if (lclArgumentValues == null)
      {
        return;
      }

      int userGroupId = (int)lclArgumentValues[0];
      int requestingSystemNumber = (int)lclArgumentValues[1];

      // The synchronous load runs on the worker thread, so both collection properties are assigned
      // from that thread.
      e.Result = LoadRecordsForUserGroup(userGroupId, requestingSystemNumber);
    }

    #endregion

    #region Framework Standard BP method context

    /// <summary>
    /// The method walks the tree depth-first through Children. Each OriginalIsChecked becomes the
    /// node's IsChecked, with null treated as unchecked: IsChecked true gives true, while false or
    /// null gives false.
    /// </summary>
    private static void ResetEntities(IEnumerable<SecurityTreeEntity> entities)
    {
      foreach (var entity in entities)
      {
        entity.OriginalIsChecked = entity.IsChecked ?? false;
        ResetEntities(entity.Children);
      }
    }

    public SaveSecurityTreeViewReturnArgs SaveSecurityTreeView(IEnumerable<SecurityTreeEntity> entitiesToSave, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities, int? userGroupId)
    {
      // The credentials are read from the shared identity store at the moment of the call, not
      // when the view model is created.
      SaveSecurityTreeViewInputArgs lclInputArgs = new SaveSecurityTreeViewInputArgs(entitiesToSave, frameworkAuthEntities, userGroupId, OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserIdentityStore.ap_UserName, OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_UserIdentityStore.ap_Password);
      SaveSecurityTreeViewReturnArgs lclReturnArgs = null;
      if (this.ap_BPIsService)
      {
        lclReturnArgs = ((NORSAVAN.FrameworkAuthViewModel.ServiceProxy.FrameworkAuthBPServiceContractClient)(this.ap_BPObject)).SaveSecurityTreeview(lclInputArgs);
      }
      else
      {
        lclReturnArgs = ((NORSAVAN.FrameworkAuthBusinessProcess.FrameworkAuthBP)(this.ap_BPObject)).SaveSecurityTreeview(lclInputArgs);
      }

      if (lclReturnArgs.ap_ReturnCode == "OK")
      {
      }

      return lclReturnArgs;
    }

    #endregion

    #region Framework Asynchronous BP method context

    public delegate void SaveSecurityTreeViewCompletedHandler(SaveSecurityTreeViewReturnArgs returnArgs);

    public void SaveSecurityTreeViewAsync(IEnumerable<SecurityTreeEntity> entitiesToSave, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities, int? userGroupId)
    {
      BackgroundWorker ClassBGWorkerProxy = new BackgroundWorker();
      ClassBGWorkerProxy.DoWork += new DoWorkEventHandler(SaveSecurityTreeViewAsyncbw_DoWork);
      ClassBGWorkerProxy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SaveSecurityTreeViewAsyncbw_RunWorkerCompleted);
      // DoWork reads this array by position: index 0 is the tree, 1 is the auth entities and 2 is
      // the nullable group id.
      ClassBGWorkerProxy.RunWorkerAsync(new object[] { entitiesToSave, frameworkAuthEntities, userGroupId });
    }

    public event SaveSecurityTreeViewCompletedHandler SaveSecurityTreeViewCompleted;

    private void SaveSecurityTreeViewAsyncbw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The shape matches the load handler: a thrown exception becomes an ER result carrying its
      // message, and otherwise the worker's result is forwarded.
      SaveSecurityTreeViewReturnArgs lclReturnArgs = e.Error == null ? e.Result as SaveSecurityTreeViewReturnArgs : new SaveSecurityTreeViewReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message(e.Error.Message) });

      if (SaveSecurityTreeViewCompleted != null)
      {
        SaveSecurityTreeViewCompleted(lclReturnArgs);
      }

    }

    private void SaveSecurityTreeViewAsyncbw_DoWork(object sender, DoWorkEventArgs e)
    {
      object[] lclArgumentValues = e.Argument as object[];

      // Each "as" cast yields null if the element has a different type, and casting a null element
      // to int? gives a null group id.
      e.Result = SaveSecurityTreeView(lclArgumentValues[0] as IEnumerable<SecurityTreeEntity>, lclArgumentValues[1] as IEnumerable<FrameworkAuthEntity>, (int?)lclArgumentValues[2]);
    }

    #endregion

  }
}
