/*
 * Builds a WPF toolbar tray from command bar entities and reports clicks on their commands through
 * the ae_CommandClicked event. am_LoadCommandBars walks the bars for one location, adds a plain
 * toolbar for each TOOLBAR entry, and hands MENUBAR entries to a single menu toolbar. The walk
 * pauses while that menu toolbar loads and resumes from its load-complete callback. Requests that
 * arrive before any bars are loaded are queued: default button states, visual states, extra
 * toolbars, dynamic updates and post-load actions. They are replayed once the walk reaches the
 * end. Clicks from toolbar buttons, menu items and shortcut keys all go through
 * _SignalCommandClicked.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ToolBarTray : ToolBarTray, AB_ICommandBarHost, IDisposable
    {
        /// <summary>
        /// The command bars being shown. While this is null, the public setters queue their
        /// requests instead of applying them. It is set at the start of a load, not at its end, so
        /// a request made during a paused load is applied at once.
        /// </summary>
        private ObservableCollection<AB_CommandBarEntity> _CmdBars;
        /// <summary>
        /// Visual states requested before any bars were loaded, applied in order and cleared when a
        /// load completes.
        /// </summary>
        private List<AB_CommandState> _CmdStates = new List<AB_CommandState>();
        private AB_MenuToolbar menuToolbar;
        private Menu menu;
        private AB_SwitchToolbar _SwitchToolbar = new AB_SwitchToolbar();
        private AB_ImageButton sw = new AB_ImageButton();
        /// <summary>
        /// Location filter for the current load; only bars whose CommandBarLocation equals this
        /// string are added.
        /// </summary>
        private string _CommandBarLocation;
        private AB_INextPrevManager _NextPrevManager;
        private bool _ShowNextPrev;
        private bool _VisualStateNeedsChanged;
        private bool _LoadingCmdBars;
        /// <summary>
        /// Last selection or detail mode passed in, kept so a request made before loading can be
        /// replayed with the same value.
        /// </summary>
        private string _ContentState;
        private bool _SetDefaultButtonStatesRequested;
        /// <summary>
        /// Actions run once at the end of the next completed load, then discarded.
        /// </summary>
        private List<Action> _LoadActions;
        private IList _DynamicCommandBarCollection;
        /// <summary>
        /// Dynamic bar collection received before loading, applied when the load completes. Only
        /// the most recent one is kept.
        /// </summary>
        private IList _TempDynamicCollect;

        /// <summary>
        /// True from the moment the menu toolbar is created until its load-complete callback has
        /// resumed the load. It stops the resumed call from treating itself as a fresh load when
        /// the menu bar was the first item and iterator is still 0.
        /// </summary>
        bool _WaitingForMenuBarToLoad = false;
        /// <summary>
        /// Toolbars passed to am_AddToolbar before any bars were loaded. _HaveToolbarsToAdd tells
        /// whether this list has anything to replay.
        /// </summary>
        private List<ToolBar> _ToolbarsToAdd = new List<ToolBar>();
        private bool _HaveToolbarsToAdd = false;

        private bool _AddDynamicToolbars = false;

        /// <summary>
        /// Marks separators that am_SetCommandVisualState collapsed itself, so it can show them
        /// again later when they no longer need hiding. The table is static, so it is shared by
        /// every tray. Its keys are held weakly, so a marker does not keep an element alive.
        /// </summary>
        private static readonly ConditionalWeakTable<AB_CommandBarElementEntity, object> _CollapsedSeparators = new ConditionalWeakTable<AB_CommandBarElementEntity, object>();

        public ObservableCollection<AB_CommandBarEntity> ap_CurrentCommandBars
        {
            get { return _CmdBars; }
        }

        /// <summary>
        /// AB_ToolBarTray Constructor
        /// </summary>
        public AB_ToolBarTray()
        {
            // Both kinds of bar are shown by default. Callers may turn either off before the load
            // runs, since the filter reads these flags during the walk.
            ap_ShowMenuCommandBars = true;
            ap_ShowToolBarCommandBars = true;
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            // handledEventsToo is true, so the switch toolbar's clicks reach the handler even
            // after an inner button has marked the event handled. The handler itself then skips
            // events that are already handled.
            _SwitchToolbar.AddHandler(Button.ClickEvent, new RoutedEventHandler(_ToolbarButton_OnClick), true);
            // This is a resource reference rather than a direct lookup, so the style is resolved
            // whenever the resource becomes available or changes.
            SetResourceReference(StyleProperty, "AB_ToolbarTrayDefaultStyle");
            Loaded += new RoutedEventHandler(AB_ToolBarTray_Loaded);
        }

        /// <summary>
        /// Called when the selected module changes, so that the toolbar can disable itself until the new
        /// set of toolbars has loaded.
        /// </summary>
        public void am_SelectedModuleChanging()
        {
            // Disables the tray and holds a fixed minimum height while the old bars are replaced.
            // _LoadCommandBars sets IsEnabled back to true and MinHeight back to 0 when a fresh
            // load starts.
            IsEnabled = false;
            MinHeight = 51.0;
        }

        /// <summary>
        /// Called when the ToolbarTray is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AB_ToolBarTray_Loaded(Object sender, RoutedEventArgs e)
        {
            // Forces the template to be applied when nothing has been built yet, so the tray has a
            // visual tree before its bands are set.
            if (VisualChildrenCount == 0)
                ApplyTemplate();

            try
            {
                if (Name == null || Name == "")
                    Name = "AB_ToolBarTray";

                if (ap_ShowToolBarCommandBars)
                {
                    if (ap_ShowMenuCommandBars)
                    {
                        // When menu bars are shown, the switch toolbar goes in band 1, the same
                        // band _AddToolbar uses for ordinary toolbars. Otherwise both use band 0.
                        _SwitchToolbar.Band = 1;
                    }
                    else
                    {
                        _SwitchToolbar.Band = 0;
                    }
                    // This value is int.MaxValue minus 99. It sorts the switch toolbar after any
                    // toolbar in the same band whose BandIndex is lower.
                    _SwitchToolbar.BandIndex = 2147483548;
                }

            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Sets the default command states when when new, open, display modes
        /// </summary>
        /// <param name="selectionType"></param>
        public void am_SetDefaultButtonStatesForSelectionOrDetailMode(String selectionType)
        {
            // The mode is stored before the check so that, if nothing is loaded yet,
            // _LoadCommandBars can replay the call with the same value.
            _ContentState = selectionType;

            if (_CmdBars != null)
            {
                // Each recognised mode is forwarded to the toolbars. Any other string, including
                // null, does nothing beyond being stored.
                switch (selectionType)
                {
                    case "ONE": { am_OneSelected(); break; }
                    case "ZERO": { am_ZeroSelected(); break; }
                    case "MULTIPLE": { am_MultipleSelected(); break; }
                    case "OPEN": { am_OpenState(); break; }
                    case "DISPLAY": { am_DisplayState(); break; }
                    case "NEW": { am_NewState(); break; }
                }
            }
            else
            {
                // Deferred until the end of the next completed load, which clears this flag and
                // calls this method again with _ContentState.
                _SetDefaultButtonStatesRequested = true;
            }
        }

        /// <summary>
        /// Called when the template is loaded
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Handles a user shortcut key combination
        /// </summary>
        /// <param name="shortCutKeyCombo"></param>
        /// <param name="e"></param>
        public void am_HandleUserShortCutKey(String shortCutKeyCombo, KeyEventArgs e)
        {
            // The menu toolbar gets the first chance at the key. The tray's own bars are searched
            // only if the menu left the event unhandled.
            if (menuToolbar != null)
                menuToolbar.am_HandleUserShortCutKey(shortCutKeyCombo, e);

            if (e.Handled)
                return;

            if (ap_CurrentCommandBars != null)
            {
                // Flattens the top-level elements of every loaded bar. Sub-menus are reached
                // through the recursion in am_FindCommandInCommandBars.
                AB_CommandBarElementEntity cbe = am_FindCommandInCommandBars(ap_CurrentCommandBars.SelectMany(x => x.CommandBarElements), shortCutKeyCombo);
                if (cbe != null)
                {
                    // The key is consumed as soon as a matching command is found, even if that
                    // command is disabled. The command is raised only when IsEnabled is true; a
                    // null value counts as disabled.
                    e.Handled = true;
                    if (cbe.Command.IsEnabled ?? false)
                        _SignalCommandClicked(cbe, e, cbe.CommandID);
                }
            }
        }

        /// <summary>
        /// Finds command bar element with short cut key combo
        /// </summary>
        /// <param name="commandBarElements"></param>
        /// <param name="shortCutKeyCombo"></param>
        /// <returns></returns>
        protected virtual AB_CommandBarElementEntity am_FindCommandInCommandBars(IEnumerable<AB_CommandBarElementEntity> commandBarElements, string shortCutKeyCombo)
        {
            // Depth-first search that returns the first element whose shortcut matches, using an
            // ordinal case-insensitive comparison, so "Ctrl+S" matches "CTRL+s". An element
            // without a match is searched through its sub-menu. Returns null when nothing matches.
            foreach (AB_CommandBarElementEntity curCmdBarElem in commandBarElements)
            {
                if (curCmdBarElem.Command != null && !String.IsNullOrWhiteSpace(curCmdBarElem.Command.CommandShortcut) && curCmdBarElem.Command.CommandShortcut.Equals(shortCutKeyCombo, StringComparison.OrdinalIgnoreCase))
                {
                    return curCmdBarElem;
                }
                else if (curCmdBarElem.SubMenuCommandBar != null)
                {
                    AB_CommandBarElementEntity cbe = am_FindCommandInCommandBars(curCmdBarElem.SubMenuCommandBar.CommandBarElements, shortCutKeyCombo);
                    if (cbe != null)
                    {
                        return cbe;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Called when a toolbar button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ToolbarButton_OnClick(Object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing while the tray is disabled, for example between
                // am_SelectedModuleChanging and the next load. Events already handled elsewhere
                // are also skipped.
                if (!IsEnabled || e.Handled)
                    return;

                FrameworkElement fe = e.OriginalSource as FrameworkElement;
                if (fe == null)
                    return;

                AB_CommandBarElementEntity cbe = null;
                // With no DataContext, the command ID comes from the source or its nearest visual
                // ancestor that implements an interface named AB_IQueryCommandID. The interface is
                // matched by name through reflection. A new element entity is built that carries
                // only that ID.
                if (fe.DataContext == null)
                {
                    DependencyObject parentRef = null;

                    if (e.OriginalSource.GetType().GetInterface("AB_IQueryCommandID") == null)
                    {
                        parentRef = _findSuitableParentForQueryCommand(e.OriginalSource as DependencyObject);
                    }
                    else
                    {
                        parentRef = e.OriginalSource as DependencyObject;
                    }

                    if (parentRef != null)
                    {
                        String cmdID = (parentRef as AB_IQueryCommandID).am_QueryCommandID();

                        cbe = new AB_CommandBarElementEntity()
                        {
                            CommandID = cmdID
                        ,
                            Command = new AB_CommandEntity() { CommandID = cmdID }
                        };
                    }
                }
                else if (fe.DataContext.GetType() == typeof(AB_CommandBarElementEntity))
                {
                    cbe = fe.DataContext as AB_CommandBarElementEntity;
                }
                else if (fe.TemplatedParent != null && fe.TemplatedParent is FrameworkElement &&
                    ((FrameworkElement)fe.TemplatedParent).TemplatedParent != null && ((FrameworkElement)fe.TemplatedParent).TemplatedParent is FrameworkElement &&
                    ((FrameworkElement)((FrameworkElement)fe.TemplatedParent).TemplatedParent).DataContext.GetType() == typeof(AB_CommandBarElementEntity))
                {
                    cbe = ((FrameworkElement)((FrameworkElement)fe.TemplatedParent).TemplatedParent).DataContext as AB_CommandBarElementEntity;
                }
                if (cbe != null)
                    _SignalCommandClicked(cbe, e, cbe.Command.CommandID);
            }
            catch (Exception Ex)
            {
                // Any failure while resolving the clicked element is logged and swallowed, so the
                // click raises no event.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Finds parent element for AB_IQueryCommandId
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        private DependencyObject _findSuitableParentForQueryCommand(DependencyObject child)
        {
            //reach the parent
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            //check if the parent matches the type we're looking for
            if (parentObject == null)
            {
                //thats it if parentObject is null -> nothing else to do
                return null;
            }
            else if (parentObject.GetType().GetInterface("AB_IQueryCommandID") != null)
            {
                return parentObject;
            }
            else
                return _findSuitableParentForQueryCommand(parentObject);
        }

        /// <summary>
        /// Raise the ae_CommandClicked event.
        /// </summary>
        /// <param name="cbe"></param>
        /// <param name="e"></param>
        /// <param name="CommandID"></param>
        internal void _SignalCommandClicked(AB_CommandBarElementEntity cbe, RoutedEventArgs e, String CommandID)
        {
            // Handled is cleared before subscribers run, so after this call the routed event is
            // handled only if a subscriber marks it so. This includes the Handled = true set by
            // am_HandleUserShortCutKey.
            e.Handled = false;
            if (ae_CommandClicked != null)
            {
                ae_CommandClicked(cbe, e, CommandID);
            }
        }

        /// <summary>
        /// Removes all command bars.
        /// </summary>
        public void am_RemoveAllCmdBars()
        {
            // Clearing _CmdBars makes ap_IsLoaded false and makes later setter calls queue their
            // requests until the next load.
            if (_CmdBars != null)
            {
                _CmdBars = null;
            }

            if (ToolBars != null)
            {
                foreach (ToolBar tBar in ToolBars)
                {
                    // The switch toolbar keeps its click handler so it can be added again after a
                    // reload. It is still removed from the tray by Clear below. During Dispose,
                    // _Disposed is already true, so it is torn down like the rest.
                    if (tBar == _SwitchToolbar && !_Disposed)
                        continue;
                    // A new delegate instance is enough to remove the handler, because delegates
                    // compare equal by target and method.
                    tBar.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(_ToolbarButton_OnClick));
                    System.Windows.Data.BindingOperations.ClearAllBindings(tBar);
                    tBar.ItemsSource = null;
                    var disposable = tBar as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                ToolBars.Clear();
            }

            if (menuToolbar != null)
            {
                // Unsubscribes before disposing, so a late load-complete callback cannot resume a
                // load into a tray that has been cleared.
                menuToolbar.ae_CommandClick -= new AB_MenuToolbar.ad_CommandClick(menuToolbar_ae_CommandClick);
                menuToolbar.ae_LoadComplete -= new AB_MenuToolbar.ad_DoneLoading(menuToolbar_AB_LoadComplete);
                menuToolbar.Dispose();
                menuToolbar = null;
            }
        }

        public void am_LoadCommandBars(ObservableCollection<AB_CommandBarEntity> commandBars, String location, Boolean showNextPrevToolbar, AB_INextPrevManager nextPrevBindingObject = null)
        {
            // On the UI thread the load runs synchronously. From any other thread it is posted to
            // the dispatcher and runs later, after this call has returned.
            if (Dispatcher.CheckAccess())
            {
                _LoadCommandBars(commandBars, location, showNextPrevToolbar, nextPrevBindingObject);
            }
            else
            {
                Dispatcher.BeginInvoke(new Action<ObservableCollection<AB_CommandBarEntity>, String, Boolean, AB_INextPrevManager>(_LoadCommandBars),
                    new object[] { commandBars, location, showNextPrevToolbar, nextPrevBindingObject });
            }
        }

        public event ad_CommandClick ae_CommandClicked;
        public delegate void ad_CommandClick(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, String CommandID);

        /// <summary>
        /// The action does not run immediately, even if bars are already loaded. It waits for the
        /// end of the next load that reaches the last bar.
        /// </summary>
        public void am_RegisterPostLoadAction(Action action)
        {
            if (_LoadActions == null)
                _LoadActions = new List<Action>();

            _LoadActions.Add(action);
        }

        public Boolean ap_IsLoaded
        {
            // True for any non-empty bar collection. Because _CmdBars is set at the start of a
            // load, this is already true while a load is paused for the menu.
            get { return (_CmdBars != null && _CmdBars.Count > 0); }
        }

        public Boolean ap_ShowMenuCommandBars { get; set; }
        public Boolean ap_ShowToolBarCommandBars { get; set; }

        /// <summary>
        /// Position of the next bar to process. It persists between calls so a load paused for the
        /// menu toolbar resumes where it stopped. It is reset to 0 only when the walk reaches the
        /// end.
        /// </summary>
        private int iterator = 0;
        private void _LoadCommandBars(ObservableCollection<AB_CommandBarEntity> commandBars, String Location, Boolean ShowNextPrevToolbar, AB_INextPrevManager NextPrevManager)
        {
            _CommandBarLocation = Location;
            _NextPrevManager = NextPrevManager;
            _ShowNextPrev = ShowNextPrevToolbar;

            // A fresh load starts either when no walk is in progress and the tray is not waiting
            // for the menu, or when no bars are held. In that case the old bars are torn down and
            // the new collection is taken. A resumed call skips this block and keeps using the
            // existing _CmdBars, ignoring the commandBars argument.
            if ((iterator == 0 && ToolBars.Count >= 0 && !_WaitingForMenuBarToLoad) || _CmdBars == null)
            {
                am_RemoveAllCmdBars();

                _CmdBars = commandBars;
                _LoadingCmdBars = true;
                IsEnabled = true;
                MinHeight = 0.0;

            }

            while (iterator < _CmdBars.Count)
            {
                AB_CommandBarEntity item = _CmdBars.ElementAt(iterator);

                // Skipped entries are sub-menus, bars for another location, and bars of a kind
                // switched off by ap_ShowMenuCommandBars or ap_ShowToolBarCommandBars. Only
                // iterator advances for these.
                if (item.CommandBarLocation != _CommandBarLocation || item.IsSubMenu || ((item.CommandBarType == "MENUBAR" && !ap_ShowMenuCommandBars) || (item.CommandBarType == "TOOLBAR" && !ap_ShowToolBarCommandBars)))
                    iterator++;
                else
                {
                    // The first MENUBAR entry creates the menu toolbar and returns without
                    // advancing iterator. menuToolbar_AB_LoadComplete later calls back in, and the
                    // same entry is then added to the now-existing menu toolbar. Later MENUBAR
                    // entries go straight to _AddCmdBar.
                    if (item.CommandBarType == "MENUBAR" && menuToolbar == null)
                    {
                        this.menuToolbar = new AB_MenuToolbar();
                        this.menuToolbar.ae_CommandClick += new AB_MenuToolbar.ad_CommandClick(this.menuToolbar_ae_CommandClick);
                        this.menuToolbar.ae_LoadComplete += new AB_MenuToolbar.ad_DoneLoading(this.menuToolbar_AB_LoadComplete);
                        // The menu toolbar's width follows the tray's ActualWidth, so it spans the
                        // whole tray.
                        var binding = new System.Windows.Data.Binding("ActualWidth");
                        binding.Source = this;
                        binding.Mode = System.Windows.Data.BindingMode.Default;
                        this.menuToolbar.SetBinding(System.Windows.FrameworkElement.WidthProperty, binding);
                        this.ToolBars.Add(this.menuToolbar);
                        _WaitingForMenuBarToLoad = true;
                        return;
                    }
                    else
                    {
                        _AddCmdBar(item);
                        iterator++;

                    }
                }
            }

            // Reached only when the walk finishes. A paused walk returns earlier, so the queued
            // work below runs once per completed load.
            if (iterator == _CmdBars.Count)
            {
                iterator = 0;
                _LoadingCmdBars = false;

                // The switch toolbar is shown only for the BROWSER and SYSTEM locations, only when
                // an Application exists, and only when the system property allows it.
                if ((_CommandBarLocation == "BROWSER" || _CommandBarLocation == "SYSTEM") && System.Windows.Application.Current != null)
                {
                    if (AB_SystemController.ap_SystemPropertyMethods.ap_ShowSwitchToRibbonsCmdBar)
                    {
                        _SwitchToolbar.BandIndex = 2147483548;
                        ToolBars.Add(_SwitchToolbar);
                    }
                }

                // Queued work is replayed in this order: extra toolbars, dynamic updates, default
                // button states, visual states, post-load actions. Toolbars are therefore in place
                // before the state methods loop over ToolBars, and visual states are applied after
                // the mode-based defaults.
                if (_HaveToolbarsToAdd)
                {
                    foreach (ToolBar tBar in _ToolbarsToAdd)
                    {
                        am_AddToolbar(tBar);
                    }
                    _ToolbarsToAdd.Clear();
                    _HaveToolbarsToAdd = false;
                }

                if (_AddDynamicToolbars)
                {
                    am_AddDynamicToolbars(_TempDynamicCollect);
                    _AddDynamicToolbars = false;
                    // This clears the list object the caller passed to am_AddDynamicToolbars, not
                    // a copy. _DynamicCommandBarCollection refers to that same list.
                    _TempDynamicCollect.Clear();
                }

                if (_SetDefaultButtonStatesRequested)
                {
                    _SetDefaultButtonStatesRequested = false;
                    am_SetDefaultButtonStatesForSelectionOrDetailMode(_ContentState);
                }

                if (_VisualStateNeedsChanged)
                {
                    foreach (AB_CommandState cs in _CmdStates)
                    {
                        am_SetCommandVisualState(cs);
                    }
                    _CmdStates.Clear();
                    _VisualStateNeedsChanged = false;
                }

                if (_LoadActions != null && _LoadActions.Count > 0)
                {
                    _LoadActions.ForEach(p => p.Invoke());
                    _LoadActions.Clear();
                }
            }
        }

        /// <summary>
        /// Adds toolbar to toolbar tray
        /// </summary>
        /// <param name="toolBar"></param>
        private void _AddToolbar(ToolBar toolBar)
        {
            // Ordinary toolbars go in band 1 when a menu bar may occupy band 0, and in band 0
            // otherwise.
            if (!ap_ShowMenuCommandBars)
                toolBar.Band = 0;
            else
                toolBar.Band = 1;
            // handledEventsToo is true so that button clicks reach _ToolbarButton_OnClick through
            // the bubbling route.
            toolBar.AddHandler(Button.ClickEvent, new RoutedEventHandler(_ToolbarButton_OnClick), true);
            ToolBars.Add(toolBar);
        }

        /// <summary>
        /// Handler for Menu button click event
        /// </summary>
        /// <param name="CommandBarElement"></param>
        /// <param name="e"></param>
        void menuToolbar_ae_CommandClick(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e)
        {
            // Menu clicks go through the same event as toolbar clicks, using the ID taken from the
            // element's Command.
            _SignalCommandClicked(CommandBarElement, e, CommandBarElement.Command.CommandID);
        }

        /// <summary>
        /// Sets command visual state for command defined in AB_CommandState
        /// </summary>
        /// <param name="commandBars"></param>
        /// <param name="CommandState"></param>
        public static void am_SetCommandVisualState(IEnumerable<AB_CommandBarEntity> commandBars, AB_CommandState CommandState)
        {
            if (commandBars != null)
            {
                foreach (AB_CommandBarEntity cbe in commandBars)
                {
                    foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                    {
                        if (cbee.Command.CommandID == CommandState.ap_CommandID)
                        {
                            cbee.Command.IsOverridden = true;
                            if (CommandState.ap_IsVisibile)
                                cbee.Command.Visiblity = Visibility.Visible;
                            else
                                cbee.Command.Visiblity = Visibility.Collapsed;
                            cbee.Command.IsChecked = CommandState.ap_IsChecked;
                            cbee.Command.IsEnabled = CommandState.ap_IsEnabled;
                            cbee.ap_Parameter = CommandState.ap_Parameter;
                            break;
                        }
                        else if (cbee.ElementType == "SUB-MENU" && cbee.SubMenuCommandBar != null)
                        {
                            am_SetCommandVisualState(new AB_CommandBarEntity[] { cbee.SubMenuCommandBar }, CommandState);
                        }
                    }

                    // Separator pass: among visible elements, plus separators collapsed earlier by
                    // this code, a separator is collapsed if it is the first such element or
                    // follows another separator. A collapsed separator still counts as the
                    // previous element. For example, [SEP, A, SEP, SEP, B] hides the first and the
                    // last separator. If A is later hidden, the middle separator becomes first and
                    // is hidden too.
                    String prevElemType = "";
                    Boolean firstTime = true;
                    foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                    {
                        object collapsedMarker;
                        Boolean collapsedHere = _CollapsedSeparators.TryGetValue(cbee, out collapsedMarker);
                        if (cbee.Command.Visiblity == Visibility.Visible || collapsedHere)
                        {
                            if ((cbee.ElementType != null && cbee.ElementType == "SEPARATOR" && prevElemType == "SEPARATOR") || ((cbee.ElementType != null && cbee.ElementType == "SEPARATOR") && firstTime))
                            {
                                cbee.Command.IsOverridden = true;
                                cbee.Command.IsVisible = false;
                                cbee.Command.Visiblity = Visibility.Collapsed;
                                if (!collapsedHere)
                                    _CollapsedSeparators.Add(cbee, new object());
                            }
                            else if (collapsedHere)
                            {
                                cbee.Command.IsVisible = true;
                                cbee.Command.Visiblity = Visibility.Visible;
                                _CollapsedSeparators.Remove(cbee);
                            }
                            firstTime = false;
                            prevElemType = cbee.ElementType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the command visual state
        /// </summary>
        /// <param name="commandState"></param>
        /// <param name="commandBars"></param>
        /// <returns></returns>
        public Boolean am_GetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            // Uses the given bars, or the loaded ones if none are given. Returns false when
            // neither exists or no element carries the ID.
            if (_CmdBars != null || commandBars != null)
            {
                IEnumerable<AB_CommandBarEntity> barsTOSet = commandBars ?? _CmdBars;
                foreach (AB_CommandBarEntity cbe in barsTOSet)
                {
                    foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                    {
                        // The first match, searched depth-first, fills the passed state object in
                        // place. The return value only tells whether a match was found.
                        if (cbee.Command.CommandID == commandState.ap_CommandID)
                        {
                            commandState.ap_IsChecked = cbee.Command.IsChecked;
                            commandState.ap_IsVisibile = cbee.Command.Visiblity == Visibility.Visible;
                            commandState.ap_IsEnabled = cbee.Command.IsEnabled;
                            commandState.ap_Parameter = cbee.ap_Parameter;
                            return true;
                        }
                        else if (cbee.ElementType == "SUB-MENU" && cbee.SubMenuCommandBar != null)
                        {
                            Boolean retVal = am_GetCommandVisualState(commandState, new AB_CommandBarEntity[] { cbee.SubMenuCommandBar });

                            if (retVal)
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the command visual state
        /// </summary>
        /// <param name="commandState"></param>
        /// <param name="commandBars"></param>
        public void am_SetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            // When nothing is loaded, the state is queued and later applied to _CmdBars. The
            // commandBars argument is not kept. When bars are loaded, the given bars are used, or
            // all loaded bars if none are given.
            if (_CmdBars != null)
            {
                am_SetCommandVisualState(commandBars ?? _CmdBars, commandState);
            }
            else
            {
                _VisualStateNeedsChanged = true;
                _CmdStates.Add(commandState);
            }
        }

        /// <summary>
        /// Add command bar to command bars
        /// </summary>
        /// <param name="toolbarToAdd"></param>
        public void am_AddToolbar(ToolBar toolbarToAdd)
        {
            // Before any load the toolbar is queued and added when the next load completes. After
            // a load it is added at once.
            if (_CmdBars != null)
            {
                _AddToolbar(toolbarToAdd);
            }
            else
            {
                _HaveToolbarsToAdd = true;
                _ToolbarsToAdd.Add(toolbarToAdd);
            }
        }

        /// <summary>
        /// Adds a command bar i.e. AB_CommandBarEntity to command bars
        /// </summary>
        /// <param name="item"></param>
        private void _AddCmdBar(AB_CommandBarEntity item)
        {
            // Only MENUBAR and TOOLBAR are handled; any other type adds nothing. The MENUBAR case
            // relies on _LoadCommandBars having created menuToolbar first.
            switch (item.CommandBarType)
            {
                case "MENUBAR":
                    {
                        try
                        {
                            menuToolbar.am_AddMenu(item);
                        }
                        catch (Exception ex)
                        {
                            // A failure to add a menu is shown to the user in a message box and
                            // does not stop the rest of the load.
                            MessageBox.Show(ex.ToString());
                        }
                        break;
                    }
                case "TOOLBAR":
                    {
                        AB_ToolBar bar = new AB_ToolBar();
                        bar.ToolTip = item.CommandBarName;

                        // Elements of type USERCONTROL are given this tray as their host before
                        // the bar binds to them.
                        foreach (AB_CommandBarElementEntity CBE in item.CommandBarElements.Where(o => o.ElementType == "USERCONTROL"))
                            CBE.ap_Host = this;

                        bar.ItemsSource = item.CommandBarElements;
                        // The entity is stored in Tag so am_AddDynamicToolbars can later find this
                        // toolbar by CommandBarName.
                        bar.Tag = item;
                        _AddToolbar(bar);
                        break;
                    }
            }
        }

        /// <summary>
        /// Add, refresh command bar collection on already loaded command bar collection (ap_CurrentCommandBars)
        /// </summary>
        /// <param name="commandBarCollection"></param>
        public void am_AddDynamicToolbars(IList commandBarCollection)
        {
            // Before any load, only the last collection passed is kept and applied when the load
            // completes. After a load, each entry replaces an existing bar with the same name.
            // Entries with no matching bar are ignored, so this never adds new bars.
            if (_CmdBars != null)
            {
                foreach (AB_CommandBarEntity cbe in commandBarCollection)
                {
                    if (cbe.CommandBarType == "MENUBAR")
                    {
                        if (menuToolbar != null && menuToolbar.ap_Menu != null && menuToolbar.ap_Menu.Items != null)
                        {
                            AB_CommandBarEntity myCmdBar = null;
                            // Every item of the menu is treated as an AB_CommandBarEntity and
                            // compared by name.
                            foreach (AB_CommandBarEntity cmdBar in menuToolbar.ap_Menu.Items)
                            {
                                if (cmdBar.CommandBarName == cbe.CommandBarName)
                                {
                                    myCmdBar = cmdBar;
                                    break;
                                }
                            }
                            if (myCmdBar != null) //if we had existing items before then update that command bar entity.
                            {
                                // The new entity is inserted at the old one's index, which pushes
                                // the old one to index + 1, where it is removed. For example, an
                                // old bar at index 2 is replaced in place at index 2.
                                int index = menuToolbar.ap_Menu.Items.IndexOf(myCmdBar);
                                menuToolbar.ap_Menu.Items.Insert(index, cbe);
                                menuToolbar.ap_Menu.Items.RemoveAt(index + 1);
                            }
                        }
                    }
                    else if (cbe.CommandBarType == "TOOLBAR")
                    {
                        ToolBar updateToolbar = null;
                        foreach (ToolBar tbar in ToolBars)
                        {
                            if (tbar.Tag != null && tbar.Tag is AB_CommandBarEntity && ((AB_CommandBarEntity)tbar.Tag).CommandBarName == cbe.CommandBarName)
                            {
                                updateToolbar = tbar;
                                break;
                            }
                        }
                        if (updateToolbar != null)
                        {
                            // ItemsSource is set to null first so the toolbar rebuilds its items
                            // even if the same collection instance is passed.
                            updateToolbar.ItemsSource = null;
                            updateToolbar.ItemsSource = cbe.CommandBarElements;
                            updateToolbar.Tag = cbe;
                        }

                        // Also replaces the elements of every loaded entity with that name.
                        // Shortcut lookup and visual-state calls read these loaded entities.
                        foreach (AB_CommandBarEntity cmdBar in _CmdBars.Where(cmdBar => cmdBar.CommandBarName == cbe.CommandBarName))
                        {
                            cmdBar.CommandBarElements = cbe.CommandBarElements;
                        }
                    }
                }

                _DynamicCommandBarCollection = commandBarCollection;
            }
            else
            {
                _AddDynamicToolbars = true;
                _TempDynamicCollect = commandBarCollection;
            }
        }

        /// <summary>
        /// This method is called after the menu toolbrar finishes loading.
        /// </summary>
        void menuToolbar_AB_LoadComplete(object o)
        {
            if (menuToolbar != null)
            {
                // Keeps the menu produced by the menu toolbar once it has finished loading.
                menu = menuToolbar.ap_Menu;
            }

            if (_CmdBars != null)
            {
                // Resumes the paused walk. _WaitingForMenuBarToLoad is still true during this
                // call, so the walk continues from iterator instead of starting over. The flag is
                // cleared only afterwards.
                am_LoadCommandBars(_CmdBars, _CommandBarLocation, _ShowNextPrev, _NextPrevManager);
            }

            _WaitingForMenuBarToLoad = false;
        }

        public void am_ZeroSelected()
        {
            // Only toolbars that implement the selection interface are told. An exception from one
            // toolbar is swallowed so the remaining toolbars are still updated.
            foreach (Object obj in ToolBars)
            {
                try
                {
                    if (obj is AB_RespondsToDifferentSelectionAndOpenStatesInterface)
                    {
                        ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_ZeroSelected();
                    }
                }
                catch
                { }
            }
        }

        public void am_OneSelected()
        {
            foreach (Object obj in ToolBars)
            {
                try
                {
                    if (obj is AB_RespondsToDifferentSelectionAndOpenStatesInterface)
                    {
                        ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_OneSelected();
                    }
                }
                catch
                { }
            }
        }

        public void am_MultipleSelected()
        {
            foreach (Object obj in ToolBars)
            {
                try
                {
                    if (obj is AB_RespondsToDifferentSelectionAndOpenStatesInterface)
                    {
                        ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_MultipleSelected();
                    }
                }
                catch
                { }
            }
        }

        public void am_NewState()
        {
            // Every toolbar is cast directly. One that does not implement the interface throws an
            // invalid cast, which the empty catch swallows. Each toolbar's visibility is then
            // rechecked, since the state change may have hidden all its commands.
            foreach (Object obj in ToolBars)
            {
                try
                {
                    ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_NewState();
                }
                catch
                { }
                if (obj is ToolBar)
                {
                    _CheckToolbarVisibleItems(obj as ToolBar);
                }
            }
        }

        /// <summary>
        /// Same pattern as am_NewState: forward the state where supported, then collapse any
        /// toolbar left with no visible command.
        /// </summary>
        private void am_OpenState()
        {
            foreach (Object obj in ToolBars)
            {
                try
                {
                    ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_OpenState();
                }
                catch
                { }
                if (obj is ToolBar)
                {
                    _CheckToolbarVisibleItems(obj as ToolBar);
                }
            }
        }

        /// <summary>
        /// Same pattern as am_NewState, applied to the display state.
        /// </summary>
        private void am_DisplayState()
        {
            foreach (Object obj in ToolBars)
            {
                try
                {
                    ((AB_RespondsToDifferentSelectionAndOpenStatesInterface)obj).am_DisplayState();
                }
                catch
                { }
                if (obj is ToolBar)
                {
                    _CheckToolbarVisibleItems(obj as ToolBar);
                }
            }
        }
        /// <summary>
        /// Collapses the toolbar only when every item is an AB_CommandBarElementEntity whose
        /// command is not Visible. Any item of another type counts as visible. An empty toolbar
        /// keeps whatever visibility it had.
        /// </summary>
        private static void _CheckToolbarVisibleItems(ToolBar tBar)
        {
            if (tBar.Items.Count > 0)
            {
                Boolean anyVisible = false;
                foreach (object itm in tBar.Items)
                {
                    if (itm is AB_CommandBarElementEntity)
                    {
                        if ((itm as AB_CommandBarElementEntity).Command.Visiblity == Visibility.Visible)
                        {
                            anyVisible = true;
                            break;
                        }
                    }
                    else
                    {
                        anyVisible = true;
                        break;
                    }
                }
                if (anyVisible)
                {
                    tBar.Visibility = Visibility.Visible;
                }
                else
                {
                    tBar.Visibility = Visibility.Collapsed;
                }
            }
        }

        #region Implementation of IDisposable

        private Boolean _Disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs at most once. _Disposed is set before am_RemoveAllCmdBars so that call also tears
        /// down the switch toolbar. From the finalizer (Disposing false), only the next/previous
        /// manager reference is dropped. No other objects are touched on that path.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (Disposing)
                {
                    am_RemoveAllCmdBars();
                }

                _NextPrevManager = null;

                if (Disposing)
                    System.Windows.Data.BindingOperations.ClearAllBindings(this);
            }
        }

        #endregion

        #region Destructor

        /// <summary>
        /// Finalizer path. It reaches only the part of Dispose that does not touch other objects,
        /// since those may already have been finalized.
        /// </summary>
        ~AB_ToolBarTray()
        {
            Dispose(false);
        }

        #endregion
    }
}
