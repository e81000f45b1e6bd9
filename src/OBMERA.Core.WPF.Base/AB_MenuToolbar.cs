/*
 * Hosts a WPF Menu inside a toolbar, builds it from command-bar entities, and turns menu clicks
 * and shortcut keys into one ae_CommandClick event. am_AddMenu adds each command bar to the Menu.
 * For bars named "_Window" and "_Navigator" it first swaps placeholder elements for generated
 * entries: open windows, applications with their modules, recent modules and navigator favorites.
 * Menu item containers are created lazily, so the class listens to ItemContainerGenerator status
 * changes level by level, records hooked MenuItems in _CmdBarMenuItems, and wires Click on COMMAND
 * items once their containers exist. The interface methods walk the element tree and set each
 * command's visibility and enabled flag from single-letter state codes, and Dispose detaches the
 * static event subscriptions made in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ShellIcons;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Toolbar whose visible content is the Menu held in ap_Menu; the template part
    /// PART_MenuPresenter receives it in OnApplyTemplate.
    /// </summary>
    public class AB_MenuToolbar : ToolBar, AB_RespondsToDifferentSelectionAndOpenStatesInterface,IDisposable
    {
        /// <summary>
        /// Raised by both paths that select a command: a Click on a COMMAND menu item and a
        /// matching shortcut in am_HandleUserShortCutKey.
        /// </summary>
        public delegate void ad_CommandClick(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e);
        public event ad_CommandClick ae_CommandClick;
        /// <summary>
        /// Stores the Menu created in the constructor; every top-level item of that Menu is an
        /// AB_CommandBarEntity.
        /// </summary>
        public static readonly DependencyProperty ap_MenuProperty = DependencyProperty.Register("ap_QuickAddObject", typeof(Menu), typeof(AB_MenuToolbar));

        public Menu ap_Menu
        {
            get { return GetValue(ap_MenuProperty) as Menu; }
            set { SetValue(ap_MenuProperty, value); }
        }
        /// <summary>
        /// Raised from the Loaded handler after isLoaded is set, so subscribers can rely on
        /// am_OpenState and am_DisplayState taking effect.
        /// </summary>
        public delegate void ad_DoneLoading(object o);
        public event ad_DoneLoading ae_LoadComplete;



        /// <summary>
        /// Overrides the default style key so the theme style declared for AB_MenuToolbar is used;
        /// that template has to supply PART_MenuPresenter or the Menu is never shown.
        /// </summary>
        static AB_MenuToolbar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_MenuToolbar), new FrameworkPropertyMetadata(typeof(AB_MenuToolbar)));
        }


        /// <summary>
        /// Access-key characters for generated entries: the entry at index i gets "_" plus the
        /// character at i, so index 0 gives "_1 - Name" and index 9 gives "_a - Name". With 35
        /// characters, each generated list stops after 35 entries.
        /// </summary>
        private const string shortcuts = "123456789abcdefghijklmnopqrstuvwxyz";
        private bool isLoaded = false;
        /// <summary>
        /// Window elements last appended to _WindowCommandBar, kept so the same objects can be
        /// removed before the list is rebuilt.
        /// </summary>
        private IList _WindowCmdBarElements;
        private AB_CommandBarEntity _WindowCommandBar;
        /// <summary>
        /// MenuItems whose child ItemContainerGenerator is already hooked; it stops a container
        /// from being processed twice and lets the child handler find the MenuItem that owns a
        /// generator.
        /// </summary>
        private List<MenuItem> _CmdBarMenuItems = new List<MenuItem>();

        private AB_ModuleExplorerBase _ModExp;
        private AB_FrameworkViewModel _frameworkViewModel;
        /// <summary>
        /// Shared by every instance: the first toolbar that sees a "Recent Modules" submenu keeps
        /// it here, and later toolbars use this same object, so one rebuild refreshes all of them.
        /// </summary>
        private static AB_CommandBarEntity recentModuleSubMenu;
        /// <summary>
        /// Shared like recentModuleSubMenu; filled by _SetNavigatorFavorites from the view model's
        /// favorites collection.
        /// </summary>
        private static AB_CommandBarEntity favoriteModuleSubMenu;
        private List<AB_MethodSignatureHelper> _MethodsToBeCalled = new List<AB_MethodSignatureHelper>();
        /// <summary>
        /// Ensures the top-level StatusChanged handler is attached only once, however many times
        /// am_AddMenu is called before containers exist.
        /// </summary>
        private bool _topLevel_ItemContainerGenerator_StatusChangedSubscribed = false;

        private bool _Disposed = false;
        /// <summary>
        /// Sets up the application resources before the Menu is created, so that the
        /// resource-referenced root item style can resolve.
        /// </summary>
        public AB_MenuToolbar()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
            ap_Menu = new Menu();
            // A resource reference rather than a direct lookup, so the style resolves whenever
            // AB_RootMenuItemStyle becomes available in scope.
            ap_Menu.SetResourceReference(ItemsControl.ItemContainerStyleProperty, "AB_RootMenuItemStyle");

            CommandBinding cb = new CommandBinding(ApplicationCommands.Save);

            cb.Executed += cb_Executed;
            ap_Menu.Background = null;
            Loaded += AB_MenuToolbar_Loaded;
            Initialized += AB_MenuToolbar_Initialized;
            _frameworkViewModel = new AB_FrameworkViewModel();
            // These are static events, so they keep this instance referenced until Dispose removes
            // the handlers.
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted += _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded += _NavigatorFavoriteAdded;
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted += _NavigatorFavoriteDeleted;
        }

        /// <summary>
        /// Any favorites change, whether added, deleted or a completed load, rebuilds the whole
        /// favorites submenu; the entity argument is not used.
        /// </summary>
        private void _NavigatorFavoriteDeleted(AB_NavigatorItemEntity entity)
        {
            _SetNavigatorFavorites();
        }

        private void _NavigatorFavoriteAdded(AB_NavigatorItemEntity entity)
        {
            _SetNavigatorFavorites();
        }

        private void _SelectNavigatorFavoritesCompleted(object sender, NORSAVAN.Base.AB_SelectCompletedEventArgs eventArgs)
        {
            _SetNavigatorFavorites();
        }

        private void cb_Executed(object sender, ExecutedRoutedEventArgs e)
        {


        }

        private void AB_MenuToolbar_Initialized(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the container generated for a top-level data item. Returns null when the item
        /// has no container yet or when the container is not a MenuItem, because the failed cast is
        /// caught.
        /// </summary>
        private MenuItem getMenuItemFromCommandBarItem(object Item)
        {
            try
            {
                MenuItem m = (MenuItem)ap_Menu.ItemContainerGenerator.ContainerFromItem(Item);
                return m;
            }
            catch
            {
                return null;
            }
        }

        private MenuItem getMenuItemFromCommandBarElementItem(object Item)
        {
            try
            {
                MenuItem r = (MenuItem)ap_Menu.ItemContainerGenerator.ContainerFromItem(Item);
                return r;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Puts the Menu into the template's PART_MenuPresenter. If the template has no such part,
        /// or a ContentPresenter cannot be found, the Menu stays detached and no error surfaces.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            try
            {
                ContentPresenter toolbarContentPresenter =
                    Template.FindName("PART_MenuPresenter", this) as ContentPresenter;
                if (toolbarContentPresenter != null) toolbarContentPresenter.Content = ap_Menu;
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Forces the template to apply when there are no visual children yet, so the Menu is
        /// placed before load is reported.
        /// </summary>
        private void AB_MenuToolbar_Loaded(object sender, RoutedEventArgs e)
        {
            if (VisualChildrenCount == 0) ApplyTemplate();
            // Until this flag is set, am_OpenState and am_DisplayState return without doing
            // anything.
            isLoaded = true;
            if (ae_LoadComplete != null) ae_LoadComplete(this);
        }



        /// <summary>
        /// Depth-first search that returns the first descendant whose runtime type is exactly
        /// MenuItem; subclasses of MenuItem do not match, because the type is compared with ==.
        /// Returns null for a leaf or when nothing matches.
        /// </summary>
        private MenuItem GetChildMenuItemFromVisualTree(DependencyObject mi)
        {
            int cnt = VisualTreeHelper.GetChildrenCount(mi);
            if (cnt > 0)
            {
                for (int i = 0; i < cnt; i++)
                {
                    DependencyObject dobj = VisualTreeHelper.GetChild(mi, i);
                    if (dobj.GetType() == typeof(MenuItem))
                    {
                        return (MenuItem)dobj;
                    }
                    DependencyObject result = GetChildMenuItemFromVisualTree(dobj);
                    if (result != null) return (MenuItem)result;
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one command bar as a top-level menu. Special bars are rewritten before the
        /// Items.Add, so their generated children are already in the entity when its MenuItem is
        /// created.
        /// </summary>
        public void am_AddMenu(AB_CommandBarEntity item)
        {
            // For "_Window", the EVLA_WINDOWS element is a placeholder. It is removed and replaced
            // by the current window list, which is refreshed on every windows-collection change.
            // Without the placeholder no window entries are added, although _WindowCommandBar is
            // still recorded.
            if (item.CommandBarName == "_Window")
            {
                _WindowCommandBar = item;
                AB_CommandBarElementEntity winElem =
                    item.CommandBarElements.FirstOrDefault(cbee => cbee.Command.CommandName == "EVLA_WINDOWS");
                if (winElem != null)
                {
                    AB_Window.ae_WindowsCollectionChanged += AB_Window_ae_WindowsCollectionChanged;
                    item.CommandBarElements.Remove(winElem);
                    _AddWindowElements();
                }
            }


            if (item.CommandBarName == "_Navigator")
            {

                // Either command name marks the applications placeholder; only the first matching
                // element is replaced.
                string[] searchStrings = { "EVLA_APPLICATIONS", "OBMERA_APPLICATIONS" };
                AB_CommandBarElementEntity cbe = item.CommandBarElements.FirstOrDefault(cbee => searchStrings.Contains(cbee.Command.CommandName));

                if (cbe != null)
                {
                    item.CommandBarElements.Remove(cbe);
                    // Lists only the applications that have at least one module flagged
                    // ShowInNavigatorForApp, so no generated application submenu is empty.
                    IEnumerable<AB_ApplicationEntity> availApps = AB_FrameworkViewModel.ap_SystemEntity.Applications.Where(o => o.Modules != null && o.Modules.Any(p => p.ShowInNavigatorForApp));

                    int s = 0;
                    foreach (AB_ApplicationEntity a in availApps)
                    {
                        if (!(s < shortcuts.Length))
                        {
                            break;
                        }
                        // Each application becomes a SUB-MENU element. For example, the third
                        // listed application "Sales" gets the submenu name and description "_3 -
                        // Sales".
                        AB_CommandBarElementEntity appMenu = new AB_CommandBarElementEntity
                        {
                            SubMenuCommandBar = new AB_CommandBarEntity()
                            {
                                CommandBarName = "_" + shortcuts.Substring(s, 1) + " - " + a.ApplicationName,
                                Image = a.OpenImage,
                            },
                            Command = new AB_CommandEntity() { CommandName = a.ApplicationName, CommandDescription = "_" + shortcuts.Substring(s, 1) + " - " + a.ApplicationName, CommandID = "OBMERA_Application" },

                            ElementType = "SUB-MENU",
                            ShowText = true, ShowImage = true
                        };
                        // v restarts at 0 for each application, so module access keys are numbered
                        // within their own submenu.
                        int v = 0;
                        foreach (AB_ModuleEntity m in a.Modules.Where(o => o.ShowInNavigatorForApp))
                        {
                            if (!(v < shortcuts.Length))
                            {
                                break;
                            }
                            AB_CommandBarElementEntity modElement = new AB_CommandBarElementEntity()
                            {
                                Command = new AB_CommandEntity()
                                {
                                    CommandDescription = "_" + shortcuts.Substring(v, 1) + " - " + m.ModuleName,
                                    CommandName = m.ModuleName,
                                    CommandID = "OBMERA_ModSelected<App>" + a.ApplicationNumber + "</" + "App" + ">" + "<Mod>" + m.ModuleNumber + "</" + "Mod" + ">",
                                    CommandImage = m.Image,
                                },
                                ElementType = "COMMAND",
                                ShowText = true, ShowImage = true

                            };
                            appMenu.SubMenuCommandBar.CommandBarElements.Add(modElement);
                            v++;
                        }
                        // Generated application menus go at the end of the bar, after the elements
                        // already there, not where the placeholder was.
                        item.CommandBarElements.Add(appMenu);
                        s++;
                    }
                }
                // The recent-modules submenu is found by a substring of its name, not by command
                // name.
                var recentModulesCbe = item.CommandBarElements.FirstOrDefault(cbee => cbee.SubMenuCommandBar != null && cbee.SubMenuCommandBar.CommandBarName.Contains("Recent Modules"));
                if (recentModulesCbe != null)
                {
                    // The first toolbar stores its own submenu as the shared one, and later
                    // toolbars point their element at that shared submenu; either way it is then
                    // cleared and refilled.
                    if (recentModuleSubMenu == null) recentModuleSubMenu = recentModulesCbe.SubMenuCommandBar;
                    else recentModulesCbe.SubMenuCommandBar = recentModuleSubMenu;
                    _SetRecentModules();

                }
                var navFavoritesCbe = item.CommandBarElements.FirstOrDefault(cbee => cbee.SubMenuCommandBar != null && cbee.SubMenuCommandBar.CommandBarName.Contains("Navigator _Favorites"));
                if (navFavoritesCbe != null)
                {
                    // Only the first toolbar starts the async favorites load; the list is filled
                    // when ae_SelectNavigatorFavoritesCompleted calls back into
                    // _SetNavigatorFavorites. Later toolbars reuse the shared submenu and rebuild
                    // it at once from what is already loaded.
                    if (favoriteModuleSubMenu == null)
                    {
                        favoriteModuleSubMenu = navFavoritesCbe.SubMenuCommandBar;
                        _frameworkViewModel.am_SelectNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs()
                        {
                            ap_UserID = AB_DataPropertyController.ap_Username,
                            ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber
                        });


                    }
                    else
                    {
                        navFavoritesCbe.SubMenuCommandBar = favoriteModuleSubMenu;
                        _SetNavigatorFavorites();
                    }
                }
            }



            ap_Menu.Items.Add(item);

            // If containers already exist, the container for the item just added is at index Count
            // - 1 and is processed now. Otherwise the StatusChanged handler processes every
            // unprocessed container once generation finishes.
            if (ap_Menu.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                MenuItem mi = (MenuItem)ap_Menu.ItemContainerGenerator.ContainerFromIndex(ap_Menu.Items.Count - 1);
                _FinishCommandBarsProcessing(mi);
            }
            else
            {
                if (!_topLevel_ItemContainerGenerator_StatusChangedSubscribed)
                {
                    _topLevel_ItemContainerGenerator_StatusChangedSubscribed = true;
                    ap_Menu.ItemContainerGenerator.StatusChanged += _topLevel_ItemContainerGenerator_StatusChanged;
                }
            }
        }
        /// <summary>
        /// Clears and refills the shared favorites submenu. Favorites whose module cannot be
        /// resolved are skipped and do not use up an access key, so the keys stay contiguous.
        /// </summary>
        private void _SetNavigatorFavorites()
        {
            if (favoriteModuleSubMenu == null) return;
            favoriteModuleSubMenu.CommandBarElements.Clear();
            int s = 0;
            // Holds the lock on the shared favorites collection while enumerating; this only
            // excludes other code that locks the same object.
            lock (AB_FrameworkViewModel.ap_NavigatorFavorites)
            {
                foreach (AB_NavigatorItemEntity e in AB_FrameworkViewModel.ap_NavigatorFavorites)
                {
                    AB_ModuleEntity m = AB_FrameworkViewModel.am_GetModuleEntity(e.ap_ApplicationNumber, e.ap_ModuleNumber);
                    if (m == null) continue;
                    if (!(s < shortcuts.Length))
                    {
                        break;
                    }
                    AB_CommandBarElementEntity modCbe = new AB_CommandBarElementEntity()
                    {

                        Command = new AB_CommandEntity()
                        {
                            CommandDescription = "_" + shortcuts.Substring(s, 1) + " - " + m.ModuleName,
                            CommandName = m.ModuleName,
                            CommandID = "OBMERA_ModSelected<App>" + m.ApplicationNumber + "</" + "App" + ">" + "<Mod>" + m.ModuleNumber + "</" + "Mod" + ">",
                            CommandImage = m.Image,

                        },
                        ElementType = "COMMAND",
                        ShowText = true, ShowImage = true

                    };
                    favoriteModuleSubMenu.CommandBarElements.Add(modCbe);
                    s++;
                }
            }

        }
        /// <summary>
        /// Rebuilds the shared recent-modules submenu in the order returned by
        /// am_FetchRecentModules, up to 35 entries, using the same CommandID format as the
        /// navigator entries.
        /// </summary>
        private void _SetRecentModules()
        {
            if (recentModuleSubMenu == null) return;
            recentModuleSubMenu.CommandBarElements.Clear();
            ObservableCollection<AB_ModuleEntity> recentApps = this._frameworkViewModel.am_FetchRecentModules();
            int s = 0;
            foreach (AB_ModuleEntity m in recentApps)
            {
                if (!(s < shortcuts.Length))
                {
                    break;
                }
                AB_CommandBarElementEntity modCbe = new AB_CommandBarElementEntity()
                {

                    Command = new AB_CommandEntity()
                    {
                        CommandDescription = "_" + shortcuts.Substring(s, 1) + " - " + m.ModuleName,
                        CommandName = m.ModuleName,
                        CommandID = "OBMERA_ModSelected<App>" + m.ApplicationNumber + "</" + "App" + ">" + "<Mod>" + m.ModuleNumber + "</" + "Mod" + ">",
                        CommandImage = m.Image,

                    },
                    ElementType = "COMMAND",
                    ShowText = true, ShowImage = true

                };
                recentModuleSubMenu.CommandBarElements.Add(modCbe);
                s++;
            }
        }
        /// <summary>
        /// Runs on each status change of the top-level generator. On ContainersGenerated it walks
        /// all containers and processes those not yet in _CmdBarMenuItems, which also covers items
        /// added while generation was pending.
        /// </summary>
        private void _topLevel_ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if (ap_Menu.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                for (int i = 0; i < ap_Menu.Items.Count; i++)
                {
                    MenuItem mi = (MenuItem)ap_Menu.ItemContainerGenerator.ContainerFromIndex(i);
                    if (!_CmdBarMenuItems.Contains(mi)) _FinishCommandBarsProcessing(mi);
                }

            }
            else if (ap_Menu.ItemContainerGenerator.Status == GeneratorStatus.Error)
            {

            }
        }

        /// <summary>
        /// Clears the top-level MenuItem's item container style so its children do not receive it,
        /// hooks its child generator, and records it. If m is null, the exception is swallowed and
        /// the item is never recorded.
        /// </summary>
        private void _FinishCommandBarsProcessing(MenuItem m)
        {


            try
            {
                m.ItemContainerStyle = null;
                m.ItemContainerGenerator.StatusChanged += _MenuItem_ItemContainerGenerator_StatusChanged;

                _CmdBarMenuItems.Add(m);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Handles child generators of recorded MenuItems. When a submenu's containers exist, it
        /// finds the MenuItem that owns the generator and matches the containers to that bar's
        /// elements by index.
        /// </summary>
        private void _MenuItem_ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            ItemContainerGenerator icGen = sender as ItemContainerGenerator;
            if (icGen.Status == GeneratorStatus.ContainersGenerated)
            {
                MenuItem MI = null;
                foreach (MenuItem mi in _CmdBarMenuItems)
                {
                    if (mi.ItemContainerGenerator == icGen)
                    {
                        MI = mi;
                        break;
                    }
                }
                if (MI != null)
                {
                    AB_CommandBarEntity cbe;
                    // A top-level MenuItem's DataContext is the command bar itself; a nested one's
                    // is an element, whose SubMenuCommandBar supplies the children.
                    if (MI.DataContext is AB_CommandBarEntity) cbe = (MI.DataContext as AB_CommandBarEntity);
                    else cbe = ((AB_CommandBarElementEntity)MI.DataContext).SubMenuCommandBar;
                    for (int i = 0; i < cbe.CommandBarElements.Count; i++)
                    {
                        MenuItem _sbmi = icGen.ContainerFromIndex(i) as MenuItem;


                        if (_sbmi.DataContext is AB_CommandBarElementEntity && ((AB_CommandBarElementEntity)_sbmi.DataContext).ElementType == "COMMAND")
                        {
                            try
                            {
                                // Removing the handler first keeps the subscription at one when
                                // containers are generated again, for example each time a submenu
                                // is reopened.
                                _sbmi.Click -= ElementMi_Click;
                            }
                            catch
                            {

                            }
                            _sbmi.Click += ElementMi_Click;
                        }
                        else if (((AB_CommandBarElementEntity)_sbmi.DataContext).ElementType == "SUB-MENU")
                        {
                            // Nested submenus are hooked here, so each deeper level is processed
                            // when its own containers are generated rather than all up front.
                            if (!_CmdBarMenuItems.Contains(_sbmi))
                            {
                                _sbmi.ItemContainerGenerator.StatusChanged += _MenuItem_ItemContainerGenerator_StatusChanged;
                                _CmdBarMenuItems.Add(_sbmi);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the top-level bars in menu order and uses the first element whose shortcut
        /// equals the given combination.
        /// </summary>
        public void am_HandleUserShortCutKey(string ShortCutKeyCombo, KeyEventArgs e)
        {
            AB_CommandBarElementEntity cbee = null;
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                cbee = _FindCommandInCommandBar(cbe, ShortCutKeyCombo);
                if (cbee != null)
                {
                    break;
                }

            }
            if (cbee != null)
            {
                // The key is marked handled even when the command is disabled, so a matched
                // shortcut is consumed whether or not it fires.
                e.Handled = true;
                if (cbee.Command.IsEnabled == true) _SignalCmdClick(cbee, e);
            }
        }



        /// <summary>
        /// Depth-first search. An element's own shortcut is checked before its submenu, and blank
        /// shortcuts never match, so an empty combo finds nothing.
        /// </summary>
        private AB_CommandBarElementEntity _FindCommandInCommandBar(AB_CommandBarEntity cbe, string ShortCutKeyCombo)
        {
            foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
            {
                if (cbee.Command != null && !string.IsNullOrWhiteSpace(cbee.Command.CommandShortcut) && cbee.Command.CommandShortcut == ShortCutKeyCombo)
                {
                    return cbee;


                }
                else if (cbee.SubMenuCommandBar != null)
                {
                    AB_CommandBarElementEntity _cbee = _FindCommandInCommandBar(cbee.SubMenuCommandBar, ShortCutKeyCombo);
                    if (_cbee != null)
                    {
                        return _cbee;
                    }
                }
            }
            return null;
        }

        private void ElementMi_Click(object sender, RoutedEventArgs e)
        {
            _SignalCmdClick(sender, e);
        }

        /// <summary>
        /// Entry point for menu clicks: the element behind the clicked item comes from its
        /// DataContext, and clicks on anything else are ignored.
        /// </summary>
        private void _SignalCmdClick(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement && ((FrameworkElement)sender).DataContext is AB_CommandBarElementEntity)
            {
                AB_CommandBarElementEntity cbee =
                    ((FrameworkElement)sender).DataContext as AB_CommandBarElementEntity;
                _SignalCmdClick(cbee, e);
            }
        }

        private void _SignalCmdClick(AB_CommandBarElementEntity cbee, RoutedEventArgs e)
        {
            // Nothing is raised when no handler is attached or the element has no Command.
            if (ae_CommandClick != null && cbee.Command != null) ae_CommandClick(cbee, e);
        }

        /// <summary>
        /// Fetches the current window elements, keeps the list for later removal, and appends each
        /// to the window bar.
        /// </summary>
        private void _AddWindowElements()
        {
            _WindowCmdBarElements = AB_Window.am_GetWindowCommandBarElements();
            foreach (AB_CommandBarElementEntity cbe in _WindowCmdBarElements)
            {
                _WindowCommandBar.CommandBarElements.Add(cbe);
            }
        }

        /// <summary>
        /// Removes the previously added window elements by reference, then appends a fresh list, so
        /// the window entries are replaced rather than duplicated.
        /// </summary>
        private void AB_Window_ae_WindowsCollectionChanged(object sender, EventArgs e)
        {
            if (_WindowCmdBarElements != null && _WindowCommandBar != null)
            {
                foreach (AB_CommandBarElementEntity cbe in _WindowCmdBarElements)
                {
                    _WindowCommandBar.CommandBarElements.Remove(cbe);
                }
            }
            _AddWindowElements();
        }

        /// <summary>
        /// Applies each element's ZeroItemsSelected code across every top-level bar and,
        /// recursively, every submenu.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_ZeroSelected()
        {
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setZeroSelectedStateForCommandBarElements(cbee);
                }
            }
        }

        /// <summary>
        /// Code mapping shared by all state setters: "D" is visible but disabled, "V" and "E" are
        /// visible and enabled, "H" is hidden and disabled, and any other code leaves the command
        /// unchanged. Commands with IsOverridden are skipped, but their submenus are still visited.
        /// </summary>
        private void setZeroSelectedStateForCommandBarElements(AB_CommandBarElementEntity cbe)
        {
            if (!cbe.Command.IsOverridden)
            {
                switch (cbe.ZeroItemsSelected)
                {
                    case "D":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "V":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                    case "H":
                        cbe.Command.Visiblity = Visibility.Hidden;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "E":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                }

            }
            if (cbe.SubMenuCommandBar != null && cbe.SubMenuCommandBar.CommandBarElements.Count > 0)
            {
                foreach (AB_CommandBarElementEntity cbe1 in cbe.SubMenuCommandBar.CommandBarElements)
                {
                    setZeroSelectedStateForCommandBarElements(cbe1);
                }
            }
        }

        /// <summary>
        /// Same walk as am_ZeroSelected, driven by each element's OneItemSelected code.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_OneSelected()
        {
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setOneSelectedStateForCommandBarElements(cbee);
                }
            }
        }

        private void setOneSelectedStateForCommandBarElements(AB_CommandBarElementEntity cbe)
        {
            if (!cbe.Command.IsOverridden)
            {
                switch (cbe.OneItemSelected)
                {
                    case "D":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "V":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                    case "H":
                        cbe.Command.Visiblity = Visibility.Hidden;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "E":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                }

            }
            if (cbe.SubMenuCommandBar != null && cbe.SubMenuCommandBar.CommandBarElements.Count > 0)
            {
                foreach (AB_CommandBarElementEntity cbe1 in cbe.SubMenuCommandBar.CommandBarElements)
                {
                    setOneSelectedStateForCommandBarElements(cbe1);
                }
            }
        }

        /// <summary>
        /// Same walk, driven by each element's MultipleItemsSelected code.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_MultipleSelected()
        {
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setMultipleSelectedStateForCommandBarElements(cbee);
                }
            }
        }

        private void setMultipleSelectedStateForCommandBarElements(AB_CommandBarElementEntity cbe)
        {
            if (!cbe.Command.IsOverridden)
            {
                switch (cbe.MultipleItemsSelected)
                {
                    case "D":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "V":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                    case "H":
                        cbe.Command.Visiblity = Visibility.Hidden;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "E":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                }

            }
            if (cbe.SubMenuCommandBar != null && cbe.SubMenuCommandBar.CommandBarElements.Count > 0)
            {
                foreach (AB_CommandBarElementEntity cbe1 in cbe.SubMenuCommandBar.CommandBarElements)
                {
                    setMultipleSelectedStateForCommandBarElements(cbe1);
                }
            }
        }

        /// <summary>
        /// Same walk, driven by each element's NewState code.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_NewState()
        {
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setNewStateForCommandBarElements(cbee);
                }
            }
        }

        private void setNewStateForCommandBarElements(AB_CommandBarElementEntity cbe)
        {
            if (!cbe.Command.IsOverridden)
            {
                switch (cbe.NewState)
                {
                    case "D":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "V":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                    case "H":
                        cbe.Command.Visiblity = Visibility.Hidden;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "E":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                }

            }
            if (cbe.SubMenuCommandBar!=null &&  cbe.SubMenuCommandBar.CommandBarElements.Count > 0)
            {
                foreach (AB_CommandBarElementEntity cbe1 in cbe.SubMenuCommandBar.CommandBarElements)
                {
                    setNewStateForCommandBarElements(cbe1);
                }
            }
        }

        /// <summary>
        /// Ignored until Loaded has run. The OpenState of each top-level element is passed down
        /// unchanged, so every element in its submenus gets that same code; nested elements' own
        /// OpenState values are not read.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_OpenState()
        {
            if (!isLoaded) return;
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setStateForCommandBarElements(cbee, cbee.OpenState);
                }
            }
        }





        /// <summary>
        /// Ignored until Loaded has run, and like am_OpenState it applies each top-level element's
        /// DisplayState code to that element's whole subtree.
        /// </summary>
        void AB_RespondsToDifferentSelectionAndOpenStatesInterface.am_DisplayState()
        {
            if (!isLoaded) return;
            foreach (AB_CommandBarEntity cbe in ap_Menu.Items)
            {
                foreach (AB_CommandBarElementEntity cbee in cbe.CommandBarElements)
                {
                    setStateForCommandBarElements(cbee,cbee.DisplayState);
                }
            }
        }
        /// <summary>
        /// Applies one given state code to an element and every element under it, using the same
        /// code mapping and IsOverridden rule as the other state setters.
        /// </summary>
        private void setStateForCommandBarElements(AB_CommandBarElementEntity cbe, string state)
        {
            if (!cbe.Command.IsOverridden)
            {
                switch (state)
                {
                    case "D":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "V":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                    case "H":
                        cbe.Command.Visiblity = Visibility.Hidden;
                        cbe.Command.IsEnabled = false;
                        break;
                    case "E":
                        cbe.Command.Visiblity = Visibility.Visible;
                        cbe.Command.IsEnabled = true;
                        break;
                }
            }
            if (cbe.SubMenuCommandBar != null && cbe.SubMenuCommandBar.CommandBarElements.Count > 0)
            {
                foreach (AB_CommandBarElementEntity cbe1 in cbe.SubMenuCommandBar.CommandBarElements)
                {
                    setStateForCommandBarElements(cbe1, state);
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs at most once because of _Disposed. Managed cleanup happens only when called from
        /// Dispose(). The window handler is removed only if a "_Window" bar was ever added, and
        /// removing a handler that was never attached does nothing.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (Disposing)
                {
                    if (_WindowCommandBar != null)
                    {
                        AB_Window.ae_WindowsCollectionChanged -= AB_Window_ae_WindowsCollectionChanged;
                    }
                    AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted -= _SelectNavigatorFavoritesCompleted;
                    AB_FrameworkViewModel.ae_NavigatorFavoriteAdded -= _NavigatorFavoriteAdded;
                    AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted -= _NavigatorFavoriteDeleted;
                    // Clears the processed-item list, the Menu's items and the toolbar's own
                    // items.
                    _CmdBarMenuItems.Clear();
                    ap_Menu.Items.Clear();
                    Items.Clear();


                }
            }
        }

        /// <summary>
        /// The finalizer path passes false, so it only marks the instance as disposed and does not
        /// touch events or collections.
        /// </summary>
        ~AB_MenuToolbar()
        {
            Dispose(false);
        }



    }
}
