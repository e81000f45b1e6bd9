/*
 * Task pane that lists the current user's hot-list entries. On first load it shows a placeholder
 * item, requests the entries asynchronously, then adds module images and binds the results.
 * Dragging business objects onto the list inserts one entry for each, and drags that match an
 * existing key/name pair are refused. Open reaches the record's detail through its module, and
 * Remove starts async permanent deletes and drops the entries locally. _ResultEntities is the
 * shared state: null means a load is pending or has not happened yet.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using OBMERA.Core.WPF.Base.Properties;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public partial class AB_HotListsTaskPane : AB_TaskPanePresenter
    {
        private AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
        private ObservableCollection<AB_HotListEntity> _ResultEntities;
        /// <summary>
        /// Holds one placeholder entity titled "Loading..." that is bound while a select is in
        /// flight. BtnRemoveEntry_Click also uses it to detect that state.
        /// </summary>
        private List<AB_HotListEntity> _LoadingList = new List<AB_HotListEntity>();
        /// <summary>
        /// Guards am_LoadInitialTaskPaneData so that the Loaded event and any direct calls cause
        /// only one automatic load.
        /// </summary>
        private Boolean _HasLoaded = false;

        public AB_HotListsTaskPane()
        {
            _FrameworkViewModel.ae_SelectHotListCompleted += new AB_ViewModel.ad_SelectCompletedDelegate(_HotListBP_ae_SelectAsyncCompleted);
            _FrameworkViewModel.ae_PermDeleteHotListCompleted += new EventHandler<AB_PermDeleteCompletedEventArgs>(_HotListBP_ae_PermDeleteAsyncCompleted);
            this.Loaded += new RoutedEventHandler(AB_HotListsTaskPane_Loaded);

            AB_HotListEntity loading = new AB_HotListEntity();
            loading.Title = "Loading...";
            _LoadingList.Add(loading);

            InitializeComponent();
            // These handlers are attached after InitializeComponent because MainListBox exists
            // only from that point.
            MainListBox.Drop += new DragEventHandler(MainListBox_Drop);
            MainListBox.PreviewDragEnter += new DragEventHandler(MainListBox_PreviewDragEnter);
        }

        /// <summary>
        /// Decides the drag effect before the drop. Each loaded entry is compared with each dragged
        /// entity on both FileObjectKey and ap_UniqueKey, and on FileObjectName and ap_UniqueName.
        /// Once a match sets DuplicateFound it stays true, so the effect becomes None. Data that is
        /// not an AB_DragDropDataObject also gets None.
        /// </summary>
        void MainListBox_PreviewDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(AB_DragDropDataObject)))
            {
                Boolean DuplicateFound = false;
                AB_DragDropDataObject DragDropData = e.Data.GetData(typeof(AB_DragDropDataObject)) as AB_DragDropDataObject;

                if (_ResultEntities != null)
                {
                    foreach (AB_HotListEntity entity in _ResultEntities)
                    {
                        foreach (AB_BusinessObjectEntityBase entity2 in DragDropData.ap_DraggedEntities)
                        {
                            if (entity.FileObjectKey == entity2.ap_UniqueKey && entity.FileObjectName == entity2.ap_UniqueName)
                            {
                                DuplicateFound = true;
                                break;
                            }
                            if (DuplicateFound)
                            {
                                break;
                            }
                        }
                    }
                }

                if (!DuplicateFound)
                    e.Effects = DragDropEffects.Copy;
                else
                {
                    e.Effects = DragDropEffects.None;
                }
            }
            else
                e.Effects = DragDropEffects.None;

            // Marks the event handled so the effect chosen here is the one that applies.
            e.Handled = true;
            return;
        }

        private void MainListBox_Drop(object sender, DragEventArgs e)
        {
            // Reads back the effect set during the drag, so a drop refused there does nothing.
            if (e.Effects == DragDropEffects.None)
                return;

            AB_DragDropDataObject DragDropData = e.Data.GetData(typeof(AB_DragDropDataObject)) as AB_DragDropDataObject;

            if (DragDropData == null)
                return;

            foreach (AB_BusinessObjectEntityBase entity in DragDropData.ap_DraggedEntities)
            {
                AB_HotListEntity HotList = new AB_HotListEntity();
                // The user name is upper-cased to match the upper-cased name that _LoadHotList
                // filters on.
                HotList.UserName = AB_DataPropertyController.ap_Username.ToUpper();
                HotList.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
                HotList.ModuleNumber = DragDropData.ap_ModuleEntity.ModuleNumber;
                HotList.ApplicationNumber = DragDropData.ap_ModuleEntity.ApplicationNumber;
                HotList.FileObjectName = entity.ap_UniqueName;
                HotList.FileObjectKey = entity.ap_UniqueKey;
                HotList.Title = entity.am_GetTitle(AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(AB_RecordMode.ModeEdit), DragDropData.ap_ModuleEntity.ModuleName);
                // The full assembly-qualified name is stored only if it fits in 256 characters;
                // otherwise the short type name is stored. BtnOpenItem_Click tells the two apart
                // by the comma that only the qualified form contains.
                if (DragDropData.ap_DetailType.AssemblyQualifiedName.Length <= 256)
                    HotList.DetailType = DragDropData.ap_DetailType.AssemblyQualifiedName;
                else
                    HotList.DetailType = DragDropData.ap_DetailType.Name;

                // The insert is synchronous. The entity it returns, not HotList, is what gets
                // imaged and added to the list.
                AB_InsertReturnArgs InsertReturnArgs = _FrameworkViewModel.am_InsertHotListService(new AB_InsertInputArgs<AB_HotListEntity>(HotList, 0, 0));

                // A drop can arrive before any load has produced a collection, so one is created
                // here.
                if (_ResultEntities == null)
                    _ResultEntities = new ObservableCollection<AB_HotListEntity>();

                if (InsertReturnArgs.ap_OutputEntity != null)
                {
                    ((AB_HotListEntity)(object)InsertReturnArgs.ap_OutputEntity).Image = AB_FrameworkViewModel.am_GetModuleEntity(HotList.ModuleNumber.Value).Image;
                    _ResultEntities.Add(InsertReturnArgs.ap_OutputEntity as AB_HotListEntity);
                    am_AddTaskPaneEntity(InsertReturnArgs.ap_OutputEntity as AB_ITaskPaneEntity);
                }
            }
        }

        private void AB_HotListsTaskPane_Loaded(object sender, RoutedEventArgs e)
        {
            am_LoadInitialTaskPaneData();
        }

        public override void am_LoadInitialTaskPaneData()
        {
            if (!_HasLoaded)
            {
                _HasLoaded = true;
                _LoadHotList();
            }
        }

        private void _LoadHotList()
        {
            // Resetting to null sends the completion handler down its branch that replaces the
            // whole list.
            _ResultEntities = null;
            MainListBox.ItemsSource = _LoadingList;
            AB_HotListEntity LoadEntity = new AB_HotListEntity();
            LoadEntity.UserName = AB_DataPropertyController.ap_Username.ToUpper();
            LoadEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            // Selects the entries whose user name (upper-cased) and system number equal those of
            // the current session.
            _FrameworkViewModel.am_SelectHotListServiceAsync(new AB_SelectInputArgs<AB_HotListEntity>("FWHLV01", AB_SearchMethods.EqualTo, LoadEntity, int.MaxValue, true, 0, 0));
        }

        private void _HotListBP_ae_SelectAsyncCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            // The completion can arrive on a worker thread. It is re-invoked on the UI thread with
            // the same arguments, and this call returns.
            if (!this.Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new NORSAVAN.Base.AB_FrameworkBusinessObjectProcessBase.ad_SelectCompletedDelegate(_HotListBP_ae_SelectAsyncCompleted), DispatcherPriority.Loaded, new Object[] { EntityRecords, SelectReturnArgs });
                return; //   ---->
            }

            // On an "ER" return code an empty list is bound, which replaces the placeholder.
            if (SelectReturnArgs.ap_ReturnCode == "ER")
            {
                _ResultEntities = new ObservableCollection<AB_HotListEntity>();
                MainListBox.ItemsSource = _ResultEntities;
            }
            else if (_ResultEntities == null)
            {
                //get the module images and put them in
                foreach (AB_HotListEntity HotListEntity in SelectReturnArgs.ap_OutputRecords)
                {
                    // A failing module lookup leaves that entry without an image and does not stop
                    // the rest of the list.
                    try
                    {
                        if (HotListEntity.ModuleNumber.HasValue)
                        {
                            AB_ModuleEntity ModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(HotListEntity.ModuleNumber.Value);
                            if (ModuleEntity != null)
                                HotListEntity.Image = ModuleEntity.Image;
                        }
                    }
                    catch { }
                }

                // The as cast gives null when the records are not an
                // ObservableCollection<AB_HotListEntity>.
                _ResultEntities = SelectReturnArgs.ap_OutputRecords as ObservableCollection<AB_HotListEntity>;
                MainListBox.ItemsSource = _ResultEntities;
                am_PopulateDictionary(_ResultEntities);
            }
            else
            {
                // Reached when a collection already exists, for example one created by a drop
                // during loading. The new records are appended to it.
                am_AddTaskPaneEntities(SelectReturnArgs.ap_OutputRecords);
                MainListBox.ItemsSource = _ResultEntities;

                foreach (AB_HotListEntity ent in SelectReturnArgs.ap_OutputRecords)
                {
                    _ResultEntities.Add(ent);
                }
            }
        }

        protected override void am_SetParentProperties()
        {
            ap_Title = DescriptionResource.Hotlists;
            ap_ImageFileName = "HotList.png";
            ap_PreferredHeightIfDockedToTopOrBottom = 200;
            ap_PreferredWidthIfDockedToLeftOrRight = 250;
        }

        private void BtnOpenItem_Click(object sender, RoutedEventArgs e)
        {
            // Acts on the single SelectedItem even if several items are selected.
            AB_HotListEntity HotListEntity = MainListBox.SelectedItem as AB_HotListEntity;
            if (HotListEntity == null || !HotListEntity.ModuleNumber.HasValue)
                return; //  ---->

            AB_ModuleEntity ModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(HotListEntity.ModuleNumber.Value);
            if (ModuleEntity != null)
            {
                AB_BusinessObjectEntityBase ParentEntity = AB_BusinessObjectEntityBase.am_CreateUniqueKeyHolder(HotListEntity.FileObjectName, HotListEntity.FileObjectKey);

                // A comma marks an assembly-qualified name, which is resolved to a Type first. The
                // failure is reported if that type cannot be loaded. A short name is passed as a
                // string instead.
                if (HotListEntity.DetailType.Contains(","))
                {
                    Type TypeToUse = Type.GetType(HotListEntity.DetailType);
                    if (TypeToUse == null)
                    {
                        MessageBox.Show(DescriptionResource.UnabletofindDetail + " " + HotListEntity.DetailType);
                        return; //  ---->
                    }

                    AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(ModuleEntity), TypeToUse, ParentEntity, AB_Command.OpenCommand);
                }
                else
                    AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(ModuleEntity), HotListEntity.DetailType, ParentEntity, AB_Command.OpenCommand);
            }
        }

        private void BtnRemoveEntry_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing while the placeholder is bound or before any results exist.
            if (_ResultEntities == null || MainListBox.ItemsSource == _LoadingList)
                return; //  ---->

            List<AB_HotListEntity> _DeletedList = new List<AB_HotListEntity>();
            foreach (AB_HotListEntity HotListEntity in MainListBox.SelectedItems)
            {
                HotListEntity.ap_UniqueKey = "";
                _FrameworkViewModel.am_PermDeleteHotListEntityServiceAsync(new AB_PermDeleteInputArgs<AB_HotListEntity>(HotListEntity, 0, 0));
                _DeletedList.Add(HotListEntity);
            }
            // Removal waits until after the loop, because removing items from the source changes
            // SelectedItems while it is being enumerated.
            foreach (AB_HotListEntity HotListEntity in _DeletedList)
                _ResultEntities.Remove(HotListEntity);
        }

        private void _HotListBP_ae_PermDeleteAsyncCompleted(object sender, AB_PermDeleteCompletedEventArgs e)
        {

        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _LoadHotList();
        }

        /// <summary>
        /// Double-clicking behaves exactly like the Open button for the selected item.
        /// </summary>
        private void MainListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            BtnOpenItem_Click(sender, e);
        }
    }
}
