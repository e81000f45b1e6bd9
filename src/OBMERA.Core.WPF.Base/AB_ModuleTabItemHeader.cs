/*
 * A tab header control for a module tab that shows an image, a text and a pin toggle, and raises
 * events for a click, a close, a pin and an unpin. The constructor sets the header text.
 * OnApplyTemplate then finds the template parts and builds a fixed context menu of command
 * entities. A right press rewrites each command's visibility from the tab's new and pinned state
 * before the menu opens. Menu clicks rename the tab through a dialog, reset the name, send a save
 * to the main window, close the tab or flip the pin toggle. The toggle's Checked and Unchecked
 * handlers keep the tab item, AB_FrameworkViewModel and the pin events in step. OnApplyTemplate
 * must have run before the first right press, because it creates the menu list that the press
 * handler uses.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleTabItemHeader : Control
    {
        /// <summary>
        /// Shown image; normally filled by the ap_ImagePath setter rather than set directly.
        /// </summary>
        public static readonly DependencyProperty ap_ImageProperty = DependencyProperty.Register("ap_Image",
                                                                                                  typeof(ImageSource),
                                                                                                  typeof(AB_ModuleTabItemHeader),
                                                                                                  new PropertyMetadata(null));
        /// <summary>
        /// Passed as the converter parameter when ap_ImagePath is set, so it must be set before
        /// ap_ImagePath; changing it later does not re-convert an image already shown.
        /// </summary>
        public static readonly DependencyProperty ap_ImageSizeProperty = DependencyProperty.Register("ap_ImageSize", typeof(string),
                                                                                                     typeof(AB_ModuleTabItemHeader), new PropertyMetadata("16PixelImage"));
        public static readonly DependencyProperty ap_HeaderTextProperty = DependencyProperty.Register("ap_HeaderText", typeof(string),
                                                                                                      typeof(AB_ModuleTabItemHeader), new PropertyMetadata(""));
        public static readonly DependencyProperty ap_PinVisibilityProperty = DependencyProperty.Register("ap_PinVisibility",
                                                                                                         typeof(Visibility),
                                                                                                         typeof(AB_ModuleTabItemHeader),
                                                                                                         new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// Width added to the measured text in am_MeasureHeader to cover the header's non-text
        /// parts; defaults to 48.
        /// </summary>
        public static readonly DependencyProperty ap_NonTextWidthProperty = DependencyProperty.Register("ap_NonTextWidth", typeof(double),
                                                                                                        typeof(AB_ModuleTabItemHeader), new PropertyMetadata(48.0));
        private string _ImagePath;
        /// <summary>
        /// Set by a left press on this header and cleared by the release, so ae_HeaderClicked fires
        /// only when a press here came first.
        /// </summary>
        private bool _MouseDown;

        /// <summary>
        /// The tab this header belongs to; its ap_IsNewTab, ap_IsPinned and ap_ModuleTabEntity
        /// drive the header text, the menu visibility and the pinning.
        /// </summary>
        public AB_ModuleTabItem ap_TabItem { get; set; }

        public ImageSource ap_Image
        {
            get { return (ImageSource)GetValue(ap_ImageProperty); }
            set { SetValue(ap_ImageProperty, value); }
        }

        public string ap_ImageSize
        {
            get { return (string)GetValue(ap_ImageSizeProperty); }
            set { SetValue(ap_ImageSizeProperty, value); }
        }

        public string ap_HeaderText
        {
            get { return (string)GetValue(ap_HeaderTextProperty); }
            set { SetValue(ap_HeaderTextProperty, value); }
        }

        public Visibility ap_PinVisibility
        {
            get { return (Visibility)GetValue(ap_PinVisibilityProperty); }
            set { SetValue(ap_PinVisibilityProperty, value); }
        }

        public double ap_NonTextWidth
        {
            get { return (double)GetValue(ap_NonTextWidthProperty); }
            set { SetValue(ap_NonTextWidthProperty, value); }
        }

        public string ap_ImagePath
        {
            get { return _ImagePath; }
            set
            {
                _ImagePath = value;
                // Each set creates a converter and runs it eagerly with ap_ImageSize and the
                // current thread culture; the as-cast leaves ap_Image null if the converter
                // returns anything that is not an ImageSource.
                var _Converter = new AB_MultiSizeImageBindingConverter();
                ap_Image = _Converter.Convert(value, typeof(ImageSource), ap_ImageSize, System.Threading.Thread.CurrentThread.CurrentCulture) as ImageSource;
            }
        }

        /// <summary>
        /// Commands that apply only to a pinned tab; OnMouseRightButtonDown hides them for an
        /// unpinned tab.
        /// </summary>
        private string[] pinnedCommands = new[] { "SAVETAB", "RENAMETAB", "RESETTAB", "UNPINTAB" };
        /// <summary>
        /// The header text last set by am_SetHeader. It seeds the rename dialog and is copied to
        /// the entity's Tag on save. It stays null for a new tab until a rename or reset.
        /// </summary>
        internal string ap_Tag { get; set; }
        private ContextMenu tabContextMenu;
        private TextBlock textBlockHeader;

        private ObservableCollection<AB_CommandBarElementEntity> _menuList;

        /// <summary>
        /// ae_TabClosed is raised by both the close button and the CLOSETAB menu command, with the
        /// routed args of the click.
        /// </summary>
        public event EventHandler<EventArgs> ae_TabClosed;
        public event EventHandler<EventArgs> ae_HeaderClicked;
        public event EventHandler<AB_TabPinEventArgs> ae_TabPinned;
        public event EventHandler<AB_TabPinEventArgs> ae_TabUnpinned;

        /// <summary>
        /// Runs on a right press and sets each command's Visiblity from the tab state. For a new
        /// tab, every item other than CLOSETAB is collapsed. For a pinned tab, every command except
        /// PINTAB is shown. For an unpinned tab, the four pinned-only commands and the first two
        /// separators are hidden. In the menu order built by OnApplyTemplate, an unpinned tab is
        /// therefore left showing PINTAB, the last separator and CLOSETAB.
        /// </summary>
        private void OnMouseRightButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            if (ap_TabItem.ap_IsNewTab)
            {
                foreach (var _item in _menuList.Where(cbee => cbee.CommandID != "CLOSETAB"))
                {
                    _item.Command.Visiblity = Visibility.Collapsed;
                }
            }
            else
            {
                if (ap_TabItem.ap_IsPinned)
                {
                    foreach (var _item in _menuList)
                    {
                        _item.Command.Visiblity = _item.CommandID == "PINTAB" ? Visibility.Collapsed : Visibility.Visible;
                    }
                }
                else
                {
                    foreach (var _item in _menuList)
                    {
                        _item.Command.Visiblity = pinnedCommands.Contains(_item.CommandID) ? Visibility.Collapsed : Visibility.Visible;
                    }
                    // Separators are picked by position, so the two hidden here are the ones after
                    // RESETTAB and after SAVETAB, which would otherwise frame hidden commands.
                    foreach (var _sep in _menuList.Where(o => o.ElementType == "SEPARATOR").Take(2))
                    {
                        _sep.Command.Visiblity = Visibility.Collapsed;
                    }
                }
            }

            tabContextMenu.ItemsSource = _menuList;
        }

        /// <summary>
        /// The style is attached by resource key, so the template parts are not available yet; only
        /// the header text is set here. A new tab gets the fixed caption "New Tab" and skips
        /// am_SetHeader, so its image and ap_Tag stay unset.
        /// </summary>
        public AB_ModuleTabItemHeader(AB_ModuleTabItem Tab)
        {
            SetResourceReference(StyleProperty, "AB_ModuleTabItemHeaderStyle");
            MouseLeftButtonDown += AB_ModuleTabItemHeader_MouseLeftButtonDown;
            MouseLeftButtonUp += AB_ModuleTabItemHeader_MouseLeftButtonUp;
            MouseRightButtonDown += OnMouseRightButtonDown;
            ap_TabItem = Tab;
            if (ap_TabItem.ap_IsNewTab)
            {
                ap_HeaderText = "New Tab";
                ToolTip = ap_HeaderText;
            }
            else
            {
                am_SetHeader();
            }
        }

        /// <summary>
        /// A null, empty or whitespace argument falls back to _GetModuleName; any other text is
        /// used as given. The result becomes ap_Tag, the visible text and the tooltip together, and
        /// a non-empty entity Image is reapplied. For example, am_SetHeader("  ") uses the entity's
        /// Tag if it has one, or else its trimmed ModuleName.
        /// </summary>
        internal void am_SetHeader(string customHeaderText = null)
        {
            string _headerString = null;

            if (string.IsNullOrWhiteSpace(customHeaderText)) { _headerString = _GetModuleName(); }
            else { _headerString = customHeaderText; }

            ap_Tag = _headerString;
            ap_HeaderText = _headerString;
            ToolTip = _headerString;
            if (ap_TabItem.ap_ModuleTabEntity.Image != "" && ap_TabItem.ap_ModuleTabEntity.Image != null)
            {
                ap_ImagePath = ap_TabItem.ap_ModuleTabEntity.Image;
            }
        }

        private string _GetModuleName()
        {
            if (ap_TabItem == null || ap_TabItem.ap_ModuleTabEntity == null)
            {
                return null;
            }

            var _moduleTabItem = ap_TabItem.ap_ModuleTabEntity;

            // A saved entity Tag wins over the module name even when it is empty, because ?? skips
            // only null. ModuleName is trimmed, so " Orders " becomes "Orders".
            return _moduleTabItem.Tag ?? _moduleTabItem.ModuleName.Trim();
        }

        /// <summary>
        /// Returns the size of at most maxSize characters of ap_HeaderText, with ap_NonTextWidth
        /// added to the width. Once the template's text block exists, this uses FormattedText with
        /// that block's font. Before then it falls back to the Windows Forms TextRenderer with
        /// Verdana 12. For example, "Customer Orders" with maxSize 8 measures "Customer" and adds
        /// 48 by default.
        /// </summary>
        internal Size am_MeasureHeader(int maxSize)
        {
            if (textBlockHeader != null)
            {
                var _formattedTxt = new FormattedText(ap_HeaderText.Substring(0, Math.Min(ap_HeaderText.Length, maxSize)),
                                                      System.Globalization.CultureInfo.CurrentCulture,
                                                      FlowDirection.LeftToRight, new Typeface(textBlockHeader.FontFamily, textBlockHeader.FontStyle,
                                                                                              textBlockHeader.FontWeight, textBlockHeader.FontStretch), textBlockHeader.FontSize, Brushes.Black);

                return new Size(_formattedTxt.Width + ap_NonTextWidth, _formattedTxt.Height);
            }

            var _trgtLen = Math.Min(ap_HeaderText.Length, maxSize);
            // The GDI font is disposed as soon as the size has been taken.
            using (var _font = new System.Drawing.Font("Verdana", 12))
            {
                var _textSize = System.Windows.Forms.TextRenderer.MeasureText(ap_HeaderText.Substring(0, _trgtLen), _font);

                return new Size(_textSize.Width + ap_NonTextWidth, _textSize.Height);
            }
        }

        /// <summary>
        /// Looks up each template part by name and skips any that is missing. This must run before
        /// the first right press, since it sets tabContextMenu and creates _menuList.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Button _closeButton = (Button)Template.FindName("PART_BtnClose", this);
            if (_closeButton != null)
            {
                _closeButton.Click += CloseButton_Click;
            }

            pin = (ToggleButton)Template.FindName("PART_Pin", this);
            if (pin != null)
            {
                // The initial state is set before the handlers attach, so restoring a pinned tab
                // does not run PinOnChecked and register the module a second time.
                if (ap_TabItem != null) pin.IsChecked = ap_TabItem.ap_IsPinned;
                pin.Checked += PinOnChecked;
                // Both directions use one handler, which reads IsChecked to decide whether to pin
                // or unpin.
                pin.Unchecked += PinOnChecked;
            }

            textBlockHeader = (TextBlock)Template.FindName("ModuleName", this);

            tabContextMenu = Template.FindName("PART_TabHeaderContextMenu", this) as ContextMenu;
            if (tabContextMenu != null)
            {
                // One handler on the menu catches the Click that bubbles up from every generated
                // MenuItem, so the items need no handlers of their own.
                tabContextMenu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(MenuItem_Click));
                // The menu order is rename, reset, separator, save, separator, pin, unpin,
                // separator, close. OnMouseRightButtonDown hides the first two separators by
                // position, so adding a separator earlier in the list changes which ones it hides.
                _menuList = new ObservableCollection<AB_CommandBarElementEntity>()
                            {
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "RENAMETAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Rename Tab",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "Rename"
                                    }
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "RESETTAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Reset Tab Name",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "Reset_16_16_32"
                                    }
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "SEPARATOR"
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "SAVETAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Save Tab Content",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "Save"
                                    }
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "SEPARATOR"
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "PINTAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Pin Tab",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "Pin_16_16_32"
                                    }
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "UNPINTAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Unpin Tab",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "Unpin_16_16_32"
                                    }
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "SEPARATOR"
                                },
                                new AB_CommandBarElementEntity()
                                {
                                    ElementType = "COMMAND",
                                    CommandID = "CLOSETAB",
                                    ShowImage = true,
                                    Command = new AB_CommandEntity()
                                    {
                                        CommandDescription = "Close Tab",
                                        IsEnabled = true,
                                        Visiblity = Visibility.Visible,
                                        CommandImage = "close-icon_16_16_32"
                                    }
                                },
                            };

                tabContextMenu.ItemsSource = _menuList;
            }
        }

        /// <summary>
        /// Identifies the command from the clicked item's DataContext, which is its entity in
        /// _menuList; the casts expect the original source to be a generated MenuItem.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var _menuItem = (MenuItem)e.OriginalSource;
            var _cbe = (AB_CommandBarElementEntity)_menuItem.DataContext;

            switch (_cbe.CommandID)
            {
                case "SAVETAB":
                    // The current header text is stored as the entity's Tag before the save is
                    // sent to the main window, so that _GetModuleName prefers it over ModuleName
                    // from then on.
                    ap_TabItem.ap_ModuleTabEntity.Tag = ap_Tag;
                    ((AB_Browser)Application.Current.MainWindow).am_ProcessCommand(new AB_Command("SAVETAB", "Save Tab Content", ap_TabItem), e);
                    break;
                case "RENAMETAB":
                    // The dialog is seeded with the current header and centred on the main window.
                    // Only a true result renames the tab. Confirming an empty or blank text falls
                    // back to the module name through am_SetHeader.
                    var _rcw = new AB_ModuleTabHeaderRenameWindow(ap_Tag) { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };

                    var _result = _rcw.ShowDialog();
                    if (_result == true)
                    {
                        am_SetHeader(_rcw.ap_Text);
                    }
                    break;
                case "RESETTAB":
                    // Passing the trimmed ModuleName as custom text bypasses the entity Tag, which
                    // _GetModuleName would otherwise prefer.
                    am_SetHeader(ap_TabItem.ap_ModuleTabEntity.ModuleName.Trim());
                    break;
                case "PINTAB":
                case "UNPINTAB":
                    // Both commands just flip the toggle, so the menu and the pin button share the
                    // Checked/Unchecked path; a null IsChecked counts as unchecked.
                    pin.IsChecked = !pin.IsChecked.GetValueOrDefault();
                    break;
                case "CLOSETAB":
                    if (ae_TabClosed != null) ae_TabClosed(this, e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The template's pin toggle. It is set in OnApplyTemplate and read by MenuItem_Click and
        /// _SetPinStatus.
        /// </summary>
        private ToggleButton pin;

        private void PinOnChecked(object sender, RoutedEventArgs routedEventArgs)
        {
            _SetPinStatus();
        }

        /// <summary>
        /// Does nothing when the tab has no module entity. Otherwise it sets ap_IsPinned, adds or
        /// removes the pinned module in AB_FrameworkViewModel by ap_ModuleTabID, and then raises
        /// ae_TabPinned or ae_TabUnpinned. Only IsChecked == true counts as pinned.
        /// </summary>
        private void _SetPinStatus()
        {
            if (ap_TabItem.ap_ModuleTabEntity != null)
            {
                if (pin.IsChecked == true)
                {
                    ap_TabItem.ap_IsPinned = true;
                    AB_FrameworkViewModel.am_AddPinnedModule(ap_TabItem.ap_ModuleTabEntity, ap_TabItem.ap_ModuleTabID);
                    if (ae_TabPinned != null) ae_TabPinned(this, new AB_TabPinEventArgs(ap_TabItem));
                }
                else
                {
                    ap_TabItem.ap_IsPinned = false;
                    AB_FrameworkViewModel.am_RemovePinnedModule(ap_TabItem.ap_ModuleTabID);
                    if (ae_TabUnpinned != null) ae_TabUnpinned(this, new AB_TabPinEventArgs(ap_TabItem));
                }
            }
        }

        void AB_ModuleTabItemHeader_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_MouseDown)
            {
                _MouseDown = false;
                // The click fires on release, and only after a press on this header.
                if (ae_HeaderClicked != null) ae_HeaderClicked(this, new EventArgs());
            }
        }

        void AB_ModuleTabItemHeader_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _MouseDown = true;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            am_CloseTab(e);
        }

        /// <summary>
        /// Raises ae_TabClosed with the given args; because the method is virtual, a derived header
        /// can override what closing does.
        /// </summary>
        public virtual void am_CloseTab(RoutedEventArgs e)
        {
            if (ae_TabClosed != null) ae_TabClosed(this, e);
        }
    }

    /// <summary>
    /// Carries the tab whose pin state changed to the handlers of ae_TabPinned and ae_TabUnpinned.
    /// </summary>
    public class AB_TabPinEventArgs : EventArgs
    {
        public AB_ModuleTabItem ap_Tab { get; set; }

        public AB_TabPinEventArgs(AB_ModuleTabItem tab)
        {
            ap_Tab = tab;
        }
    }
}
