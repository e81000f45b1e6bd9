/*
 * Builds a ribbon-style command bar inside a StackPanel for an AB_Browser window and acts as that
 * window's command bar host. am_GetWindow supplies the window. am_LoadCommandBars then rebuilds
 * the ribbon and wires the title bar and window buttons to that window. It also turns each
 * matching "TOOLBAR" command bar entity into a group of image buttons on the Module tab. Clicks on
 * those buttons and on the fixed paging buttons go through btnClick, which raises
 * ae_CommandClicked. The loaded command bar collection is later searched to read or set a
 * command's state, and actions registered through am_RegisterPostLoadAction run at the end of the
 * next load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.NORSAVAN.Base;
namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Each call to am_CreateNewRibbon swaps the AB_Ribbon child held in this panel's Children.
    /// </summary>
    public class AB_NewRibbon : StackPanel, AB_ICommandBarHost
    {
        #region Variables
        //Toolbar Data
        private ObservableCollection<AB_CommandBarEntity> cmdBars;

        private AB_NextPrevToolbar _NextPrevToolbar = new AB_NextPrevToolbar();

        private System.Windows.Controls.ToolBar tb = new System.Windows.Controls.ToolBar();

        /// <summary>
        /// Only entities whose CommandBarLocation string equals this value are turned into ribbon
        /// groups.
        /// </summary>
        private string _CommandBarLocation;

        /// <summary>
        /// Receives the value typed into ap_MaxCount; while it is null, typed counts are not
        /// forwarded anywhere.
        /// </summary>
        private AB_INextPrevManager _NextPrevBindingObject;

        public ObservableCollection<AB_CommandBarEntity> ap_CurrentCommandBars
        {
            get { return cmdBars; }
        }

        /// <summary>
        /// Every window handler, the style switch and am_WindowBehavior's title read use eab, so
        /// this must be called before am_LoadCommandBars.
        /// </summary>
        public void am_GetWindow(AB_Browser e)
        {
            eab = e;
        }

        /// <summary>
        /// Raised by btnClick with the clicked element entity (or null), the routed event args and
        /// the text of the button's Tag.
        /// </summary>
        public event AB_ToolBarTray.ad_CommandClick ae_CommandClicked;
        #endregion

        #region Methods


        public void am_AddToolbar(System.Windows.Controls.ToolBar toolbarToAdd)
        {
        }

        public void am_AddDynamicToolbars(System.Collections.IList commandBarCollection)
        {
        }

        /// <summary>
        /// Replaced by a new TextBox on every rebuild, so references to an earlier instance stop
        /// reflecting the live box.
        /// </summary>
        public TextBox ap_MaxCount;

        public double ap_WindowWidth;
        public double ap_groupsWidth;
        /// <summary>
        /// Creates a New Ribbon Control
        /// </summary>
        public void am_CreateNewRibbon()
        {
            // Removing the previous ribbon first keeps repeated loads from leaving several ribbons
            // in the panel.
            if (main != null)
            {
                Children.Remove(main);
                main = null;
            }
            // Tabs and the ribbon are recreated on each call, so groups added by a later load land
            // on a fresh Module tab rather than accumulating.
            main = new AB_Ribbon();

            tab = new AB_RibbonTab();
            thirdtab = new AB_RibbonTab();
            additionaltab = new AB_RibbonTab();

            tab.Header = "Module";
            thirdtab.Header = "Third";
            additionaltab.Header = "Options";
            thirdtab.ap_Window = eab;
            tab.ap_Window = eab;
            additionaltab.ap_Window = eab;
            AB_RibbonGroup rg = new AB_RibbonGroup();
            rg.Header = "One";
            rg.Style = (Style)FindResource("RibbonGroupStyle");
            rg.ap_State = "LARGE";
            AB_RibbonGroup rg2 = new AB_RibbonGroup();
            rg2.Header = "Two";
            rg2.Style = (Style)FindResource("RibbonGroupStyle");
            rg2.ap_State = "LARGE";
            AB_RibbonGroup rg3 = new AB_RibbonGroup();
            rg3.Header = "Three";
            rg3.Style = (Style)FindResource("RibbonGroupStyle");
            rg3.ap_State = "LARGE";
            AB_RibbonGroup rg4 = new AB_RibbonGroup();
            rg4.Header = "Four";
            rg4.Style = (Style)FindResource("RibbonGroupStyle");
            rg4.ap_State = "LARGE";
            thirdtab.am_AddGroup(rg);
            thirdtab.am_AddGroup(rg2);
            thirdtab.am_AddGroup(rg3);
            thirdtab.am_AddGroup(rg4);
            AB_RibbonGroup addrg = new AB_RibbonGroup();
            addrg.Header = "Appearance";
            addrg.ap_State = "LARGE";
            AB_RibbonGroup addrg2 = new AB_RibbonGroup();
            addrg2.Header = "Extra Group";
            addrg2.ap_State = "LARGE";
            additionaltab.am_AddGroup(addrg);
            // Instantiate items for display:


            AB_ImageButton switchButton = new AB_ImageButton();

            // This button calls swClick, which asks the window to change its browser style.
            switchButton.Content = DescriptionResource.SwitchtoToolbars;
            switchButton.Style = (Style)FindResource("ImageButtonStyle");
            switchButton.ap_Source = am_LoadImage("images\\switch.png");
            switchButton.Click += swClick;

            //这里是主题风格
            AB_ThemeComboBox cb = new AB_ThemeComboBox();
            // The theme combo box and the switch button share the Appearance group; the group's
            // style is assigned after its items are added.
            addrg.Items.Add(cb);
            addrg.Items.Add(switchButton);
            addrg.Style = (Style)FindResource("RibbonGroupStyle");
            cb.Style = (Style)FindResource("EA_RibbonDropDownStyle");

            AB_RibbonGroup nextPrevGroup = new AB_RibbonGroup();
            nextPrevGroup.Header = "Next/Previous";
            nextPrevGroup.ap_State = "LARGE";
            additionaltab.am_AddGroup(nextPrevGroup);
            // Kept so am_LoadCommandBars can show or collapse the paging group after the ribbon is
            // built.
            _NextPrevGroup = nextPrevGroup;
            AB_ImageButton btnFirstPage = new AB_ImageButton();
            btnFirstPage.Content = "First Set";
            // Paging buttons carry plain string tags, so btnClick passes null as the element and
            // this text, for example "BLD_FIRST", as the third event argument.
            btnFirstPage.Tag = "BLD_FIRST";
            btnFirstPage.AddHandler(Button.ClickEvent, new RoutedEventHandler(btnClick));
            btnFirstPage.ap_Source = am_LoadImage("/images/npr_firstPage.png");
            btnFirstPage.Style = (Style)this.FindResource("ImageButtonStyle");

            AB_ImageButton btnPrevPage = new AB_ImageButton();
            btnPrevPage.Content = "Previous Page";
            btnPrevPage.Tag = "BLD_BKWD";
            btnPrevPage.AddHandler(Button.ClickEvent, new RoutedEventHandler(btnClick));
            btnPrevPage.ap_Source = am_LoadImage("/images/npr_previousPage.png");
            btnPrevPage.Style = (Style)this.FindResource("ImageButtonStyle");

            AB_ImageButton btnNextPage = new AB_ImageButton();
            btnNextPage.Content = "Next Page";
            btnNextPage.Tag = "BLD_FORW";
            btnNextPage.AddHandler(Button.ClickEvent, new RoutedEventHandler(btnClick));
            btnNextPage.ap_Source = am_LoadImage("/images/npr_nextPage.png");
            btnNextPage.Style = (Style)this.FindResource("ImageButtonStyle");

            AB_ImageButton btnLastPage = new AB_ImageButton();
            btnLastPage.Content = "Last Page";
            btnLastPage.Tag = "BLD_LAST";
            btnLastPage.AddHandler(Button.ClickEvent, new RoutedEventHandler(btnClick));
            btnLastPage.ap_Source = am_LoadImage("/images/npr_lastPage.png");
            btnLastPage.Style = (Style)this.FindResource("ImageButtonStyle");

            TextBox tx = new TextBox();
            ap_MaxCount = tx;
            // The text is set before the TextChanged handler is attached below, so the default 25
            // is not forwarded to the paging manager.
            ap_MaxCount.Text = "25";
            ap_MaxCount.PreviewKeyDown += new KeyEventHandler(maxCount_PreviewKeyDown);
            ap_MaxCount.TextChanged += new TextChangedEventHandler(maxCount_TextChanged);
            ap_MaxCount.KeyUp += new KeyEventHandler(maxCount_KeyUp);
            ap_MaxCount.ToolTip = DescriptionResource.MaximumnumberofRecordstoget;
            ap_MaxCount.Width = 25;
            nextPrevGroup.Items.Add(btnFirstPage);
            nextPrevGroup.Items.Add(btnPrevPage);
            nextPrevGroup.Items.Add(ap_MaxCount);
            nextPrevGroup.Items.Add(btnNextPage);
            nextPrevGroup.Items.Add(btnLastPage);

            //Add Tabs
            main.ap_TabControl.Items.Add(tab);
            main.ap_TabControl.Items.Add(additionaltab);
            this.Children.Add(main);
            // A ZIndex of 99 makes this panel draw above siblings with a lower ZIndex in its
            // parent panel.
            Panel.SetZIndex(this, 99);
        }

        public void am_HandleUserShortCutKey(string shortCutKeyCombo, KeyEventArgs e)
        {
        }
        #region Methods
        private void maxCount_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next element; the value itself was already pushed on each
            // text change.
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Enter))
                ap_MaxCount.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        private void maxCount_TextChanged(object sender, TextChangedEventArgs e)
        {
            int maxCount;
            // Runs on every edit, so typing "0" after the default "25" forwards 250, while empty
            // or non-numeric text such as "" forwards nothing.
            if (_NextPrevBindingObject != null && int.TryParse(ap_MaxCount.Text, out maxCount))
                _NextPrevBindingObject.am_SetMaxCount(maxCount);
        }

        private void maxCount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any key outside Enter, the top-row and keypad digits, Delete, Backspace, Left and
            // Right is swallowed; Tab is swallowed too, so Enter is the keyboard way out of the
            // box.
            if (!e.Key.Equals(Key.Enter) && !e.Key.Equals(Key.Enter) && !e.Key.Equals(Key.NumPad1) && !e.Key.Equals(Key.NumPad2) &&
                !e.Key.Equals(Key.NumPad3) && !e.Key.Equals(Key.NumPad4) && !e.Key.Equals(Key.NumPad5) && !e.Key.Equals(Key.NumPad6) &&
                !e.Key.Equals(Key.NumPad7) && !e.Key.Equals(Key.NumPad8) && !e.Key.Equals(Key.NumPad9) && !e.Key.Equals(Key.NumPad0) &&
                !e.Key.Equals(Key.Delete) && !e.Key.Equals(Key.Back) && !e.Key.Equals(Key.Left) && !e.Key.Equals(Key.Right) &&
                !e.Key.Equals(Key.D1) && !e.Key.Equals(Key.D2) && !e.Key.Equals(Key.D3) && !e.Key.Equals(Key.D4) && !e.Key.Equals(Key.D5) &&
                !e.Key.Equals(Key.D6) && !e.Key.Equals(Key.D7) && !e.Key.Equals(Key.D8) && !e.Key.Equals(Key.D9) && !e.Key.Equals(Key.D0))
            {
                e.Handled = true;
            }
        }

        private void swClick(object sender, RoutedEventArgs e)
        {
            // Delegates the style change to the window stored by am_GetWindow.
            eab.am_SwitchBrowserStyle();
        }

        /// <summary>
        /// Sets up the window behavior for ribbon control
        /// </summary>
        public void am_WindowBehavior()
        {
            // Must run after am_CreateNewRibbon because it hooks the parts of the newly built
            // ribbon; since those parts are new on each rebuild, handlers are not attached twice.
            main.ap_TitleBarGrid.MouseLeftButtonDown += new MouseButtonEventHandler(titleBarGrid_MouseLeftButtonDown);
            main.ap_CloseButton.Click += new RoutedEventHandler(closeButton_Click);
            main.ap_MaximizeButton.Click += new RoutedEventHandler(maximizeButton_Click);
            main.ap_MinimizeButton.Click += new RoutedEventHandler(minimizeButton_Click);
            // The title is copied once here; later changes to the window title are not reflected.
            main.ap_Title.Text = eab.Title;
            main.ap_TitleBarGrid.MouseDown += new MouseButtonEventHandler(title_MouseDown);
        }

        private void title_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left double-click toggles; a window in any other state than Normal or
            // Maximized is left unchanged.
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                if (eab.WindowState == WindowState.Normal)
                {
                    eab.WindowState = WindowState.Maximized;
                }
                else if (eab.WindowState == WindowState.Maximized)
                {
                    eab.WindowState = WindowState.Normal;
                }
            }
        }

        private void minimizeButton_Click(object sender, RoutedEventArgs e)
        {
            eab.WindowState = WindowState.Minimized;
        }

        private void maximizeButton_Click(object sender, RoutedEventArgs e)
        {
            // Any state other than Maximized, including Minimized, goes to Maximized.
            if (eab.WindowState.Equals(WindowState.Maximized))
            {
                eab.WindowState = WindowState.Normal;
            }
            else
            {
                eab.WindowState = WindowState.Maximized;
            }
        }
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            eab.Close();
        }

        private void titleBarGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove lets the user move the window by dragging the title bar grid while the left
            // button is held.
            eab.DragMove();
        }

        /// <summary>
        /// Loads command bars to the ribbon control
        /// </summary>
        /// <param name="commandBars"></param>
        /// <param name="location"></param>
        public void am_LoadCommandBars(ObservableCollection<AB_CommandBarEntity> commandBars, string location, bool showNextPrevToolbar, AB_INextPrevManager nextPrevBindingObject)
        {
            // Order matters: the ribbon must exist before window behavior is hooked and before
            // _NextPrevGroup, set during creation, has its visibility changed below.
            am_CreateNewRibbon();
            // Load window behavior
            am_WindowBehavior();

            _CommandBarLocation = location;
            _NextPrevBindingObject = nextPrevBindingObject;
            _ShowNextPrev = showNextPrevToolbar;

            if (showNextPrevToolbar)
            {
                tb.Visibility = System.Windows.Visibility.Visible;
                _NextPrevGroup.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // The toolbar is hidden but keeps its space, while the paging group is collapsed
                // and takes no space.
                tb.Visibility = System.Windows.Visibility.Hidden;
                _NextPrevGroup.Visibility = System.Windows.Visibility.Collapsed;
            }

            cmdBars = commandBars;
            foreach (AB_CommandBarEntity item in cmdBars)
            {
                // With location "TOP" and entities located "TOP" and "BOTTOM", only the "TOP"
                // entity produces a group.
                if (item.CommandBarLocation != _CommandBarLocation)
                    continue;

                switch (item.CommandBarType)
                {
                    // Menu bars produce nothing here, and types other than the two listed fall
                    // through the switch unhandled.
                    case "MENUBAR":
                        break;
                    case "TOOLBAR":
                        AB_RibbonGroup rg = new AB_RibbonGroup();
                        rg.Header = item.CommandBarName;
                        rg.Style = FindResource("RibbonGroupStyle") as Style;
                        rg.ap_State = "LARGE";
                        tab.am_AddGroup(rg);
                        foreach (AB_CommandBarElementEntity element in item.CommandBarElements)
                        {
                            // Separator elements are skipped, so no gap or button appears for
                            // them.
                            if (element.ElementType == "SEPARATOR")
                                continue;
                            AB_ImageButton btn = new AB_ImageButton();
                            // Tag is what btnClick reads back as the element; DataContext gives
                            // the button's bindings the same entity.
                            btn.Tag = element;
                            btn.Content = element.Command.CommandName;
                            btn.Style = FindResource("ImageButtonStyle") as Style;
                            btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btnClick));
                            btn.ap_Source = am_LoadImage(element.Command.CommandImage);
                            btn.DataContext = element;
                            rg.Items.Add(btn);
                        }
                        break;

                }
            }
            // Registered actions run once, after the groups exist, and are then cleared; actions
            // registered after this point wait for the next load.
            if (_LoadActions != null && _LoadActions.Count > 0)
            {
                _LoadActions.ForEach(p => p.Invoke());
                _LoadActions.Clear();
            }
        }

        /// <summary>
        /// Loads an image (if any) found for an AB_Command
        /// </summary>
        /// <param name="imagePath">Image path to an image</param>
        public ImageSource am_LoadImage(string imagePath)
        {
            // Delegates image creation to the system controller with both flags false.
            return AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(imagePath, false, false);
        }

        /// <summary>
        /// Fires off a toolbar click event back to the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClick(object sender, RoutedEventArgs e)
        {
            // The source the click started from is taken as the button; for command buttons its
            // Tag is an element entity, for paging buttons a string.
            AB_ImageButton button = e.OriginalSource as AB_ImageButton;
            AB_CommandBarElementEntity item = null;
            try
            {
                item = button.Tag as AB_CommandBarElementEntity;
            }
            catch
            { }

            // The third argument is the tag text, which for paging buttons is the paging code and
            // for command buttons is the entity's ToString result.
            ae_CommandClicked(item, e, button.Tag.ToString());
        }
        #endregion
        #endregion

        #region AB_ICommandBarHost Members

        public void am_SetDefaultButtonStatesForSelectionOrDetailMode(string selectionType)
        {
        }

        public void am_MultipleSelected()
        {
        }

        public void am_NewState()
        {
        }

        public void am_OneSelected()
        {
        }

        public void am_RemoveAllCmdBars()
        {
        }

        public void am_SetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            // A passed collection takes precedence over the loaded one; if both are null nothing
            // changes.
            IEnumerable<AB_CommandBarEntity> searchCmds = commandBars == null ? ap_CurrentCommandBars : commandBars;
            if (searchCmds == null)
                return;
            bool breakOuter = false;
            foreach (AB_CommandBarEntity item in searchCmds)
            {
                foreach (AB_CommandBarElementEntity element in item.CommandBarElements)
                {
                    // Only the first element whose command ID matches is updated; breakOuter then
                    // ends both loops, so later elements with the same ID keep their old state.
                    if (element.Command.CommandID == commandState.ap_CommandID)
                    {
                        element.Command.IsEnabled = commandState.ap_IsEnabled;
                        element.Command.IsChecked = commandState.ap_IsChecked;
                        breakOuter = true;
                        break;
                    }
                }
                if (breakOuter)
                    break;
            }
        }

        public bool am_GetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            // With no loaded collection and none passed, the state is left untouched and false is
            // returned.
            if (ap_CurrentCommandBars != null || commandBars != null)
            {
                IEnumerable<AB_CommandBarEntity> searchCmds = commandBars == null ? ap_CurrentCommandBars : commandBars;
                foreach (AB_CommandBarEntity item in searchCmds)
                {
                    foreach (AB_CommandBarElementEntity element in item.CommandBarElements)
                    {
                        if (element.Command.CommandID == commandState.ap_CommandID)
                        {

                            commandState.ap_IsChecked = element.Command.IsChecked;
                            // Visibility maps to true only when Visible; Hidden and Collapsed both
                            // give false.
                            commandState.ap_IsVisibile = element.Command.Visiblity == Visibility.Visible;
                            commandState.ap_IsEnabled = element.Command.IsEnabled;
                            commandState.ap_Parameter = element.ap_Parameter;
                            // Returns on the first match, copying checked, visible, enabled and
                            // the element's parameter into commandState.
                            return true;
                                    
                        }     
                    }
                }
            }
            return false;
        }

        public void am_ZeroSelected()
        {
        }

        List<Action> _LoadActions;

        /// <summary>
        /// The list is created on first registration, so am_LoadCommandBars must allow it to be
        /// null.
        /// </summary>
        public void am_RegisterPostLoadAction(Action action)
        {
            if (_LoadActions == null)
                _LoadActions = new List<Action>();
            _LoadActions.Add(action);
        }

        public bool ap_IsLoaded
        {

            // True only after a non-empty collection was loaded; loading an empty collection still
            // builds the ribbon but leaves this false.
            get { return ap_CurrentCommandBars != null && ap_CurrentCommandBars.Count > 0; }
        }

        #endregion

        #region AB_ICommandBarHost Members

        private bool _ShowNextPrev;
        AB_RibbonTab tab;
        AB_RibbonTab additionaltab;
        AB_RibbonTab thirdtab;
        AB_Browser eab;
        AB_Ribbon  main;
        AB_RibbonGroup _NextPrevGroup;
        #endregion
    }
}
