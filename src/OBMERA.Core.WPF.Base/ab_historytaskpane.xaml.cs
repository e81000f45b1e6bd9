/*
 * Shows the current user's history of opened records in a task pane, either as a flat list or as a
 * tree grouped by visit date or by module. Loading starts the first time the pane is shown: it
 * binds a placeholder, sends an asynchronous select for the user name and system number, and the
 * completion merges the returned records into _ResultEntities and rebuilds the tree folders from
 * it. Each select, delete or insert request runs on its own view model made by _CreateFwVm, and
 * that view model is disposed when its completion arrives. Opening a record through am_AddHistory
 * sends an insert, and the insert completion puts the returned entry at the top of the list. Every
 * later change rebuilds the folders from _ResultEntities and keeps each folder's expanded state by
 * matching titles.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    public partial class AB_HistoryTaskPane : AB_TaskPanePresenter
    {
        /// <summary>
        /// Bound to MainListBox and used as the source for every folder rebuild; it is null until a
        /// select or an insert completes, and _LoadHistory resets it to null so the next select
        /// replaces it instead of merging into it.
        /// </summary>
        private ObservableCollection<AB_HistoryEntity> _ResultEntities = null; //This will hold the Result of the Search
        /// <summary>
        /// Folders bound to MainTreeView; the previous instance is read once more during each
        /// rebuild so expanded state can carry over.
        /// </summary>
        private ObservableCollection<AB_HistoryDateFolder> _FolderResultEntities = null; //This will hold the Result of the Search
        /// <summary>
        /// Only GroupByDate builds date folders; any other value, including LastVisited, makes
        /// _CreateHistoryFolders build module folders.
        /// </summary>
        private AB_HistoryVisulization _CurrentView = AB_HistoryVisulization.GroupByDate;
        /// <summary>
        /// Set after the first am_LoadInitialTaskPaneData call so that later Loaded events do not
        /// reload the history.
        /// </summary>
        bool _HasLoaded = false;

        /// <summary>
        /// Single "Loading..." entry bound while a select runs; the select completion compares
        /// ItemsSource against this exact list to see whether it is still showing.
        /// </summary>
        private List<AB_HistoryEntity> _LoadingList = new List<AB_HistoryEntity>(); 

        /// <summary>
        /// Wires all three completion handlers to a new instance, so each request's completion
        /// reaches this pane and can dispose the instance that raised it.
        /// </summary>
        AB_FrameworkViewModel _CreateFwVm()
        {
            AB_FrameworkViewModel FwVm = new AB_FrameworkViewModel();
            FwVm.ae_SelectHistoryCompleted += new NORSAVAN.ViewModel.AB_ViewModel.ad_SelectCompletedDelegate(_HistoryBP_ae_SelectAsyncCompleted);
            FwVm.ae_PermDeleteHistoryCompleted += new EventHandler<OBMERA.Core.NORSAVAN.Base.AB_PermDeleteCompletedEventArgs>(_HistoryBP_ae_PermDeleteAsyncCompleted);
            FwVm.ae_InsertHistoryCompleted += new EventHandler<OBMERA.Core.NORSAVAN.Base.AB_InsertCompletedEventArgs>(_HistoryBP_ae_InsertAsyncCompleted);
            return FwVm;
        }

        /// <summary>
        /// Takes object so an event sender can be passed directly; null or any other type is
        /// ignored, which lets callers pass _SelectionFwVm even when no select is running.
        /// </summary>
        void _DisposeFwVm(object fwVmObj)
        {
            AB_FrameworkViewModel FwVm = fwVmObj as AB_FrameworkViewModel;
            if (FwVm != null)
            {
                // Handlers are unhooked before Dispose so the disposed instance can no longer call
                // back into the pane.
                FwVm.ae_SelectHistoryCompleted -= _HistoryBP_ae_SelectAsyncCompleted;
                FwVm.ae_PermDeleteHistoryCompleted -= _HistoryBP_ae_PermDeleteAsyncCompleted;
                FwVm.ae_InsertHistoryCompleted -= _HistoryBP_ae_InsertAsyncCompleted;
                FwVm.Dispose();
            }
        }

        /// <summary>
        /// View model of the select that is running; _LoadHistory disposes it before starting a new
        /// select, so only the newest select's completion reaches the handler.
        /// </summary>
        AB_FrameworkViewModel _SelectionFwVm = null;

        /// <summary>
        /// Constructor for the Task Pane
        /// </summary>
        public AB_HistoryTaskPane()
        {
            //Have to wait till shown to load --> update ap_HasLoaded
            Loaded += AB_HistorysTaskPane_Loaded;
            // The placeholder is built once here and reused by every _LoadHistory call.
            AB_HistoryEntity Data = new AB_HistoryEntity();
            Data.Title = "Loading...";
            _LoadingList.Add(Data);
            //Always initialize the componenet
            InitializeComponent();

            // Double clicks on the tree go through the same open path as the list and the open
            // button.
            MainTreeView.AddHandler(TreeViewItem.MouseDoubleClickEvent, new MouseButtonEventHandler(_MainTreeView_MouseDoubleClick));

            //Hook To the Proper Events
            AB_SystemController.ap_SystemPropertyMethods.ae_SystemExiting += ap_SystemPropertyMethods_ae_SystemExiting;

            // Publishes this pane through AB_SystemController so other code can reach
            // am_AddHistory and am_PurgeOldHistory.
            AB_SystemController.ap_HistoryModel = this;

            // Expanded and Collapsed bubble up from each TreeViewItem, so a single handler on the
            // tree covers every folder.
            MainTreeView.AddHandler(TreeViewItem.ExpandedEvent, new RoutedEventHandler(_TreeViewItem_Expanded));
            MainTreeView.AddHandler(TreeViewItem.CollapsedEvent, new RoutedEventHandler(_TreeViewItem_Collapsed));
        }

        void _TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the item that expanded, and its DataContext is the bound folder;
            // date folders keep their icon, and only module folders swap it.
            if (((FrameworkElement)e.OriginalSource).DataContext is AB_HistoryModuleFolder)
            {
                (((FrameworkElement)e.OriginalSource).DataContext as AB_HistoryModuleFolder).ap_ImagePath = "/OBMERA.Core.WPF.Base;component/Images/Folder.png";
            }
        }

        void _TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)e.OriginalSource).DataContext is AB_HistoryModuleFolder)
            {
                (((FrameworkElement)e.OriginalSource).DataContext as AB_HistoryModuleFolder).ap_ImagePath = "/OBMERA.Core.WPF.Base;component/Images/FolderClosed.png";
            }
        }

        /// <summary>
        /// Routes to BtnOpenItem_Click, which reads the selection itself and so ignores the sender.
        /// </summary>
        void _MainTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            BtnOpenItem_Click(sender, e);
        }

        /// <summary>
        /// Dispose the History TaskPane
        /// </summary>
        /// <param name="Disposing"></param>
        protected override void Dispose(Boolean Disposing)
        {
            //Call first because it checks the _HasBeenDisposed Flag
            base.Dispose(Disposing);

            //Test for real dispose
            if (Disposing)
            {
                //Unhook from the system exiting event
                AB_SystemController.ap_SystemPropertyMethods.ae_SystemExiting -= ap_SystemPropertyMethods_ae_SystemExiting;
            }

        }

        void ap_SystemPropertyMethods_ae_SystemExiting(AB_Browser MainBrowser, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Loaded can fire again, for example when the pane is put back into the visual tree;
        /// am_LoadInitialTaskPaneData guards against a second load.
        /// </summary>
        void AB_HistorysTaskPane_Loaded(object sender, RoutedEventArgs e)
        {
            am_LoadInitialTaskPaneData();
        }

        ///<summary>
        /// This is called by the TaskPaneHost to Load the History List
        ///</summary>
        public override void am_LoadInitialTaskPaneData()
        {
            //Do only the 1st Time it appears -->otherwise takes time to load and should not load automatically if user has went to another module or closed the pane after it has been loaded
            if (!_HasLoaded) _LoadHistory();
            // The flag is set on every call, so only the first call loads; BtnRefresh_Click calls
            // _LoadHistory directly to force a reload.
            _HasLoaded = true;
        }

        private void _LoadHistory()
        {
            // Clearing both collections makes the next select completion take its fresh-load path
            // and lets the rebuild skip carrying over expansion state.
            _ResultEntities = null;
            _FolderResultEntities = null;
            MainListBox.ItemsSource = _LoadingList;

            //Create the Search Entity
            AB_HistoryEntity SearchEntity = new AB_HistoryEntity();
            // The name is uppercased here, in am_AddHistory and in am_PurgeOldHistory, so searches
            // and stored entries use the same form.
            SearchEntity.UserName = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_Username.ToUpper(); //Search Based on the User Name
            SearchEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber; //Search Based on the System Number
            //Create the Search Query
            NORSAVAN.Base.AB_Query SearchQuery = SearchEntity.am_BuildDefaultQuery(OBMERA.Core.NORSAVAN.Base.AB_BuildQueryOptions.IgnoreDefaultSortExpressions);
            //Create the Input Args
            OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<AB_HistoryEntity> apSearchInputArgs = new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<AB_HistoryEntity>("FWHSV01_LOAD", NORSAVAN.Base.AB_SearchMethods.EqualTo, SearchEntity,
              SearchQuery, int.MaxValue, false, 0, 0);
            // The history expiration setting goes with the query as a string in the miscellaneous
            // input.
            apSearchInputArgs.ap_MiscellaneousInput = AB_SystemController.ap_HistoryExpiration.ToString();
            
            // Disposing the earlier select's view model first unhooks its handlers, so a slower
            // earlier select cannot merge stale results after a refresh.
            _DisposeFwVm(_SelectionFwVm);
            _SelectionFwVm = _CreateFwVm();
            _SelectionFwVm.am_SelectHistoryServiceAsync(apSearchInputArgs);
        }

        /// <summary>
        /// It may be called on a worker thread; it disposes the selection view model, then calls
        /// itself again on the UI thread through Dispatcher.Invoke. On that second pass
        /// _SelectionFwVm is already null, so the second dispose call does nothing.
        /// </summary>
        void _HistoryBP_ae_SelectAsyncCompleted(IList EntityRecords, NORSAVAN.Base.AB_SelectReturnArgs SelectReturnArgs)
        {
            _DisposeFwVm(_SelectionFwVm);
            _SelectionFwVm = null;
            //Invoke the results back on the proper thread at a priority _above_ the databinding refresh
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new NORSAVAN.Base.AB_FrameworkBusinessObjectProcessBase.ad_SelectCompletedDelegate(_HistoryBP_ae_SelectAsyncCompleted), DispatcherPriority.Loaded, EntityRecords, SelectReturnArgs);
                return;
            }

            // The placeholder is removed only if it is still bound; an insert completion may
            // already have bound a real collection.
            if (MainListBox.ItemsSource.Equals(_LoadingList))
            {                
                MainListBox.ItemsSource = null; //Set back to default            
            }

            //Load the collection with the result
            if (SelectReturnArgs.ap_OutputRecords != null && SelectReturnArgs.ap_ReturnCode == "OK")
            {
                // Fresh load: the returned collection becomes the bound list itself.
                if (_ResultEntities == null)
                {
                    foreach (AB_HistoryEntity Entity in SelectReturnArgs.ap_OutputRecords)
                    {
                        try
                        {
                            // Icons come from the module entity; any failure, such as an unknown
                            // module or a null module number, is swallowed and the entry just has
                            // no icon.
                            Entity.Image = AB_FrameworkViewModel.am_GetModuleEntity( (int)Entity.ModuleNumber).Image;
                        }
                        catch
                        {
                        }
                    }
                    _ResultEntities = SelectReturnArgs.ap_OutputRecords as ObservableCollection<AB_HistoryEntity>;
                    MainListBox.ItemsSource = _ResultEntities; //This assigns the observable collection to the listbox
                }
                else
                {
                    // Merge path, taken when an insert completed before this select returned and
                    // so created _ResultEntities first.
                    foreach (AB_HistoryEntity Entity in SelectReturnArgs.ap_OutputRecords)
                    {
                        // Entries count as duplicates when both key and name match after trailing
                        // whitespace is trimmed; the entry already in the list wins.
                        if (_ResultEntities.Any(r => r.FileObjectKey.TrimEnd() == Entity.FileObjectKey.TrimEnd() && r.FileObjectName.TrimEnd() == Entity.FileObjectName.TrimEnd())) continue;
                        try
                        {
                            Entity.Image = AB_FrameworkViewModel.am_GetModuleEntity((int)Entity.ModuleNumber).Image;
                        }
                        catch
                        {
                        }
                        _ResultEntities.Add(Entity);
                    }
                }
                // The base pane gets the raw records before the tree is rebuilt from the merged
                // list.
                am_PopulateDictionary(EntityRecords);
                _CreateHistoryFolders(_ResultEntities);
            }
        }

        /// <summary>
        /// Any exception ends the rebuild without an error message; the tree keeps its previous
        /// binding if the failure happens before the ItemsSource assignment.
        /// </summary>
        private void _CreateHistoryFolders(ObservableCollection<AB_HistoryEntity> Results)
        {
            try
            {
                //Here we need to check the previseos status of the folders on the date folders e.g checked/opened
                Dictionary<string, AB_HistoryDateFolder> PreviousFolders = null;
                // Dictionary.Add throws on two folders with the same title, and the outer catch
                // then abandons the whole rebuild.
                if (_FolderResultEntities != null && _FolderResultEntities.Count > 0)
                {
                    PreviousFolders = new Dictionary<string, AB_HistoryDateFolder>();
                    foreach (AB_HistoryDateFolder Folder in _FolderResultEntities)
                        PreviousFolders.Add(Folder.ap_Title, Folder);
                }

                _FolderResultEntities = new ObservableCollection<AB_HistoryDateFolder>();
                if (_CurrentView == AB_HistoryVisulization.GroupByDate)
                {
                    // GroupBy keeps the order in which dates first appear, so date folders follow
                    // list order; new visits are inserted at index 0, so today's folder comes
                    // first. Example: list A(day 2), B(day 1), C(day 2) gives folder day 2 [A, C]
                    // then folder day 1 [B].
                    var results = from p in Results
                                  group p by p.LastVisitedDate into g
                                  select new { Date = g.Key, HistoryEntities = g };
                    foreach (var result in results)
                    {
                        // A null LastVisitedDate makes this cast throw, which the outer catch
                        // absorbs.
                        AB_HistoryDateFolder Folder = new AB_HistoryDateFolder((DateTime)result.Date);
                        Folder.ap_HistoryEntities = new ObservableCollection<AB_HistoryEntity>();
                        // Within a date folder, the most recent visit time comes first.
                        foreach (var entity in from t in result.HistoryEntities orderby t.LastVisitedTime descending select t)
                        {
                            Folder.ap_HistoryEntities.Add(entity);
                        }
                        _FolderResultEntities.Add(Folder);
                    }
                }
                else //Sorted by Module
                {
                    // Module folders are AB_HistoryModuleFolder instances held in the date-folder
                    // collection, so the title matching and expansion handling below apply to both
                    // kinds.
                    _FolderResultEntities = _GetModuleGroups(Results);
                }

                //Here we need to check the previseos status of the folders on the date folders e.g checked/opened
                if (PreviousFolders != null)
                {
                    foreach (AB_HistoryDateFolder Folder in _FolderResultEntities)
                    {
                        // Folders whose title did not exist before keep their default expanded
                        // state.
                        if (PreviousFolders.ContainsKey(Folder.ap_Title))
                        {
                            Folder.ap_IsExpanded = PreviousFolders[Folder.ap_Title].ap_IsExpanded;
                        }
                    }
                }

                //Populate treeView
                if (MainTreeView.ItemsSource == null && MainTreeView.Items.Count > 0) MainTreeView.Items.Clear(); 
                MainTreeView.ItemsSource = _FolderResultEntities;
            }
            catch (Exception)
            {
                //Trap error and continue
            }
        }

        /// <summary>
        /// Folders appear in the order that module numbers first occur, and entries keep their list
        /// order without sorting by time, unlike the date grouping.
        /// </summary>
        private ObservableCollection<AB_HistoryDateFolder> _GetModuleGroups(ObservableCollection<AB_HistoryEntity> HistoryEntitiesToGroup)
        {
            ObservableCollection<AB_HistoryDateFolder> Result = new ObservableCollection<AB_HistoryDateFolder>();

            var results = from p in HistoryEntitiesToGroup
                          group p by p.ModuleNumber into g
                          select new { ModuleNumber = g.Key, HistoryEntities = g };
            foreach (var result in results)
            {
                AB_HistoryModuleFolder HistoryFolder = new AB_HistoryModuleFolder((int)result.ModuleNumber);
                HistoryFolder.ap_HistoryEntities = new ObservableCollection<AB_HistoryEntity>();
                foreach (var entity in result.HistoryEntities)
                {
                    HistoryFolder.ap_HistoryEntities.Add(entity);
                }
                Result.Add(HistoryFolder);
            }
            return Result;
        }

        /// <summary>
        /// Gives the host the pane title, icon file and preferred size for each dock side.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_Title = Properties.DescriptionResource.History;
            ap_ImageFileName = "ModuleHistory.png"; //in manifest referenced img relative to core base add sep resource
            ap_PreferredHeightIfDockedToTopOrBottom = 200;
            ap_PreferredWidthIfDockedToLeftOrRight = 250;
        }

        /// <summary>
        /// Reads the selection from whichever view is visible; a folder selected in the tree is not
        /// an entry, so it yields null and the open action does nothing.
        /// </summary>
        AB_HistoryEntity _GetSelectedItem()
        {
            if (MainListBox.Visibility == System.Windows.Visibility.Visible)
            {
                return MainListBox.SelectedItem as AB_HistoryEntity;
            }
            else
            {
                return MainTreeView.SelectedItem as AB_HistoryEntity;                
            }
        }

        /// <summary>
        /// When DetailType contains a comma, it is treated as an assembly-qualified type name and
        /// resolved through reflection; otherwise it is passed to the detail controller as a
        /// string. Example: a value saved from AssemblyQualifiedName, such as "Ns.Form, Asm, ...",
        /// takes the reflection branch, while the short Name saved for names over 1024 characters
        /// takes the string branch.
        /// </summary>
        private void BtnOpenItem_Click(object sender, RoutedEventArgs e)
        {
            AB_HistoryEntity SelectedEntity = _GetSelectedItem();
            if (SelectedEntity != null)
            {
                AB_ModuleEntity Module = AB_FrameworkViewModel.am_GetModuleEntity((int)SelectedEntity.ModuleNumber);
                if (Module != null)
                {
                    NORSAVAN.Base.AB_BusinessObjectEntityBase UniqueKeyHolder = NORSAVAN.Base.AB_BusinessObjectEntityBase.am_CreateUniqueKeyHolder(SelectedEntity.FileObjectName, SelectedEntity.FileObjectKey);
                    if (SelectedEntity.DetailType.Contains(','))
                    {
                        Type UserType = Type.GetType(SelectedEntity.DetailType);
                        if (UserType == null)
                        {
                            MessageBox.Show(Properties.DescriptionResource.UnabletofindDetail + " " + SelectedEntity.DetailType);
                            return;
                        }
                        AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(Module), UserType, UniqueKeyHolder, NORSAVAN.ViewModel.AB_Command.OpenCommand);
                    }
                    else AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(Module), SelectedEntity.DetailType, UniqueKeyHolder, NORSAVAN.ViewModel.AB_Command.OpenCommand);
                }
                // Handled is set whenever an entry was selected, even if its module was not found,
                // which stops the double click from bubbling further.
                e.Handled = true;
            }
        }

        /// <summary>
        /// A selected tree folder removes all of its entries, a selected tree entry removes only
        /// that entry, and the list removes its whole multi-selection. Each entry gets its own
        /// delete request, and it leaves the local list at once without waiting for that request to
        /// complete.
        /// </summary>
        private void BtnRemoveEntry_Click(object sender, RoutedEventArgs e)
        {
            List<AB_HistoryEntity> RemovedEntities = new List<AB_HistoryEntity>();

            IList ItemsToRemove;
            if (MainTreeView.Visibility == System.Windows.Visibility.Visible)
            {
                if (MainTreeView.SelectedItem is AB_HistoryDateFolder)
                {
                    ItemsToRemove = (MainTreeView.SelectedItem as AB_HistoryDateFolder).ap_HistoryEntities;
                }
                else
                {
                    ItemsToRemove = new List<AB_HistoryEntity>();
                    // With nothing selected in the tree, a null is added here; the null check
                    // below skips it.
                    ItemsToRemove.Add(MainTreeView.SelectedItem);
                }
            }
            else
            {
                ItemsToRemove = MainListBox.SelectedItems;
            }

            if (ItemsToRemove != null)
            {
                //Call the update process for each one
                foreach (AB_HistoryEntity SelectedEntity in ItemsToRemove)
                {
                    if (SelectedEntity != null)
                    {                        
                        SelectedEntity.ap_UniqueKey = "";
                        _CreateFwVm().am_PermDeleteHistoryEntityServiceAsync(new NORSAVAN.Base.AB_PermDeleteInputArgs<AB_HistoryEntity>(SelectedEntity,0,0));
                        RemovedEntities.Add(SelectedEntity);
                    }
                }
                // Removal waits until after the loop because ItemsToRemove can be
                // ListBox.SelectedItems, which changes when items leave its source and would break
                // the enumeration.
                foreach (AB_HistoryEntity RemovedEntity in RemovedEntities)
                    _ResultEntities.Remove(RemovedEntity);

                _CreateHistoryFolders(_ResultEntities);
            }
        }

        /// <summary>
        /// Each delete has its own view model, so the sender is the one to dispose.
        /// </summary>
        void _HistoryBP_ae_PermDeleteAsyncCompleted(object sender, OBMERA.Core.NORSAVAN.Base.AB_PermDeleteCompletedEventArgs e)
        {            
            _DisposeFwVm(sender);
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _LoadHistory();
        }

        private void MainListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            BtnOpenItem_Click(sender, e);
        }

        /// <summary>
        /// Failures are swallowed so that recording history never interrupts opening a record. A
        /// record already in the loaded list, matched by unique key and name with trailing
        /// whitespace ignored, is updated and sent again; otherwise a new entry is built. In both
        /// cases the insert completion places the entry at the top.
        /// </summary>
        public void am_AddHistory(AB_ModuleEntity ModEntity, NORSAVAN.Base.AB_BusinessObjectEntityBase OpenedEntity, Type DetailType)
        {
            try
            {
                if (OpenedEntity == null) return;
                
                // Keeps only the day, with the time of day stored separately in LastVisitedTime; a
                // visit at 14:35 gets that day's midnight as its date and 14:35 as its time.
                DateTime dtVisitedDate = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day);

                AB_HistoryEntity Entity;
                if (_ResultEntities != null)
                {
                    AB_HistoryEntity PreviousEntity = null;
                    foreach (AB_HistoryEntity History in _ResultEntities)
                    {
                        if (History.FileObjectKey.TrimEnd() == OpenedEntity.ap_UniqueKey.TrimEnd() && History.FileObjectName.TrimEnd() == OpenedEntity.ap_UniqueName.TrimEnd())
                        {
                            PreviousEntity = History;
                            break;
                        }
                    }
                    if (PreviousEntity != null)
                    {
                        // Taken out of the list now because the insert completion adds the
                        // returned entity at index 0; leaving it here would list the record twice.
                        _ResultEntities.Remove(PreviousEntity);
                        // Change tracking is reset before the new visit values are set, and then
                        // every property is recorded as changed for the insert.
                        PreviousEntity.am_AcceptChanges();
                        PreviousEntity.LastVisitedDate = dtVisitedDate;
                        PreviousEntity.LastVisitedTime = DateTime.Now.TimeOfDay;
                        PreviousEntity.Title = OpenedEntity.am_GetTitle(NORSAVAN.Base.AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(OpenedEntity.ap_RecordMode),ModEntity.ModuleName);
                        PreviousEntity.am_RecordAllChangedProperties();
                        _CreateFwVm().am_InsertHistoryServiceAsync(new NORSAVAN.Base.AB_InsertInputArgs<AB_HistoryEntity>(PreviousEntity,0,0));
                        return;
                    }
                }
                Entity = new AB_HistoryEntity();
                Entity.LastVisitedTime = DateTime.Now.TimeOfDay;
                Entity.LastVisitedDate = dtVisitedDate;
                Entity.UserName = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_Username.ToUpper();
                Entity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
                Entity.ModuleNumber = ModEntity.ModuleNumber;
                Entity.ApplicationNumber = ModEntity.ApplicationNumber;
                Entity.FileObjectName = OpenedEntity.ap_UniqueName;
                Entity.FileObjectKey = OpenedEntity.ap_UniqueKey;
                Entity.Title = OpenedEntity.am_GetTitle(NORSAVAN.Base.AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(OpenedEntity.ap_RecordMode),ModEntity.ModuleName);
                // Assembly-qualified names longer than 1024 characters fall back to the short
                // class name, which has no comma, so opening it later takes the string path in
                // BtnOpenItem_Click.
                if (DetailType.AssemblyQualifiedName.Length > 1024)
                    Entity.DetailType = DetailType.Name;  //Log the class name (won't find again but stops error)
                else
                    Entity.DetailType = DetailType.AssemblyQualifiedName; //This is so we can reflect on exactly what form was opened as some detail's share the same entity.
                _CreateFwVm().am_InsertHistoryServiceAsync(new NORSAVAN.Base.AB_InsertInputArgs<AB_HistoryEntity>(Entity,0,0));
				
            }
            catch (Exception)
            {
                //Do Nothing, don't need to bother user with an error if it fails to insert the history entry
            }
        }

        /// <summary>
        /// If no select has finished yet, a new list is created and bound, replacing the
        /// placeholder; the later select then merges into it and skips the duplicates.
        /// </summary>
        void _HistoryBP_ae_InsertAsyncCompleted(object sender, OBMERA.Core.NORSAVAN.Base.AB_InsertCompletedEventArgs e)
        {
            _DisposeFwVm(sender);
            if (_ResultEntities == null)
            {
                _ResultEntities = new ObservableCollection<AB_HistoryEntity>();
                MainListBox.ItemsSource = _ResultEntities; //Assegn it because currently bounded to loading list
            }
            // The entity comes from the insert's returned output rather than from the one that was
            // sent; if it is missing, the folders are still rebuilt from the current list.
            AB_HistoryEntity HistoryEntity = e.ap_InsertReturnArgs.ap_OutputEntity as AB_HistoryEntity;
            if (HistoryEntity != null)
            {
                am_AddTaskPaneEntity(HistoryEntity);
                AB_ModuleEntity ModEntity = AB_FrameworkViewModel.am_GetModuleEntity((int)HistoryEntity.ModuleNumber);
                HistoryEntity.Image = ModEntity.Image;
                _ResultEntities.Insert(0, HistoryEntity);
            }
            _CreateHistoryFolders(_ResultEntities);
        }

        /// <summary>
        /// Builds a cutoff of now minus the expiration days, for example 30 days before the current
        /// moment, and sends it as LastChangedDate with the user and system number under the
        /// PURGEOLDHISTORY request; the view model is disposed as soon as the call returns.
        /// </summary>
        public void am_PurgeOldHistory()
        {
            //Create the Search Entity
            AB_HistoryEntity SearchEntity = new AB_HistoryEntity();
            DateTime OldestDate = DateTime.Now.AddDays(-AB_SystemController.ap_HistoryExpiration);
            SearchEntity.LastChangedDate = OldestDate;            
            SearchEntity.UserName = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_Username.ToUpper(); //Search Based on the User Name
            SearchEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            
            //Create the Input Args
            OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<AB_HistoryEntity> ApPurgeHistoryInputArgs = new OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity>
                ("PURGEOLDHISTORY", SearchEntity,false,false,0, 0);
            
            //Now execute command
            using (AB_FrameworkViewModel FrameworkVm = new AB_FrameworkViewModel())
            {
                FrameworkVm.am_ProcessRequestHistoryService(ApPurgeHistoryInputArgs);
            }

        }

        /// <summary>
        /// Zero-pads day and month to two digits, so day 7 of month 3 gives "&lt;year&gt;-03-07".
        /// </summary>
        private string _CreateStringTimeFromDateTime(DateTime dt)
        {
            string Day = dt.Day.ToString();
            if (Day.Length < 2)
            {
                Day = "0" + Day;
            }
            string Month = dt.Month.ToString();
            if (Month.Length == 1)
            {
                Month = "0" + Month;
            }
            return dt.Year.ToString() + "-" + Month + "-" + Day;
        }

        /// <summary>
        /// The tree is shown and the clicked item checked; folders are rebuilt only when the item's
        /// Tag names a different grouping than _CurrentView. Coming from the list view the value is
        /// LastVisited, so either grouping triggers a rebuild.
        /// </summary>
        private void _GroupBy_Click(object sender, RoutedEventArgs e)
        {
            MainTreeView.Visibility = System.Windows.Visibility.Visible;
            MainListBox.Visibility = System.Windows.Visibility.Collapsed;
            _UncheckAll();
            (sender as MenuItem).IsChecked = true;
            if (_CurrentView.ToString() != (string)(sender as MenuItem).Tag)
            {
                if ((string)(sender as MenuItem).Tag == AB_HistoryVisulization.GroupByModule.ToString())
                {
                    _CurrentView = AB_HistoryVisulization.GroupByModule;
                }
                else _CurrentView = AB_HistoryVisulization.GroupByDate;
                _CreateHistoryFolders(_ResultEntities);
            }

        }

        /// <summary>
        /// The three view menu items act as one radio group, so all are cleared before one is
        /// checked.
        /// </summary>
        private void _UncheckAll()
        {
            GroupByDate.IsChecked = false;
            GroupByModule.IsChecked = false;
            LastOpened.IsChecked = false;
        }

        /// <summary>
        /// Setting LastVisited makes the next grouping click always rebuild the tree; meanwhile,
        /// rebuilds started by inserts or removals produce module folders, since the value is not
        /// GroupByDate.
        /// </summary>
        private void ViewBy_Click(object sender, RoutedEventArgs e)
        {
            _UncheckAll();
            (sender as MenuItem).IsChecked = true;
            MainTreeView.Visibility = System.Windows.Visibility.Collapsed;
            MainListBox.Visibility = System.Windows.Visibility.Visible;
            _CurrentView = AB_HistoryVisulization.LastVisited;
        }
    }
}
