/*
 * Arranges task panes in four docked hosts (left, top, right, bottom) taken from the control
 * template, and can also show a pane in its own float window. Holders registered through
 * am_AddTaskPane are kept in a list. Before the template exists, add and close requests are queued
 * in two dictionaries keyed by command ID and replayed in OnApplyTemplate. Host events come back
 * here: a switch request docks or floats a pane, and a change in a host's button strip visibility
 * is copied to all four hosts. Pane and host state is saved to persistor objects on the framework
 * view model and read back by command ID or by fixed per-side keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TaskPaneManager : System.Windows.Controls.ContentControl
    {
        #region Members

        /// <summary>
        /// Layout grid from PART_LayoutRoot; each of the four hosts is given it as its parent grid.
        /// </summary>
        private Grid _LayoutRoot;

        /// <summary>
        /// The four hosts stay null until OnApplyTemplate resolves them. Most methods below use
        /// them without a null check, so those calls need the template applied first.
        /// </summary>
        private AB_TaskPaneHost _RightTaskPaneHost;

        private AB_TaskPaneHost _LeftTaskPaneHost;

        private AB_TaskPaneHost _BottomTaskPaneHost;

        private AB_TaskPaneHost _TopTaskPaneHost;

        /// <summary>
        /// Closes requested before the template was applied, keyed by command ID, holding the
        /// presenter and the side to close it on; replayed and then set to null in OnApplyTemplate.
        /// </summary>
        private Dictionary<string, Tuple<AB_TaskPanePresenter, Dock>> _TaskPanesAndLocationsToUnLoad;

        /// <summary>
        /// Adds requested before the template was applied, keyed by command ID; a null side later
        /// matches no case in _AddTaskPaneToHost, so such an entry adds nothing.
        /// </summary>
        private Dictionary<string, Tuple<AB_TaskPanePresenter, Dock?>> _TaskPanesAndLocationsToLoad;

        #endregion Members

        static AB_TaskPaneManager()
        {
            //This OverideMetadata call tells the system that this element wants to provide a style 
            //that is different than its base class.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_TaskPaneManager), new FrameworkPropertyMetadata(typeof(AB_TaskPaneManager)));
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that adds or removes holders changes the
        /// manager's registry directly.
        /// </summary>
        public List<AB_TaskPaneHolder> ap_TaskPaneHolders
        {
            get { return _TaskPaneHolders; }
        }

        #region Constructors

        #endregion Constructors

        //Fields
        private List<AB_TaskPaneHolder> _TaskPaneHolders = new List<AB_TaskPaneHolder>();

        /// <summary>
        /// Becomes true at the end of OnApplyTemplate's wiring; until then am_AddTaskPane and the
        /// holder overload of am_CloseTaskPane queue their work instead of touching the hosts.
        /// </summary>
        private bool _TemplateHasBeenApplied = false;

        public AB_TaskPaneManager()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
        }

        /// <summary>
        /// Asks each registered pane, in list order, to load its initial data; holders are not
        /// filtered by state, so closed ones are asked too.
        /// </summary>
        public void am_LoadInitialTaskPaneData()
        {
            if (_TaskPaneHolders != null)
            {
                foreach (AB_TaskPaneHolder ITPH in _TaskPaneHolders)
                    ITPH.ap_TaskPane.am_LoadInitialTaskPaneData();
            }
        }

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each as cast gives null when a part is missing or of another type, and the
            // assignments that follow then throw.
            _RightTaskPaneHost = Template.FindName("PART_RightTaskPane", this) as AB_TaskPaneHost;
            _LeftTaskPaneHost = Template.FindName("PART_LeftTaskPane", this) as AB_TaskPaneHost;
            _BottomTaskPaneHost = Template.FindName("PART_BottomTaskPane", this) as AB_TaskPaneHost;
            _TopTaskPaneHost = Template.FindName("PART_TopTaskPaneHost", this) as AB_TaskPaneHost;
            _LayoutRoot = Template.FindName("PART_LayoutRoot", this) as Grid;

            // Top and bottom hosts are given a grid row to size and left and right hosts a column,
            // each with its own splitter.
            RowDefinition TopPanelRow = Template.FindName("PART_TopRow", this) as RowDefinition;
            _TopTaskPaneHost.ap_ParentRow = TopPanelRow;
            _TopTaskPaneHost.ap_ParentGridSplitter = Template.FindName("PART_TopGridSplitter", this) as GridSplitter;
            _TopTaskPaneHost.ap_ParentGrid = _LayoutRoot;

            RowDefinition BottomPanelRow = Template.FindName("PART_BottomRow", this) as RowDefinition;
            _BottomTaskPaneHost.ap_ParentRow = BottomPanelRow;
            _BottomTaskPaneHost.ap_ParentGridSplitter = Template.FindName("PART_BottomGridSplitter", this) as GridSplitter;
            _BottomTaskPaneHost.ap_ParentGrid = _LayoutRoot;

            ColumnDefinition LeftPanelColumn = Template.FindName("PART_LeftColumn", this) as ColumnDefinition;
            _LeftTaskPaneHost.ap_ParentColumn = LeftPanelColumn;
            _LeftTaskPaneHost.ap_ParentGridSplitter = Template.FindName("PART_LeftGridSplitter", this) as GridSplitter;
            _LeftTaskPaneHost.ap_ParentGrid = _LayoutRoot;

            ColumnDefinition RightPanelColumn = Template.FindName("PART_RightColumn", this) as ColumnDefinition; ;
            _RightTaskPaneHost.ap_ParentColumn = RightPanelColumn;
            _RightTaskPaneHost.ap_ParentGridSplitter = Template.FindName("PART_RightGridSplitter", this) as GridSplitter;
            _RightTaskPaneHost.ap_ParentGrid = _LayoutRoot;

            // All four hosts share one handler per event; the handlers tell them apart by the
            // sender.
            _RightTaskPaneHost.ae_BtnStackPanelVisibilityChanged += new DependencyPropertyChangedEventHandler(_TaskPaneHost_IsVisibleChanged);
            _LeftTaskPaneHost.ae_BtnStackPanelVisibilityChanged += new DependencyPropertyChangedEventHandler(_TaskPaneHost_IsVisibleChanged);
            _TopTaskPaneHost.ae_BtnStackPanelVisibilityChanged += new DependencyPropertyChangedEventHandler(_TaskPaneHost_IsVisibleChanged);
            _BottomTaskPaneHost.ae_BtnStackPanelVisibilityChanged += new DependencyPropertyChangedEventHandler(_TaskPaneHost_IsVisibleChanged);

            _RightTaskPaneHost.ae_SwitchTaskPaneHost += new EventHandler<AB_SwitchTaskPaneHostEventArgs>(_SwitchTaskPaneHost);
            _LeftTaskPaneHost.ae_SwitchTaskPaneHost += new EventHandler<AB_SwitchTaskPaneHostEventArgs>(_SwitchTaskPaneHost);
            _TopTaskPaneHost.ae_SwitchTaskPaneHost += new EventHandler<AB_SwitchTaskPaneHostEventArgs>(_SwitchTaskPaneHost);
            _BottomTaskPaneHost.ae_SwitchTaskPaneHost += new EventHandler<AB_SwitchTaskPaneHostEventArgs>(_SwitchTaskPaneHost);

            // Set before the queues are replayed; from here on adds and closes go straight to the
            // hosts.
            _TemplateHasBeenApplied = true;

            // A command ID in both queues is neither added nor closed, whatever order the two
            // calls came in: the load is skipped and the unload entry removed. Example: pane A
            // added and then closed before the template exists sits in both dictionaries, so A is
            // left out entirely.
            if (_TaskPanesAndLocationsToLoad != null)
            {
                foreach (var KeyPair in _TaskPanesAndLocationsToLoad)
                {
                    if (_TaskPanesAndLocationsToUnLoad != null && _TaskPanesAndLocationsToUnLoad.ContainsKey(KeyPair.Key))
                    {
                        _TaskPanesAndLocationsToUnLoad.Remove(KeyPair.Key);//Don't Load
                        continue;
                    }
                    _AddTaskPaneToHost(KeyPair.Value.Item1, KeyPair.Value.Item2);
                }
                _TaskPanesAndLocationsToLoad = null;
            }

            // Unload entries still left had no matching queued load; each is closed on its stored
            // side, with _CloseTaskPane falling back to the other hosts.
            if (_TaskPanesAndLocationsToUnLoad != null)
            {
                foreach (var KeyPair in _TaskPanesAndLocationsToUnLoad)
                {
                    _CloseTaskPane(KeyPair.Key, KeyPair.Value.Item1, KeyPair.Value.Item2);
                }
                _TaskPanesAndLocationsToUnLoad = null;
            }
        }

        /// <summary>
        /// The float flag wins: when it is set the Dock value in the arguments is not used.
        /// </summary>
        private void _SwitchTaskPaneHost(object sender, AB_SwitchTaskPaneHostEventArgs e)
        {
            if (e.ap_FloatInWindow)
            {
                _HandleFloatComand(e.ap_PresenterToBeSwitched);
            }
            else
            {
                _AddTaskPaneToHost(e.ap_PresenterToBeSwitched, e.ap_Location);
            }
        }

        /// <summary>
        /// Marks the presenter as floating and shows it in a new 300 by 500 float window, hooking
        /// the window's menu clicks and its Closed event back to this manager so the pane can be
        /// docked again or have its content returned.
        /// </summary>
        private void _HandleFloatComand(AB_TaskPanePresenter Tpp)
        {
            Tpp.ap_IsFloat = true;

            AB_FloatWindow FloatWindow = new AB_FloatWindow(true, Tpp);
            FloatWindow.ae_MenuItemClicked += new EventHandler<AB_ContextMenuClickEventArgs>(_FloatWindow_MenuItemClicked);
            FloatWindow.Closed += new EventHandler(_FloatWindow_Closed);
            FloatWindow.Width = 300;
            FloatWindow.Height = 500;
            FloatWindow.Show();
        }

        /// <summary>
        /// The window's content is cleared before it is handed back, because a WPF element can have
        /// only one logical parent and setting it on the presenter first would fail.
        /// </summary>
        void _FloatWindow_Closed(object sender, EventArgs e)
        {
            AB_FloatWindow FloatWindow = sender as AB_FloatWindow;
            object FloatedContentHolder = FloatWindow.Content;
            FloatWindow.Content = null;
            FloatWindow.ap_Presenter.Content = FloatedContentHolder;
        }

        /// <summary>
        /// Closing the window first runs _FloatWindow_Closed, which returns the content to the
        /// presenter, before the presenter is docked on the chosen side.
        /// </summary>
        private void _FloatWindow_MenuItemClicked(object sender, AB_ContextMenuClickEventArgs e)
        {
            string ClickedMenuString = e.ClickedMenuItem.Tag as string;

            AB_FloatWindow FloatWindow = sender as AB_FloatWindow;

            AB_TaskPanePresenter Presenter = FloatWindow.ap_Presenter;

            FloatWindow.Close();

            // Any tag other than the four side names, or a missing tag, leaves this null, so the
            // window is just closed and the pane is not docked again.
            Dock? TaskPaneLocation = null;

            switch (ClickedMenuString)
            {
                case "Left":
                    TaskPaneLocation = Dock.Left;
                    break;
                case "Top":
                    TaskPaneLocation = Dock.Top;
                    break;
                case "Right":
                    TaskPaneLocation = Dock.Right;
                    break;
                case "Bottom":
                    TaskPaneLocation = Dock.Bottom;
                    break;
            }

            if (TaskPaneLocation.HasValue)
            {
                _AddTaskPaneToHost(Presenter, TaskPaneLocation);
            }
        }

        /// <summary>
        /// Reads the sender's button strip visibility directly rather than the event's new value,
        /// and copies it into the flag for the sender's side on every host. Example: the left
        /// host's strip becomes hidden, so all four hosts get ap_IsLeftVisible set to false.
        /// </summary>
        private void _TaskPaneHost_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            AB_TaskPaneHost TaskPaneHost = sender as AB_TaskPaneHost;

            bool TaskPaneVisible;

            if (TaskPaneHost.PART_BtnsStackPanel.IsVisible)
                TaskPaneVisible = true;
            else
                TaskPaneVisible = false;

       

            switch (TaskPaneHost.ap_Location)
            {
                case Dock.Bottom:
                    _TopTaskPaneHost.ap_IsBottomVisible = TaskPaneVisible;
                    _LeftTaskPaneHost.ap_IsBottomVisible = TaskPaneVisible;
                    _RightTaskPaneHost.ap_IsBottomVisible = TaskPaneVisible;
                    _BottomTaskPaneHost.ap_IsBottomVisible = TaskPaneVisible;
                    break;
                case Dock.Left:
                    _TopTaskPaneHost.ap_IsLeftVisible = TaskPaneVisible;
                    _LeftTaskPaneHost.ap_IsLeftVisible = TaskPaneVisible;
                    _RightTaskPaneHost.ap_IsLeftVisible = TaskPaneVisible;
                    _BottomTaskPaneHost.ap_IsLeftVisible = TaskPaneVisible;
                    break;
                case Dock.Right:
                    _TopTaskPaneHost.ap_IsRightVisible = TaskPaneVisible;
                    _LeftTaskPaneHost.ap_IsRightVisible = TaskPaneVisible;
                    _RightTaskPaneHost.ap_IsRightVisible = TaskPaneVisible;
                    _BottomTaskPaneHost.ap_IsRightVisible = TaskPaneVisible;
                    break;
                case Dock.Top:
                    _TopTaskPaneHost.ap_IsTopVisible = TaskPaneVisible;
                    _LeftTaskPaneHost.ap_IsTopVisible = TaskPaneVisible;
                    _RightTaskPaneHost.ap_IsTopVisible = TaskPaneVisible;
                    _BottomTaskPaneHost.ap_IsTopVisible = TaskPaneVisible;
                    break;
            }
        }

        /// <summary>
        /// Marks the holder active, then asks the hosts in the order left, top, right, bottom to
        /// activate the pane; the first host that reports success ends the call.
        /// </summary>
        internal void am_ActivateTaskPane(AB_TaskPaneHolder TaskPaneHolder)
        {
            TaskPaneHolder.ap_State = AB_TaskPaneHolderState.Active; 

            if (_LeftTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane))
                return;

            if (_TopTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane))
                return;

            if (_RightTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane))
                return;

            if (_BottomTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane))
                return;
       

            // No host had the pane: the side is the holder's default unless the pane has a
            // location of its own.
            Dock Location=TaskPaneHolder.ap_DefaultLocation;
            bool IsFloated=TaskPaneHolder.ap_DefaultIsFloated;

            if (TaskPaneHolder.ap_TaskPane.ap_Location.HasValue)
                Location = TaskPaneHolder.ap_TaskPane.ap_Location.Value;
            
             // The holder's default float flag is always overwritten by the pane's own flag, so
             // only the pane decides whether it floats.
             IsFloated =TaskPaneHolder.ap_TaskPane.ap_IsFloat;
            
            if (IsFloated)
            {
                _HandleFloatComand(TaskPaneHolder.ap_TaskPane);
            }
            else
                _AddTaskPaneToHost(TaskPaneHolder.ap_TaskPane, Location);

            // Activates the pane on the chosen side after adding it; this also runs after
            // floating, when that host was never given the pane.
            switch (Location)
            {
                case Dock.Bottom:
                    _BottomTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane);
                    break;
                case Dock.Left:
                    _LeftTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane);
                    break;
                case Dock.Right:
                    _RightTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane);
                    break;
                case Dock.Top:
                    _TopTaskPaneHost.am_ActivateTaskPane(TaskPaneHolder.ap_TaskPane);
                    break;
            }
        }

        /// <summary>
        /// Marks the holder closed and closes its pane on the holder's default side, or queues the
        /// close until the template exists; a second queued close for the same command ID is
        /// ignored.
        /// </summary>
        internal void am_CloseTaskPane(AB_TaskPaneHolder TaskPaneHolder)
        {
            TaskPaneHolder.ap_State = AB_TaskPaneHolderState.Closed;

            if (_TemplateHasBeenApplied)
                _CloseTaskPane(TaskPaneHolder.ap_CommandID, TaskPaneHolder.ap_TaskPane, TaskPaneHolder.ap_DefaultLocation);
            else
            {
                if (_TaskPanesAndLocationsToUnLoad == null)
                    _TaskPanesAndLocationsToUnLoad = new Dictionary<string, Tuple<AB_TaskPanePresenter, Dock>>();

                if (!_TaskPanesAndLocationsToUnLoad.ContainsKey(TaskPaneHolder.ap_CommandID))
                    _TaskPanesAndLocationsToUnLoad.Add(TaskPaneHolder.ap_CommandID, new Tuple<AB_TaskPanePresenter, Dock>(TaskPaneHolder.ap_TaskPane, TaskPaneHolder.ap_DefaultLocation));
            }
        }

        /// <summary>
        /// Only updates the state of the first holder with the pane's command ID; no host is
        /// touched, and an unknown ID does nothing.
        /// </summary>
        internal void am_SetTaskPaneState(AB_TaskPanePresenter TaskPane, bool open)
        {
            var taskPanePresenter = ap_TaskPaneHolders.FirstOrDefault(o => o.ap_CommandID == TaskPane.ap_CommandID);

            if (taskPanePresenter == null) return;

            taskPanePresenter.ap_State = open ? AB_TaskPaneHolderState.Active : AB_TaskPaneHolderState.Closed;
        }

        /// <summary>
        /// Tries the host on the given side first, records the close on the matching persistor, and
        /// searches the other hosts only if that first host did not remove the pane.
        /// </summary>
        private void _CloseTaskPane(string commandId, AB_TaskPanePresenter pane, Dock location)
        {
            bool wasClosed = false;
            switch (location)
            {
                case Dock.Left:
                    wasClosed = _LeftTaskPaneHost.am_RemoveTaskPane(pane);
                    break;
                case Dock.Top:
                    wasClosed = _TopTaskPaneHost.am_RemoveTaskPane(pane);
                    break;
                case Dock.Bottom:
                    wasClosed = _BottomTaskPaneHost.am_RemoveTaskPane(pane);
                    break;
                case Dock.Right:
                    wasClosed = _RightTaskPaneHost.am_RemoveTaskPane(pane);
                    break;
            }

            //SET IsClosed Property of Distributed objects
            List<AB_TaskPaneStatePersistor> Tpsp = AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
            // The persistor is marked closed whether or not any host actually removed the pane.
            if (Tpsp != null)
            {
                AB_TaskPaneStatePersistor IClosed = Tpsp.FirstOrDefault(o => o.CommandID == commandId);
                if (IClosed != null)
                    IClosed.IsClosed = true;
            }

            if (wasClosed)
                return;

            // Fallback order is left, top, bottom, right, skipping the side already tried and
            // stopping at the first host that removes the pane. Example: location Top with the
            // pane in the right host: left fails, top is skipped, bottom fails, right succeeds.
            if (location != Dock.Left)
                wasClosed = _LeftTaskPaneHost.am_RemoveTaskPane(pane);
            if (!wasClosed && location != Dock.Top)
                wasClosed = _TopTaskPaneHost.am_RemoveTaskPane(pane);
            if (!wasClosed && location != Dock.Bottom)
                wasClosed = _BottomTaskPaneHost.am_RemoveTaskPane(pane);
            if (!wasClosed && location != Dock.Right)
                wasClosed = _RightTaskPaneHost.am_RemoveTaskPane(pane);
        }

        /// <summary>
        /// The arguments are defaults; a saved persistor with a side's fixed key overrides that
        /// side. Each side that ends up not auto-hide is docked, and sides that end up auto-hide
        /// are left as they are.
        /// </summary>
        public void am_SetDefaultAutoHideState(bool IsLeftAutoHide,
            bool IsTopAutoHide,
            bool IsRightAutoHide,
            bool IsBottomAutoHide)
        {
            List<AB_TaskPaneStatePersistor> TPStatePersisterObj = null;
            if (AB_FrameworkViewModel.ap_SystemEntity != null)
                TPStatePersisterObj = AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;

            if (TPStatePersisterObj != null)
            {
                // If a key appears more than once, the last entry in the list wins.
                foreach (AB_TaskPaneStatePersistor Pr in TPStatePersisterObj)
                {
                    switch (Pr.CommandID)
                    {
                        case "OBMERA_LeftDockPaneHost_IsAutoHide":
                            IsLeftAutoHide = Pr.IsAutoHide;
                            break;
                        case "OBMERA_TopDockPaneHost_IsAutoHide":
                            IsTopAutoHide = Pr.IsAutoHide;
                            break;
                        case "OBMERA_RightDockPaneHost_IsAutoHide":
                            IsRightAutoHide = Pr.IsAutoHide;
                            break;
                        case "OBMERA_BottomDockPaneHost_IsAutoHide":
                            IsBottomAutoHide = Pr.IsAutoHide;
                            break;
                    }
                }
            }

            if (!IsLeftAutoHide)
                _LeftTaskPaneHost.am_DockTaskPanes();
            if (!IsTopAutoHide)
                _TopTaskPaneHost.am_DockTaskPanes();
            if (!IsRightAutoHide)
                _RightTaskPaneHost.am_DockTaskPanes();
            if (!IsBottomAutoHide)
                _BottomTaskPaneHost.am_DockTaskPanes();
        }

        /// <summary>
        /// Loads Remembered Dock Selected Taskpannes from persister objects
        /// </summary>
        public void am_SetRememberedDockSelectedTaskPanes()
        {
            // Activates each holder whose command ID has a remembered dock-selected persistor, but
            // only when the host on the holder's default side is docked; the side checked is the
            // default, not the pane's remembered location.
            List<AB_TaskPaneStatePersistor> Tpsp = AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
            if (Tpsp != null)
            {
                foreach (AB_TaskPaneStatePersistor Tps in Tpsp)//Check all the remember taskpanes with current state
                {
                    foreach (AB_TaskPaneHolder TPH in _TaskPaneHolders)
                    {
                        if (Tps.CommandID == TPH.ap_CommandID && Tps.IsDockSelected) //Compare the remember taskpances with corressponding commandid of taskpaneholder
                        {
                            switch (TPH.ap_DefaultLocation)
                            {
                                case Dock.Bottom:
                                    if (_BottomTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.Docked)
                                    {
                                        am_ActivateTaskPane(TPH);
                                    }
                                    break;
                                case Dock.Left:
                                    if (_LeftTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.Docked)
                                    {
                                        am_ActivateTaskPane(TPH);
                                    }
                                    break;
                                case Dock.Right:
                                    if (_RightTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.Docked)
                                    {
                                        am_ActivateTaskPane(TPH);
                                    }
                                    break;
                                case Dock.Top:
                                    if (_TopTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.Docked)
                                    {
                                        am_ActivateTaskPane(TPH);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the holder overload, this removes the holder from the registry and from the
        /// queued loads, and calls the host's close method rather than its remove method. A null
        /// location means the holder's default side, and before the template exists only the
        /// registry and queue change.
        /// </summary>
        public void am_CloseTaskPane(string command, Dock? location)
        {
            var closingTaskPaneHolder = ap_TaskPaneHolders.FirstOrDefault(o => o.ap_CommandID == command);

            if (closingTaskPaneHolder != null)
            {
                switch (location ?? closingTaskPaneHolder.ap_DefaultLocation)
                {
                    case Dock.Bottom:
                        if (_BottomTaskPaneHost != null) _BottomTaskPaneHost.am_CloseTaskPane(closingTaskPaneHolder.ap_TaskPane);
                        break;
                    case Dock.Left:
                        if (_LeftTaskPaneHost != null) _LeftTaskPaneHost.am_CloseTaskPane(closingTaskPaneHolder.ap_TaskPane);
                        break;
                    case Dock.Right:
                        if (_RightTaskPaneHost != null) _RightTaskPaneHost.am_CloseTaskPane(closingTaskPaneHolder.ap_TaskPane);
                        break;
                    case Dock.Top:
                        if (_TopTaskPaneHost != null) _TopTaskPaneHost.am_CloseTaskPane(closingTaskPaneHolder.ap_TaskPane);
                        break;
                }
                // Only the first holder with this command ID is removed.
                ap_TaskPaneHolders.Remove(closingTaskPaneHolder);

                // Dropping the queued load keeps OnApplyTemplate from adding a pane that was
                // closed before the template existed.
                if (_TaskPanesAndLocationsToLoad != null)
                {
                    if (_TaskPanesAndLocationsToLoad.ContainsKey(command))
                        _TaskPanesAndLocationsToLoad.Remove(command);
                }
            }
        }

        /// <summary>
        /// Marks the holder active and registers it once, by Contains, which uses Equals. It then
        /// adds the pane on the holder's default side, or queues it until the template is applied.
        /// </summary>
        public void am_AddTaskPane(AB_TaskPaneHolder TaskPaneHolder)
        {
            List<AB_TaskPaneStatePersistor> TPStatePersisterObj;
            if (AB_FrameworkViewModel.ap_SystemEntity != null)
                TPStatePersisterObj = AB_FrameworkViewModel.ap_SystemEntity.TaskPaneStatePersisterObjects;
            else
                TPStatePersisterObj = new List<AB_TaskPaneStatePersistor>();

            TaskPaneHolder.ap_State = AB_TaskPaneHolderState.Active;

            if (!_TaskPaneHolders.Contains(TaskPaneHolder))
                _TaskPaneHolders.Add(TaskPaneHolder);

            Dock? TaskPaneLocation = TaskPaneHolder.ap_DefaultLocation;
            bool ActualIsFloat = false;

            if (ActualIsFloat)
            {
                //Determine Docking location for tpp
                if (TaskPaneLocation.HasValue)
                    TaskPaneHolder.ap_DefaultLocation = TaskPaneLocation.Value;

                _HandleFloatComand(TaskPaneHolder.ap_TaskPane);
            }
            else
            {
                if (_TemplateHasBeenApplied)
                    _AddTaskPaneToHost(TaskPaneHolder.ap_TaskPane, TaskPaneLocation);
                else
                {
                    if (_TaskPanesAndLocationsToLoad == null)
                        _TaskPanesAndLocationsToLoad = new Dictionary<string, Tuple<AB_TaskPanePresenter, Dock?>>();

                    // A second add for the same command ID before the template exists keeps the
                    // first presenter.
                    if (!_TaskPanesAndLocationsToLoad.ContainsKey(TaskPaneHolder.ap_CommandID))
                        _TaskPanesAndLocationsToLoad.Add(TaskPaneHolder.ap_CommandID, new Tuple<AB_TaskPanePresenter, Dock?>(TaskPaneHolder.ap_TaskPane, TaskPaneLocation));
                }
            }
        }

        /// <summary>
        /// Routes the presenter to the host for its side; a null Location matches no case and adds
        /// nothing. The target host must already be resolved from the template.
        /// </summary>
        private void _AddTaskPaneToHost(AB_TaskPanePresenter Tpp, Dock? Location)
        {
            switch (Location)
            {
                case Dock.Bottom:
                    _BottomTaskPaneHost.am_AddTaskPane(Tpp);
                    break;
                case Dock.Left:
                    _LeftTaskPaneHost.am_AddTaskPane(Tpp);
                    break;
                case Dock.Right:
                    _RightTaskPaneHost.am_AddTaskPane(Tpp);
                    break;
                case Dock.Top:
                    _TopTaskPaneHost.am_AddTaskPane(Tpp);
                    break;
            }
        }
   
        /// <summary>
        /// Create Objects to Persist Properties of Taskpane and Cache Them.
        /// </summary>
        internal void am_SaveTaskPaneSettings()
        {
            // Nothing is saved until the control is loaded. After that it builds one persistor per
            // holder and one per side under the fixed auto-hide keys, and hands the whole list to
            // the view model cache in one call.
            if (!this.IsLoaded)
                return;
            List<AB_TaskPaneStatePersistor> TPPObj = new List<AB_TaskPaneStatePersistor>();
            //Taskpane
            foreach (AB_TaskPaneHolder TPH in _TaskPaneHolders)
            {
                AB_TaskPaneStatePersistor TPHT = new AB_TaskPaneStatePersistor(TPH.ap_CommandID, TPH.ap_TaskPane.ap_Location);
                TPHT.IsFloat = TPH.ap_TaskPane.ap_IsFloat;
                TPHT.IsDockSelected = TPH.ap_TaskPane.ap_IsDockSelected;
                // Closed comes from the holder's state, so it reflects am_SetTaskPaneState and the
                // close methods, not the pane itself.
                TPHT.IsClosed = TPH.ap_State == AB_TaskPaneHolderState.Closed;
                TPHT.Location = TPH.ap_TaskPane.ap_Location;
                TPPObj.Add(TPHT);
            }

            //Dockpane Host
            AB_TaskPaneStatePersistor TPHHT = new AB_TaskPaneStatePersistor("OBMERA_LeftDockPaneHost_IsAutoHide", null);
            // These key strings must match the cases in am_SetDefaultAutoHideState for saved
            // auto-hide states to be restored; only the AutoHide host state sets the flag.
            if (_LeftTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.AutoHide)
                TPHHT.IsAutoHide = true;
            TPPObj.Add(TPHHT);

            TPHHT = new AB_TaskPaneStatePersistor("OBMERA_TopDockPaneHost_IsAutoHide", null);
            if (_TopTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.AutoHide)
                TPHHT.IsAutoHide = true;
            TPPObj.Add(TPHHT);

            TPHHT = new AB_TaskPaneStatePersistor("OBMERA_RightDockPaneHost_IsAutoHide", null);
            if (_RightTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.AutoHide)
                TPHHT.IsAutoHide = true;
            TPPObj.Add(TPHHT);

            TPHHT = new AB_TaskPaneStatePersistor("OBMERA_BottomDockPaneHost_IsAutoHide", null);
            if (_BottomTaskPaneHost.ap_TaskPaneState == AB_TaskPaneHostState.AutoHide)
                TPHHT.IsAutoHide = true;
            TPPObj.Add(TPHHT);

            AB_FrameworkViewModel.am_CacheTaskPanePersistors(TPPObj);
        }

        #endregion Methods
    }
}
