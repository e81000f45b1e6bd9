/*
 * Provides a refresh button with a drop-down menu of auto-refresh intervals for a toolbar command.
 * When the template is applied, the menu list is rebuilt from configuration and the selected
 * module tab. The default interval is then pushed to the owning AB_ToolBarTray through
 * _SignalCommandClicked, on the command-bar element held as DataContext. If that element is not
 * yet known, the push waits until DataContextChanged supplies it. Choosing a menu entry writes its
 * seconds into the element's ap_Parameter, stores the interval on the selected module tab and
 * signals the tray again.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_AutoRefreshControl : Control
    {
        #region Member Fields
        private ContextMenu _MenuButtonContextMenu;
        private Button _ActionButton, _MenuButton;

        /// <summary>
        /// Menu entries bound as the context menu's ItemsSource; ap_Parameter holds seconds, with 0
        /// meaning refresh now and -1 meaning off or separator.
        /// </summary>
        private List<AB_CommandBarElementEntity> _MenuList;
        /// <summary>
        /// Set when a positive default interval was found before the DataContext element existed,
        /// so DataContextChanged sends it later.
        /// </summary>
        private bool _InitWithDefault;
        /// <summary>
        /// Interval in seconds applied at start-up; -1 when neither configuration nor the module
        /// tab gives a usable value.
        /// </summary>
        private int _DefaultInterval;
        /// <summary>
        /// The command-bar element this control represents, taken from DataContext; its ap_Host is
        /// cast to AB_ToolBarTray when signalling.
        /// </summary>
        private AB_CommandBarElementEntity _Context;
        #endregion

        #region Properties
        public static readonly DependencyProperty CommandIDProperty = DependencyProperty.Register("ap_CommandID", typeof(String), typeof(AB_AutoRefreshControl),
                   new FrameworkPropertyMetadata(String.Empty));
        public static readonly DependencyProperty ap_ImageProperty = DependencyProperty.Register("ap_Image", typeof(ImageSource), typeof(AB_AutoRefreshControl),
                    new FrameworkPropertyMetadata(null));
        #endregion

        #region Setter/Getter
        /// <summary>
        /// This is the property that is passed to the main form from this button. This helps the VM to identify which button pressed.
        /// </summary>
        public string ap_CommandID
        {
            get { return (String)GetValue(CommandIDProperty); }
            set { SetValue(CommandIDProperty, value); }
        }

        /// <summary>
        /// Returns an image source for the text/icon
        /// </summary>
        public ImageSource ap_Image
        {
            get { return (ImageSource)GetValue(ap_ImageProperty); }
            set { SetValue(ap_ImageProperty, value); }
        }
        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AB_AutoRefreshControl()
        {
            // Loaded re-syncs the checked menu entry, and DataContextChanged delivers any deferred
            // default interval. The style is attached as a dynamic resource reference rather than
            // through the default style key.
            Loaded += _AutoRefreshControl_Loaded;
            DataContextChanged += AB_AutoRefreshControl_DataContextChanged;

            // Get global style of window base.
            SetResourceReference(StyleProperty, "AB_AutoRefreshControlStyle");
        }

        #region Overrides
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _ActionButton = Template.FindName("ActionButton", this) as Button;
            if (_ActionButton != null)
                _ActionButton.Click += ActionButton_Clicked;

            _MenuButton = Template.FindName("MenuButton", this) as Button;
            if (_MenuButton != null)
                _MenuButton.Click += MenuButton_Clicked;

            _MenuButtonContextMenu = Template.FindName("MenuButtonContextMenu", this) as ContextMenu;
            if (_MenuButtonContextMenu != null)
            {
                // Handled on the menu itself, so clicks from every generated MenuItem bubble to
                // one handler.
                _MenuButtonContextMenu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuItem_Click));
                if (_MenuList != null)
                    _MenuButtonContextMenu.ItemsSource = _MenuList;
            }
            // _Initialize replaces _MenuList with a fresh list, so _RefreshContextMenu must follow
            // to check the entry for the current ap_Parameter and rebind ItemsSource.
            _Initialize();
            _RefreshContextMenu();
        }
        #endregion

        #region Private Methods
        private void _Initialize()
        {
            var sVal = AB_DataPropertyController.am_GetConfigurationValue("System.AutoRefreshDefaultInterval");
            // A missing or non-numeric configuration value leaves -1, which disables the default.
            if (!int.TryParse(sVal, out _DefaultInterval))
                _DefaultInterval = -1;

            // A module tab value of "-1" is what choosing Off stores, so it leaves the configured
            // default in place instead of overriding it.
            if (AB_SystemController.ap_SelectedModuleTab != null)
            {
                // Read the module tab for the ar interval and overrides the default values.
                if (!string.IsNullOrEmpty(AB_SystemController.ap_SelectedModuleTab.ap_AutoRefreshInterval) && AB_SystemController.ap_SelectedModuleTab.ap_AutoRefreshInterval != "-1")
                {
                    int intInterval;
                    if (int.TryParse(AB_SystemController.ap_SelectedModuleTab.ap_AutoRefreshInterval, out intInterval))
                    {
                        _DefaultInterval = intInterval;
                        // now we know what the user wants by default, lets mark it.
                    }
                }
            }

            var sRange = AB_DataPropertyController.am_GetConfigurationValue("System.AutoRefreshRange");

            // Fixed head of the menu: Refresh Now with parameter 0, a separator, and Off with -1,
            // which stays checked until a default interval matches.
            _MenuList = new List<AB_CommandBarElementEntity>
                        {
                            new AB_CommandBarElementEntity
                            {   
                                ElementType = "COMMAND", CommandID = this.ap_CommandID, 
                                ap_Parameter = 0 ,ShowImage = true, 
                                Command = new AB_CommandEntity { CommandDescription = "Refresh Now", IsEnabled = true, Visiblity = Visibility.Visible, CommandImage = "VB_RFRSH"}
                            },
                            new AB_CommandBarElementEntity { ElementType = "SEPARATOR" , ap_Parameter = -1},
                            new AB_CommandBarElementEntity
                            {
                                ElementType = "AR_COMMAND", 
                                CommandID = this.ap_CommandID, 
                                ap_Parameter = -1,
                                Checkbutton = true,
                                CheckGroup = 1,
                                Command = new AB_CommandEntity { CommandDescription = "Off", IsEnabled = true, Visiblity = Visibility.Visible, IsChecked = true}
                            },
                        };
            // Entries are seconds, for example "60,300,900" gives three items; entries that fail
            // int.TryParse are skipped, and no duplicate check is made.
            if (!string.IsNullOrWhiteSpace(sRange))
            {
                // new format, uses a config name "System.AutoRefreshRange" to configure the menu range intervals.
                var seconds = sRange.Split(',');
                foreach (var s in seconds)
                {
                    int iVal;
                    if (!int.TryParse(s, out iVal))
                        continue;

                    _MenuList.Add(new AB_CommandBarElementEntity
                    {
                        ElementType = "AR_COMMAND",
                        CommandID = this.ap_CommandID,
                        ap_Parameter = iVal,
                        Checkbutton = true,
                        ShowImage = false,
                        CheckGroup = 1,
                        Command = new AB_CommandEntity { CommandDescription = GetHeader(iVal), IsEnabled = true, Visiblity = Visibility.Visible}
                    });
                }
            }
            else
            {   // old format, this will be the default once the "System.AutoRefreshRange" is not configured in the DB Table Confiruations.
                // Without a configured range, items are created for 300, 600 and 900 seconds,
                // because the loop stops once x passes 900.
                for (var x = 300; x < (60 * 15) + 1; x += 300)
                {
                    _MenuList.Add(new AB_CommandBarElementEntity
                    {
                        ElementType = "AR_COMMAND",
                        CommandID = this.ap_CommandID,
                        ap_Parameter = x,
                        Checkbutton = true,
                        ShowImage = false,
                        CheckGroup = 1,
                        Command = new AB_CommandEntity { CommandDescription = GetHeader(x), IsEnabled = true, Visiblity = Visibility.Visible}
                    });
                }
            }

            if (_DefaultInterval > 0)
            {
                // Every entry, separator included, has an int ap_Parameter, so the cast holds.
                // When no entry matches, Off stays checked, but the default is still signalled.
                var menuItem = _MenuList.FirstOrDefault(o => (int)o.ap_Parameter == _DefaultInterval);
                if (menuItem != null)
                {
                    _MenuList.ForEach(o => o.Command.IsChecked = false);
                    menuItem.Command.IsChecked = true;
                }

                if (_Context != null)
                {
                    var host = (AB_ToolBarTray)_Context.ap_Host;
                    _Context.ap_Parameter = _DefaultInterval;
                    // The tray is signalled with LoadedEvent args, through the same call a menu
                    // click uses, so it starts the default interval.
                    host._SignalCommandClicked(_Context, new RoutedEventArgs(FrameworkElement.LoadedEvent, this), ap_CommandID);
                }
                else
                {
                    _InitWithDefault = true;
                }
            }
        }

        void AB_AutoRefreshControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _Context = e.NewValue as AB_CommandBarElementEntity;
            if (_Context != null)
            {
                // Completes the start-up signal deferred by _Initialize, then clears the flag so a
                // later DataContext change does not repeat it.
                if (_InitWithDefault)
                {
                    var host = (AB_ToolBarTray)_Context.ap_Host;
                    _Context.ap_Parameter = _DefaultInterval;
                    host._SignalCommandClicked(_Context, new RoutedEventArgs(FrameworkElement.LoadedEvent, this), ap_CommandID);
                    _InitWithDefault = false;
                }
            }
        }

        private void _RefreshContextMenu()
        {
            if (_Context != null && _Context.ap_Parameter != null)
            {
                // Checks the entry matching the element's current ap_Parameter, so a re-applied
                // template keeps showing the active interval.
                var menuItem = _MenuList.FirstOrDefault(o => (int)o.ap_Parameter == (int)_Context.ap_Parameter);
                if (menuItem != null)
                {
                    _MenuList.ForEach(o => o.Command.IsChecked = false);
                    menuItem.Command.IsChecked = true;
                }
            }
            if (_MenuButtonContextMenu != null)
                _MenuButtonContextMenu.ItemsSource = _MenuList;
        }

        void _AutoRefreshControl_Loaded(object sender, RoutedEventArgs e)
        {
            _RefreshContextMenu();
        }

        private string GetHeader(int val)
        {
            // Formats by magnitude with resource patterns: 45 uses the seconds pattern, 300 the
            // minutes pattern without seconds, 90 the minutes pattern with seconds, and 3600 or
            // more the hours pattern.
            var ts = new TimeSpan(0, 0, val);
            if (val < 60)
                return ts.ToString(Properties.DescriptionResource.AutoRefreshTimeSeconds);
            if (ts.TotalMinutes < 60)
            {
                if ((ts.TotalSeconds % 60) == 0)
                    return ts.ToString(Properties.DescriptionResource.AutoRefreshTimeMinutesNoSeconds);
                return ts.ToString(Properties.DescriptionResource.AutoRefreshTimeMinutes);
            }
            return ts.ToString(Properties.DescriptionResource.AutoRefreshTimeHours);
        }

        #endregion

        private void MenuButton_Clicked(object sender, RoutedEventArgs e)
        {
            // Anchors the context menu to the clicked button and opens it; marking the event
            // handled keeps the click from going further.
            _MenuButtonContextMenu.PlacementTarget = sender as Button;
            _MenuButtonContextMenu.IsOpen = true;
            e.Handled = true;
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var ic = (ItemsControl)sender;
            // The clicked MenuItem's DataContext is the AB_CommandBarElementEntity it was
            // generated from.
            var menuItem = (MenuItem)e.OriginalSource;
            var md = (AB_CommandBarElementEntity)menuItem.DataContext;
            var parameter = ((int)md.ap_Parameter);

            // An entry that ends up unchecked is ignored, except parameter 0 (Refresh Now), which
            // is forwarded regardless of its check state.
            if (!menuItem.IsChecked)
            {
                if (parameter != 0) return;
            }
            else
            {
                // Uncheck all the other Checkbutton equals to true
                // UncCheck all the controls in the checkgroup that is not the one thats currently processing.
                foreach (AB_CommandBarElementEntity o in ic.Items)
                {
                    // Keeps a single checked entry per CheckGroup, as radio buttons do.
                    if (o.Checkbutton && o.CheckGroup == md.CheckGroup && o != md)
                        o.Command.IsChecked = false;
                }
                if (AB_SystemController.ap_SelectedModuleTab != null)
                {
                    // Saved as text, so _Initialize reads it back as the default on the next
                    // template apply for this tab; Off saves "-1".
                    AB_SystemController.ap_SelectedModuleTab.ap_AutoRefreshInterval = parameter.ToString();
                }
            }
            var host = (AB_ToolBarTray)_Context.ap_Host;
            // The chosen seconds travel to the tray on the element's ap_Parameter, together with
            // the original click event args.
            _Context.ap_Parameter = parameter;
            host._SignalCommandClicked(_Context, e, ap_CommandID);
        }

        private void ActionButton_Clicked(object sender, RoutedEventArgs e)
        {
            // Only resets the element's parameter to 0, the Refresh Now value; no signal is raised
            // here.
            var md = DataContext as AB_CommandBarElementEntity;
            if (md != null)
                md.ap_Parameter = 0;
        }
    }
}
