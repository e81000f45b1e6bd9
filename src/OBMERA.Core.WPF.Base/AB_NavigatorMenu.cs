/*
 * Builds a dropdown navigator of applications and their modules, and lets the user open a module
 * or mark it as a favorite. The constructor loads the user's favorites, then takes a deep clone of
 * the system's applications. It drops modules hidden from the navigator or disabled for Windows,
 * drops applications left empty, and sorts the rest by DisplaySequence. _SetMenuItems turns that
 * list into command bar entities bound to the AB_NavigatorContextMenu from the template. That can
 * run before OnApplyTemplate, which then binds whatever list already exists. Search text from the
 * context menu rebuilds the menu from the master _appList, and clearing the search restores the
 * full list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    public class AB_NavigatorMenu : Control
    {
        #region Properties

        public static readonly DependencyProperty ap_TitleProperty
                = DependencyProperty.Register("ap_Title", typeof(string), typeof(AB_NavigatorMenu),
                new PropertyMetadata(null));

        public string ap_Title
        {
            get { return (string)GetValue(ap_TitleProperty); }
            set { SetValue(ap_TitleProperty, value); }
        }
        public static readonly DependencyProperty ap_StarPathProperty
        = DependencyProperty.Register("ap_StarPath", typeof(string), typeof(AB_NavigatorMenu),
        new PropertyMetadata(null));

        public string ap_StarPath
        {
            get { return (string)GetValue(ap_StarPathProperty); }
            set { SetValue(ap_StarPathProperty, value); }
        }
        /// <summary>
        /// Shared by every instance. _Initialize runs in the constructor, before any XAML attribute
        /// is applied, so ap_Title gets this default there and a later attribute value replaces it.
        /// </summary>
        private static string _DefaultTitle = "Navigator Menu";
        public static string ap_DefaultTitle
        {
            get { return _DefaultTitle; }
            set { _DefaultTitle = value; }
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Last search text, kept so it can be put back into the search box when the menu is
        /// reopened.
        /// </summary>
        private string _filterText;
        /// <summary>
        /// One SUB-MENU element per application; the same instance is cleared and refilled so it
        /// can stay bound as ItemsSource.
        /// </summary>
        private ObservableCollection<AB_CommandBarElementEntity> _menuList;
        /// <summary>
        /// Master list of filtered, sorted applications; filtering and clearing always start from
        /// it and never change it.
        /// </summary>
        private ObservableCollection<AB_ApplicationEntity> _appList;
        /// <summary>
        /// Tracked so that opening a module can close the submenu it was picked from.
        /// </summary>
        private MenuItem _currentSubMenu;
        private AB_FrameworkViewModel _frameworkViewModel;
        /// <summary>
        /// Local copy of the user's favorites, updated alongside the async insert and delete calls
        /// so checked states stay consistent on rebuild.
        /// </summary>
        private ObservableCollection<AB_NavigatorItemEntity> _favorited;
        private AB_NavigatorContextMenu _navigatorContextMenu;
        private Button menuButton;
        #endregion
        #region Constructors and Destructor

        /// <summary>
        /// Points the default style key at this type, so the theme style for AB_NavigatorMenu
        /// supplies the template that holds MenuButton.
        /// </summary>
        static AB_NavigatorMenu()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AB_NavigatorMenu),
                new FrameworkPropertyMetadata(typeof(AB_NavigatorMenu)));
        }

        public AB_NavigatorMenu()
        {
            _Initialize();
        }

        #endregion

        #region Event methods

        private void _Initialize()
        {
            // This should allow the designer to load the control in design mode
            AB_Browser browserWindow = Application.Current.MainWindow as AB_Browser;
            // Outside an AB_Browser main window nothing is loaded and _menuList stays null, so
            // OnApplyTemplate skips binding items.
            if (browserWindow == null) return;

            // Setup modules that can be favorites by getting the list and then converting it to a menu
            this._frameworkViewModel = new AB_FrameworkViewModel();
            var result1 = _frameworkViewModel.am_SelectNavigatorFavorites(new AB_NavigatorFavoritesInputArgs() { ap_UserID = AB_DataPropertyController.ap_Username, ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber });
            // Any return code other than "OK" leaves an empty favorites list, so every module
            // shows unchecked.
            if (result1.ap_ReturnCode == "OK")
            {
                this._favorited = result1.ap_RecordSet;
            }
            else
            {
                this._favorited = new ObservableCollection<AB_NavigatorItemEntity>();
            }

            // Cloned so that removing and renaming modules below leaves the shared system entity
            // untouched.
            _appList = AB_FrameworkViewModel.ap_SystemEntity.Applications.am_DataContractDeepClone();
            List<AB_ModuleEntity> moduleRestrictList = new List<AB_ModuleEntity>();
            List<AB_ApplicationEntity> emptyAppList = new List<AB_ApplicationEntity>();
            foreach (var app in _appList)
            {
                foreach (var module in app.Modules)
                {
                    // Restricted modules are gathered first, because removing from app.Modules
                    // while enumerating it would throw.
                    if (!module.ShowInNavigatorForApp ||
                        module.EnableForWindows == false)
                    {
                        moduleRestrictList.Add(module);
                    }
                    // Renaming also changes what am_FilterModules searches, since the filter
                    // matches on ModuleName.
                    if (browserWindow.ap_NavigatorControl.ap_ReplaceModuleNameWithModuleDescription)
                        module.ModuleName = module.ModuleDescription;               
                }
            }

            foreach (var app in _appList)
            {
                foreach (var moduleRestrict in moduleRestrictList)
                {
                    if (app.Modules.Contains(moduleRestrict))
                        app.Modules.Remove(moduleRestrict);
                }
                // Empty applications are collected and removed in a separate loop so _appList is
                // not changed during its own enumeration.
                if (app.Modules.Count <= 0)
                {
                    emptyAppList.Add(app);
                }
            }

            foreach (var emptyApp in emptyAppList)
            {
                if (_appList.Contains(emptyApp))
                {
                    _appList.Remove(emptyApp);
                }
            }

            foreach (var item in _appList)
            {
                // OrderBy is stable, so modules with equal DisplaySequence keep their existing
                // order; the collection is refilled in place rather than replaced.
                List<AB_ModuleEntity> moduleList = item.Modules.OrderBy(o => o.DisplaySequence).ToList();
                item.Modules.Clear();
                moduleList.ForEach(o => item.Modules.Add(o));
            }

            _SetMenuItems(_appList);
            
            if (string.IsNullOrEmpty(ap_Title)) { ap_Title = ap_DefaultTitle; }
        }

        private void _SetMenuItems(ObservableCollection<AB_ApplicationEntity> apps)
        {
            if (_menuList == null) _menuList = new ObservableCollection<AB_CommandBarElementEntity>(); 
            _menuList.Clear();
            foreach (AB_ApplicationEntity app in apps)
            {
                // Each application becomes a SUB-MENU whose children are its modules; its
                // CommandID carries no App or Mod tags.
                AB_CommandBarElementEntity commandBarElement = new AB_CommandBarElementEntity
                {
                    SubMenuCommandBar = new AB_CommandBarEntity(),
                    Command = new AB_CommandEntity
                    {
                        CommandName = app.ApplicationName,
                        CommandDescription = app.ApplicationName,
                        CommandID = "OBMERA_Application",
                        CommandImage = app.ClosedImage
                    },
                    ElementType = "SUB-MENU",
                    ShowText = true,
                    ShowImage = true
                };
                commandBarElement.SubMenuCommandBar.CommandBarName = commandBarElement.Command.CommandDescription;
                commandBarElement.SubMenuCommandBar.Image = app.OpenImage;
                foreach (AB_ModuleEntity mod in app.Modules)
                {
                    // The CommandID embeds both numbers so the click handler can recover them; for
                    // example, application 3 and module 12 give
                    // "OBMERA_ModSelected<App>3</App><Mod>12</Mod>". IsChecked marks whether the
                    // module is in the favorites list.
                    AB_CommandBarElementEntity modElem = new AB_CommandBarElementEntity
                    {
                        Command = new AB_CommandEntity
                        {
                            CommandDescription = mod.ModuleName,
                            CommandName = mod.ModuleName,
                            CommandID = string.Format("OBMERA_ModSelected<App>{0}</App><Mod>{1}</Mod>",
                                                        app.ApplicationNumber, mod.ModuleNumber),
                            IsChecked = _favorited.Any(o => o.ap_ModuleNumber == mod.ModuleNumber 
                                                            && o.ap_ApplicationNumber == mod.ApplicationNumber),
                            CommandImage = mod.Image
                        },
                        Checkbutton = true,
                        ElementType = "COMMAND",
                        ShowText = true,
                        ShowImage = true
                    };

                    commandBarElement.SubMenuCommandBar.CommandBarElements.Add(modElem);
                }

                _menuList.Add(commandBarElement);
            }

            // Before the template is applied the context menu is null; OnApplyTemplate binds the
            // list later. An empty list, for example after a filter with no match, shows the "no
            // modules found" text.
            if (_navigatorContextMenu != null)
            {
                _navigatorContextMenu.ap_NoModulesFoundVisibility = apps.Any() ? Visibility.Collapsed : Visibility.Visible;
                _navigatorContextMenu.ItemsSource = _menuList;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a Button named MenuButton whose ContextMenu is an
            // AB_NavigatorContextMenu, as both casts depend on it.
            menuButton = (Button)Template.FindName("MenuButton", this);
            menuButton.Click += menuButton_Click;

            _navigatorContextMenu = (AB_NavigatorContextMenu)menuButton.ContextMenu;
            // Handlers on the context menu receive routed MenuItem events bubbling up from every
            // generated item, including those in submenus.
            _navigatorContextMenu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(NavigatorMenuItem_Click));
            _navigatorContextMenu.AddHandler(MenuItem.SubmenuOpenedEvent, new RoutedEventHandler(Navigator_SubMenuOpened));
            _navigatorContextMenu.AddHandler(MenuItem.SubmenuClosedEvent, new RoutedEventHandler(Navigator_SubMenuClosed));

            if (_menuList != null)
            {
                _navigatorContextMenu.ap_NoModulesFoundVisibility = _menuList.Any() ? Visibility.Collapsed : Visibility.Visible;
                _navigatorContextMenu.ItemsSource = _menuList;
            }

            // Attach seach filter events
            _navigatorContextMenu.ae_FilterSearch += this.ap_FilterTextBox_Search;
            _navigatorContextMenu.ae_FilterClear += this.ap_FilterTextBox_ae_Clear;
        }

        /// <summary>
        /// Handles the open navigator menu
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void menuButton_Click(object sender, RoutedEventArgs e)
        {
            _navigatorContextMenu.PlacementTarget = this;
            _navigatorContextMenu.Placement = PlacementMode.Bottom;
            _navigatorContextMenu.IsOpen = true;

            // am_SetFilterText sets a flag that swallows the next Search event from the box, so
            // restoring the text does not rebuild the already filtered list.
            if (!string.IsNullOrEmpty(_filterText))
            {
                _navigatorContextMenu.am_SetFilterText(_filterText);
            }
        }

        private void NavigatorMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = (MenuItem)e.OriginalSource;
            AB_CommandBarElementEntity elem = (AB_CommandBarElementEntity)menuItem.DataContext;
            string cmdID = elem.Command.CommandID;
            // The +5 skips the tag itself; with "<App>3</App><Mod>12</Mod>", each Substring
            // returns the text between its tags, "3" and "12".
            int appIDStart = cmdID.IndexOf("<App>") + 5;
            int appIDEnd = cmdID.IndexOf("</App>");
            string appID = cmdID.Substring(appIDStart, appIDEnd - appIDStart);
            int modNumberStart = cmdID.IndexOf("<Mod>") + 5;
            int modNumberEnd = cmdID.IndexOf("</Mod>");
            string modNumber = cmdID.Substring(modNumberStart, modNumberEnd - modNumberStart);
            // A click more than 20 units from the item's left edge opens the module; a click
            // within that strip is treated as a favorite toggle.
            bool setFavorites = Mouse.GetPosition(menuItem).X > 20;

            if (setFavorites)
            {
                if (_currentSubMenu != null)
                {
                    _currentSubMenu.IsSubmenuOpen = false;
                }
                _navigatorContextMenu.IsOpen = false;
                if (AB_DataPropertyController.ap_OpenNewTabOnModuleChange)
                    AB_SystemController.am_SetAppAndModuleInNewTab(appID.am_ToInteger(), modNumber.am_ToInteger(), true);
                else
                    AB_SystemController.am_SetAppAndModule(appID.am_ToInteger(), modNumber.am_ToInteger(), true);
                // The favorite branch below reads IsChecked as already holding the new state, so
                // here it is inverted to leave the favorite mark as it was.
                elem.Command.IsChecked = !elem.Command.IsChecked; 
                e.Handled = true;
            }
            else
            {
                // A null IsChecked counts as unchecked and takes the delete path. The insert and
                // delete calls are started without being awaited.
                if (elem.Command.IsChecked?? false)
                {
                    _favorited.Add(new AB_NavigatorItemEntity() { ap_ApplicationNumber = appID.am_ToInteger(), ap_ModuleNumber = modNumber.am_ToInteger() });
                    _frameworkViewModel.am_InsertNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs()
                    {
                        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                        ap_ApplicationNumber = appID.am_ToInteger(),
                        ap_ModuleNumber = modNumber.am_ToInteger(),
                        ap_UserID = AB_DataPropertyController.ap_Username
                    });
                }
                else
                {
                    // ToList copies the matches first, so every duplicate entry can be removed
                    // without changing the collection being enumerated.
                    foreach (var fav in _favorited.Where(o => o.ap_ModuleNumber == modNumber.am_ToInteger()
                                                              && o.ap_ApplicationNumber == appID.am_ToInteger()).ToList())
                        _favorited.Remove(fav);
                    _frameworkViewModel.am_DeleteNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs()
                    {
                        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                        ap_ApplicationNumber = appID.am_ToInteger(),
                        ap_ModuleNumber = modNumber.am_ToInteger(),
                        ap_UserID = AB_DataPropertyController.ap_Username
                    });
                }
            }
        }

        private void Navigator_SubMenuOpened(object sender, RoutedEventArgs e)
        {
            // Remembers the open submenu so a module click can close it.
            _currentSubMenu = (MenuItem)e.OriginalSource;
        }
        private void Navigator_SubMenuClosed(object sender, RoutedEventArgs e)
        {
            _currentSubMenu = null;
        }
        private void ap_FilterTextBox_Search(object sender, AB_FilterSearchEventArgs e)
        {
            // Saved so that reopening the menu restores the same search.
            _filterText = e.ap_Text;
            am_FilterModules();
        }

        private void ap_FilterTextBox_ae_Clear(object sender, EventArgs e)
        {
            _filterText = "";
            // The copy is a new collection holding the same application objects as _appList.
            ObservableCollection<AB_ApplicationEntity> newAppList = new ObservableCollection<AB_ApplicationEntity>();
            foreach (var item in this._appList)
            {
                newAppList.Add(item);
            }
            _SetMenuItems(newAppList);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Case-insensitive substring match on ModuleName; an empty filter shows all applications.
        /// For example, "inv" keeps a module "Invoices" but not "Orders", and an application with
        /// no match is left out.
        /// </summary>
        protected void am_FilterModules()
        {
            string filter = _filterText.ToLowerInvariant();
            ObservableCollection<AB_ApplicationEntity> newAppList = new ObservableCollection<AB_ApplicationEntity>();

            if (filter.Length == 0)
            {
                foreach (var item in this._appList)
                {
                    newAppList.Add(item);
                }
            }
            else
            {
                foreach (var item in this._appList)
                {
                    bool foundModules = false;
                    AB_ApplicationEntity newApp = null;
                    foreach (var module in item.Modules)
                    {
                        if (!module.ModuleName.ToLowerInvariant().Contains(filter))
                            continue;

                        if (!foundModules)
                        {
                            // Only applications with a match are cloned and emptied, then given
                            // just their matching modules, so _appList keeps its full module
                            // lists.
                            newApp = item.am_DataContractDeepClone();
                            newApp.Modules.Clear();
                            foundModules = true;
                        }

                        newApp.Modules.Add(module);
                    }

                    if (foundModules)
                        newAppList.Add(newApp);
                }
            }

            _SetMenuItems(newAppList);
        }

        #endregion

    }

    /// <summary>
    /// Carries the search box text from AB_NavigatorContextMenu to the navigator's filter handler.
    /// </summary>
    public class AB_FilterSearchEventArgs : EventArgs
    {
        public string ap_Text { get; set; }

        public AB_FilterSearchEventArgs(string text)
        {
            ap_Text = text;
        }
    }
}
