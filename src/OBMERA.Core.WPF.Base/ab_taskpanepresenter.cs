/*
 * Implements a templated WPF content control that frames a task pane with a header, auto-hide and
 * close buttons and a drop-down menu, and turns their clicks into events for the hosting code. Two
 * context-menu instances feed the same click path through _MenuItemClicked to ae_MenuItemClicked.
 * One is the control's own ContextMenu; the other has its items moved into the template's
 * drop-down menu, and the two are kept in step for location and auto-hide state. Derived panes
 * feed task pane entities into a dictionary keyed by file object name plus key, and the first
 * entity of each key subscribes to the record IO event of its detail. That event later rewrites
 * the titles of every entity stored under the changed record's key, while template parts are
 * looked up in OnApplyTemplate, so the buttons and menu only respond after a template is applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TaskPanePresenter : ContentControl, IDisposable
    {
        public event EventHandler<AB_ContextMenuClickEventArgs> ae_MenuItemClicked;
        public event EventHandler<EventArgs> ae_AutoHideButtonClicked;
        public event EventHandler<EventArgs> ae_CloseTaskPaneButtonClicked;
        public event EventHandler<EventArgs> ae_HideFloatedTaskPane;

        //Dependency Properties
        
        public static readonly DependencyProperty ap_HeaderContentProperty = DependencyProperty.Register(
            "ap_HeaderContent", typeof(Object), typeof(AB_TaskPanePresenter), new UIPropertyMetadata(null));

        
        public static readonly DependencyProperty ap_DropDownMenuVisibilityProperty = DependencyProperty.Register(
            "ap_DropDownMenuVisibility", typeof(Visibility), typeof(AB_TaskPanePresenter), new PropertyMetadata(Visibility.Visible));

        
        public static readonly DependencyProperty ap_ButtonCloseVisibilityProperty = DependencyProperty.Register(
            "ap_ButtonCloseVisibility", typeof(Visibility), typeof(AB_TaskPanePresenter), new PropertyMetadata(Visibility.Visible));

        
        public static readonly DependencyProperty ap_ButtonAutoHideVisibilityProperty = DependencyProperty.Register(
            "ap_ButtonAutoHideVisibility", typeof(Visibility), typeof(AB_TaskPanePresenter), new PropertyMetadata(Visibility.Visible));

        
        /// <summary>
        /// Preferred docked sizes default to 200 for height at top or bottom and 250 for width at
        /// left or right, in WPF device-independent units.
        /// </summary>
        public static readonly DependencyProperty ap_PreferredHeightIfDockedToTopOrBottomProperty = DependencyProperty.Register(
            "ap_PreferredHeightIfDockedToTopOrBottom", typeof(double), typeof(AB_TaskPanePresenter), new PropertyMetadata(200.0));

        
        public static readonly DependencyProperty ap_PreferredWidthIfDockedToLeftOrRightProperty = DependencyProperty.Register(
            "ap_PreferredWidthIfDockedToLeftOrRight", typeof(double), typeof(AB_TaskPanePresenter), new PropertyMetadata(250.0));

        //Non Dependency Properties
        
        public bool ap_IsFloat { get; set; }
        
        public string ap_CommandID{get;set;}

        /// <summary>
        /// A second context menu, separate from this.ContextMenu; OnApplyTemplate takes its item
        /// collection for the template's drop-down menu, while it still receives location and
        /// auto-hide updates and raises clicks.
        /// </summary>
        private AB_TaskPaneContextMenu _DropDownMenuContextMenu = new AB_TaskPaneContextMenu();

        private Menu _DropDownMenu;
        private System.Collections.ObjectModel.ObservableCollection<MenuItem> _DropDownMenuItems;
        private Button _BtnAutoHide;
        private Button _BtnClose;
        private Dock? _Location = null;

        /// <summary>
        /// Maps FileObjectName + FileObjectKey (for example "Order" and "42" give "Order42") to the
        /// entities sharing that record, so a record IO event can find them by the same
        /// concatenation of ap_UniqueName and ap_UniqueKey.
        /// </summary>
        private Dictionary<string, AB_TaskPaneEntityCollection> _TaskPaneRecords = new Dictionary<string, AB_TaskPaneEntityCollection>();
        /// <summary>
        /// Detail types whose record IO event already has a handler here; it is used as a set (key
        /// equals value) so each type is subscribed once, and am_PopulateDictionary does not clear
        /// it.
        /// </summary>
        private Dictionary<string, string> _DetailTypes = new Dictionary<string, string>();
        
        public bool ap_IsDockSelected { get; set; }
        
        /// <summary>
        /// Registered without metadata, so the title defaults to null until set.
        /// </summary>
        public static readonly DependencyProperty ap_TitleProperty = DependencyProperty.Register(
            "ap_Title", typeof(string), typeof(AB_TaskPanePresenter));

        
        public object ap_HeaderContent
        {
            get { return GetValue(ap_HeaderContentProperty); }
            set { SetValue(ap_HeaderContentProperty, value); }
        }
        
        public Visibility ap_DropDownMenuVisibility
        {
            get { return (Visibility)GetValue(ap_DropDownMenuVisibilityProperty); }
            set { SetValue(ap_DropDownMenuVisibilityProperty, value); }
        }
        
        public Visibility ap_ButtonCloseVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonCloseVisibilityProperty); }
            set { SetValue(ap_ButtonCloseVisibilityProperty, value); }
        }
        
        public Visibility ap_ButtonAutoHideVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonAutoHideVisibilityProperty); }
            set { SetValue(ap_ButtonAutoHideVisibilityProperty, value); }
        }

        
        public Dock? ap_Location
        {
            set
            {
                _Location = value;
                // A null location is stored but not pushed to the menus, which keep the last
                // non-null location.
                if (value != null)
                {
                    _DropDownMenuContextMenu.am_SetLocation((Dock)value);
                    ((AB_TaskPaneContextMenu)this.ContextMenu).am_SetLocation((Dock)value);
                }
            }
            get { return _Location; }
        }
        
        public virtual void am_LoadInitialTaskPaneData()
        {
        }
        
        public string ap_ImageFileName { get; set; }
        
        public double ap_PreferredHeightIfDockedToTopOrBottom
        {
            get { return (double)GetValue(ap_PreferredHeightIfDockedToTopOrBottomProperty); }
            set { SetValue(ap_PreferredHeightIfDockedToTopOrBottomProperty, value); }
        }
        public bool ap_HeightNotSet = true;
        public bool ap_WidthNotSet = true;
        
        public double ap_PreferredWidthIfDockedToLeftOrRight
        {
            get { return (double)GetValue(ap_PreferredWidthIfDockedToLeftOrRightProperty); }
            set { SetValue(ap_PreferredWidthIfDockedToLeftOrRightProperty, value); }
        }
        
        public string ap_Title
        {
            get { return (string)GetValue(ap_TitleProperty); }
            set { SetValue(ap_TitleProperty, value); }
        }
        public static readonly DependencyProperty ap_DockedButtonImageSourceProperty =
            DependencyProperty.Register("ap_DockedButtonImageSource", typeof(System.Windows.Media.ImageSource), typeof(AB_TaskPanePresenter));
        
        public System.Windows.Media.ImageSource ap_DockedButtonImageSource
        {
            get { return (System.Windows.Media.ImageSource)GetValue(ap_DockedButtonImageSourceProperty); }
            set { SetValue(ap_DockedButtonImageSourceProperty, value); }
        }

        /// <summary>
        /// Points the default style key at this type, so WPF looks up the theme style for
        /// AB_TaskPanePresenter; that template supplies the PART_ elements OnApplyTemplate searches
        /// for.
        /// </summary>
        static AB_TaskPanePresenter()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_TaskPanePresenter),
                new FrameworkPropertyMetadata(typeof(AB_TaskPanePresenter)));
            
        }
        public AB_TaskPanePresenter()
        {
            // Loaded is hooked so am_OnItitialized runs once the control is in the visual tree,
            // and again on every later Loaded.
            this.Loaded +=new RoutedEventHandler(AB_TaskPanePresenter_Loaded);
            // ap_Location and _SetAutoHideMenuItemCheckedState cast ContextMenu to
            // AB_TaskPaneContextMenu, so replacing it with another ContextMenu type makes those
            // calls throw.
            this.ContextMenu = new AB_TaskPaneContextMenu();
            ((AB_TaskPaneContextMenu)this.ContextMenu).ae_MenuItemClicked+=new EventHandler<AB_ContextMenuClickEventArgs>(_MenuItemClicked);
            // The initial docked-button image is the not-pinned push pin, loaded as a resource
            // from the OBMERA.Core.WPF.Base assembly; the dependency property can be reassigned
            // later.
            this.ap_DockedButtonImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/Images/PushPinNotPinned.png", UriKind.RelativeOrAbsolute));
            // This is a virtual call from the constructor: a derived override runs before the
            // derived constructor's own body, so it cannot rely on fields that body sets.
            am_SetParentProperties();
        }

        /// <summary>
        /// This method is to add new tasks dynmically.
        /// </summary>
        /// <param name="TaskPaneEntities"></param>
        protected void am_PopulateDictionary(IList TaskPaneEntities)
        {
            // Only the entity records are cleared; detail subscriptions in _DetailTypes stay, so
            // repopulating does not subscribe the same detail type twice. Each item must be an
            // AB_ITaskPaneEntity or the foreach cast throws.
            _TaskPaneRecords.Clear();
            foreach (AB_ITaskPaneEntity TaskPaneEntity in TaskPaneEntities)
            {
                am_AddTaskPaneEntity(TaskPaneEntity);
            }
        }
        
        protected void am_AddTaskPaneEntity(AB_ITaskPaneEntity TaskPaneEntity)
        {
            // Any exception, including one from a null entity or from the detail controller, is
            // logged and swallowed, so one bad entity does not stop the loops in
            // am_PopulateDictionary or am_AddTaskPaneEntities.
            try
            {
                //Let us check if task pane record exists which is related to the filename and filekey of the current TaskPaneEntity
                //If existing, then append current TaskPaneEntity to the corresponding TaskPaneEntityCollection
                //else add new record with incoming TaskPaneEntity in corresponding TaskPaneEntityCollection
                //And also register corresponding detail
                if (_TaskPaneRecords.ContainsKey(TaskPaneEntity.FileObjectName + TaskPaneEntity.FileObjectKey))
                {
                    // Later entities for an existing key are only appended; detail subscription is
                    // attempted only for the first entity of a key.
                    _TaskPaneRecords[TaskPaneEntity.FileObjectName + TaskPaneEntity.FileObjectKey].ap_TaskPaneEntities.Add(TaskPaneEntity);
                }
                else
                {
                    _TaskPaneRecords.Add(TaskPaneEntity.FileObjectName + TaskPaneEntity.FileObjectKey, new AB_TaskPaneEntityCollection(TaskPaneEntity.FileObjectName + TaskPaneEntity.FileObjectKey, TaskPaneEntity));
                    //If linked detail is not present, ignore
                    if (TaskPaneEntity.DetailType == null)
                        return;
                    //If  linked detail is not regisgterd, register detail first
                    if (!_DetailTypes.ContainsKey(TaskPaneEntity.DetailType))
                    {
                        //Detail is passed in the form DetailObject1,DetailObject2,DetailObject3
                        //We should register the event with the corresponding detail registered
                        //This will guarantee that data is updated on any accepted change
                        if (TaskPaneEntity.DetailType.Contains(','))
                        {
                            // A comma-separated detail list is resolved in one call without a
                            // module; a null holder leaves the type unrecorded, so the next new
                            // key with the same DetailType tries again.
                            AB_DetailsHolder DetailsHolderObject = AB_DetailController.am_GetDetailsHolderObject(TaskPaneEntity.DetailType);
                            if (DetailsHolderObject != null)
                            {
                                DetailsHolderObject.ae_RecordIo += AB_TaskPanePresenter_ae_RecordIo;
                                _DetailTypes.Add(TaskPaneEntity.DetailType, TaskPaneEntity.DetailType);
                            }
                        }
                        else
                        {
                            try
                            {
                                // A single detail type needs a module number; when it is null
                                // nothing is subscribed or recorded, and a failure in the lookup
                                // or subscription is logged here without reaching the outer catch.
                                if (TaskPaneEntity.ModuleNumber != null)
                                {
                                    AB_DetailController.am_GetDetailsHolderObject(TaskPaneEntity.DetailType, AB_FrameworkViewModel.am_GetModuleEntity((int)TaskPaneEntity.ModuleNumber)).ae_RecordIo += AB_TaskPanePresenter_ae_RecordIo;
                                    // The type is recorded only after the subscription succeeded,
                                    // so a lookup that threw is retried for the next new record
                                    // with this detail type.
                                    _DetailTypes.Add(TaskPaneEntity.DetailType, TaskPaneEntity.DetailType);
                                }
                            }
                            catch (Exception ex)
                            {
                                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error,
                                   System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
        }
        
        /// <summary>
        /// Unlike am_PopulateDictionary, this keeps existing records and appends to them.
        /// </summary>
        protected void am_AddTaskPaneEntities(IList TaskPaneEntities)
        {
            foreach (AB_ITaskPaneEntity TaskPaneEntity in TaskPaneEntities)
            {
                am_AddTaskPaneEntity(TaskPaneEntity);
                
            }
        }

        /// <summary>
        /// The IO type, sender and extra parameters are ignored: any record IO event for a changed
        /// entity copies its ap_Title to every task pane entity stored under ap_UniqueName +
        /// ap_UniqueKey. A null entity or an unknown key does nothing.
        /// </summary>
        private void AB_TaskPanePresenter_ae_RecordIo(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, AB_DetailBase Sender,
            params object[] AdditionalParms)
        {
            if (ChangedEntity != null)
            {
                string Key = ChangedEntity.ap_UniqueName + ChangedEntity.ap_UniqueKey;
                //Search for the key in dictionary
                //If found, means there are some Task Pane entities related to this key
                if (_TaskPaneRecords.ContainsKey(Key))
                {
                    foreach (AB_ITaskPaneEntity TaskPaneEntity in _TaskPaneRecords[Key].ap_TaskPaneEntities)
                    {
                        TaskPaneEntity.Title = ChangedEntity.ap_Title;
                    }
                }
            }
        }

         
        private void AB_TaskPanePresenter_Loaded(object sender, RoutedEventArgs e)
        {
            am_OnItitialized();
        }
        protected virtual void am_OnItitialized()
        {

        }

        protected virtual void am_SetParentProperties()
        {
            
        }
        /// <summary>
        /// Raises ae_HideFloatedTaskPane with this control as sender; with no handler attached
        /// nothing happens.
        /// </summary>
        protected virtual void am_HideTaskPaneIfFloated()
        {
            if (ae_HideFloatedTaskPane != null)
                ae_HideFloatedTaskPane(this, new EventArgs());

        }

        private void _BtnToggleAutoHide_Click(object sender, RoutedEventArgs e)
        {

            // The presenter changes no state itself; the auto-hide check marks only change when
            // am_TaskPaneHostStateChanged is called.
            if (ae_AutoHideButtonClicked != null)
                ae_AutoHideButtonClicked(this, new EventArgs());
        }
        
        /// <summary>
        /// Keeps the auto-hide check mark of both context menus in step with the host: checked only
        /// for AutoHide, and cleared for every other state.
        /// </summary>
        public void am_TaskPaneHostStateChanged(AB_TaskPaneHostState TaskPaneState)
        {

            if (TaskPaneState == AB_TaskPaneHostState.AutoHide)
            {
                _SetAutoHideMenuItemCheckedState(true);
            }
            else
            {
                _SetAutoHideMenuItemCheckedState(false);
            }
        }

        
        private void _BtnClose_Click(object sender, RoutedEventArgs e)
        {
            if (ae_CloseTaskPaneButtonClicked != null)
                ae_CloseTaskPaneButtonClicked(this, new EventArgs());
        }
        
        /// <summary>
        /// Runs each time a template is applied. A missing button part is skipped, but the
        /// drop-down menu part is expected to hold a MenuItem as its first item.
        /// </summary>
        public override void OnApplyTemplate()
        {

            base.OnApplyTemplate();
            _BtnAutoHide = this.Template.FindName("PART_BtnToggleAutoHide", this) as Button;
            _BtnClose = this.Template.FindName("PART_BtnClose", this) as Button;

            if (_BtnAutoHide != null)
                _BtnAutoHide.Click += new RoutedEventHandler(_BtnToggleAutoHide_Click);
            if (_BtnClose != null)
                _BtnClose.Click += new RoutedEventHandler(_BtnClose_Click);

            _DropDownMenu = this.Template.FindName("PART_TaskPaneMenu", this) as Menu;

            if (_DropDownMenu != null && _DropDownMenu.Items != null)
            {

                MenuItem MI = _DropDownMenu.Items[0] as MenuItem;
                // Removing before adding keeps exactly one subscription when the template is
                // applied again; a delegate built from the same method and target compares equal,
                // so the removal matches the earlier addition.
                _DropDownMenuContextMenu.ae_MenuItemClicked -= new EventHandler<AB_ContextMenuClickEventArgs>(_MenuItemClicked);
                _DropDownMenuContextMenu.ae_MenuItemClicked += new EventHandler<AB_ContextMenuClickEventArgs>(_MenuItemClicked);
                // The item collection is taken from the context menu only the first time and its
                // ItemsSource cleared, so the same MenuItem objects are shown by the drop-down
                // menu rather than by both menus; later templates reuse the stored collection.
                if (_DropDownMenuItems == null)
                {
                    _DropDownMenuItems = _DropDownMenuContextMenu.ItemsSource as System.Collections.ObjectModel.ObservableCollection<MenuItem>;
                    _DropDownMenuContextMenu.ItemsSource = null;
                }
                MI.ItemsSource = _DropDownMenuItems;

            }
        }

        /// <summary>
        /// Both context menus report clicks here; the event is re-raised with this presenter as
        /// sender instead of the menu.
        /// </summary>
        void _MenuItemClicked(object sender, AB_ContextMenuClickEventArgs e)
        {
            this.am_SignalMenuItemClick(e);
        }
        internal void am_SignalMenuItemClick(AB_ContextMenuClickEventArgs e)
        {
            if (ae_MenuItemClicked != null)
                ae_MenuItemClicked(this, e);
        }

        private void _SetAutoHideMenuItemCheckedState(bool IsChecked)
        {
            ((AB_TaskPaneContextMenu)this.ContextMenu).am_SetAutoHideState(IsChecked);
            _DropDownMenuContextMenu.am_SetAutoHideState(IsChecked);
        }

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: Dispose(true) for explicit calls, then the finalizer is
        /// suppressed, while the finalizer passes false. The base Dispose(bool) does nothing, so
        /// derived panes can override it to release what they hold.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool Disposing)
        {

        }
       

        #endregion       
        ~AB_TaskPanePresenter()
        {
            Dispose(false);
        }
    }
}
