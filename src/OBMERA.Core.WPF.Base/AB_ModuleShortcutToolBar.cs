/*
 * Fills a toolbar with one command button per module, taken either from the user's favorites or
 * from the recent modules, depending on which of two combo box entries is selected. The
 * constructor creates the toolbar and a view model and subscribes to static view-model events.
 * Dispose removes those subscriptions. OnApplyTemplate wires up the combo box and starts an
 * asynchronous favorites query; its completion fills a cached favorites collection and rebuilds
 * the toolbar. Later add, delete and recent-module events refresh the toolbar only when the
 * matching entry is shown. A click decodes the application and module numbers from the button's
 * command ID and opens that module.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

#endregion Using Directives

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleShortcutToolBar : Control, IDisposable
    {
        #region Class Fields

        /// <summary>
        /// Used to fetch recent modules and to start the favorites query; the completion and change
        /// events, by contrast, are static.
        /// </summary>
        private AB_FrameworkViewModel _frameworkViewModel;
        /// <summary>
        /// Stays null until the first favorites query returns "OK". Until then, add and delete
        /// events leave it untouched and the Favorites view shows an empty toolbar.
        /// </summary>
        private ObservableCollection<AB_NavigatorItemEntity> favoritesEntities;

        #endregion Class Fields

        #region Properties

        public ComboBox ap_ComboBox
        {
            get { return (ComboBox)GetValue(ap_ComboBoxProperty); }
            set { SetValue(ap_ComboBoxProperty, value); }
        }
        public static readonly DependencyProperty ap_ComboBoxProperty = DependencyProperty.Register("ap_ComboBox", typeof(ComboBox), typeof(AB_ModuleShortcutToolBar), new PropertyMetadata(null));

        public AB_ToolBar ap_ToolBar
        {
            get { return (AB_ToolBar)GetValue(ap_ToolBarProperty); }
            set { SetValue(ap_ToolBarProperty, value); }
        }
        public static readonly DependencyProperty ap_ToolBarProperty = DependencyProperty.Register("ap_ToolBar", typeof(AB_ToolBar), typeof(AB_ModuleShortcutToolBar), new PropertyMetadata(null));

        #endregion Properties

        #region Constructor

        public AB_ModuleShortcutToolBar()
        {
            ApplyTemplate();
            ap_ToolBar = new AB_ToolBar();
            // One handler on the toolbar receives Click events bubbling up from every button it
            // contains; the final true also delivers clicks already marked handled.
            ap_ToolBar.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click_Handler), true);
            _frameworkViewModel = new AB_FrameworkViewModel();
            // These events are static, so every instance subscribes to the same source; Dispose
            // must run, or the static events keep this control reachable and reacting.
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted += _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded += _NavigatorFavoriteAdded;
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted += _NavigatorFavoriteDeleted;
            AB_FrameworkViewModel.ae_RecentModuleAdded += _RecentModuleAdded;
        }

        #endregion Constructor

        #region IDisposable Members

        public void Dispose()
        {
            AB_FrameworkViewModel.ae_SelectNavigatorFavoritesCompleted -= _SelectNavigatorFavoritesCompleted;
            AB_FrameworkViewModel.ae_NavigatorFavoriteAdded -= _NavigatorFavoriteAdded;
            AB_FrameworkViewModel.ae_NavigatorFavoriteDeleted -= _NavigatorFavoriteDeleted;
            AB_FrameworkViewModel.ae_RecentModuleAdded -= _RecentModuleAdded;
        }

        #endregion IDisposable Members

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a ComboBox named PART_ComboBox, since the following lines
            // dereference it.
            ap_ComboBox = (ComboBox)Template.FindName("PART_ComboBox", this);

            // These header strings are the keys that every handler compares against; renaming them
            // means changing those comparisons too.
            ap_ComboBox.Items.Add(new AB_ModuleShortcutComboBoxEntity { ap_Header = "Favorites", ap_Image = "favstar" });
            ap_ComboBox.Items.Add(new AB_ModuleShortcutComboBoxEntity { ap_Header = "Recent", ap_Image = "recents" });
            // The index is set before SelectionChanged is attached, so this initial choice does
            // not trigger a toolbar rebuild; the toolbar is filled once favorites arrive.
            ap_ComboBox.SelectedIndex = 0;
            ap_ComboBox.SelectionChanged += ComboBox_SelectionChanged;
            am_PerformBindings();
        }

        /// <summary>
        /// Rebuilds only while Recent is shown; switching to Recent later fetches the list afresh
        /// anyway.
        /// </summary>
        void _RecentModuleAdded(AB_ModuleEntity module)
        {
            if (ap_ComboBox == null) return;
            var selectedItem = (AB_ModuleShortcutComboBoxEntity)ap_ComboBox.SelectedValue;
            if (selectedItem.ap_Header == "Recent")
                _SetRecentModules();
        }

        void _NavigatorFavoriteDeleted(AB_NavigatorItemEntity entity)
        {
            if (ap_ComboBox == null) return;
            var selectedItem = (AB_ModuleShortcutComboBoxEntity)ap_ComboBox.SelectedValue;
            if (favoritesEntities != null)
            {
                // A favorite matches on application, system, user and module number together. If
                // nothing matches, FirstOrDefault yields null and Remove(null) leaves the
                // collection unchanged.
                var favoritesEntity = favoritesEntities.FirstOrDefault(o => o.ap_ApplicationNumber == entity.ap_ApplicationNumber && o.ap_SystemNumber == entity.ap_SystemNumber && o.ap_UserID == entity.ap_UserID && o.ap_ModuleNumber == entity.ap_ModuleNumber);
                favoritesEntities.Remove(favoritesEntity);
            }
            if (selectedItem.ap_Header == "Favorites")
                _SetNavigatorFavorites();
        }

        void _NavigatorFavoriteAdded(AB_NavigatorItemEntity entity)
        {
            if (ap_ComboBox == null) return;
            var selectedItem = (AB_ModuleShortcutComboBoxEntity)ap_ComboBox.SelectedValue;
            // The entity is appended as given, with no check for an existing match.
            if (favoritesEntities != null)
                favoritesEntities.Add(entity);
            if (selectedItem.ap_Header == "Favorites")
                _SetNavigatorFavorites();
        }

        /// <summary>
        /// The event is static, so this runs for every completed favorites query, including ones
        /// started by other instances. Only a return code of "OK" replaces the cache, and the new
        /// collection discards earlier results; other codes leave the cache and toolbar as they
        /// were.
        /// </summary>
        private void _SelectNavigatorFavoritesCompleted(object sender, AB_SelectCompletedEventArgs eventArgs)
        {
            if (eventArgs.ap_SelectReturnArgs.ap_ReturnCode == "OK")
            {
                favoritesEntities = new ObservableCollection<AB_NavigatorItemEntity>();
                foreach (AB_NavigatorItemEntity entity in eventArgs.ap_SelectReturnArgs.ap_OutputRecords)
                    favoritesEntities.Add(entity);
                _SetNavigatorFavorites();
            }
        }

        private void Click_Handler(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while the control is disabled or once another handler has marked
            // them handled.
            if (!IsEnabled || e.Handled)
                return;

            // An exact type comparison, so a subclass of Button never passes.
            if (e.OriginalSource.GetType() == typeof(Button))
            {
                // The cast needs the button's DataContext to be an AB_CommandBarElementEntity, as
                // are the entries this class adds to ap_ToolBar.Items.
                var args = (AB_CommandBarElementEntity)((Button)e.OriginalSource).DataContext;
                var commandId = args.Command.CommandID;

                // Each number lies between its tags; the added 5 is the length of "<App>" and
                // "<Mod>". For "OBMERA_ModSelected<App>3</App><Mod>12</Mod>": openAppTag is
                // 18+5=23, closeAppTag is 24, giving "3"; openModTag is 30+5=35, closeModTag is
                // 37, giving "12".
                var openAppTag = commandId.IndexOf("<App>") + 5;
                var closeAppTag = commandId.IndexOf("</App>");
                var appString = commandId.Substring(openAppTag, closeAppTag - openAppTag);
                var openModTag = commandId.IndexOf("<Mod>") + 5;
                var closeModTag = commandId.IndexOf("</Mod>");
                var modString = commandId.Substring(openModTag, closeModTag - openModTag);

                // This global setting decides whether the chosen module opens in a new tab or
                // replaces the current one.
                if (AB_DataPropertyController.ap_OpenNewTabOnModuleChange)
                    AB_SystemController.am_SetAppAndModuleInNewTab(appString.am_ToInteger(), modString.am_ToInteger(), true);
                else
                    AB_SystemController.am_SetAppAndModule(appString.am_ToInteger(), modString.am_ToInteger(), true);
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // Any entry other than Recent is treated as Favorites.
            var selectedItem = (AB_ModuleShortcutComboBoxEntity)ap_ComboBox.SelectedValue;
            if (selectedItem.ap_Header == "Recent")
            {
                _SetRecentModules();
            }
            else
            {
                _SetNavigatorFavorites();
            }
        }

        private void _SetRecentModules()
        {
            // Recent modules are fetched afresh on every call, and the toolbar is cleared only
            // after the fetch returns.
            var recents = _frameworkViewModel.am_FetchRecentModules();
            ap_ToolBar.Items.Clear();
            foreach (var moduleEntity in recents)
            {
                var commandBarEntity = new AB_CommandBarElementEntity
                                           {
                                               Command = new AB_CommandEntity
                                                             {
                                                                 CommandDescription = moduleEntity.ModuleName,
                                                                 CommandName = moduleEntity.ModuleName,
                                                                 CommandID = "OBMERA_ModSelected<App>" + moduleEntity.ApplicationNumber + "</App><Mod>" + moduleEntity.ModuleNumber + "</Mod>",
                                                                 CommandImage = moduleEntity.Image
                                                             },
                                               ElementType = "COMMAND",
                                               ShowText = true,
                                               ShowImage = true
                                           };
                ap_ToolBar.Items.Add(commandBarEntity);
            }
        }

        private void _SetNavigatorFavorites()
        {
            // The toolbar is cleared before the null check, so with no cached favorites it ends up
            // empty.
            ap_ToolBar.Items.Clear();
            if (favoritesEntities == null) return;
            foreach (var navigatorItem in favoritesEntities)
            {
                // A favorite whose module lookup returns null gets no button.
                var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(navigatorItem.ap_ApplicationNumber, navigatorItem.ap_ModuleNumber);
                if (moduleEntity != null)
                {
                    var commandBarEntity = new AB_CommandBarElementEntity
                    {
                        Command = new AB_CommandEntity
                        {
                            CommandDescription = moduleEntity.ModuleName,
                            CommandName = moduleEntity.ModuleName,
                            CommandID = "OBMERA_ModSelected<App>" + moduleEntity.ApplicationNumber + "</App><Mod>" + moduleEntity.ModuleNumber + "</Mod>",
                            CommandImage = moduleEntity.Image
                        },
                        ElementType = "COMMAND",
                        ShowText = true,
                        ShowImage = true
                    };
                    ap_ToolBar.Items.Add(commandBarEntity);
                }
            }
        }

        /// <summary>
        /// Virtual, so subclasses can change the query. It is keyed on the current username and
        /// system number; the result arrives only through the static completion event handled
        /// above.
        /// </summary>
        public virtual void am_PerformBindings()
        {
            _frameworkViewModel.am_SelectNavigatorFavoritesAsync(new AB_NavigatorFavoritesInputArgs { ap_UserID = AB_DataPropertyController.ap_Username, ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber });
        }

        #endregion Methods
    }
}
