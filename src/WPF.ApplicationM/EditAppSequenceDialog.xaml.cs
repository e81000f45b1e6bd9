/*
 * Lets the user reorder the active applications of one system and the active modules of each
 * application, then saves the new display sequences. Applications load on a background worker into
 * dg_Apps. Selecting an application loads its modules on a second, cancellable worker and caches
 * them on the entity. Reorder buttons move the selected row within the bound list and record what
 * changed. OK renumbers the changed lists in steps of five and sends mass updates on up to two
 * workers, hiding the window once both update flags are set. Closing only hides the window, so
 * am_ShowSequenceDialog can be called again on the same instance.
 */
#region USING STATEMENTS
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

#endregion USING STATEMENTS

namespace WPF.ApplicationM
{
  /// <summary>
  /// Dialog to edit the display sequence of the applications of a system and of their modules
  /// </summary>
  public partial class EditAppSequenceDialog : Window
  {
    #region PRIVATE MEMBERS

    /// <summary>
    /// Supplied by the caller on each show; used both to select applications and to send their mass
    /// update.
    /// </summary>
    private NORSAVAN.ApplicationMViewModel.ApplicationMViewModel _AppViewModel;
    /// <summary>
    /// Record set bound to dg_Apps; after reordering, its order is the order used to number
    /// application display sequences.
    /// </summary>
    private ObservableCollection<AB_ApplicationEntity> _AppRecords;
    private int _CurrentSysNumber;
    /// <summary>
    /// Value returned by am_ShowSequenceDialog; only Btn_Ok_Click sets it to true, and closing or
    /// Cancel resets it to false.
    /// </summary>
    private bool _DoUpdate = false;
    /// <summary>
    /// Worker loading modules for the current selection; dg_Apps_SelectionChanged cancels it and
    /// the completion handler compares its sender against it to drop stale results.
    /// </summary>
    private BackgroundWorker mod_bw;
    /// <summary>
    /// Created lazily on the first module load, on the worker thread, and reused for the module
    /// mass update.
    /// </summary>
    private NORSAVAN.ModuleMViewModel.ModuleMViewModel _ModVM;
    /// <summary>
    /// Application waiting for its modules; cleared on every selection change so a late result has
    /// nowhere to go.
    /// </summary>
    private AB_ApplicationEntity _AppToHaveModsLoaded;
    /// <summary>
    /// Keyed by application number, so an application whose modules are moved many times is queued
    /// for update once.
    /// </summary>
    private Dictionary<int, AB_ApplicationEntity> _AppsWithModulesOrderChanged;
    private bool _AppOrderChanged = false;
    /// <summary>
    /// Both flags must be true before OK hides the window; whichever update worker finishes last
    /// does the hiding.
    /// </summary>
    private bool _UpdatedApps =false;
    private bool _UpdatedMods =false;
    #endregion PRIVATE MEMBERS

    #region DEPENDENCY PROPERTIES
    public static readonly DependencyProperty AppGridHeaderTextProperty =
     DependencyProperty.Register("AppGridHeaderText", typeof(string), typeof(EditAppSequenceDialog),
     new UIPropertyMetadata(null));

    public string AppGridHeaderText
    {
      get { return (string)GetValue(AppGridHeaderTextProperty); }
      set { SetValue(AppGridHeaderTextProperty, value); }
    }

    /// <summary>
    /// Registered under the name "ModGridHeaderTextProperty", including the suffix, so bindings
    /// must use that full name.
    /// </summary>
    public static readonly DependencyProperty ModGridHeaderTextPropertyProperty =
     DependencyProperty.Register("ModGridHeaderTextProperty", typeof(string), typeof(EditAppSequenceDialog),
     new UIPropertyMetadata(null));

    public string ModGridHeaderTextProperty
    {
      get { return (string)GetValue(ModGridHeaderTextPropertyProperty); }
      set { SetValue(ModGridHeaderTextPropertyProperty, value); }
    }

    /// <summary>
    /// Enable states for the application and module reorder buttons; both start false until a row
    /// is selected.
    /// </summary>
    public static readonly DependencyProperty AppSeqBtnIsEnabledProperty =
         DependencyProperty.Register("AppSeqBtnIsEnabled", typeof(bool), typeof(EditAppSequenceDialog),
         new UIPropertyMetadata(false));

    public bool AppSeqBtnIsEnabled
    {
      get { return (bool)GetValue(AppSeqBtnIsEnabledProperty); }
      set { SetValue(AppSeqBtnIsEnabledProperty, value); }
    }

    public static readonly DependencyProperty ModSeqBtnIsEnabledProperty =
   DependencyProperty.Register("ModSeqBtnIsEnabled", typeof(bool), typeof(EditAppSequenceDialog),
   new UIPropertyMetadata(false));

    public bool ModSeqBtnIsEnabled
    {
      get { return (bool)GetValue(ModSeqBtnIsEnabledProperty); }
      set { SetValue(ModSeqBtnIsEnabledProperty, value); }
    }
    #endregion DEPENDENCY PROPERTIES

    #region CONSTRUCTOR

    public EditAppSequenceDialog()
    {
      InitializeComponent();

      this.Closing += EditAppSequenceDialog_Closing;

    }

    /// <summary>
    /// Cancelling the close and hiding keeps the window reusable; a title-bar close counts as
    /// Cancel because _DoUpdate is cleared.
    /// </summary>
    private void EditAppSequenceDialog_Closing(object sender, CancelEventArgs e)
    {
      this._DoUpdate = false;
      e.Cancel = true;
      this.Hide();
    }
    #endregion CONSTRUCTOR

    #region METHODS
   
    /// <summary>
    /// Resets all per-show state, starts the application load, then blocks in ShowDialog until the
    /// window is hidden and returns whether OK was used.
    /// </summary>
    public bool am_ShowSequenceDialog(int SystemNumber, string SystemName, NORSAVAN.ApplicationMViewModel.ApplicationMViewModel AppViewModel)
    {
      // OK stays disabled until a reorder actually moves a row.
      Btn_Ok.IsEnabled = false;
      this.AppGridHeaderText = " Sequence Applications For System:  " + SystemName + "  ";
      _AppOrderChanged = false;
      _AppsWithModulesOrderChanged = new Dictionary<int, AB_ApplicationEntity>();
      _AppViewModel = AppViewModel;
      _DoUpdate = false;
      dg_Apps.ItemsSource = null;
      dg_Mods.ItemsSource = null;
      _CurrentSysNumber = SystemNumber;
      TxtBlock_Status.Text = "Loading Applications...";
      BackgroundWorker bw = new BackgroundWorker();
      bw.RunWorkerCompleted += bw_RunWorkerCompleted;
      bw.DoWork += bw_DoWork;
      // The worker is started before ShowDialog because ShowDialog blocks this call until the
      // window is hidden.
      bw.RunWorkerAsync();

      this.ShowDialog();

      return this._DoUpdate;
    }

    private void bw_DoWork(object sender, DoWorkEventArgs e)
    {
      AB_ApplicationEntity se = new AB_ApplicationEntity();
      se.ActiveFlag = "A";
      se.SystemNumber = _CurrentSysNumber;
      // Selects active applications of the current system with a row limit of Int32.MaxValue.
      var selReturn = _AppViewModel.am_Select(new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<AB_ApplicationEntity>("FWAPV01SY", OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.OnSearch, se, se.am_BuildDefaultQuery(), Int32.MaxValue, true)) as OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<AB_ApplicationEntity>;
      if(selReturn.ap_IsSuccess)
      {
        foreach(AB_ApplicationEntity r in selReturn.ap_OutputRecords)
        {
          // Loaded records are accepted so they start with no pending changes before any
          // renumbering.
          r.am_AcceptChanges();
        }
      }

      e.Result = selReturn;
    }
    private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // On an error or an empty result, only the status text changes and the application grid
      // stays empty.
      if ((e.Error != null) || (e.Result == null))
      {
        TxtBlock_Status.Text = "Loading Applications failed.";
        return;
      }
      var result = e.Result as OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<AB_ApplicationEntity>;

      _AppRecords = result.ap_RecordSet;
      TxtBlock_Status.Text = "";
      dg_Apps.ItemsSource = _AppRecords;
      // Selecting the first row raises dg_Apps_SelectionChanged, which starts loading that
      // application's modules.
      dg_Apps.SelectedIndex = 0;
    }
    private void dg_Apps_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      _AppToHaveModsLoaded = null;
      
      if(mod_bw != null)
      {
        // Cancellation is only a request; a worker already past its check still completes, and its
        // result is then dropped by the sender check in mod_bw_RunWorkerCompleted.
        mod_bw.CancelAsync();
      }
      dg_Mods.ItemsSource = null;
      
      if(dg_Apps.SelectedItem == null)
      {
        this.AppSeqBtnIsEnabled = false;
        return;
      }
      this.AppSeqBtnIsEnabled = true;
      var app = dg_Apps.SelectedItem as AB_ApplicationEntity;
      ModGridHeaderTextProperty = " Sequence Modules for Application: " + app.ApplicationName + "  ";
      // Cached modules are reused; an application with an empty module list is queried again on
      // each selection.
      if(app.Modules != null && app.Modules.Count > 0)
      {
        dg_Mods.ItemsSource = app.Modules;
        return;
      }
      TxtBlock_Status.Text = "Loading Modules for "+ app.ApplicationName +"...";
      mod_bw = new BackgroundWorker();
      mod_bw.WorkerSupportsCancellation = true;
      mod_bw.RunWorkerCompleted += mod_bw_RunWorkerCompleted;
      mod_bw.DoWork += mod_bw_DoWork;
      _AppToHaveModsLoaded = app;
      mod_bw.RunWorkerAsync(app);
   

    }
    private void mod_bw_DoWork(object sender, DoWorkEventArgs e)
    {
      if(_ModVM == null)
      {
        _ModVM = new NORSAVAN.ModuleMViewModel.ModuleMViewModel();
      }
      var appToLoad = e.Argument as AB_ApplicationEntity;
      AB_ModuleEntity se = new AB_ModuleEntity();
      se.ApplicationNumber = appToLoad.ApplicationNumber;
      se.SystemNumber = _CurrentSysNumber;
      se.ActiveFlag = "A";
      // Cancellation is checked once, just before the query.
      if(((BackgroundWorker)sender).CancellationPending == true)
      {
        e.Cancel = true;
        return;
      }
      var selReturn = _ModVM.am_Select(new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01SYAP", OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.OnSearch, se, se.am_BuildDefaultQuery(), Int32.MaxValue, true));
      if (selReturn.ap_IsSuccess)
      {
        foreach (AB_ModuleEntity r in selReturn.ap_OutputRecords)
        {
          r.am_AcceptChanges();
        }
      }

      e.Result = selReturn;
    }
    private void mod_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Only the latest worker may fill the grid. Example: select A, then B quickly; mod_bw now
      // points to B's worker, so A's completion is ignored even if A finished normally.
      if ((e.Cancelled == false) && (e.Error == null) && (sender == mod_bw))
      {
        if ((_AppToHaveModsLoaded != null) && (e.Result != null))
        {
          var result = e.Result as OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<AB_ModuleEntity>;

          _AppToHaveModsLoaded.Modules = result.ap_RecordSet;

          dg_Mods.ItemsSource = _AppToHaveModsLoaded.Modules;
          dg_Mods.SelectedIndex = 0;
          _AppToHaveModsLoaded = null;
          mod_bw = null;
          TxtBlock_Status.Text = "";
        }
      }

    }
    private void dg_Mods_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      
      if (dg_Mods.SelectedItem == null)
      {
        this.ModSeqBtnIsEnabled = false;
        return;
      }
      this.ModSeqBtnIsEnabled = true;
      
    }
    /// <summary>
    /// The button name picks the target. Names containing "App" target dg_Apps and all others
    /// target dg_Mods. The direction is tested as "Top", "Up", "Down", "Bottom" in that order.
    /// </summary>
    private void BtnReorder_Click(object sender, RoutedEventArgs e)
    {
      Button ClickedButton = sender as Button;
      DataGrid _DataGrid;
      bool isApplications = false;
      bool val_Changed = false;
      if (ClickedButton.Name.Contains("App"))
      {
        isApplications = true;

        _DataGrid = this.dg_Apps;
      }
      else
      {
        _DataGrid = this.dg_Mods;
      }        

      if (_DataGrid.SelectedItem != null)
      {
        object currentPipelineItem = _DataGrid.SelectedItem;
        IList currentSet = _DataGrid.ItemsSource as IList;

        int index = _DataGrid.SelectedIndex;
        // Clearing the selection before moving the row prevents the removal from shifting it. For
        // dg_Apps this also raises SelectionChanged, which clears the module grid until the row is
        // reselected below.
        _DataGrid.SelectedItem = null;
        if (ClickedButton.Name.Contains("Top"))
        {
          if (index != 0)
          {
            val_Changed = true;
            currentSet.RemoveAt(index);
            currentSet.Insert(0, currentPipelineItem);
          }
        }
        else if (ClickedButton.Name.Contains("Up"))
        {
          if (index != 0)
          {
            val_Changed = true;
            currentSet.RemoveAt(index);
            // Example: index 3 with Up removes the row at 3 and inserts it at 2.
            currentSet.Insert(index - 1, currentPipelineItem);
          }
        }
        else if (ClickedButton.Name.Contains("Down"))
        {
          if (index != (currentSet.Count - 1))
          {
            val_Changed = true;
            currentSet.RemoveAt(index);
            currentSet.Insert(index + 1, currentPipelineItem);
          }
        }
        else if (ClickedButton.Name.Contains("Bottom"))
        {
          if (index != (currentSet.Count - 1))
          {
            val_Changed = true;
            currentSet.RemoveAt(index);
            // Example: with 4 rows, Bottom on index 1 removes the row and appends it, so it ends
            // at index 3.
            currentSet.Add(currentPipelineItem);
          }
        }

        _DataGrid.SelectedItem = currentPipelineItem;

       if(val_Changed == true)
       {
          this.Btn_Ok.IsEnabled = true;
         if(isApplications == true)
          {
            _AppOrderChanged = true;
          }
          else
          {
            // Module moves are charged to the application selected in dg_Apps, whose Modules list
            // is the one bound to dg_Mods.
            AB_ApplicationEntity app = (AB_ApplicationEntity)this.dg_Apps.SelectedItem;
            if (_AppsWithModulesOrderChanged.ContainsKey(app.ApplicationNumber) == false)
            {
              _AppsWithModulesOrderChanged.Add(app.ApplicationNumber, app);
            }
            
          }

        }
      }
    }

    /// <summary>
    /// Sets each update flag to true when its list needs no saving, so the window hides at once if
    /// neither worker is started.
    /// </summary>
    private void Btn_Ok_Click(object sender, RoutedEventArgs e)
    {

      TxtBlock_Status.Text = "Updating Sequence...";
      if (_AppOrderChanged == true)
      {
        _UpdatedApps = false;
        BackgroundWorker bw = new BackgroundWorker();
        bw.DoWork += updateAppBw_DoWork;
        bw.RunWorkerCompleted += updateAppBw_RunWorkerCompleted;
        bw.RunWorkerAsync();
      }
      else
      {
        _UpdatedApps = true;
      }

      if(_AppsWithModulesOrderChanged.Count > 0)
      {
        _UpdatedMods = false;
        BackgroundWorker bw2 = new BackgroundWorker();
        bw2.DoWork += updateModBw_DoWork;
        bw2.RunWorkerCompleted += updateModBw_RunWorkerCompleted;
        bw2.RunWorkerAsync();
      }
      else
      {
        _UpdatedMods = true;
      }
      this._DoUpdate = true;
      if ((_UpdatedMods == true) && (_UpdatedApps == true))
      {
        this.Hide();
      }
    }
    /// <summary>
    /// Completion handlers run on the UI thread, and each sets its own flag and hides the window
    /// only if the other update is already done.
    /// </summary>
    private void updateModBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      _UpdatedMods = true;
      if (_UpdatedApps == true)
      {
        this.Hide();
      }
    }
    private void updateAppBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      _UpdatedApps = true;
      if (_UpdatedMods == true)
      {
        this.Hide();
      }
    }
    private void updateModBw_DoWork(object sender, DoWorkEventArgs e)
    {
      List<AB_ModuleEntity> modsToUpdate = new List<AB_ModuleEntity>();
      foreach (AB_ApplicationEntity app in _AppsWithModulesOrderChanged.Values)
      {
        // Each changed application's modules are renumbered from 5 in steps of 5. For example,
        // three modules become 5, 10 and 15, and every module in the list is sent, not only the
        // moved ones.
        int seq = 5;
        foreach (AB_ModuleEntity m in app.Modules)
        {
          m.DisplaySequence = seq;
          m.am_RecordAllChangedProperties();
          seq += 5;
          modsToUpdate.Add(m);
        }
      }

      var UpdateRequest = new OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<AB_ModuleEntity>("MassUpdateFWSM", null, false, false, 0, 0);
      UpdateRequest.ap_InputEntityCollection = modsToUpdate;
      _ModVM.am_ProcessRequest(UpdateRequest);
      _UpdatedMods = true;
    }
    private void updateAppBw_DoWork(object sender, DoWorkEventArgs e)
    {
      // Every loaded application is renumbered in grid order (5, 10, 15, and so on), whether or
      // not it moved.
      int i = 5;
      List < AB_ApplicationEntity > appsToUpdate = new List<AB_ApplicationEntity>();
      foreach (AB_ApplicationEntity app in _AppRecords)
      {
        app.DisplaySequence= i;
        app.am_RecordAllChangedProperties();
        i += 5;
        appsToUpdate.Add(app);
      }

      var UpdateRequest = new OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<AB_ApplicationEntity>("MassUpdateFWSA", null, false, false, 0, 0);
      UpdateRequest.ap_InputEntityCollection = appsToUpdate;
      _AppViewModel.am_ProcessRequest(UpdateRequest);
      _UpdatedApps = true;
    }
    

    /// <summary>
    /// Hides without saving, so am_ShowSequenceDialog returns false.
    /// </summary>
    private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
    {
      this._DoUpdate = false;
      this.Hide();
    }


  }
    #endregion METHODS

}
