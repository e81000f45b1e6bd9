#region

using System;
using System.Windows;
using NORSAVAN.OptionTabViewModel;

#endregion

namespace OBMERA.Core.WPF.Base {
    #region

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Deployment.Application;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Threading;
    using System.Xml.Linq;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.WPF.Controls;
    using OBMERA.Core.WPF.LogonBase;
    using Microsoft.Windows.Themes;
    using MessageBox = System.Windows.MessageBox;

    #endregion

    public class AB_Application : System.Windows.Application {
        #region Private properties
        private AB_Window _MainWindow;
        private bool _PromptUserBeforeClosingApplication = true;
        private bool _IsMainWindowOpen;
        private OBMERA.Core.WPF.LogonBase.AB_LogonBase _LogonWindow;
        private readonly OBMERA.Core.NORSAVAN.Base.AB_ILogger _Logger = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();
        bool UsingDaltavo = false;
        private Dictionary<string, string> _DllMapping = new Dictionary<string, string>();
        private ApplicationDeployment _Deployment;

        private static System.Timers.Timer ap_LockoutTimer;
        private static Boolean _IsShuttingDown = false;

        private static System.Timers.Timer aTimer; //Session Update Timer 

        private Int32 _UpdateJobLogExceptionErrorCount = 0;

        #endregion
        private bool _HandledCrash = false;

        #region Public constructors

        public AB_Application() {
            // This will properly scope directional settings (LeftToRight/RightToLeft) in both Word & Accelerator
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(
                    //Needed for the desktop spell out function to work.
                    XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

            SystemDropShadowChrome _SystemDropShadowChrome = new SystemDropShadowChrome();

            //If use a lot of Details than this high setting make start faster
            System.Diagnostics.Process.GetCurrentProcess().PriorityClass =
                System.Diagnostics.ProcessPriorityClass.High;

            DispatcherUnhandledException += this.AB_Application_DispatcherUnhandledException;
            //Bug_4634300 - Error when Closing module
            Exit += this.AB_Application_Exit;
            #region Setup Drabevik files
            this._PopulateDllDictionary();
            #endregion


            this.am_SetParentProperties();

            if (AB_SystemController.ap_SystemPropertyMethods.ap_ForceApplicationToUseAeroTheme) {
                this._ForceApplicationToUseAeroTheme();
            }
            #region Setup Skins
            this.am_SetUpSkins();
            this._SetDefaultSkin();
            this.am_ApplySkin();
            #endregion

            #region Setup Themes
            this.am_SetUpThemes();
            if (string.IsNullOrEmpty(this.ap_DefaultThemeID)) {
                string systemDefaultThemeID = AB_SystemController.ap_AcceleratorTheme;
                if (!string.IsNullOrEmpty(systemDefaultThemeID)) {
                    this.ap_DefaultThemeID = systemDefaultThemeID;
                }
                else
                {
                    this.ap_DefaultThemeID = AB_SystemController.ap_ThemeModel.ap_Theme_SoftBlue;
                }
            }
            AB_SystemController.ap_ThemeModel.am_SetTheme(this.ap_DefaultThemeID);
            #endregion
        }

        /// <summary>
        /// Sets the default skin from theme file during setup.
        /// </summary>
        private void _SetDefaultSkin() {
            //get skin from user selected skin
            AB_AcceleratorSkinEntity sysEntity = AB_SystemController.ap_AcceleratorSkin;
            if (sysEntity != null) {
                AB_SystemController.ap_SkinModel.am_SetSkin(sysEntity.ap_SkinName, sysEntity.ap_SkinUriPath);
            }
            else {
                //self-check... not sure how this would ever happen.
                //uses hard coded default skin values
                AB_SystemController.ap_SkinModel.am_SetSkin(AB_AcceleratorSkin.DefaultSkinName,
                    AB_AcceleratorSkin.DefaultSkinUriPath);
            }
        }

        #region Is Hosted App

        public static bool ap_IsHostedApp { get; set; }

        #endregion


        //Bug_9999
        public bool ap_PromptUserBeforeClosingApplication {
            get { return this._PromptUserBeforeClosingApplication; }
            set { this._PromptUserBeforeClosingApplication = value; }
        }

        public bool ap_OverrideUserSkin { get; set; }

        public bool ap_OverrideUserTheme { get; set; }

        protected Type ap_MainWindowType { get; set; }

        protected Type ap_WpfLogonType { get; set; }

        protected string ap_DefaultThemeID { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Occurs on Startup.  Please do not override unless you will still
        /// call base.OnStartup to launch the app.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e) {
            //bug 9530556
            AB_SystemController.ap_SystemPropertyMethods.ap_CommandLineStartUpArgs = e.Args;
            try {
                AB_SystemController.ap_DrabeVikModel.am_ManageDeploymentOfDrabevikRunTimeFiles();
            }
            catch(Exception ex) {
                string msg =
                    string.Format("Unable to manage deployment of Drabevik files.  Message: {0}",
                        ex.Message);
                this._Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, msg + " \nDetails:" + ex, MethodBase.GetCurrentMethod());
                MessageBox.Show(msg, "Error managing drabevik deployment", MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }

            base.OnStartup(e);
            this.am_Initialize();
        }

        private bool _RemoveStyleIfPresent(object key, ResourceDictionary rd) {
            if (rd.Contains(key) == true) {
                rd.Remove(key);
                return true;
            }
            else return false;
        }
        private void _ForceApplicationToUseAeroTheme() {
            try {
                Uri dictionaryPath =
                    new Uri(
                        "PresentationFramework.Aero;V3.0.0.0;31bf3856ad364e35;component\\themes/aero.normalcolor.xaml",
                        UriKind.Relative);
                ResourceDictionary theme = Application.LoadComponent(dictionaryPath) as ResourceDictionary;
                bool styleRemoved = this._RemoveStyleIfPresent(typeof(DataGridCell), theme);
                styleRemoved = this._RemoveStyleIfPresent(typeof(DataGridRow), theme);
                this.Resources.MergedDictionaries.Add(theme);
            }
            catch(Exception ex) {
                if (System.Diagnostics.Debugger.IsAttached) {
                    System.Diagnostics.Debugger.Break();
                }
                else {
                    AB_DataPropertyController.am_ReportError(this.GetType().Name, "_Application_Startup",
                        "Unable to force application to use Aero theme. \n  Details:  " + ex);
                }
            }

        }
        /// <summary>
        /// Overriden by subclasses to provide the compiled skin files that should be available to this application.
        /// </summary>
        /// <remarks>
        /// This method gets called to force the assemblies to perform their static initializations.  It should be called
        /// before the active Skin Model is initialized.
        /// </remarks>
        public virtual void am_SetUpThemes() {
        }

        /// <summary>
        /// Overriden by subclasses to provide the compiled skin files that should be available to this application.
        /// </summary>
        /// <remarks>
        /// This method gets called to force the assemblies to perform their static initializations.  It should be called
        /// before the active Skin Model is initialized.
        /// </remarks>
        public virtual void am_SetUpSkins() {
            //First install and initialize a free form skin.
            AB_AcceleratorSkin SkinModel = AB_SystemController.ap_SkinModel;
            string freeSkinName = AB_AcceleratorSkin.DefaultSkinName;
            string freeFormDescription = OBMERA.Core.WPF.Base.Properties.DescriptionResource.SkinDefaultDescription;
            string freeUriPath = AB_AcceleratorSkin.DefaultSkinUriPath;
            const string freeExtensionInfo = "";
            AB_SkinOptions options = new AB_SkinOptions
            {
                ap_CustomCommandHostType = typeof(AB_BrandedCommandHost)
            };

            SkinModel.am_EnrollSkin(freeSkinName, freeFormDescription, freeUriPath, freeExtensionInfo, options);

            //Next install a custom skin defined in this assembly.
            SkinModel = AB_SystemController.ap_SkinModel;
            string customSkinName = "CustomSkin1";
            string customDescription = OBMERA.Core.WPF.Base.Properties.DescriptionResource.SkinCustom1Description;
            string customUriPath = "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml";
            const string customExtensionInfo = "";
            options = new AB_SkinOptions
            {
                ap_MoveBrowserToolBarsToCustomCommandHost = true,
                ap_HideNavigator = true,
                ap_BrandingImage = "Accelerator-logo-white-trim.png",
                ap_WallpaperImage = "AcceleratorWallpaper.png",
                ap_CustomCommandHostType = typeof(AB_BrandedCommandHost),
                ap_DoNotLoadModuleOnStartup = true
            };
            SkinModel.am_EnrollSkin(customSkinName, customDescription, customUriPath, customExtensionInfo, options);
            //Next assign the branded command host to the touch skin, if any.
            AB_AcceleratorSkinEntity touchSkinEntity =
                AB_SystemController.ap_SkinModel.Skins.FirstOrDefault(s => s.ap_Options.ap_IsTouchEnabled);
            if (touchSkinEntity != null)
                touchSkinEntity.ap_Options.ap_CustomCommandHostType = typeof(AB_BrandedCommandHost);
        }

        /// <summary>
        /// Overriden by subclasses to apply the startup skin if needed.
        /// </summary>
        /// <remarks>
        /// 
        /// This method is optional but gets called to enable an application to perform some special skin functionality at start up.  It 
        /// gets called after all skins, external and internal have initialized their static methods.
        /// 
        /// </remarks>
        public virtual void am_ApplySkin() {
        }

        protected virtual void am_Initialize() {
            if(AB_Application.ap_IsHostedApp == true)
                return;
           

            this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
            this.am_LoadSupportingApplicationResources();
            AB_SystemController.ap_SystemPropertyMethods.am_ReconcileBaseStyleInheritance();
            if (AB_SystemController.ap_SystemPropertyMethods.ap_SingleModuleModeActive &&
                ApplicationDeployment.IsNetworkDeployed == false) {

                // Start up in test mode.
                AB_DataPropertyController.ap_Username =
                    AB_SystemController.ap_SystemPropertyMethods.am_GetCommandLineArgParameterValue("/user");
                if (string.IsNullOrEmpty(AB_DataPropertyController.ap_Username))
                    throw new ArgumentNullException(
                        "When running in single module test mode you must specify the /user parameter");
                AB_DataPropertyController.ap_PassWord =
                    AB_SystemController.ap_SystemPropertyMethods.am_GetCommandLineArgParameterValue("/pw");
                if (string.IsNullOrEmpty(AB_DataPropertyController.ap_PassWord))
                    throw new ArgumentNullException(
                        "When running in single module test mode you must specify the /pw parameter");

                this.am_DoLogin();
            }
            else {
                //Bypass the Login if the args are available
                string arg1 = null;
                string arg2 = null;

                arg1 = AB_SystemController.ap_SystemPropertyMethods.am_GetCommandLineArgParameterValue("/user");
                arg2 = AB_SystemController.ap_SystemPropertyMethods.am_GetCommandLineArgParameterValue("/pw");
                if (!string.IsNullOrEmpty(arg1) && !string.IsNullOrEmpty(arg2)) {
                    AB_DataPropertyController.ap_Username = arg1;
                    AB_DataPropertyController.ap_PassWord = arg2;
                    this.am_DoLogin();
                    return;
                }
                this.am_ShowWPFDaltavoLogon(AB_LogonStartUpTabOption.Default);
            }
        }

        protected virtual void am_DoLogin() {
            AB_ValidateUserReturnArgs result = null;
            try {
                AB_FrameworkViewModel xModel = new AB_FrameworkViewModel();
                result = xModel.am_ValidateUserAndGetSysEntity(new AB_ValidateUserInputArgs(
                    AB_DataPropertyController.ap_SystemNumber,
                    AB_DataPropertyController.ap_Username,
                    AB_DataPropertyController.ap_PassWord));
            }
            catch(Exception ex) {
                System.Windows.MessageBox.Show("Error Trying to validate:  \n\n" + ex);
                this.Shutdown();
                return;
            }

            if (result != null && result.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) {
                AB_DataPropertyController.ap_UserEntity = result.ap_UserEntity;
                AB_DataPropertyController.ap_UserId = result.ap_UserIDID;
                this._OnSuccessfulLogin();
            }
            else {
                string messageDetails = "";
                if (result != null && result.ap_Messages != null) {
                    foreach (var message in result.ap_Messages)
                    {
                        messageDetails += $"{message.Text}\r\n";
                    }
                }
                MessageBox.Show("Error Trying to validate:  " + messageDetails);
                this.Shutdown();
            }
        }

        /// <summary>
        /// New main window code - this code captures all system information and
        /// assigns to the initial browser window. 
        /// </summary>
        /// <remarks>
        /// Only call this when you are ready to shoot the browser!
        /// </remarks>
        private void _OnSuccessfulLogin() {

            //Create the default main window based on the properties defined in app config.
            this._MainWindow = Activator.CreateInstance(this.ap_MainWindowType, null) as AB_Window;
            this._MainWindow.Closing += this._MainWindow_Closing;
            this.MainWindow = this._MainWindow;
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;
            this._IsMainWindowOpen = true;
            AB_SystemController.ap_SystemPropertyMethods.ap_SplashWindowMessage =
                OBMERA.Core.WPF.Base.Properties.DescriptionResource.LoadingUserOptions;
            //Run in parallel to make logon faster
            AB_UserJobLogReturnArgs retArgs = null;
            Parallel.Invoke(() => {
                                this.am_GetUserOptions();
                            }, () => {
                                retArgs = this.am_CreateUserJobLog();
                            }
                );

            if (retArgs != null && retArgs.ap_UserJobLogCreated == false) {
                this.am_MoreThanOneJobPrompt(retArgs);
            }

            this.am_OnSuccessfulLogin();
            this._MainWindow.am_LoadSystem(AB_DataPropertyController.ap_SystemNumber);
            this.am_CreateHeartBeat();

        }

        private void _CheckSkin() {
            AB_SystemController.am_RefreshAcceleratorSkin();
            AB_AcceleratorSkinEntity sysEntity = AB_SystemController.ap_AcceleratorSkin;
            if (sysEntity == null) return;

            if (AB_SystemController.ap_SkinModel.ap_SkinEntity.ToString() != sysEntity.ToString()) {
                AB_SystemController.ap_SkinModel.am_SetSkin(sysEntity.ap_SkinName, sysEntity.ap_SkinUriPath);
            }
        }

        private void _SetTheme() {
            AB_SystemController.am_RefreshAcceleratorTheme();
            string themeID = AB_SystemController.ap_AcceleratorTheme;
            if (!string.IsNullOrEmpty(themeID))
                AB_SystemController.ap_ThemeModel.am_SetTheme(themeID);
        }



        protected void am_CreateHeartBeat() {

            if (AB_DataPropertyController.ap_TrackUserSessions == false) return;

            aTimer = new System.Timers.Timer();

            aTimer.AutoReset = false;

            aTimer.Elapsed += this.aTimer_Elapsed;
            if (AB_DataPropertyController.ap_KeepAliveInterval > 0) {
                aTimer.Interval = AB_DataPropertyController.ap_KeepAliveInterval;
                aTimer.Enabled = true;
            }

        }

        private void aTimer_Elapsed(object sender, ElapsedEventArgs e) {

            this.am_UpdateUserJobLog(null, null);
            aTimer.Enabled = true;

        }

        #region Lockout Methods

        public bool ap_LockoutStarted { get; set; }

        /// <summary>
        /// Updates on the User Track Jog entry and also checks for a lockout
        /// </summary>
        /// <param name="userID">User id of the person to update, defaults to current AB_DataPropertyController.ap_UserId value</param>
        /// <param name="systemNumber">System number of the person to update, defaults to current AB_DataPropertyController.ap_SystemNumber</param>
        /// <returns></returns>
        protected virtual AB_UserJobLogReturnArgs am_UpdateUserJobLog(int? userID, int? systemNumber) {
            AB_FrameworkViewModel fwModel = new AB_FrameworkViewModel();
            try {
                AB_UserJobLogReturnArgs returnArgs = fwModel.am_UpdateUserJobLog(userID, systemNumber);
                
                if (returnArgs.ap_SystemLocked) {
                    
                    object[] parms = new object[] { returnArgs.ap_SystemLockedMessage };

                    // Launch the execute lockout on the main thread
                    this.Dispatcher.Invoke(new Action<string>(delegate(string Message) {
                        this.am_ExecuteLockout(Message);
                    }), parms);
                }
                else if (returnArgs.ap_SystemLockedWarning) {

                    // Get the message and time from the MVP call so that passing params below is lighter weight to set up.
                    object[] parms = new object[] { returnArgs.ap_SystemLockedMessage, returnArgs.ap_LockoutTime, returnArgs.ap_TimeToLockout};

                    // Launch the warning lockout on the main thread
                    this.Dispatcher.Invoke(new Action<string, DateTime?, TimeSpan?>(delegate(string Message, DateTime? LockoutTime, TimeSpan? TimeToLockout) {
                        this.am_LockoutWarning(Message, LockoutTime, TimeToLockout);
                    }), parms);
                }
                else {
                    // Code to be safe if we set a warn and then switch back to not showing warn.
                    if (AB_SystemController.ap_SecondsToLockout != null) {
                        this.Dispatcher.Invoke(new Action(delegate() {
                            this.am_CancelLockout();
                        }), null);

                    }
                }

                if (returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString()) {
                    _UpdateJobLogExceptionErrorCount = 0;
                }

                return returnArgs;
            }
            catch (Exception ex) {
                _UpdateJobLogExceptionErrorCount++;

                _Logger.am_WriteLog("Unknown", AB_LogLevel.Error, "am_UpdateUserJobLog", $"Could not connect to session service: Exception Error Count: {_UpdateJobLogExceptionErrorCount}, Exception: {ex}");

                if (_UpdateJobLogExceptionErrorCount >= 3) {
                    MessageBox.Show(
                        String.Format(
                            OBMERA.Core.WPF.Base.Properties.DescriptionResource.UpdateUserJobLogExceptionErrorMessage,
                            _UpdateJobLogExceptionErrorCount), OBMERA.Core.WPF.Base.Properties.DescriptionResource.UpdateUserJobLogExceptionError);
                }

                var message = new AB_UserJobLogReturnArgs()
                {
                    ap_ReturnCode = AB_ReturnCodes.ER.ToString() 
                };
                return message;
            }
        }

        /// <summary>
        /// Things that should happen if a lockout warning comes.
        /// </summary>
        /// <param name="lockoutWarningMessage"></param>
        /// <param name="lockoutTime"></param>
        /// <param name="timeToLockout"></param>
        public virtual void am_LockoutWarning(string lockoutWarningMessage, DateTime? lockoutTime, TimeSpan? timeToLockout, string warningDialogTitleOverride = null) {

            if (string.IsNullOrEmpty(lockoutWarningMessage)) {
                lockoutWarningMessage = OBMERA.Core.WPF.Base.Properties.DescriptionResource.LockoutWarning;
            }

            // We don't want to keep piling up for every 1 minute. Just shows it once then keeps doing the
            // timer for the lockout.
            if (AB_SystemController.ap_DisplayShutdownWarning == false) {

                AB_SystemController.ap_DisplayShutdownWarning = true;
                AB_SystemController.ap_LockoutMessage = lockoutWarningMessage;
                AB_SystemController.ap_TotalLockoutSeconds = timeToLockout.Value.TotalSeconds;
                AB_SystemController.ap_SecondsToLockout = timeToLockout.Value.TotalSeconds;

                // Kind of setting up our own little idle timer to pass into the AB_AlertWindow
                // since we have been given a time when we will be locked.
                // This is kinda ugly, but we want the time in between to be a 60th of the time to the lockout.
                // So if the time to lockout = 1 minute, we want to set the updates at 1/60.
                // Doing (TimeToLockout * 1000) / 60 gives us our answer in milliseconds.
                try {

                    ap_LockoutTimer = new System.Timers.Timer((AB_SystemController.ap_SecondsToLockout.Value * 1000) / 60);

                    // Set the color of the status bar to indicate state.
                    AB_Window mainWindow = this._MainWindow;
                    StatusBar mainWindowStatusBar = mainWindow.am_GetChildOfType<StatusBar>();
                    mainWindowStatusBar.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Yellow);

                    // Tell the Shutdown notification display to start dishing out messages.
                    AB_ShutdownNotification shutdownNotifyer = mainWindow.am_GetChildOfType<AB_ShutdownNotification>();
                    shutdownNotifyer.am_DisplayShutdownWarning();

                    // Add the event handler
                    ap_LockoutTimer.Elapsed += ap_LockoutTimer_Elapsed;
                    ap_LockoutTimer.Start();
                }
                catch (Exception ex) {
                    _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, ex.ToString(), MethodBase.GetCurrentMethod());
                }

                // BUG 7016335 - Lock should be handled at the Details level
                CancelEventArgs args = new CancelEventArgs();
                AB_DetailController.am_SetLockoutWarningOnAllDetails(args);

                AB_AlertWindow x = new AB_AlertWindow(warningDialogTitleOverride ?? OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShutdownImminent, 
                                      string.Format(OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShutdownText, 
                                        timeToLockout.Value.Minutes.ToString(), 
                                        Environment.NewLine + Environment.NewLine + lockoutWarningMessage), 
                                        true) {
                    Title = OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShutdownImminent
                };
            }
            
        }

        void ap_LockoutTimer_Elapsed(object sender, ElapsedEventArgs e) {
            AB_SystemController.ap_SecondsToLockout -= ((System.Timers.Timer)sender).Interval / 1000;
            if (AB_SystemController.ap_SecondsToLockout <= 0d) {
                 
                // Stop the elapsed timer
                ((System.Timers.Timer)sender).Stop();

                // Launch the execute lockout on the main thread
                object[] parms = new object[] { AB_SystemController.ap_LockoutMessage };
                this.Dispatcher.Invoke(new Action<string>(delegate(string Message) {
                    this.am_ExecuteLockout(Message);
                }), parms);

            }
        }

        public virtual void am_ExecuteLockout(string lockoutMessage) {

            if (_IsShuttingDown == false) {

                _IsShuttingDown = true;

                AB_Application.am_ShutDown();

            }
        }

        public virtual void am_CancelLockout() {

            // Reset the variables
            AB_SystemController.ap_SecondsToLockout = null;
            AB_SystemController.ap_LockoutMessage = null;

            // Reset the status bar background
            AB_Window mainWindow = this._MainWindow;
            StatusBar mainWindowStatusBar = mainWindow.am_GetChildOfType<StatusBar>();
            mainWindowStatusBar.Background = TryFindResource("AB_Brush_StatusBarBackground") as Brush;
            
            // Clear the shutdown notification.
            AB_ShutdownNotification shutdownNotification = mainWindow.am_GetChildOfType<AB_ShutdownNotification>();
            shutdownNotification.am_CancelLockout();


            // Stop the lockout timer
            ap_LockoutTimer.Stop();
            ap_LockoutTimer.Elapsed -= ap_LockoutTimer_Elapsed;
            ap_LockoutTimer = null;


            // BUG 7016335 - Lock should be handled at the Details level
            CancelEventArgs args = new CancelEventArgs();
            AB_DetailController.am_CancelLockoutOnAllDetails(args);

        }
        #endregion

        /// <summary>
        /// Creates the job log entry for the current user session.
        /// </summary>
        /// <returns></returns>
        protected AB_UserJobLogReturnArgs am_CreateUserJobLog() {
            if (AB_DataPropertyController.ap_TrackUserSessions == false) return null;

            // User Profile
            AB_FrameworkViewModel fwModel = new AB_FrameworkViewModel();

            var retArgs = fwModel.am_CreateUserJobLog("WPF", false);
            if (retArgs == null) {
                throw new Exception("am_CreateUserJobLog failed");
            }

            if (retArgs.ap_ReturnCode == AB_ReturnCodes.ER.ToString()) {
                throw new Exception(string.Join("\r\n", retArgs.ap_Messages.Select(m => m.Text)));
            }

            return retArgs;
        }

        protected void am_MoreThanOneJobPrompt(AB_UserJobLogReturnArgs retArgs) {

            if (AB_DataPropertyController.ap_TrackUserSessions == false) return;

            if (retArgs.ap_RecordSet != null && retArgs.ap_RecordSet.Count > 0) {

                // Task 3426625 - Force shutdown if dupe user log is not deleted
                AB_UserJobLog userJobLog = new AB_UserJobLog() { ap_ItemsSource = retArgs.ap_RecordSet };

                //Reuse the same logic in AB_UserJobLog.cs to return ap_IsAllowed = false for open sessions.
                //Windows supplied Alert Window does not allow data bindings to work well in case of less data set
                System.Windows.Window window = new Window {
                    Title = OBMERA.Core.WPF.Base.Properties.DescriptionResource.OpenUserSessionTitle,
                    Content = userJobLog,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    ResizeMode = ResizeMode.NoResize,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };

                // Resolves the problem where the list of users in the AB_UserJobLog view appears empty and the user can not log in
                AB_FrameworkViewModel session = new AB_FrameworkViewModel();
                if(window.ShowDialog().GetValueOrDefault() && userJobLog.ap_Entities != null) {
                    // Bug 12249327 - delete the footprints after the user response and there are sessions displayed.
                    if(aTimer != null)
                        aTimer.Enabled = false;
                    session.am_DeleteUserJobLogRecords(userJobLog.ap_Entities);
                }
                retArgs = session.am_CreateUserJobLog("WPF", true);

                if (retArgs == null) {
                    throw new Exception("am_CreateUserJobLog failed");
                }
                if (retArgs.ap_ReturnCode == AB_ReturnCodes.ER.ToString()) {
                    throw new Exception(string.Join("\r\n", retArgs.ap_Messages.Select(m => m.Text)));
                }
            }
        }
        // This use to be in AB_Window only.  Moved here task#175689
        private void _MainWindow_Closing(object sender, CancelEventArgs e) {
            //This happens at the module level
            if (e.Cancel) return;

            string systemName = AB_FrameworkViewModel.ap_SystemEntity != null ? AB_FrameworkViewModel.ap_SystemEntity.SystemName : "";
            this.ap_PromptUserBeforeClosingApplication = this.ap_PromptUserBeforeClosingApplication && AB_SystemController.ap_DisplayShutdownPrompt;

            if (this.ap_PromptUserBeforeClosingApplication &&
                MessageBox.Show(string.Format(OBMERA.Core.WPF.Base.Properties.DescriptionResource.ConfirmAppExit, systemName ?? ""), OBMERA.Core.WPF.Base.Properties.DescriptionResource.ConfirmAppExitTitle,
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                e.Cancel = true;

            if (!e.Cancel) {
                this._IsMainWindowOpen = false;
                AB_Browser window = (AB_Browser)sender;
                window.Hide();
                AB_DetailController.am_CloseAllDetails(e);
                //Bug 4167094.  Only signal System is AB_Detail.am_Close (and thus the Details) actually closes.
                if (!e.Cancel) {
                    AB_SystemController.ap_SystemPropertyMethods.am_SignalSystemClosing(window, e);
                }
                if (!e.Cancel) {
                    //Save last Module config
                    if (window.ap_TaskPaneManager != null) {
                        window.ap_TaskPaneManager.am_SaveTaskPaneSettings();
                        AB_FrameworkViewModel.am_ShutDownProxies();
                    }

                    AB_SystemController.ap_DrabeVikModel.am_SignoffAllDrabevikSessions();
                    AB_FrameworkViewModel fwModel = new AB_FrameworkViewModel();
                    fwModel.am_DeleteCurrentJobLog();
                }
            }
        }

        public virtual void am_OnSuccessfulLogin() {
            if (!this.ap_OverrideUserSkin) {
                this._CheckSkin();
            }

            if (!this.ap_OverrideUserTheme) {
                this._SetTheme();
            }
        }
        public virtual void am_GetUserOptions() {
            OptionTabViewModel optionTabViewModel = new OptionTabViewModel();
            AB_ProcessRequestReturnArgs<AB_OptionTabEntity> userOptionsModel = optionTabViewModel.GetAllOptions("System", AB_DataPropertyController.ap_SystemNumber, AB_DataPropertyController.ap_UserId);
            if (userOptionsModel.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && userOptionsModel.ap_EntityCollection.Count > 0)
            {
                AB_SystemController.ap_UserOptions = userOptionsModel.ap_EntityCollection[0].ap_OptionCollection;
            }
        }


        #endregion

        #region Private/Protected

        protected virtual void am_SetParentProperties() {
        }

        protected virtual void am_OnApplicationCrash(AB_ILogger logger, object sender, DispatcherUnhandledExceptionEventArgs e) {

        }
        private void AB_Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {

            if (!this._HandledCrash) {
                this._HandledCrash = true;
                
                this.am_OnApplicationCrash(this._Logger, sender, e);

                if (e.Handled) return;

                if (e.Exception is OutOfMemoryException) {
                    //This is an exception we cannot handle. Log a warning (Fatal log level will send an email)
                    //record how many details were open and are still visible/in-memory while we are crashing
                    //dual condition just handle details open at crash time that are still visible.

                    int? totalExplorers = 0;
                    int? totalOpenTabs = 0;
                    try {
                        AB_Browser browserWindow = this._MainWindow as AB_Browser;
                        if (browserWindow != null) {
                            totalOpenTabs = browserWindow.ap_ModuleTabControl.Items.Count;
                            foreach (AB_ModuleExplorerPresenter explorerPresenter in browserWindow.ap_ModuleExplorerPresenters) {
                                totalExplorers = totalExplorers + explorerPresenter.ap_ModuleExplorers.Count;
                            }
                        }
                    }
                    catch (Exception) {

                        totalExplorers = null;
                        totalOpenTabs = null;
                    }

                    this._Logger.am_WriteLog("Unknown", AB_LogLevel.Fatal, nameof(this.AB_Application_DispatcherUnhandledException),
                        $"App crashed due to OutOfMemory exception.  Total Visible Details at crash={AB_DetailsHolder.ap_CurrentVisibleDetailWindowsCount}, Total number of app lifetime Details={AB_DetailsHolder.ap_ApplicationLifetimeOpenDetails}, Total app lifetime tabs={AB_ModuleTabItem.ap_ApplicationLifetimeModuleTabItems}, Total Open Tabs at crash={(totalOpenTabs.HasValue ? totalOpenTabs.ToString() : "unknown")} Total Loaded Modules={(totalExplorers.HasValue ? totalExplorers.ToString() : "unknown")} Exception Details={e.Exception}");

                }
                else {
                    e.Handled = true;
                     this._Logger.am_WriteLog("Unknown", AB_LogLevel.Fatal, nameof(this.AB_Application_DispatcherUnhandledException),
                        $"Unhandled exception caused a application failure: {e.Exception}");
                  
                }

                string caption;
                try {
                    if (!string.IsNullOrEmpty((AB_FrameworkViewModel.ap_SystemEntity.SystemName)))
                        caption = AB_FrameworkViewModel.ap_SystemEntity.SystemName;
                    else
                        caption = OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShuttingDownTitleBeginningMessage;
                }
                catch {
                    caption = OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShuttingDownTitleBeginningMessage;
                }

                caption = $"{caption} {OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShuttingDownTitleEndMessage}";
                if (AB_DataPropertyController.ap_ShowDetailedCrashErrors) {
                    System.Windows.MessageBox.Show($"{OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShuttingDownMessage}\r\n{e.Exception.Message}\r\n{e.Exception.StackTrace}",
                        caption,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand,
                        MessageBoxResult.OK
                    );
                }
                else {
                    System.Windows.MessageBox.Show(OBMERA.Core.WPF.Base.Properties.DescriptionResource.ShuttingDownMessage,
                        caption,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand,
                        MessageBoxResult.OK
                    );
                }

                try {
                    this.ap_PromptUserBeforeClosingApplication = false;
                    this.MainWindow.Close();
                }
                catch {
                }
            }
        }

        //Bug_4634300 - Error when Closing module
        private void AB_Application_Exit(object sender, ExitEventArgs e) {
          
            if (UsingDaltavo) {
                AB_LogonBase Link = new AB_LogonBase();

                Link.am_Disconnect();

            }
        }
        #endregion
        /// <summary>
        /// Assemblies that are loaded by ClickOnce that AppDomain or Application can't see at
        /// the time.  When the XAML environment is loaded with certian controls that have
        /// dependancies not found in the same ClickOnce container as the one that needs these,
        /// then an exception is gotten.  This mapping of DLL names to ClickOnce file groups
        /// allows downstream handlers to load needed assemblies.
        /// </summary>
        private void _PopulateDllDictionary() {
            try {
                if (ApplicationDeployment.IsNetworkDeployed) {
                    this._Deployment = ApplicationDeployment.CurrentDeployment;
                    AppDomain.CurrentDomain.AssemblyResolve += this._CurrentDomain_AssemblyResolve;
                    string ClickOnceManifest = Assembly.GetEntryAssembly().CodeBase + ".manifest";
                    XDocument doc = XDocument.Load(ClickOnceManifest);

                    foreach (XElement element in doc.Descendants(XName.Get("dependency", "urn:schemas-microsoft-com:asm.v2"))) {
                        if (element.Attribute("optional") != null && element.Attribute("optional").Value == "true") {
                            foreach (XElement depDetail in element.Descendants(XName.Get("dependentAssembly", "urn:schemas-microsoft-com:asm.v2"))) {
                                string dllName = depDetail.Attribute("codebase").Value.Replace(".dll", "");
                                string downloadGroupName = depDetail.Attribute("group").Value;
                                this._DllMapping[dllName] = downloadGroupName;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles the resolution of assemblies that are not already loaded maps the name of
        /// a needed DLL to the file group from the ClickOnce manifest to download.  Then it
        /// loads the newly pulled down DLL into memory so downstream controls that need it,
        /// have access.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly _CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            Assembly result = null;

            try {
                if (ApplicationDeployment.IsNetworkDeployed) {
                    string[] splits = args.Name.Split(',');
                    string dllName = splits[0];
                    string fileGroupName = this._DllMapping[dllName];

                    try {
                        this._Deployment.DownloadFileGroup(fileGroupName);
                    }
                    catch (System.Deployment.Application.DeploymentException) {
                        MessageBox.Show("Downloading file group failed. Group name: " + fileGroupName + "; DLL name: " + args.Name);
                        throw;
                    }

                    string path = "";
                    try {
                        Assembly entryAssy = Assembly.GetEntryAssembly();
                        string assyName = entryAssy.FullName.Split(',')[0] + ".exe";
                        path = entryAssy.Location.Replace(assyName, "") + dllName + ".dll";
                        result = Assembly.LoadFile(path);
                    }
                    catch (Exception) {
                        MessageBox.Show("Could not load file: " + path);
                        throw;
                    }
                }
                else {
                    throw new Exception("Cannot load assemblies dynamically - application is not deployed using ClickOnce.");
                }
            }
            catch (Exception) {
            }
            return result;
        }


        #region... DALTAVO changes

        /// <summary>
        /// Called on startup.  Shows the logon in the intro mode.
        /// </summary>
        /// <param name="startOption"></param>
        internal void am_ShowWPFDaltavoLogon(AB_LogonStartUpTabOption startOption) {
            this.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            if (this.MainWindow != null)
            {
                this.MainWindow.Close();
            }

            if (this._IsMainWindowOpen) return;

            this.MainWindow = null;
            if (this.ap_WpfLogonType == null) {
                this._LogonWindow = new OBMERA.Core.WPF.LogonBase.AB_LogonBase();
            }
            else {
                this._LogonWindow = (OBMERA.Core.WPF.LogonBase.AB_LogonBase)Activator.CreateInstance(this.ap_WpfLogonType);
            }

            this._LogonWindow.Closed += this._LogonWindow_Closed;

            this._LogonWindow.ae_CultureChanged += this._LogonWindow_ae_CultureChanged;
            this.am_ShowLogon(this._LogonWindow, startOption);
        }

        private void _LogonWindow_ae_CultureChanged(object sender, EventArgs e) {
            this._OnLoginCultureChanged();
        }

        private void _OnLoginCultureChanged() {
            AB_LogonBase logon = this._LogonWindow;

            this.am_ShowWPFDaltavoLogon(AB_LogonStartUpTabOption.Logon);

            logon.Close();
        }
        /// <summary>
        /// Called by the AB_LogonBase after the a selected theme is actually applied.
        /// </summary>
        /// <param name="newThemeID"></param>
        internal void am_CallThemeChanged(string newThemeID) {
            this.am_OnThemeChanged(newThemeID);
        }
        /// <summary>
        /// Overridden by subclasses to be notified when a theme has been applied by this logon object.
        /// </summary>
        /// <param name="newThemeID"></param>
        protected virtual void am_OnThemeChanged(string newThemeID) {
        }

        /// <summary>
        /// Add external resources to the application resources. REMEMBER! Must be called PRIOR to logon being shown.
        /// </summary>
        /// <param name="resourceDictionaryToMerge"></param>
        public void am_MergeAdditionalResources(string resourceDictionaryToMerge) {
            AB_SystemController.ap_SystemPropertyMethods.am_MergeResource(resourceDictionaryToMerge);
        }

        public void am_MergeAdditionalResources(Uri uriOfResourceDictionary) {
            AB_SystemController.ap_SystemPropertyMethods.am_MergeResource(uriOfResourceDictionary);
        }
        /// <summary>
        /// Overridden by subclasses to supply the compiled supporting resource dictionaries for the application.
        /// </summary>
        /// <remarks>
        /// 
        /// This method is called during application initialization and should be overridden by subclasses to enable special application resources be added
        /// to the Application.Res
        /// 
        /// </remarks>
        public virtual void am_LoadSupportingApplicationResources() {
        }

        /// <summary>
        /// Called by the DaltavoPopulateMethod and shows the VB logon app via InProc Dll call.
        /// </summary>
        /// <param name="startOption"></param>
        protected virtual void am_ShowLogon(OBMERA.Core.WPF.LogonBase.AB_LogonBase logonWindow, AB_LogonStartUpTabOption startOption) {
            logonWindow.ap_StartUpTabOption = startOption;
            logonWindow.Show();
        }

        private void _LogonWindow_Closed(object sender, EventArgs e) {

            if (!this._LogonWindow.ap_IsConnected) {
                if (!((AB_LogonBase)sender).ap_LanguageChanged)
                    this.Shutdown();
            } else {
                this._OnSuccessfulLogin();
            }
        }


        public static void am_ShutDown() {
            AB_Application app = (AB_Application)AB_Application.Current;
            app.ap_PromptUserBeforeClosingApplication = false;
            app.Shutdown();
        }

        public static void am_Restart() {
            System.Diagnostics.Process.Start(AB_Application.ResourceAssembly.Location, string.Format("/user {0}", AB_DataPropertyController.ap_Username));
            AB_Application.am_ShutDown();
        }
        #endregion


    }
}
