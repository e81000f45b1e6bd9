/*
 * Provides a base WPF logon window that finds its controls by name in whichever of two template
 * layouts is applied. It restores and saves remembered credentials and a chosen culture through
 * the application settings, and validates the user asynchronously through a framework view model.
 * The constructor applies the saved culture, merges the logon resources, runs a subclass hook and
 * picks a style. Window_Loaded then decides the template version (1 or 2), caches the named parts
 * and wires their handlers. Connect copies proxy settings, credentials and auth types into the
 * static data controller and starts validation; the completion handler either saves preferences
 * and closes the window, or shows the first returned message and re-enables it. The template
 * version, the language combo box and the connected flag are shared state that most handlers
 * branch on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Security.Cryptography;
using System.Text;
using System.Security.Permissions;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System.Windows.Markup;
using System.IO;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.Configuration;
using OBMERA.Core.NORSAVAN.Encryption;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Diagnostics;
using OBMERA.Core.NORSAVAN.DaltavoConnection;

namespace OBMERA.Core.WPF.LogonBase
{
    public class AB_LogonBase : Window
    {
        #region Obsolete Propties

        /// <summary>
        /// Tab the logon opens on. The options toggle button rewrites it on every check and
        /// uncheck, and Window_Loaded reads it to pre-check that button (version 2) or select a tab
        /// (version 1).
        /// </summary>
        private AB_LogonStartUpTabOption _StartUpTabOption = AB_LogonStartUpTabOption.ConnectTab;
        public AB_LogonStartUpTabOption ap_StartUpTabOption
        {
            get { return _StartUpTabOption; }
            set { _StartUpTabOption = value; }
        }

        #endregion Obsolete Propties

        #region Dependancy Properties

        /// <summary>
        /// Content shown in the logo area of the template; it has no default value, so it stays
        /// null until set.
        /// </summary>
        public static readonly DependencyProperty ap_LogoContentProperty =
            DependencyProperty.Register("ap_LogoContent", typeof(Object), typeof(AB_LogonBase));
        public Object ap_LogoContent
        {
            get { return GetValue(ap_LogoContentProperty); }
            set { SetValue(ap_LogoContentProperty, value); }
        }

        /// <summary>
        /// Defaults to Stretch; the vertical counterpart below defaults to Top.
        /// </summary>
        public static readonly DependencyProperty ap_ContentHorizontalAlignmentProperty =
            DependencyProperty.Register("ap_ContentHorizontalAlignment", typeof(HorizontalAlignment), typeof(AB_LogonBase), new UIPropertyMetadata(HorizontalAlignment.Stretch));
        public HorizontalAlignment ap_ContentHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(ap_ContentHorizontalAlignmentProperty); }
            set { SetValue(ap_ContentHorizontalAlignmentProperty, value); }
        }

        public static readonly DependencyProperty ap_ContentVerticalAlignmentProperty =
            DependencyProperty.Register("ap_ContentVerticalAlignment", typeof(VerticalAlignment), typeof(AB_LogonBase), new UIPropertyMetadata(VerticalAlignment.Top));
        public VerticalAlignment ap_ContentVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(ap_ContentVerticalAlignmentProperty); }
            set { SetValue(ap_ContentVerticalAlignmentProperty, value); }
        }

        public static readonly DependencyProperty ap_VersionVisibilityProperty =
            DependencyProperty.Register("ap_VersionVisibility", typeof(Visibility), typeof(AB_LogonBase), new PropertyMetadata(Visibility.Visible));

        public Visibility ap_VersionVisibility
        {
            get { return (Visibility)GetValue(ap_VersionVisibilityProperty); }
            set { SetValue(ap_VersionVisibilityProperty, value); }
        }

        /// <summary>
        /// Registered with an empty string as default; the constructor fills blank values from the
        /// data controller.
        /// </summary>
        public static readonly DependencyProperty ap_VersionProperty =
            DependencyProperty.Register("ap_Version", typeof(String), typeof(AB_LogonBase), new UIPropertyMetadata(""));

        public String ap_Version
        {
            get { return (String)GetValue(ap_VersionProperty); }
            set { SetValue(ap_VersionProperty, value); }
        }

        public static readonly DependencyProperty ap_EnvironmentInfoProperty =
            DependencyProperty.Register("ap_EnvironmentInfo", typeof(String), typeof(AB_LogonBase), new UIPropertyMetadata(""));

        public String ap_EnvironmentInfo
        {
            get { return (String)GetValue(ap_EnvironmentInfoProperty); }
            set { SetValue(ap_EnvironmentInfoProperty, value); }
        }

        /// <summary>
        /// Collapsed by default; only when it is Visible does _getCultures preselect the saved
        /// language in the combo box.
        /// </summary>
        public static readonly DependencyProperty ap_LanguageComboBoxVisibilityProperty =
            DependencyProperty.Register("ap_LanguageComboBoxVisibility", typeof(Visibility), typeof(AB_LogonBase), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility ap_LanguageComboBoxVisibility
        {
            get { return (Visibility)GetValue(ap_LanguageComboBoxVisibilityProperty); }
            set { SetValue(ap_LanguageComboBoxVisibilityProperty, value); }
        }

        #endregion Dependancy Properties

        #region Fields   -----------------------------------------------------------------------
        /// <summary>
        /// Control references cached from the template in Window_Loaded. Which ones get filled
        /// depends on the template version, so in a version 2 template the version 1 parts (server,
        /// DBID, local DB fields, tabs, grids) stay null.
        /// </summary>
        protected TabControl ap_TabControlMain;
        protected TabItem ap_TabItemConnect;
        protected TabItem ap_TabItemOptions;
        protected Grid ap_GridRdmlx;
        protected Grid ap_GridLocal;
        protected Grid ap_GridWebServices;
        protected CheckBox ap_CheckBoxClearCache;
        protected CheckBox ap_CheckBoxRememberPassword;
        protected CheckBox ap_CheckBoxRememberUsername;
        protected CheckBox ap_CheckBoxUseProxy;
        protected TextBox ap_TextBoxUserName;
        protected PasswordBox ap_PasswordBox;
        protected PasswordBox ap_PasswordBoxProxyPassword;
        protected Button ap_Connect;
        protected Button ap_Cancel;
        protected ToggleButton ap_ToggleButtonOptions;
        protected ComboBox ap_ComboBoxServerName;
        protected TextBox ap_TextBoxLanguage;
        protected TextBox ap_TextBoxPartition;
        protected TextBox ap_TextBoxDBID;
        protected TextBox ap_TextBoxDBII;
        protected RadioButton ap_RadioButtonRdmlx;
        protected RadioButton ap_RadioButtonLocal;
        protected RadioButton ap_RadioButtonWebServices;
        protected TextBox ap_TextBoxLocLanguage;
        protected TextBox ap_TextBoxLocPartition;
        protected TextBox ap_TextBoxLocDBID;
        protected TextBox ap_TextBoxLocDBUser;
        protected TextBox ap_TextBoxLocDBPassword;
        protected TextBox ap_TextBoxProxyAddress;
        protected TextBox ap_TextBoxProxyUsername;
        protected TextBox ap_TextBoxProxyPort;
        protected TextBox ap_TextBoxLocGUSR;
        protected TextBox ap_TextBoxEVLAaddress;
        protected TextBox ap_TextBoxSystemAddress;
        protected TextBlock ap_TextBlockConnecting;
        /// <summary>
        /// Created on the first connect attempt and reused afterwards, so its completion handler is
        /// attached only once.
        /// </summary>
        private AB_FrameworkViewModel _FrameworkViewModel;
        protected AB_ConnectionOptions ap_ConnectionOptions;
        protected Storyboard ap_ShowConnecting;
        protected Storyboard ap_HideConnecting;
        #endregion Fields

        /// <summary>
        /// Cleared by Cancel so that SaveUserPrefs writes nothing.
        /// </summary>
        bool saveUserProps = true;
        /// <summary>
        /// Stays false until _getCultures has filled and preselected the combo box, so selection
        /// changes raised during that setup neither apply nor save a culture.
        /// </summary>
        private bool _isCultureChangedByUser = false;
        /// <summary>
        /// Set to true when a culture change is announced through ae_CultureChanged while no
        /// session is connected.
        /// </summary>
        public bool ap_LanguageChanged { get; set; }

        /// <summary>
        /// Either 1 or 2. It is set from the style in the constructor and derived again in
        /// Window_Loaded from the applied template; nearly every part lookup and handler branches
        /// on it.
        /// </summary>
        private int _LogonTemplateVersion;
        public AB_LogonBase()
        {

            // Applies the saved culture to the thread before the resources are merged and the
            // style applied.
            if (ap_LanguageComboBoxVisibility is Visibility.Visible || Properties.Settings.Default.Language is not null)
            {
                Thread.CurrentThread.CurrentCulture = Properties.Settings.Default.Language;
                Thread.CurrentThread.CurrentUICulture = Properties.Settings.Default.Language;
            }

            // Merges the logon resource dictionary into the application resources, which is where
            // the style lookups below find AB_LogonStyle and AB_LogonStyle2.
            string logonResourceDictionarySource = "/OBMERA.Core.WPF.LogonBase;component/AB_LogonResources.xaml";
            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new System.Uri(logonResourceDictionarySource, UriKind.Relative)) as ResourceDictionary);

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Template parts can be found only after the template is applied, so the part lookup
            // and wiring wait for Loaded.
            this.Loaded += new RoutedEventHandler(Window_Loaded);

            // The window's bindings resolve against the saved settings object.
            this.DataContext = Properties.Settings.Default;

            // Registered with handledEventsToo set to true, so these run even when a child control
            // already handled the event. Together they make a first click, a tab or a double click
            // into a text box select its whole text.
            this.AddHandler(PreviewMouseLeftButtonDownEvent,
                new MouseButtonEventHandler(_SelectivelyIgnoreMouseButton), true);
            this.AddHandler(GotKeyboardFocusEvent,
                new RoutedEventHandler(_SelectTextBoxContents), true);
            this.AddHandler(Control.MouseDoubleClickEvent,
                new RoutedEventHandler(_SelectTextBoxContents), true);
            // Hook for subclasses, called before the style is chosen so that an override can set
            // ap_CustomLogonStyle or ap_LogonVersion. It runs inside the base constructor, before
            // the subclass constructor body.
            am_SetParentProperties();

            // With no custom style, ap_LogonVersion (default 2) picks the built-in style. A custom
            // style always counts as version 2.
            if (this.ap_CustomLogonStyle is null)
            {
                if (this.ap_LogonVersion == 2)
                {
                    this.Style = Application.Current.Resources["AB_LogonStyle2"] as Style;
                }
                else
                {
                    this.Style = Application.Current.Resources["AB_LogonStyle"] as Style;
                }
            }
            else
            {
                this.Style = this.ap_CustomLogonStyle;
                this.ap_LogonVersion = 2;
                this._LogonTemplateVersion = 2;
            }

            // Blank values are filled only after the hook above has run, so a version or
            // environment text set by an override is kept.
            if(string.IsNullOrWhiteSpace(this.ap_Version))
                this.ap_Version = AB_DataPropertyController.ap_Version;

            if (string.IsNullOrWhiteSpace(this.ap_EnvironmentInfo))
                this.ap_EnvironmentInfo = AB_DataPropertyController.ap_EnvironmentInfo;
        }

        #region Apply Template Code   -----------------------------------------------------------
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Plays the template's ImageFade storyboard only when the process name contains devenv
            // or blend, the Visual Studio and Blend design hosts.
            if (Process.GetCurrentProcess().ProcessName.Contains("devenv") || Process.GetCurrentProcess().ProcessName.Contains("blend"))
            {
                Storyboard imageFade = this.Template.Resources.FindName("ImageFade") as Storyboard;
                this.BeginStoryboard(imageFade);
            }
        }
        #endregion -----------------------------------------------------------------------------

        #region Local Resource Code   ----------------------------------------------------------
        /// <summary>
        /// Cultures offered in the language combo box. It starts empty, and am_EnrollCulture
        /// replaces it by reference.
        /// </summary>
        private List<CultureInfo> _toEnrollCultures = new List<CultureInfo>();
        /// <summary>
        /// Stores the caller's list itself rather than a copy, so _getCultures later adds the
        /// installed UI culture to that same list.
        /// </summary>
        public void am_EnrollCulture(List<CultureInfo> cultures)
        {
            _toEnrollCultures = cultures;
        }

        ComboBox _coblanguage;
        private void _getCultures()
        {

            // Makes sure the installed UI culture is offered. A null list skips both this step and
            // the ItemsSource assignment. An empty list first gains the installed culture, so a
            // non-null list is never shown empty.
            if (_toEnrollCultures != null && !_toEnrollCultures.Contains(CultureInfo.InstalledUICulture)) _toEnrollCultures.Add(CultureInfo.InstalledUICulture);

            if (_toEnrollCultures != null && _toEnrollCultures.Count != 0)
            {
                _coblanguage.ItemsSource = _toEnrollCultures;
            }

            if (Properties.Settings.Default.Language is not null && ap_LanguageComboBoxVisibility == Visibility.Visible)
            {
                // Matches by string form (the culture name), so a saved culture is selected even
                // though it is a different CultureInfo instance. With no match, the selection
                // stays as it was.
                foreach (object item in _coblanguage.Items)
                {
                    if (Properties.Settings.Default.Language.ToString() == item.ToString())
                    {
                        _coblanguage.SelectedItem = item;
                        break;
                    }
                }
            }

            // Set last, so the SelectionChanged events raised above by the ItemsSource and
            // SelectedItem assignments are ignored.
            _isCultureChangedByUser = true;
        }

        public event EventHandler ae_CultureChanged;
        /// <summary>
        /// Applies the combo selection to the thread, the data controller and the settings object.
        /// It does not save the settings, so callers call Save themselves. A null selection, such
        /// as from an unfilled combo, leaves everything unchanged.
        /// </summary>
        private void setCulture()
        {
            if (_coblanguage.SelectedItem is null) return;
            var cultureInfo = (CultureInfo)_coblanguage.SelectedItem;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            AB_DataPropertyController.ap_ClientCultureInfo = cultureInfo;
            Properties.Settings.Default.Language = cultureInfo;
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest TextBox ancestor, if
        /// there is one. Clicks outside text boxes pass through untouched.
        /// </summary>
        private void _SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            DependencyObject parent = e.OriginalSource as UIElement;
            while (parent is not null && parent is not TextBox)
                parent = VisualTreeHelper.GetParent(parent);
            if (parent is TextBox)
            {
                var textBox = (TextBox)parent;
                // Handling the click matters: otherwise the same click would place the caret and
                // clear the selection that _SelectTextBoxContents makes on focus.
                if (!textBox.IsKeyboardFocusWithin)
                {
                    // If the text box is not yet focussed, give it the focus and
                    // stop further processing of this click event.
                    e.Handled = true;
                    textBox.Focus();
                }
            }
        }
        /// <summary>
        /// Shared handler for keyboard focus and double click. Only TextBox sources are selected;
        /// the PasswordBox gets its own GotFocus handler in Window_Loaded.
        /// </summary>
        private void _SelectTextBoxContents(object sender, RoutedEventArgs e)
        {
            var textBox = e.OriginalSource as TextBox;
            if (textBox is not null)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Does nothing in the base class. Overrides run during construction, before any template
        /// part exists, so they can set properties but not touch controls.
        /// </summary>
        protected virtual void am_SetParentProperties()
        {
        }

        #endregion Local Resource Code

        /// <summary>
        /// Internal function to merge logon specific XMAL resources, such as Images etc which only pertain to THIS LogonBase
        /// not AB generic resources
        /// </summary>
        protected void am_LogonMergeResources(string ResourceDictionaryToMerge)
        {
            // Encodes the XAML string as UTF-8 and parses it with XamlReader. Malformed XAML, or a
            // root that is not a ResourceDictionary, throws before anything is merged into this
            // window's resources.
            ResourceDictionary rdloc = null;
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(ResourceDictionaryToMerge));
            rdloc = (ResourceDictionary)XamlReader.Load(ms);
            this.Resources.MergedDictionaries.Add(rdloc);
        }


        #region Properties    -----------------------------------------------------------------
        /// <summary>
        /// When no custom style is set, a value of 2 selects AB_LogonStyle2 and any other value
        /// selects AB_LogonStyle.
        /// </summary>
        public int ap_LogonVersion { get; set; } = 2;
        public Style ap_CustomLogonStyle { get; set; }
        /// <summary>
        /// Empty means unknown, in which case ap_IsConnected defers to the shared connection. It is
        /// set to TRUE after a successful validation.
        /// </summary>
        string _IsConnected = "";
        public bool ap_IsConnected
        {
            get
            {
                // Compares case-insensitively through ToUpper, so any text other than true reads
                // as not connected.
                if (String.IsNullOrEmpty(_IsConnected)) return AB_DaltavoConnection.ap_IsConnected;
                else if (_IsConnected.ToUpper() == "TRUE") return true;
                else return false;
            }
        }
        #endregion  Properties

        #region Support for Logon Interaface

        /// <summary>
        /// Builds an unsecured HTTP binding with every message size limit at its maximum and every
        /// timeout at TimeSpan.MaxValue, so neither size nor a client-side timeout cuts a call
        /// short.
        /// </summary>
        public BasicHttpBinding am_GenericBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            // This equals Int32.MaxValue, matching MaxBufferSize; with buffered transfer the two
            // sizes have to agree.
            binding.MaxReceivedMessageSize = 2147483647; // 2 Gig
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int64.MaxValue;
            binding.SendTimeout = TimeSpan.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = TimeSpan.MaxValue;
            binding.CloseTimeout = TimeSpan.MaxValue;
            return binding;
        }

        #endregion  Support for Logon Interaface

        /// <summary>
        /// Runs only after a successful validation, and writes nothing once Cancel was pressed.
        /// Remembered values are stored encrypted. An unchecked box blanks its stored value, so
        /// unticking forgets it on the next successful logon.
        /// </summary>
        private void SaveUserPrefs()
        {
            if (saveUserProps)
            {
                // The username check box is looked up only for version 2 templates, hence the
                // null-conditional check; a missing box counts as unchecked.
                if (ap_CheckBoxRememberUsername?.IsChecked is true)
                    Properties.Settings.Default.UserName = AB_EncryptionExtensions.am_Encrypt(ap_TextBoxUserName.Text, AB_EncryptionType.Random);
                else Properties.Settings.Default.UserName = "";

                if (ap_CheckBoxRememberPassword.IsChecked is true)
                    Properties.Settings.Default.PassWord = AB_EncryptionExtensions.am_Encrypt(ap_PasswordBox.Password, AB_EncryptionType.Random);
                else Properties.Settings.Default.PassWord = "";

                Properties.Settings.Default.Save();
            }
        }

        #region UI   ---------------------------------------------------------------------------
        /// <summary>
        /// Resolves the template version, then caches the named parts and wires their handlers. The
        /// order matters, because the later steps (radio buttons, language combo, expander
        /// visibility) depend on the version and on parts found earlier.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ap_ConnectionOptions = (AB_ConnectionOptions)Template.FindName("OptionsControl",
                this);
            // A template containing OptionsControl, or any custom style, is treated as version 2;
            // otherwise the template is version 1.
            if (ap_ConnectionOptions is not null)
                _LogonTemplateVersion = 2;
            else if (ap_CustomLogonStyle is not null)
                _LogonTemplateVersion = 2;
            else _LogonTemplateVersion = 1;

            if (_LogonTemplateVersion == 2)
            {
                // A version 2 part that is missing throws inside this block and silently skips the
                // rest of it. For example, a missing ToggleButtonOptions leaves the options state
                // unwired.
                try
                {
                    ap_ShowConnecting = (Storyboard)(Template.Resources["ShowConnecting"]);
                    ap_HideConnecting = (Storyboard)(Template.Resources["HideConnecting"]);

                    ap_CheckBoxRememberUsername = (CheckBox)Template.FindName("CheckBoxRememberUsername", this);

                    ap_ToggleButtonOptions = (ToggleButton)Template.FindName("ToggleButtonOptions",
                        this);
                    ap_ToggleButtonOptions.Checked += ap_ToggleButtonOptions_Checked;
                    ap_ToggleButtonOptions.Unchecked += ap_ToggleButtonOptions_Unchecked;
                    // Checking the button here raises Checked, whose handler stores the same
                    // option again.
                    if (ap_StartUpTabOption == AB_LogonStartUpTabOption.OptionsTab)
                    {
                        ap_ToggleButtonOptions.IsChecked = true;
                    }
                }
                catch { }
            }
            // These two parts are looked up in both template versions.
            ap_CheckBoxRememberPassword = (CheckBox)Template.FindName("chkRemember", this);
            ap_PasswordBox = (PasswordBox)Template.FindName("txtPassword",
                this);
            // Connect is enabled only while both the username and the password are non-empty; the
            // check runs on every key release in either box.
            ap_PasswordBox.KeyUp += ap_TextBox_KeyUp;
            // The saved password is decrypted back into the box only when the remember check box
            // is already checked at load time.
            if (ap_CheckBoxRememberPassword.IsChecked is true)
                ap_PasswordBox.Password = AB_EncryptionExtensions.am_Decrypt(Properties.Settings.Default.PassWord, AB_EncryptionType.Random);
            ap_TextBoxUserName = (TextBox)Template.FindName("txtUser",
                this);
            ap_TextBoxUserName.KeyUp += ap_TextBox_KeyUp;

            try
            {
                // The tab parts exist only in version 1 templates. FindName returns null for an
                // absent name, and the try guards the casts.
                ap_TabControlMain = (TabControl)Template.FindName("PART_TabControlMain",
                    this);
                ap_TabItemConnect = (TabItem)Template.FindName("PART_TabItemConnect",
                    this);
                ap_TabItemOptions = (TabItem)Template.FindName("PART_TabItemOptions",
                    this);
            }
            catch { }

            if (_LogonTemplateVersion == 1)
            {
                // Version 1 uses tabs for the start-up option, where version 2 uses the options
                // toggle button.
                if (ap_StartUpTabOption == AB_LogonStartUpTabOption.ConnectTab) ap_TabItemConnect.IsSelected = true;
                else ap_TabItemOptions.IsSelected = true;
            }

            ap_Connect = (Button)Template.FindName("btnConnect", this);
            ap_Connect.Click += connect_Click;
            // Makes Enter in any field trigger Connect.
            ap_Connect.IsDefault = true;
            try
            {
                // The cancel button is optional; without it no handler is attached.
                ap_Cancel = (Button)Template.FindName("btnCancel", this);
                ap_Cancel.Click += cancel_Click;
            }
            catch { }

            if (_LogonTemplateVersion == 1)
            {
                ap_ComboBoxServerName = (ComboBox)Template.FindName("serverName",
                    this);
                ap_TextBoxLanguage = (TextBox)Template.FindName("txtLanguage",
                    this);
                ap_TextBoxPartition = (TextBox)Template.FindName("txtPartition",
                    this);
                ap_TextBoxDBID = (TextBox)Template.FindName("txtDBID", this);
                ap_TextBoxDBII = (TextBox)Template.FindName("txtDBII", this);
            }

            if (_LogonTemplateVersion == 1)
            {
                ap_RadioButtonRdmlx = (RadioButton)Template.FindName("btnRdmlx", this);
                ap_RadioButtonLocal = (RadioButton)Template.FindName("btnLocal", this);
                ap_RadioButtonWebServices = (RadioButton)Template.FindName("btnWebServices",
                    this);
            }
            else
            {
                // Version 2 takes the radio buttons from the AB_ConnectionOptions control instead
                // of the template. The Rdmlx button has no version 2 counterpart and stays null.
                if (ap_ConnectionOptions is not null)
                {
                    ap_RadioButtonLocal = ap_ConnectionOptions.btnLocal;
                    ap_RadioButtonWebServices = ap_ConnectionOptions.btnWebServices;
                }
            }

            if (_LogonTemplateVersion == 1)
            {
                ap_TextBoxLocLanguage = (TextBox)Template.FindName("txtLocLanguage",
                    this);
                ap_TextBoxLocPartition = (TextBox)Template.FindName("txtLocPartition",
                    this);
                ap_TextBoxLocDBID = (TextBox)Template.FindName("txtLocDBID",
                    this);
                ap_TextBoxLocDBUser = (TextBox)Template.FindName("txtLocDBUser",
                    this);
                ap_TextBoxLocDBPassword = (TextBox)Template.FindName("txtLocDBPassword",
                    this);
                ap_TextBoxLocGUSR = (TextBox)Template.FindName("txtLocGUSR",
                    this);
            }
            if (_LogonTemplateVersion == 1)
            {
                StackPanel languageStackPanel = (StackPanel)Template.FindName("languageStackPanel", this);
                languageStackPanel.DataContext = this;

                _coblanguage = (ComboBox)Template.FindName("cobLanguage", this);
            }
            else
            {
                if (ap_ConnectionOptions is not null)
                {
                    ap_ConnectionOptions.languageStackPanel.DataContext = this;
                    _coblanguage = ap_ConnectionOptions.cobLanguage;
                }
            }

            // The handler is attached before _getCultures fills the combo, which is why
            // _isCultureChangedByUser must still be false at this point.
            _coblanguage.SelectionChanged += _coblanguage_SelectionChanged;

            // Shows each CultureInfo by its DisplayName.
            _coblanguage.DisplayMemberPath = "DisplayName";
            _getCultures();

            // These handlers are attached before IsChecked is set below, so the services
            // expander's visibility already matches the initial choice.
            ap_RadioButtonLocal.Checked += ap_RadioButtonLocal_Checked;
            ap_RadioButtonLocal.Unchecked += ap_RadioButtonLocal_Unchecked;
            // the option of the framework's connection (Services.config), which am_Connect requires one of
            ap_RadioButtonLocal.IsChecked = AB_DataPropertyController.ap_AcceleratorBpConnectionType == AB_ConnectionType.Local;
            // The two buttons start opposite each other: Local when the framework connection type
            // is Local, web services otherwise.
            ap_RadioButtonWebServices.IsChecked = !ap_RadioButtonLocal.IsChecked;

            if (_LogonTemplateVersion == 1)
            {
                ap_TextBlockConnecting = (TextBlock)Template.FindName("PART_ConnectingTextBlock", this);
                ap_CheckBoxClearCache = (CheckBox)Template.FindName("PART_ClearCacheCheckbox", this);
            }
            else
            {
                if (ap_ConnectionOptions is not null)
                {
                    ap_CheckBoxClearCache = ap_ConnectionOptions.PART_ClearCacheCheckbox;
                }
            }

            #region V7 only   ----------
            // Grids that exist only in older templates; absent names just leave these fields null.
            try
            {
                ap_GridRdmlx = (Grid)Template.FindName("grdRdmlx", this);
                ap_GridLocal = (Grid)Template.FindName("grdLocal", this);
                ap_GridWebServices = (Grid)Template.FindName("grdWebServices",
                    this);
            }
            catch { }
            #endregion  V7 only

            #region V6 & V7  -------
            RadioButton eraseRb = null;

            if (_LogonTemplateVersion == 1)
            {
                ap_TextBoxProxyAddress = (TextBox)Template.FindName("TextBoxProxyAddress", this);
                ap_TextBoxProxyUsername = (TextBox)Template.FindName("TextBoxProxyUsername", this);
                ap_PasswordBoxProxyPassword = (PasswordBox)Template.FindName("PasswordBoxProxyPassword", this);
                ap_TextBoxProxyPort = (TextBox)Template.FindName("TextBoxProxyPort", this);
                ap_CheckBoxUseProxy = (CheckBox)Template.FindName("CheckBoxUseProxy", this);
            }
            else
            {
                if (ap_ConnectionOptions is not null)
                {
                    ap_TextBoxProxyAddress = ap_ConnectionOptions.TextBoxProxyAddress;
                    ap_TextBoxProxyUsername = ap_ConnectionOptions.TextBoxProxyUsername;
                    ap_PasswordBoxProxyPassword = ap_ConnectionOptions.PasswordBoxProxyPassword;
                    ap_TextBoxProxyPort = ap_ConnectionOptions.TextBoxProxyPort;
                    ap_CheckBoxUseProxy = ap_ConnectionOptions.CheckBoxUseProxy;
                }
            }
            // Shows the grid for the checked connection kind and hides the others. The services
            // expander is hidden for Local and shown for web services.
            if (_LogonTemplateVersion == 1)
            {
                if (ap_RadioButtonRdmlx.IsChecked is true)
                {
                    eraseRb = ap_RadioButtonRdmlx;
                    ap_GridRdmlx.Visibility = Visibility.Visible;
                    ap_GridLocal.Visibility = Visibility.Collapsed;
                    ap_GridWebServices.Visibility = Visibility.Collapsed;
                }
                else if (ap_RadioButtonLocal.IsChecked is true)
                {
                    eraseRb = ap_RadioButtonLocal;
                    ap_GridLocal.Visibility = Visibility.Visible;
                    ap_GridRdmlx.Visibility = Visibility.Collapsed;
                    ap_GridWebServices.Visibility = Visibility.Collapsed;
                    Expander AEXP = (Expander)Template.FindName("expServices", this);
                    AEXP.Visibility = Visibility.Collapsed;
                }
                else if (ap_RadioButtonWebServices.IsChecked is true)
                {
                    eraseRb = ap_RadioButtonWebServices;
                    ap_GridLocal.Visibility = Visibility.Collapsed;
                    ap_GridRdmlx.Visibility = Visibility.Collapsed;
                    ap_GridWebServices.Visibility = Visibility.Visible;
                    Expander AEXP = (Expander)Template.FindName("expServices", this);
                    AEXP.Visibility = Visibility.Visible;
                }
                // Unchecking and rechecking the same button fires its Checked and Unchecked
                // handlers again now that all parts are wired; for example, the Local handler
                // collapses the services expander once more.
                if (eraseRb != null)
                {
                    eraseRb.IsChecked = false;
                    eraseRb.IsChecked = true;
                }
            }
            #endregion V6 & V7 

            // Focus goes to the first field still to fill: the username when it is empty,
            // otherwise the password.
            if (ap_TextBoxUserName.Text == "") ap_TextBoxUserName.Focus();
            else ap_PasswordBox.Focus();

            // Left-button presses that no child control handles drag the window.
            this.MouseLeftButtonDown += moveWindow;

            ap_PasswordBox.GotFocus += new RoutedEventHandler(ap_PasswordBox_GotFocus);
        }

        private void ap_PasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ap_PasswordBox.SelectAll();
        }

        /// <summary>
        /// The two toggle handlers keep ap_StartUpTabOption in step with whether the options view
        /// is open.
        /// </summary>
        private void ap_ToggleButtonOptions_Unchecked(object sender, RoutedEventArgs e)
        {
            ap_StartUpTabOption = AB_LogonStartUpTabOption.ConnectTab;
        }

        private void ap_ToggleButtonOptions_Checked(object sender, RoutedEventArgs e)
        {
            ap_StartUpTabOption = AB_LogonStartUpTabOption.OptionsTab;
        }

        private void ap_TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(ap_TextBoxUserName.Text) || string.IsNullOrEmpty(ap_PasswordBox.Password))
            {
                ap_Connect.IsEnabled = false;
            }
            else
            {
                ap_Connect.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shows the services expander whenever Local is unchecked; version 2 uses the expander
        /// exposed by the options control.
        /// </summary>
        private void ap_RadioButtonLocal_Unchecked(object sender, RoutedEventArgs e)
        {
            if (_LogonTemplateVersion == 1)
            {
                Expander AEXP = (Expander)Template.FindName("expServices", this);
                AEXP.Visibility = Visibility.Visible;
            }
            else
            {
                ap_ConnectionOptions.ExpanderServices.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Hides the services expander whenever Local is checked, mirroring the Unchecked handler
        /// above.
        /// </summary>
        private void ap_RadioButtonLocal_Checked(object sender, RoutedEventArgs e)
        {
            if (_LogonTemplateVersion == 1)
            {
                Expander AEXP = (Expander)Template.FindName("expServices", this);
                AEXP.Visibility = Visibility.Collapsed;
            }
            else
            {
                ap_ConnectionOptions.ExpanderServices.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Ignores changes until _getCultures finishes. Each user change applies and saves the
        /// culture at once. If anything subscribes to ae_CultureChanged and no session is
        /// connected, ap_LanguageChanged is set and the event is raised with a null sender. The
        /// culture is then applied and saved again, so the combo selection wins over anything the
        /// subscribers change.
        /// </summary>
        private void _coblanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_isCultureChangedByUser)
            {
                setCulture();
                Properties.Settings.Default.Save();

                if (ae_CultureChanged is not null && !ap_IsConnected)
                {
                    ap_LanguageChanged = true;
                    ae_CultureChanged(null, EventArgs.Empty);
                    setCulture();
                    Properties.Settings.Default.Save();
                }
            }
        }
        private void moveWindow(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button held down, which the MouseLeftButtonDown subscription
            // ensures.
            DragMove();
        }
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Clearing saveUserProps first keeps any later SaveUserPrefs call from writing
            // credentials.
            saveUserProps = false;
            this.Close();
        }
        private void connect_Click(object sender, RoutedEventArgs e)
        {
            am_Connect();
        }
        /// <summary>
        /// Disables the whole window while validating. It is re-enabled only on failure, since
        /// success closes it. Overrides replace the whole sequence.
        /// </summary>
        protected virtual void am_Connect()
        {
            this.IsEnabled = false;
            // Applies the combo culture before connecting, in case no user selection ever applied
            // it; it is saved only if the logon succeeds.
            setCulture();

            #region WPF   ----------
            string exitCode = "";
            string errorMsg = "";

            // Only ever sets the clear-cache flag; unchecking the box does not reset it here.
            if (ap_CheckBoxClearCache.IsChecked == true) AB_FrameworkViewModel.ap_ClearCache = true;

            if (ap_RadioButtonWebServices.IsChecked == true || ap_RadioButtonLocal.IsChecked == true)
            {
                #region WEB SERVICE CONNECTIONS   ----------
                // Proxy use is reset on every attempt and turned on only when the proxy box is
                // checked.
                AB_DataPropertyController.ap_UseProxyServer = false;
                if (ap_CheckBoxUseProxy.IsChecked == true)
                {
                    AB_DataPropertyController.ap_UseProxyServer = true;
                    AB_DataPropertyController.ap_ProxyAddress = ap_TextBoxProxyAddress.Text;
                    int x;
                    // A port that does not parse, such as an empty box, leaves x at 0.
                    Int32.TryParse(ap_TextBoxProxyPort.Text, out x);
                    AB_DataPropertyController.ap_ProxyPort = x;
                    AB_DataPropertyController.ap_ProxyUsername = ap_TextBoxProxyUsername.Text;
                    AB_DataPropertyController.ap_ProxyPassword = ap_PasswordBoxProxyPassword.Password;

                    if (AB_DataPropertyController.ap_UseProxyServer)
                    {
                        AB_DataPropertyController.am_SetWebProxy();
                    }
                }

                AB_DataPropertyController.ap_UseWPFDetails = true;
                AB_DataPropertyController.ap_Username = ap_TextBoxUserName.Text;
                AB_DataPropertyController.ap_PassWord = ap_PasswordBox.Password;

                // The view model is built and its completion handler attached only once. Later
                // attempts ask the existing view model to reconnect to the web services instead.
                if (_FrameworkViewModel is null)
                {
                    _FrameworkViewModel = new AB_FrameworkViewModel();
                    _FrameworkViewModel.ae_ValidateUserCompleted += _FrameworkViewModel_EA_ValidateUserCompleted;
                }
                else _FrameworkViewModel.am_RedoConnectToWebServices();


                // The setting is a pipe-separated list of AuthTypes names and defaults to
                // Configured when absent. Each name goes through Enum.Parse, which is
                // case-sensitive and throws on an unknown name. The flags are ORed together, so
                // A|B tries both.
                String tryAuthTypes = ConfigurationManager.AppSettings["FrameworkAuthentication.AuthType"] ?? "Configured";
                AB_ValidateUserInputArgs.AuthTypes tryAuthTypesBitMask = 0;
                foreach (string tryAuthType in tryAuthTypes.Split('|'))
                {
                    AB_ValidateUserInputArgs.AuthTypes t = (AB_ValidateUserInputArgs.AuthTypes)Enum.Parse(typeof(AB_ValidateUserInputArgs.AuthTypes), tryAuthType);
                    tryAuthTypesBitMask |= t;
                }
                // Validation runs asynchronously and its result arrives in
                // _FrameworkViewModel_EA_ValidateUserCompleted, which also hides the connecting
                // indicator shown next.
                _FrameworkViewModel.am_ValidateUserAndGetSysEntityAsync(new AB_ValidateUserInputArgs(AB_DataPropertyController.ap_SystemNumber, ap_TextBoxUserName.Text, ap_PasswordBox.Password) { ap_ClientType = "WPF", TryAuthTypes = tryAuthTypesBitMask });
                if (_LogonTemplateVersion == 1)
                {
                    ap_TextBlockConnecting.Visibility = Visibility.Visible;
                }
                else if (_LogonTemplateVersion == 2)
                {
                    ap_ShowConnecting.Begin(this, this.Template);
                }
                #endregion WEB SERVICE CONNECTIONS
            }
            else
            {
                #region RDMLX CONNECTIONS   ----------
                // With neither Local nor web services checked, exitCode is still empty, so the
                // post-connect step takes its failure branch and re-enables the window.
                _DoPostConnectAttemptStuff(exitCode, null);
                #endregion RDMLX CONNECTIONS
            }
            #endregion WPF
        }
        /// <summary>
        /// Only the exact string OK counts as success: the credentials go to the data controller,
        /// preferences are saved and the window closes. Any other result shows the first returned
        /// message, or no message when the list is null or empty, and re-enables the window for
        /// another try.
        /// </summary>
        private void _DoPostConnectAttemptStuff(string result, List<AB_Message> ReturnMsgs)
        {
            if (result == "OK")
            {
                AB_DataPropertyController.ap_Username = ap_TextBoxUserName.Text;
                AB_DataPropertyController.ap_PassWord = ap_PasswordBox.Password;
                SaveUserPrefs();
                this.Close();
            }
            else
            {
                string semsg = "";
                if (ReturnMsgs != null && ReturnMsgs.Count > 0) semsg = ReturnMsgs[0].Text;
                MessageBox.Show("Unable To validate: \n \n" + semsg);
                this.IsEnabled = true;
            }
        }
        /// <summary>
        /// Hides the connecting indicator for the current template version first. On OK it records
        /// the user id and entity and marks the window connected, so ap_IsConnected already returns
        /// true when the shared post-connect step runs.
        /// </summary>
        private void _FrameworkViewModel_EA_ValidateUserCompleted(AB_ValidateUserReturnArgs ReturnArgs)
        {
            if (_LogonTemplateVersion == 1)
            {
                ap_TextBlockConnecting.Visibility = Visibility.Collapsed;
            }
            else
            {
                ap_HideConnecting.Begin(this, this.Template);
            }
            if (ReturnArgs.ap_ReturnCode == "OK")
            {
                AB_DataPropertyController.ap_UserId = ReturnArgs.ap_UserIDID;
                AB_DataPropertyController.ap_UserEntity = ReturnArgs.ap_UserEntity;
                _IsConnected = "TRUE";
            }

            _DoPostConnectAttemptStuff(ReturnArgs.ap_ReturnCode, ReturnArgs.ap_Messages);
        }

        /// <summary>
        /// Ends the shared session. The window's own connected flag is left as it was, so
        /// ap_IsConnected can still report true afterwards.
        /// </summary>
        public void am_Disconnect()
        {
            AB_DaltavoConnection.am_EndDaltavoSession();
        }
        #endregion UI
    }
}
