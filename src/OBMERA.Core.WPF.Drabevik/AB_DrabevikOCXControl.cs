/*
 * Wraps an ActiveX terminal-session control hosted in a Windows Forms user control, and exposes it
 * through named values, macros, transactions, key sends and a generated toolbar. Callers set the
 * public properties, then call am_Startup or am_Signon to connect. After that, am_RunMacro,
 * am_PlayTransaction and am_SendKey drive the session: they write "renew..." values with
 * am_SetValue, run a fixed wrapper macro, and read "renew...Error" values back with am_GetValue.
 * Each navigation disables the control, raises a started event, later raises an ended event, and
 * restarts a short timer whose tick marks the end of a navigation series. Raw control events are
 * forwarded at once and also start half-second timers that raise the matching "Last..." events.
 * _LastExecutionStatus and ap_DrabevikErrorMessage hold the outcome of the latest step, and the
 * session-reset paths read them to decide whether to ask the host for a new instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using AxNLLib;

namespace OBMERA.Core.WPF.Drabevik
{
    public partial class AB_DrabevikOCXControl : UserControl
    {
        #region Events

        /// <summary>
        /// Forwarded straight from the control's handler with the control as sender;
        /// ae_LastFunctionKeyChanged is the timer-delayed counterpart.
        /// </summary>
        public event EventHandler ae_FunctionKeyChanged;
        public event EventHandler ae_OnControlChanged;
        public event EventHandler ae_Received;
        public event EventHandler ae_Refreshed;
        /// <summary>
        /// The three Last... events and ae_ScreenChanged come from timer ticks rather than from the
        /// control's handlers, and carry this instance as sender.
        /// </summary>
        public event EventHandler ae_LastScreenReceived;
        public event EventHandler ae_LastScreenRefreshed;
        public event EventHandler ae_LastFunctionKeyChanged;
        public event EventHandler ae_ScreenChanged;
        /// <summary>
        /// Raised by both am_Startup and am_Signon; its After partner fires in am_Signon even when
        /// the sign-on failed or no transaction name was found, but in am_Startup only on success.
        /// </summary>
        public event EventHandler ae_BeforeDrabevikSignOn;
        public event EventHandler ae_AfterDrabevikSignOn;
        /// <summary>
        /// Raised around each macro, transaction or key send that signals navigation; internal
        /// nested macro runs pass false for signalling and raise neither event.
        /// </summary>
        public event ad_DrabevikNavigationStarted ae_DrabevikNavigationStarted;
        public event ad_DrabevikNavigationEnded ae_DrabevikNavigationEnded;
        /// <summary>
        /// Raised from the navigation-series timer tick, and only while ap_DrabevikEnabled is true
        /// at that moment.
        /// </summary>
        public event EventHandler ae_DrabevikNavigationSeriesEnded;
        public event ad_ReleaseSession ae_ReleaseSession;
        /// <summary>
        /// Raised when the main-menu check cannot bring the session back to the main menu; the
        /// arguments carry the original request so a handler can replay it on another instance.
        /// </summary>
        public event ad_DestroyAndCreateNewReference ae_DestroyAndCreateNewReference;
        /// <summary>
        /// Raised with the name of the control that was active at the click, or an empty string if
        /// reading that name fails.
        /// </summary>
        public event ad_OnClick ae_OnClick;

        #endregion

        #region Private Members

        private string _ActiveXStatus;
        /// <summary>
        /// Previous value of ap_Location, moved here from _ActiveXHoldLocation on each set.
        /// </summary>
        private string _ActiveXLastLocation;
        /// <summary>
        /// Holds the most recently set location so that the next set can move it into
        /// _ActiveXLastLocation.
        /// </summary>
        private string _ActiveXHoldLocation;
        private string _ActiveXLocationTitle;
        /// <summary>
        /// Overwritten each time the matching property is read, and each such read queries the
        /// control first.
        /// </summary>
        private string _ActiveXScreenName;
        private string _ActiveXScreenTag;
        private string _ActiveXScreenTitle;
        /// <summary>
        /// Set to 0 by am_Signoff; otherwise it changes only through ap_LastUsedModuleNum.
        /// </summary>
        private int _LastUsedModuleNumber;
        private bool _ConnectedToServer;
        /// <summary>
        /// These three flags are reset to false by am_SetDefaults, which runs on every assignment
        /// to ap_ActiveXStatus.
        /// </summary>
        private bool _AllowUserToSendKeys;
        private bool _AutoProcessFKClick;
        private bool _LoadFuncKeysOnChange;
        /// <summary>
        /// Used by most failure paths here, which log the error and carry on instead of throwing.
        /// </summary>
        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        private string _ActiveXScreenMessage;

        /// <summary>
        /// The four half-second timers turn control activity into delayed events; each tick handler
        /// stops its own timer before raising, so one start gives one event.
        /// </summary>
        private readonly DispatcherTimer _refreshedTimer = new DispatcherTimer();
        private readonly DispatcherTimer _receivedTimer = new DispatcherTimer();
        private readonly DispatcherTimer _screenChangeTimer = new DispatcherTimer();
        private readonly DispatcherTimer _functionKeyChangeTimer = new DispatcherTimer();
        /// <summary>
        /// Stopped when a navigation begins and started when it ends, so its tick only follows a
        /// navigation after which no new one has begun.
        /// </summary>
        private readonly DispatcherTimer _NavigationSeriesTimer = new DispatcherTimer();

        /// <summary>
        /// Appended to ap_DrabevikErrorMessage whenever a failed startup or sign-on turns
        /// ap_DrabevikEnabled off.
        /// </summary>
        private static string _DrabevikSessionAutoDisabled = "Drabevik sessions will automatically be disabled.";

        /// <summary>
        /// Static, so the count is shared by every instance in the process and caps kept sessions
        /// across all of them, not per control.
        /// </summary>
        private static int _NumberOfKeepSessions;
        private bool _KeepSession;
        /// <summary>
        /// True from the start of any navigation until the navigation-series timer ticks.
        /// </summary>
        private bool _IsNavigating;

        /// <summary>
        /// Outcome of the latest macro, transaction or key send; am_Signon, am_ReconnectSession and
        /// the main-menu checks branch on it.
        /// </summary>
        private AB_LastExecutionStatus _LastExecutionStatus;

        #endregion

        #region Constructor

        /// <summary>
        /// Timer handlers and intervals are set up before InitializeComponent, but the control
        /// settings must come after it because axDrabevik is created there.
        /// </summary>
        public AB_DrabevikOCXControl()
        {
            _receivedTimer.Tick += _receivedTimer_Elapsed;
            _refreshedTimer.Tick += _refreshedTimer_Elapsed;
            _screenChangeTimer.Tick += _screenChangeTimer_Elapsed;
            _functionKeyChangeTimer.Tick += _functionKeyChangeTimer_Elapsed;
            _NavigationSeriesTimer.Tick += _NavigationSeriesTimer_Elapsed;

            // A TimeSpan tick is 100 nanoseconds, so 5,000,000 ticks gives 0.5 seconds for the
            // four event timers.
            _receivedTimer.Interval = new TimeSpan(5000000);
            _refreshedTimer.Interval = new TimeSpan(5000000);
            _screenChangeTimer.Interval = new TimeSpan(5000000);
            _functionKeyChangeTimer.Interval = new TimeSpan(5000000);
            // 1,000 ticks is 0.1 milliseconds, so the series timer ticks almost as soon as the
            // dispatcher gets to it, unless a new navigation stops it first.
            _NavigationSeriesTimer.Interval = new TimeSpan(1000);

            VisibleChanged += AB_DrabevikOCXControl_VisibleChanged;

            // Starting value for the usage time; the control's ControlChanged, Refreshed and
            // Received handlers move it forward.
            ap_LastUsedTime = DateTime.Now;

            InitializeComponent();

            // Setting ActiveX properties can throw when the control is not ready; such a failure
            // is logged and construction still completes.
            try
            {
                axDrabevik.HideToolbars = -1;
                axDrabevik.TimeOut = 10;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "AB_DrabevikOCXControl ctor", ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Reflects only the most recent step; each navigation sets it to OK before running, so a
        /// caller must read it right after the call it cares about.
        /// </summary>
        public AB_LastExecutionStatus ap_LastExecutionStatus
        {
            get { return _LastExecutionStatus; }
        }

        public bool ap_IsNavigating
        {
            get { return _IsNavigating; }
        }

        /// <summary>
        /// Set at construction and refreshed on each control change, refresh or receive.
        /// </summary>
        public DateTime ap_LastUsedTime { get; set; }

        /// <summary>
        /// User will use this object to track entity of this OCX control instance
        /// </summary>
        public AB_BusinessObjectEntityBase ap_CurrentEntity { get; set; }

        /// <summary>
        /// Gets or sets the Ocx object.
        /// </summary>
        /// <value>The Ocx object.</value>
        public AxDrabevik ap_OCXObject { get; set; }

        /// <summary>
        /// Gets or sets the active X status.
        /// </summary>
        /// <value>The active X status.</value>
        public string ap_ActiveXStatus
        {
            get
            {
                return _ActiveXStatus;
            }
            // Any assignment resets the three behaviour flags through am_SetDefaults; "AVAILABLE"
            // also closes an open popup on the terminal and forgets the location title.
            set
            {
                _ActiveXStatus = value;
                if (_ActiveXStatus == "AVAILABLE")
                {
                    try
                    {
                        // am_ClosePopup sends the popup's close key through am_SendKey, so this
                        // assignment can raise navigation events.
                        am_ClosePopup();
                    }
                    catch (Exception exc)
                    {
                        logger.am_WriteLog("AB_DrabevikOCXControl",
                            AB_LogLevel.Error,
                            "ap_ActiveXStatus_set", exc.Message);
                    }
                    _ActiveXLocationTitle = null;
                }

                am_SetDefaults();
            }
        }

        private string _Location;
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public string ap_Location
        {
            get
            {
                return _Location;
            }
            // Worked sequence: setting "A" first puts "A" in both hold and last; setting "B" then
            // makes last "A", and setting "C" makes last "B". So ap_LastLocation is the previous
            // value, except after the first set, when it equals the current one.
            set
            {
                _Location = value;
                if (string.IsNullOrEmpty(_ActiveXHoldLocation))
                {
                    _ActiveXHoldLocation = _Location;
                }

                _ActiveXLastLocation = _ActiveXHoldLocation;
                _ActiveXHoldLocation = _Location;
            }
        }

        /// <summary>
        /// Gets or sets the location title.
        /// </summary>
        /// <value>The location title.</value>
        public string ap_LocationTitle
        {
            get
            {
                return _ActiveXLocationTitle;
            }
            set
            {
                _ActiveXLocationTitle = value;
            }
        }

        /// <summary>
        /// Gets the last location.
        /// </summary>
        /// <value>The last location.</value>
        public string ap_LastLocation
        {
            get
            {
                return _ActiveXLastLocation;
            }
        }

        /// <summary>
        /// Gets the screen title.
        /// </summary>
        /// <value>The screen title.</value>
        public string ap_ScreenTitle
        {
            get
            {
                // Every read queries the control; the result is null when the control is missing
                // or the query throws.
                am_GetValue("App.ActiveForm.Title", out _ActiveXScreenTitle);
                return _ActiveXScreenTitle;
            }
        }

        /// <summary>
        /// Gets the screen messages.
        /// </summary>
        /// <value>The screen messages.</value>
        public string ap_ScreenMessages
        {
            get
            {
                _ActiveXScreenMessage = null;
                am_GetValue("App.ActiveForm.Message", out _ActiveXScreenMessage);
                return _ActiveXScreenMessage;
            }
        }


        /// <summary>
        /// Gets the Drabevik screen Name.
        /// </summary>
        /// <value>The Drabevik screen Name.</value>
        public string ap_ScreenName
        {
            get
            {
                // Falls back to the tag when the name is empty; the condition reads ap_ScreenTag,
                // which refreshes _ActiveXScreenTag before it is returned, so a fallback costs two
                // control queries.
                am_GetValue("App.ActiveForm.Name", out _ActiveXScreenName);
                // sometimes ..App.ActiveForm.Name returns null but we the below code gets us the correct value so we attempt to get that
                if (string.IsNullOrEmpty(_ActiveXScreenName) && !string.IsNullOrEmpty(ap_ScreenTag))
                {
                    return _ActiveXScreenTag;
                }
                return _ActiveXScreenName;
            }
        }

        /// <summary>
        /// Gets the screen tag.
        /// </summary>
        /// <value>The screen tag.</value>
        public string ap_ScreenTag
        {
            get
            {
                am_GetValue("App.ActiveForm.Tag", out _ActiveXScreenTag);
                return _ActiveXScreenTag;
            }
        }

        /// <summary>
        /// Gets or sets the reference count.
        /// </summary>
        /// <value>The reference count.</value>
        public int ap_ReferenceCount { get; set; }

        /// <summary>
        /// Gets or sets the last used module number.
        /// </summary>
        /// <value>The last used module number.</value>
        public int ap_LastUsedModuleNum
        {
            get
            {
                return _LastUsedModuleNumber;
            }
            set
            {
                _LastUsedModuleNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [connected to server].
        /// </summary>
        /// <value><c>true</c> if [connected to server]; otherwise, <c>false</c>.</value>
        public bool ap_ConnectedToServer
        {
            get
            {
                return _ConnectedToServer;
            }
            set
            {
                _ConnectedToServer = value;
            }
        }

        /// <summary>
        /// Gets or sets the signon to main menu transaction.
        /// </summary>
        /// <value>The signon to main menu transaction.</value>
        public string ap_SignonToMainMenuTransaction { get; set; }

        /// <summary>
        /// Gets or sets the signoff from main menu transaction.
        /// </summary>
        /// <value>The signoff from main menu transaction.</value>
        public string ap_SignoffFromMainMenuTransaction { get; set; }

        /// <summary>
        /// Gets or sets the startup macro.
        /// </summary>
        /// <value>The startup macro.</value>
        public string ap_StartupMacro { get; set; }

        /// <summary>
        /// Gets or sets the shutdown macro.
        /// </summary>
        /// <value>The shutdown macro.</value>
        public string ap_ShutdownMacro { get; set; }

        /// <summary>
        /// Gets or sets the disconnect macro which will ONLY be executed on a Signoff.. not a DestroyReferenece or ReCreateReference
        /// </summary>
        /// <value>The disconnect macro.</value>
        public string ap_DisconnectMacro { get; set; }

        /// <summary>
        /// Gets or sets the return to main menu macro.
        /// </summary>
        /// <value>The return to main menu macro.</value>
        public string ap_ReturnToMainMenuMacro { get; set; }

        /// <summary>
        /// Gets or sets the name of the connection.
        /// </summary>
        /// <value>The name of the connection.</value>
        public string ap_ConnectionName { get; set; }

        /// <summary>
        /// Gets or sets the connection network address.
        /// </summary>
        /// <value>The connection network address.</value>
        public string ap_ConnectionNetworkAddress { get; set; }

        /// <summary>
        /// Gets or sets the signon program.
        /// </summary>
        /// <value>The signon program.</value>
        public string ap_SignonProgram { get; set; }

        /// <summary>
        /// Gets or sets the signon menu.
        /// </summary>
        /// <value>The signon menu.</value>
        public string ap_SignonMenu { get; set; }

        /// <summary>
        /// Gets or sets the signon current library.
        /// </summary>
        /// <value>The signon current library.</value>
        public string ap_SignonCurrentLibrary { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [trace enabled].
        /// </summary>
        /// <value><c>true</c> if [trace enabled]; otherwise, <c>false</c>.</value>
        public bool ap_TraceEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [logging enabled].
        /// </summary>
        /// <value><c>true</c> if [logging enabled]; otherwise, <c>false</c>.</value>
        public bool ap_LoggingEnabled { get; set; }

        /// <summary>
        /// Gets or sets the logging level.
        /// </summary>
        /// <value>The logging level.</value>
        public string ap_LoggingLevel { get; set; }

        /// <summary>
        /// Gets or sets the logging and trace relative path.
        /// </summary>
        /// <value>The logging and trace relative path.</value>
        public string ap_LoggingAndTraceRelativePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [show screen navigationn footer].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show screen navigationn footer]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_ShowScreenNavigation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [connect using logon credentials].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [connect using logon credentials]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_ConnectUsingLogonCredentials { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [connect using logon credentials and set value option].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [connect using logon credentials and set value option]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_ConnectUsingLogonCredentialsAndSetValueOption { get; set; }

        /// <summary>
        /// Gets or sets the name of the user parameter.
        /// </summary>
        /// <value>The name of the user parameter.</value>
        public string ap_UserParameterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the password parameter.
        /// </summary>
        /// <value>The name of the password parameter.</value>
        public string ap_PasswordParameterName { get; set; }

        /// <summary>
        /// Passes straight through to the control; a failed read is logged and reported as 0.
        /// </summary>
        public int ap_Hidetoolbars
        {
            get
            {
                try
                {
                    return axDrabevik.HideToolbars;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_Hidetoolbars_get", exc.Message);
                }
                return 0;
            }
            set
            {
                try
                {
                    axDrabevik.HideToolbars = value;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_Hidetoolbars_set", exc.Message);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow user to send keys].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [allow user to send keys]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_AllowUserToSendKeys
        {
            get
            {
                return _AllowUserToSendKeys;
            }
            set
            {
                _AllowUserToSendKeys = value;
            }
        }

        public object ap_DetailObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [load func keys on chg].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [load func keys on chg]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_LoadFuncKeysOnChg
        {
            get
            {
                return _LoadFuncKeysOnChange;
            }
            set
            {
                _LoadFuncKeysOnChange = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [active X visible].
        /// </summary>
        /// <value><c>true</c> if [active X visible]; otherwise, <c>false</c>.</value>
        public bool ap_ActiveXVisible
        {
            // Failed reads report false, so a caller cannot tell a hidden control from a faulted
            // one.
            get
            {
                try
                {
                    return axDrabevik.Visible;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_ActiveXVisible_get", exc.Message);
                }
                return false;
            }
            set
            {
                try
                {
                    axDrabevik.Visible = value;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_ActiveXVisible_set", exc.Message);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [active X enabled].
        /// </summary>
        /// <value><c>true</c> if [active X enabled]; otherwise, <c>false</c>.</value>
        public bool ap_ActiveXEnabled
        {
            // Turned off at the start of every navigation and back on when the step succeeds, so
            // user input is blocked while a macro or transaction runs.
            get
            {
                try
                {
                    return axDrabevik.Enabled;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_ActiveXEnabled_get", exc.Message);
                }
                return false;
            }
            set
            {
                try
                {
                    axDrabevik.Enabled = value;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_ActiveXEnabled_set", exc.Message);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [AutoProcessFKClick].
        /// </summary>
        /// <value><c>true</c> if [AutoProcessFKClick]; otherwise, <c>false</c>.</value>
        public bool ap_AutoProcessFKClick
        {
            get
            {
                return _AutoProcessFKClick;
            }
            set
            {
                _AutoProcessFKClick = value;
            }
        }

        /// <summary>
        /// Gets or sets the ini settings file.
        /// </summary>
        /// <value>The ini settings file.</value>
        public string ap_iniSettingsFile
        {
            get
            {
                try
                {
                    return axDrabevik.SettingsFile;
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_iniSettingsFile_get", exc.Message);
                }
                return string.Empty;
            }
            // A value containing "..\" is used as given. Otherwise an existing file path is used
            // as given, and anything else replaces the "Drabevik.ini" part of the current path:
            // "dir\Drabevik.ini" with "Site.ini" becomes "dir\Site.ini". If the current path has
            // no such part, it stays as it is. A null value throws inside the try and is only
            // logged.
            set
            {
                try
                {
                    if (value.Contains(@"..\"))
                    {
                        axDrabevik.SettingsFile = value;
                    }
                    else
                    {
                        axDrabevik.SettingsFile =
                            (File.Exists(value)
                                 ? value
                                 : axDrabevik.SettingsFile.Replace("Drabevik.ini",
                                                                           value));
                    }
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Error,
                        "ap_iniSettingsFile_set", exc.Message);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [active form is popup].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [active form is popup]; otherwise, <c>false</c>.
        /// </value>
        public bool ap_ActiveFormisPopup
        {
            get
            {
                string actvFormPopup = string.Empty;

                try
                {
                    // Queried directly rather than through am_GetValue so that failures are
                    // logged, at Debug level.
                    actvFormPopup = axDrabevik.GetValue("App.ActiveForm.Popup");
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("AB_DrabevikOCXControl",
                        AB_LogLevel.Debug,
                        "ap_ActiveFormisPopup_get", exc.Message);
                }

                // Only "-1" means true; "0", an empty string after a failure, and any other answer
                // all mean false.
                switch (actvFormPopup)
                {
                    case "-1":
                        return true;
                    case "0":
                        return false;
                    default:
                        return false;
                }
            }
        }


        public bool ap_KeepSession
        {
            get
            {
                return _KeepSession;
            }
            // Worked example with ap_MaxSessionsAllowedToKeep at 2: the first two true assignments
            // across all instances raise the shared count to 2, and a third is forced back to
            // false. Setting false does not lower the count, and setting true twice on one
            // instance counts twice.
            set
            {
                _KeepSession = value;
                if (_KeepSession)
                {
                    if (_NumberOfKeepSessions >= ap_MaxSessionsAllowedToKeep) _KeepSession = false;  //restrict number of sessions that are kept
                    else _NumberOfKeepSessions++;
                }
            }
        }

        /// <summary>
        /// Left at 0, every ap_KeepSession = true falls back to false, because the shared count
        /// starts at 0 and 0 &gt;= 0.
        /// </summary>
        public int ap_MaxSessionsAllowedToKeep { get; set; }

        /// <summary>
        /// Enables the main-menu check in am_RunMacro and am_PlayTransaction; it takes effect only
        /// when ap_MainMenuScreenName is also set and the caller asks for the check.
        /// </summary>
        public bool ap_ReconnectSessionWhenNotOnMainMenu { get; set; }

        public string ap_MainMenuScreenName { get; set; }

        /// <summary>
        /// Appended after the function-key buttons in am_GetCommandBars, each one also passed
        /// through the override list.
        /// </summary>
        public List<AB_CommandBarElementEntity> ap_DrabevikAdditionalCommandBarElementEntityCollection { get; set; }

        /// <summary>
        /// Matched by CommandID, ignoring case, in _OverrideCommandBarElement to change text,
        /// image, name or description of the buttons.
        /// </summary>
        public List<AB_CommandBarElementEntity> ap_DrabevikOverrideCommandBarElementEntityCollection { get; set; }

        /// <summary>
        /// When true, _AidKey appends a bracketed key label to each generated button's description.
        /// </summary>
        public bool ap_ShowAidKeyinToolbarButtonHint { get; set; }

        /// <summary>
        /// When false, _RunMacro empties App.OnSend while a macro runs and then sets it to
        /// ap_OnSendCancelEventMacro.
        /// </summary>
        public bool ap_AllowUserToNavigateWithAidKeys { get; set; }

        public string ap_OnSendCancelEventMacro { get; set; }

        /// <summary>
        /// Checked first by the startup, macro, transaction and key-send methods; a failed startup
        /// or sign-on turns it off, after which those calls return without doing anything.
        /// </summary>
        public bool ap_DrabevikEnabled { get; set; }

        public string ap_DrabevikErrorMessage { get; set; }

        #region Delegates

        public delegate void ad_OnClick(object sender, EventArgs e, string clickedControlName);
        public delegate void ad_DrabevikNavigationStarted(AB_DrabevikOCXControl OCXReference, AB_ScriptType scriptType, string scriptName);
        public delegate void ad_DrabevikNavigationEnded(AB_DrabevikOCXControl OCXReference, AB_ScriptType scriptType, string scriptName);
        /// <summary>
        /// Carries the failed request's type, name, inputs and its async and main-menu flags, so a
        /// handler can replay it; macros pass empty inputs.
        /// </summary>
        public delegate void ad_DestroyAndCreateNewReference(AB_DrabevikOCXControl OCXReference, AB_ScriptType scriptType, string scriptName, string scriptInputs, bool _RunWorkerAsync, bool _IgnoreMainMenuCheck);
        public delegate void ad_ReleaseSession();

        public enum AB_ScriptType
        {
            Transaction,
            Macro,
            Keystroke
        }

        public enum AB_LastExecutionStatus
        {
            OK,
            ER
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Overload that always wraps the value in double quotes.
        /// </summary>
        public void am_SetValue(string propertyname, string propertyvalue)
        {
            am_SetValue(propertyname, propertyvalue, true);
        }

        /// <summary>
        /// Ams the set value.
        /// </summary>
        /// <param name="propertyname">The propertyname.</param>
        /// <param name="propertyvalue">The propertyvalue.</param>
        public void am_SetValue(string propertyname, string propertyvalue, bool addquotes)
        {
            // A name of YEAR in any letter case is sent as YearVar. With addquotes true, abc is
            // sent as "abc", quotes included; with false it goes as given. The name must not be
            // null, because ToUpper runs before any check or try block.
            if (propertyname.ToUpper() == "YEAR")
            {
                propertyname = "YearVar";
            }

            if (addquotes)
            {
                propertyvalue = "\"" + propertyvalue + "\"";
            }

            if (axDrabevik != null)
            {
                // Values for the configured password name and for transaction inputs, which can
                // carry credentials from am_Signon, are masked in the debug log only; the real
                // value still goes to the control.
                string loggedValue = (propertyname == ap_PasswordParameterName || propertyname == "renewTransactionInputs") ? "********" : propertyvalue;
                try //placed in try catch due to the fact ap_ScreenName was failing on the SetValue
                {
                    // Debug logging happens only when the process was started with exactly one
                    // argument, DRABEVIKDEBUG; the log file path is relative to the current
                    // working directory.
                    if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
                    {
                        File.AppendAllText("drabeviklog.txt", string.Format("{0}   Setting Variable in ActiveX: Name - {1}, Value - {2} X#{3} {4}", System.DateTime.Now.ToString(), propertyname, loggedValue, ap_ReferenceCount, Environment.NewLine));
                    }
                    axDrabevik.SetValue(propertyname, propertyvalue);
                }
                catch (Exception exc)
                {
                    // Failures from the control are swallowed here; without the debug argument
                    // nothing records them.
                    if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
                    {
                        File.AppendAllText("drabeviklog.txt", string.Format("{0}   ERROR Setting Variable in ActiveX: Name - {1}, Value - {2} ERROR - {3} X#{4} {5}", System.DateTime.Now.ToString(), propertyname, loggedValue, exc.Message, ap_ReferenceCount, Environment.NewLine));
                    }
                }
            }
        }

        /// <summary>
        /// Ams the get value.
        /// </summary>
        /// <param name="propertyname">The propertyname.</param>
        public string am_GetValue(string propertyname)
        {
            // Convenience form of the out overload; null means the control is missing or the query
            // failed.
            string propertyvalue;
            am_GetValue(propertyname, out propertyvalue);
            return propertyvalue;
        }

        /// <summary>
        /// Ams the get value.
        /// </summary>
        /// <param name="propertyname">The propertyname.</param>
        public void am_GetValue(string propertyname, out string propertyvalue)
        {
            // Null is the result when the control is missing or the call throws, and most callers
            // test it with IsNullOrEmpty.
            propertyvalue = null;
            if (axDrabevik != null)
            {
                try
                {
                    propertyvalue = axDrabevik.GetValue(propertyname);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Performs the startup macro using the class level parameters..
        /// </summary>
        public void am_Startup(bool startupMacroVisibleState = true)
        {
            // Passes null credentials, which the long overload replaces with the logged-on user's
            // name and password from AB_DataPropertyController.
            am_Startup(null,
                       null,
                       ap_StartupMacro,
                       ap_ConnectionName,
                       ap_ConnectionNetworkAddress,
                       ap_SignonProgram,
                       ap_SignonMenu,
                       ap_SignonCurrentLibrary,
                       startupMacroVisibleState);
        }

        /// <summary>
        /// Performs the startup macro with the passed in parameters..
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="password">The password.</param>
        /// <param name="startupMacro">The startup macro.</param>
        /// <param name="connectionName">Name of the connection.</param>
        /// <param name="connectionNetworkAddress">The connection network address.</param>
        /// <param name="signonProgram">The signon program.</param>
        /// <param name="signonMenu">The signon menu.</param>
        /// <param name="signonCurrentLibrary">The signon current library.</param>
        public void am_Startup(string user,
                               string password,
                               string startupMacro,
                               string connectionName,
                               string connectionNetworkAddress,
                               string signonProgram,
                               string signonMenu,
                               string signonCurrentLibrary,
                               bool startupMacroVisibleState = true)
        {
            // The whole sign-on sequence is skipped while the instance is disabled, so a disabled
            // instance cannot be restarted through this method alone.
            if (!ap_DrabevikEnabled)
            {
                return;
            }

            // Sends "True" or "False" for the screen-navigation footer, then ap_ReferenceCount as
            // the session reference key.
            if (!string.IsNullOrEmpty(ap_ShowScreenNavigation.ToString()))
            {
                am_SetValue("renewShowScreenNavigation",
                                   ap_ShowScreenNavigation.ToString(), true);
            }

            am_SetValue("renewSessionReferenceKey",
                                   ap_ReferenceCount.ToString(), true);


            // Logging and trace setup runs before the credentials are written and before the
            // startup macro.
            _InitializeLogAndTrace();

            if (string.IsNullOrEmpty(user))
            {
                user = AB_DataPropertyController.ap_Username;
            }

            if (string.IsNullOrEmpty(password))
            {
                password = AB_DataPropertyController.ap_PassWord;
            }

            // am_Startup() already passes ap_StartupMacro, so this fallback matters for callers of
            // the long overload that pass null.
            if (string.IsNullOrEmpty(startupMacro))
            {
                startupMacro = ap_StartupMacro;
            }

            // The marker "OBMERA_NOSTARTUP" skips the macro and signs on by transaction instead,
            // but only when a sign-on transaction is configured; otherwise the marker is run as a
            // macro name.
            if (startupMacro == "OBMERA_NOSTARTUP" && !string.IsNullOrEmpty(ap_SignonToMainMenuTransaction))
            {
                am_Signon(user, password, ap_SignonToMainMenuTransaction);
                return;
            }

            // A blank macro name shows a message box and leaves the connection state unchanged.
            if (string.IsNullOrEmpty(startupMacro))
            {
                MessageBox.Show("Startup Macro Name is Blank");
                return;
            }

            ap_DrabevikEnabled = true;
            ap_ConnectedToServer = false;

            if (ae_BeforeDrabevikSignOn != null)
            {
                ae_BeforeDrabevikSignOn(this, new EventArgs());
            }

            // ap_UserParameterName and ap_PasswordParameterName must be set, since a null name
            // throws from am_SetValue before the control is reached.
            am_SetValue(ap_UserParameterName, user, true);
            am_SetValue(ap_PasswordParameterName, password, true);

            // Each optional connection value is written only when non-empty; an empty argument
            // sends nothing for that name.
            if (!string.IsNullOrEmpty(connectionName))
            {
                am_SetValue("renewConnectionName", connectionName,
                                   true);
            }

            if (!string.IsNullOrEmpty(connectionNetworkAddress))
            {
                am_SetValue("renewConnectionNetworkAddress", connectionNetworkAddress, true);
            }

            if (!string.IsNullOrEmpty(signonProgram))
            {
                am_SetValue("renewSignonProgram", signonProgram,
                                   true);
            }

            if (!string.IsNullOrEmpty(signonMenu))
            {
                am_SetValue("renewSignonMenu", signonMenu,
                                   true);
            }

            if (!string.IsNullOrEmpty(signonCurrentLibrary))
            {
                am_SetValue("renewSignonCurrentLibrary",
                                   signonCurrentLibrary, true);
            }

            if (!string.IsNullOrEmpty(ap_SignonToMainMenuTransaction))
            {
                am_SetValue("renewSignonToMainMenuTransaction",
                                   ap_SignonToMainMenuTransaction, true);
            }

            if (!string.IsNullOrEmpty(ap_SignoffFromMainMenuTransaction))
            {
                am_SetValue("renewSignoffFromMainMenuTransaction",
                                   ap_SignoffFromMainMenuTransaction, true);
            }

            // Runs synchronously and without navigation events; afterwards the code reads
            // renewStatusConnected and renewStartupError to judge the result.
            am_RunMacro(startupMacro, startupMacroVisibleState, false, false, false);

            string status = null;
            // bool.TryParse gives false for null, empty or any text other than true or false in
            // any letter case, so an unreadable status counts as not connected.
            am_GetValue("renewStatusConnected", out status);
            bool connresult;
            bool.TryParse(status, out connresult);
            ap_ConnectedToServer = connresult;

            // Either failure disables the instance and stores a message ending with the
            // auto-disable notice; ae_AfterDrabevikSignOn is raised only when both checks pass.
            if (!ap_ConnectedToServer)
            {
                ap_DrabevikErrorMessage = "Startup Macro '" + startupMacro + "' failed to connect." + Environment.NewLine + _DrabevikSessionAutoDisabled;
                ap_DrabevikEnabled = false;
                return;
            }

            string startupError = null;
            am_GetValue("renewStartupError", out startupError);
            if (!string.IsNullOrEmpty(startupError))
            {
                ap_DrabevikErrorMessage = startupError + Environment.NewLine + _DrabevikSessionAutoDisabled;
                ap_DrabevikEnabled = false;
                return;
            }

            if (ae_AfterDrabevikSignOn != null)
            {
                ae_AfterDrabevikSignOn(this, new EventArgs());
            }
            return;
        }

        /// <summary>
        /// Sends the shared path when logging or trace is on, then runs each initializer through
        /// am_RunMacro(string), which raises navigation events for them.
        /// </summary>
        private void _InitializeLogAndTrace()
        {
            if (ap_LoggingEnabled || ap_TraceEnabled)
            {
                if (!string.IsNullOrEmpty(ap_LoggingAndTraceRelativePath))
                {
                    am_SetValue("renewLoggingAndTraceRelativePath",
                                       ap_LoggingAndTraceRelativePath,
                                       true);
                }
            }

            if (ap_LoggingEnabled)
            {
                // The level is written only after the logging initializer has run.
                am_RunMacro("renew_Logging.initialize");
                if (!string.IsNullOrEmpty(ap_LoggingLevel))
                {
                    am_SetValue("renewLoggingLevel", ap_LoggingLevel,
                                       true);
                }
            }

            if (ap_TraceEnabled)
            {
                am_RunMacro("renew_Trace.initialize");
            }
        }

        /// <summary>
        /// Ams the shutdown.
        /// </summary>
        public void am_Shutdown(string shutdownMacro)
        {
            // "OBMERA_NOSHUTDOWN" mirrors the startup marker: with a sign-off transaction
            // configured, it signs off by transaction instead of running a macro.
            if (shutdownMacro == "OBMERA_NOSHUTDOWN" && !string.IsNullOrEmpty(ap_SignoffFromMainMenuTransaction))
            {
                am_Signoff(ap_SignoffFromMainMenuTransaction);
                return;
            }

            if (string.IsNullOrEmpty(shutdownMacro))
            {
                MessageBox.Show("Shutdown Macro Name is Blank");
                return;
            }

            // When not connected nothing runs; otherwise the session goes to the main menu first,
            // and afterwards the connection flag is refreshed from renewStatusConnected.
            if (ap_ConnectedToServer)
            {
                am_ReturnToMainMenu();
                am_RunMacro(shutdownMacro, true, false, false, false);

                string status = null;
                am_GetValue("renewStatusConnected", out status);
                bool connresult;
                bool.TryParse(status, out connresult);
                ap_ConnectedToServer = connresult;
            }
        }

        /// <summary>
        /// Ams the signon.
        /// </summary>
        public void am_Signon()
        {
            // Null credentials are filled in from AB_DataPropertyController by the overload below.
            am_Signon(null,
                      null,
                      ap_SignonToMainMenuTransaction);
        }

        /// <summary>
        /// Ams the signon.
        /// </summary>
        public void am_Signon(string user,
                              string password,
                              string transactionname)
        {
            // Raised before the transaction-name check, so handlers see it even when the sign-on
            // stops at the blank-name message.
            if (ae_BeforeDrabevikSignOn != null)
            {
                ae_BeforeDrabevikSignOn(this, new EventArgs());
            }

            if (string.IsNullOrEmpty(user))
            {
                user = AB_DataPropertyController.ap_Username;
            }

            if (string.IsNullOrEmpty(password))
            {
                password = AB_DataPropertyController.ap_PassWord;
            }

            if (string.IsNullOrEmpty(transactionname))
            {
                transactionname = ap_SignonToMainMenuTransaction;
            }

            if (string.IsNullOrEmpty(transactionname))
            {
                MessageBox.Show("Signon Transaction Name is Blank");
            }
            else
            {
                // Marked connected before the transaction runs and cleared again if the
                // transaction ends with ER.
                ap_ConnectedToServer = true;

                string inputs = string.Empty;
                // Worked example with parameter names USR and PWD: inputs become "USR=u1,PWD=p1".
                // With the second option the credentials are written as values instead and inputs
                // stay empty; with neither flag no credentials are sent.
                if (ap_ConnectUsingLogonCredentials)
                {
                    inputs = ap_UserParameterName + "=" + user;
                    inputs = inputs + "," + ap_PasswordParameterName + "=" + password;
                }
                else if (ap_ConnectUsingLogonCredentialsAndSetValueOption)
                {
                    am_SetValue(ap_UserParameterName, user, true);
                    am_SetValue(ap_PasswordParameterName, password, true);
                }
                // Runs synchronously and with no main-menu check, so _LastExecutionStatus is final
                // when the next line reads it.
                am_PlayTransaction(transactionname, true, inputs, false, false);

                if (_LastExecutionStatus == AB_LastExecutionStatus.ER)
                {
                    // ap_DrabevikErrorMessage already holds any error text set while the
                    // transaction ran; the auto-disable notice is added to it.
                    ap_DrabevikErrorMessage = ap_DrabevikErrorMessage + Environment.NewLine + _DrabevikSessionAutoDisabled;
                    ap_DrabevikEnabled = false;
                    ap_ConnectedToServer = false;
                }
            }

            if (ae_AfterDrabevikSignOn != null)
            {
                ae_AfterDrabevikSignOn(this, new EventArgs());
            }
            return;
        }

        /// <summary>
        /// Ams the signoff.
        /// </summary>
        public void am_Signoff(string transactionname)
        {
            if (string.IsNullOrEmpty(transactionname))
            {
                transactionname = ap_SignoffFromMainMenuTransaction;
            }

            if (string.IsNullOrEmpty(transactionname))
            {
                MessageBox.Show("Signoff Transaction Name is Blank");
                return;
            }

            if (ap_ConnectedToServer)
            {
                _LastUsedModuleNumber = 0; // reset to zero so we go to main menu on next signon
                // Runs synchronously without the main-menu check; the disconnect macro then runs
                // through an overload that raises navigation events.
                am_PlayTransaction(transactionname, true, "", false, false);

                if (!string.IsNullOrEmpty(ap_DisconnectMacro))
                {
                    am_RunMacro(ap_DisconnectMacro, true, false, false);
                }

                // The flag is cleared even if the transaction or the disconnect macro failed.
                ap_ConnectedToServer = false;
            }
        }

        /// <summary>
        /// Ams the send key.
        /// </summary>
        /// <param name="_keystroke">The keystroke.</param>
        public void am_SendKey(string _keystroke)
        {
            am_SendKey(_keystroke, null);
            return;
        }

        /// <summary>
        /// Sends the key synchronous.
        /// </summary>
        /// <param name="_keystroke">The keystroke.</param>
        public void am_SendKey(string _keystroke, Contracts.AB_SendKeyAdditionalArguments sendKeyAdditionalArguments)
        {
            if (!ap_DrabevikEnabled)
            {
                return;
            }

            // Navigation state is set before the started event, so handlers already see
            // ap_IsNavigating true and the control disabled.
            _IsNavigating = true;
            _NavigationSeriesTimer.Stop(); //cancel the series end notifier
            ap_ActiveXEnabled = false;
            _LastExecutionStatus = AB_LastExecutionStatus.OK;

            if (ae_DrabevikNavigationStarted != null)
            {
                ae_DrabevikNavigationStarted(this, AB_ScriptType.Keystroke, _keystroke);
            }

            try
            {
                // A keystroke X becomes {X}, and am_SetValue then sends it in quotes; the ended
                // event receives the braced form, while the started event got the bare one.
                _keystroke = "{" + _keystroke + "}";  //add curly brackets
                am_SetValue("renewSendKeys", _keystroke, true);

                // Only the optional fields that are set are written; the row, column, width and
                // height are sent as text.
                if (sendKeyAdditionalArguments!=null)
                {
                    if (!string.IsNullOrEmpty(sendKeyAdditionalArguments.ap_Application)) 
                    {  am_SetValue("renewSendKeysApplication", sendKeyAdditionalArguments.ap_Application, true); } //default value is MAIN which would be handled by PSL
                    if (sendKeyAdditionalArguments.ap_PSRow.HasValue) { am_SetValue("renewGetPSRow", sendKeyAdditionalArguments.ap_PSRow.ToString(), true); }        //be default, PSRow is the current row (cursor position)
                    if (sendKeyAdditionalArguments.ap_PSColumn.HasValue) { am_SetValue("renewGetPSColumn", sendKeyAdditionalArguments.ap_PSColumn.ToString(), true); }  //be default, PSColumn is the current column (cursor position)
                    if (sendKeyAdditionalArguments.ap_PSWidth.HasValue) { am_SetValue("renewGetPSWidth", sendKeyAdditionalArguments.ap_PSWidth.ToString(), true); }     //be default, PSWidth is 1 byte wide
                    if (sendKeyAdditionalArguments.ap_PSHeight.HasValue) { am_SetValue("renewGetPSHeight", sendKeyAdditionalArguments.ap_PSHeight.ToString(), true); }   //be default, PSHeight is 1 byte high
                }

                // Runs the fixed key-send macro without its own navigation events, because this
                // method raises them itself.
                am_RunMacro("renew_SendKeys", true, false, false, false);

                // Results are copied back into the same argument object; renewSameScreen counts as
                // false unless it parses as true.
                if (sendKeyAdditionalArguments != null)
                {
                    sendKeyAdditionalArguments.ap_SendKeyError = am_GetValue("renewSendKeyError");
                    sendKeyAdditionalArguments.ap_NavigationResultScreen = am_GetValue("renewNavigationResultScreen");
                    bool temp;
                    bool.TryParse(am_GetValue("renewSameScreen"), out temp);
                    sendKeyAdditionalArguments.ap_SameScreen = temp;
                }

                // If anything above throws, this is skipped and the control stays disabled, yet
                // the ended event and the series timer below still run.
                ap_ActiveXEnabled = true;
            }
            catch (Exception)
            {
            }
            if (ae_DrabevikNavigationEnded != null)
            {
                ae_DrabevikNavigationEnded(this, AB_ScriptType.Keystroke, _keystroke);
            }
            _NavigationSeriesTimer.Start();
        }

        /// <summary>
        /// Forwards to _RunMacro with ASYNC disabled and _DoMainMenuCheck disabled
        /// WARNING : Use this method to PERFORM a task the UI is dependent on, Use the other overload to SCAN screens as a background task..
        /// </summary>
        /// <param name="_macroName">Name of the _macro.</param>
        public void am_RunMacro(string _macroName)
        {
            am_RunMacro(_macroName, true, false, false);
        }

        /// <summary>
        /// Forwards to _RunMacro to perform a task the UI is dependent on, Use the other overload to SCAN screens asynchronously as a background task..
        /// </summary>
        /// <param name="_macroName"></param>
        /// <param name="_RunWorkerAsync"></param>
        /// <param name="_DoMainMenuCheck"></param>
        public void am_RunMacro(string _macroName, bool _RunWorkerAsync, bool _DoMainMenuCheck)
        {
            // This overload and the next two always run with the visible state true.
            am_RunMacro(_macroName, true, _RunWorkerAsync, _DoMainMenuCheck);
        }

        /// <summary>
        /// Forwards to _RunMacro to perform a task the UI is dependent on
        /// </summary>
        /// <param name="_macroName"></param>
        /// <param name="_DoMainMenuCheck"></param>
        public void am_RunMacro(string _macroName, bool _DoMainMenuCheck)
        {
            am_RunMacro(_macroName, true, false, _DoMainMenuCheck);
        }

        /// <summary>
        /// Forwards to _RunMacro to perform a task the UI is dependent on, Use the other overload to SCAN screens asynchronously as a background task..
        /// </summary>
        /// <param name="_macroName"></param>
        /// <param name="_RunWorkerAsync"></param>
        /// <param name="_DoMainMenuCheck"></param>
        public void am_RunMacro(string _macroName, bool visiblestate, bool _RunWorkerAsync, bool _DoMainMenuCheck)
        {
            am_RunMacro(_macroName, visiblestate, _RunWorkerAsync, _DoMainMenuCheck, true);
        }

        /// <summary>
        /// Ams the run macro.
        /// </summary>
        /// <param name="_macroName">Name of the _macro.</param>
        /// <param name="visiblestate">if set to <c>true</c> [visiblestate].</param>
        public void am_RunMacro(string _macroName, bool visiblestate, bool _RunWorkerAsync, bool _DoMainMenuCheck, bool signalNavigationStartedEndedEvent)
        {
            if (!ap_DrabevikEnabled)
            {
                return;
            }

            // Main-menu check, e.g. main menu "MAIN" while the screen reads "ORDERS":
            // am_ResetSession runs first. If that ends with ER, the host is asked to rebuild and
            // replay. If the screen is still not "MAIN", a full reconnect is tried, and a rebuild
            // request follows if that fails too. In each rebuild case the macro is not run here.
            if (_DoMainMenuCheck && ap_ReconnectSessionWhenNotOnMainMenu && !string.IsNullOrEmpty(ap_MainMenuScreenName) && ap_ScreenName != ap_MainMenuScreenName)
            {
                am_ResetSession();
                if (_LastExecutionStatus == AB_LastExecutionStatus.ER)
                {
                    if (ae_DestroyAndCreateNewReference != null)
                    {
                        ae_DestroyAndCreateNewReference(this, AB_ScriptType.Macro, _macroName, "", _RunWorkerAsync, _DoMainMenuCheck);
                    }
                    return;
                }

                if (ap_ScreenName != ap_MainMenuScreenName)
                {
                    am_ReconnectSession();
                    if (ap_ScreenName != ap_MainMenuScreenName)
                    {
                        if (ae_DestroyAndCreateNewReference != null)
                        {
                            ae_DestroyAndCreateNewReference(this, AB_ScriptType.Macro, _macroName, "", _RunWorkerAsync, _DoMainMenuCheck);
                        }
                        return;
                    }
                }
            }

            _LastExecutionStatus = AB_LastExecutionStatus.ER;

            _LastExecutionStatus = AB_LastExecutionStatus.OK;

            // With signalNavigationStartedEndedEvent false, as startup, shutdown, key send and
            // transaction play pass, the caller owns the navigation state and events.
            if (signalNavigationStartedEndedEvent)
            {
                _NavigationSeriesTimer.Stop(); //cancel the series end notifier
                _IsNavigating = true;
                ap_ActiveXEnabled = false; //we need this in the _RunMacro() call as well because Drabevik could be called by multiple pages and Drabevik is not modal so they can fire events
                if (ae_DrabevikNavigationStarted != null)
                {
                    ae_DrabevikNavigationStarted(this, AB_ScriptType.Macro, _macroName);
                }
            }

            // The BackgroundWorker only sleeps 50 ms on a pool thread. RunWorkerCompleted is
            // raised on the synchronization context captured by RunWorkerAsync, so the macro
            // itself runs back on that thread, typically the UI thread, after the current call
            // returns.
            if (_RunWorkerAsync)
            {
                var wURL = new BackgroundWorker();
                wURL.DoWork += background_DoWork_Macro;
                wURL.RunWorkerCompleted += background_RunWorkerCompleted_Macro;

                // The completion handler reads the name, visible state and signal flag from
                // indexes 0, 1 and 3 of this array.
                wURL.RunWorkerAsync(new object[] { _macroName, visiblestate, _DoMainMenuCheck, signalNavigationStartedEndedEvent });
            }
            else
            {
                _RunMacro(_macroName, visiblestate, signalNavigationStartedEndedEvent);
            }
        }

        void background_RunWorkerCompleted_Macro(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is the same array that was passed to RunWorkerAsync, handed back unchanged
            // by the DoWork handler.
            var returnValues = e.Result as object[];
            string _macroName = returnValues[0] as string;
            bool visiblestate = (bool)returnValues[1];
            bool signalNavigationStartedEndedEvent = (bool)returnValues[3];

            _RunMacro(_macroName, visiblestate, signalNavigationStartedEndedEvent);
        }

        /// <summary>
        /// Sleeps 50 ms on the worker thread and echoes its argument, so the completed handler
        /// receives the original parameters.
        /// </summary>
        void background_DoWork_Macro(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(50);
            e.Result = e.Argument;
        }

        /// <summary>
        /// Every macro goes through the single wrapper macro renew_RunMacro; the real name is
        /// passed as the renewMacroName value, and failures come back through renewMacroError.
        /// </summary>
        private void _RunMacro(string _macroName, bool visiblestate, bool signalNavigationStartedEndedEvent)
        {
            try
            {
                if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
                {
                    File.AppendAllText("drabeviklog.txt", string.Format("{0}   Running Macro - {1} X#{2} {3}", System.DateTime.Now.ToString(), _macroName, ap_ReferenceCount, Environment.NewLine));
                }

                // App.OnSend is emptied during the run and set back to ap_OnSendCancelEventMacro
                // afterwards; if the run throws, the restore is skipped.
                if (!ap_AllowUserToNavigateWithAidKeys)
                {
                    am_SetValue("App.OnSend", "");
                }

                am_SetValue("renewMacroName", _macroName, true);

                axDrabevik.RunMacro("renew_RunMacro");

                if (!ap_AllowUserToNavigateWithAidKeys)
                {
                    am_SetValue("App.OnSend", ap_OnSendCancelEventMacro, true);
                }

                //error trapped in the generic renew_RunMacro PSL if the macro returns nothing or is not in the WORKSTN file
                string macroError = null;
                am_GetValue("renewMacroError", out macroError);
                if (!string.IsNullOrEmpty(macroError))
                {
                    ap_DrabevikErrorMessage = "Macro: " + _macroName + Environment.NewLine +
                                             "Error: " + macroError;
                    _LastExecutionStatus = AB_LastExecutionStatus.ER;
                }

                // Re-enabled only on the success path; after an exception the control stays
                // disabled until a later step turns it back on.
                ap_ActiveXEnabled = true;
                axDrabevik.Visible = visiblestate;
            }
            catch (Exception exc)
            {
                Trace.WriteLine("EXCEPTION - AB_DrabevikOCXControl.am_RunMacro Failed:  " + _macroName);
                if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
                {
                    File.AppendAllText("drabeviklog.txt", string.Format("{0}   ERROR Running Macro ERROR Macro Name - {1} Error - {2} X#{3} {4}", System.DateTime.Now.ToString(), _macroName, exc.Message, ap_ReferenceCount, Environment.NewLine));
                }
                _LastExecutionStatus = AB_LastExecutionStatus.ER;
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "am_RunMacro", exc.Message);
            }
            // Runs whether or not the macro failed, so each started event raised by am_RunMacro
            // gets an ended event, and the series timer restarts.
            if (signalNavigationStartedEndedEvent)
            {
                if (ae_DrabevikNavigationEnded != null)
                {
                    ae_DrabevikNavigationEnded(this, AB_ScriptType.Macro, _macroName);
                }
                _NavigationSeriesTimer.Start();

            }
        }

        /// <summary>
        /// These short overloads run asynchronously by default, with no main-menu check except in
        /// the overload that takes _DoMainMenuCheck.
        /// </summary>
        public void am_PlayTransaction(string _transactionName)
        {
            am_PlayTransaction(_transactionName, true, "", true, false);
        }

        public void am_PlayTransaction(string _transactionName, bool visiblestate)
        {
            am_PlayTransaction(_transactionName, visiblestate, "", true, false);
        }

        public void am_PlayTransaction(string _transactionName, bool visiblestate, string _inputs)
        {
            am_PlayTransaction(_transactionName, visiblestate, _inputs, true, false);
        }

        public void am_PlayTransaction(string _transactionName, string _inputs)
        {
            am_PlayTransaction(_transactionName, true, _inputs, true, false);
        }

        public void am_PlayTransaction(string _transactionName, string _inputs, bool _DoMainMenuCheck)
        {
            am_PlayTransaction(_transactionName, true, _inputs, true, _DoMainMenuCheck);
        }

        public void am_PlayTransaction(string _transactionName, bool visiblestate, string _inputs, bool _RunWorkerAsync)
        {
            am_PlayTransaction(_transactionName, visiblestate, _inputs, _RunWorkerAsync, false);
        }

        /// <summary>
        /// In async mode this returns before the transaction runs, so _LastExecutionStatus and the
        /// ended event are only settled later, in the completion handler.
        /// </summary>
        public void am_PlayTransaction(string _transactionName, bool visiblestate, string _inputs, bool _RunWorkerAsync, bool _DoMainMenuCheck)
        {
            if (!ap_DrabevikEnabled)
            {
                return;
            }

            // Same main-menu check as in am_RunMacro, with the transaction inputs passed on to any
            // rebuild request.
            if (_DoMainMenuCheck && ap_ReconnectSessionWhenNotOnMainMenu && !string.IsNullOrEmpty(ap_MainMenuScreenName) && ap_ScreenName != ap_MainMenuScreenName)
            {
                am_ResetSession();
                if (_LastExecutionStatus == AB_LastExecutionStatus.ER)
                {
                    if (ae_DestroyAndCreateNewReference != null)
                    {
                        ae_DestroyAndCreateNewReference(this, AB_ScriptType.Transaction, _transactionName, _inputs, _RunWorkerAsync, _DoMainMenuCheck);
                    }
                    return;
                }

                if (ap_ScreenName != ap_MainMenuScreenName)
                {
                    am_ReconnectSession();
                    if (ap_ScreenName != ap_MainMenuScreenName)
                    {
                        if (ae_DestroyAndCreateNewReference != null)
                        {
                            ae_DestroyAndCreateNewReference(this, AB_ScriptType.Transaction, _transactionName, _inputs, _RunWorkerAsync, _DoMainMenuCheck);
                        }
                        return;
                    }
                }
            }

            _LastExecutionStatus = AB_LastExecutionStatus.ER;

            _IsNavigating = true;
            _NavigationSeriesTimer.Stop(); //cancel the series end notifier
            ap_ActiveXEnabled = false;
            _LastExecutionStatus = AB_LastExecutionStatus.OK;
            if (ae_DrabevikNavigationStarted != null)
            {
                ae_DrabevikNavigationStarted(this, AB_ScriptType.Transaction, _transactionName);
            }

            // An empty transaction name does no work but still re-enables the control and raises
            // the ended event, so the started and ended events stay paired.
            if (!string.IsNullOrEmpty(_transactionName))
            {
                if (_RunWorkerAsync)
                {
                    var wURL = new BackgroundWorker();
                    wURL.DoWork += background_DoWork_Transaction;
                    wURL.RunWorkerCompleted += background_RunWorkerCompleted_Transaction;

                    wURL.RunWorkerAsync(new object[] { _transactionName, visiblestate, _inputs, _DoMainMenuCheck });
                }
                else
                {
                    _PlayTransaction(_transactionName, visiblestate, _inputs);
                }
            }
            else
            {
                ap_ActiveXEnabled = true;
                if (ae_DrabevikNavigationEnded != null)
                {
                    ae_DrabevikNavigationEnded(this, AB_ScriptType.Transaction, _transactionName);
                }
                _NavigationSeriesTimer.Start();
            }
        }

        /// <summary>
        /// Unpacks the name, visible state and inputs by position from the array passed at start.
        /// </summary>
        void background_RunWorkerCompleted_Transaction(object sender, RunWorkerCompletedEventArgs e)
        {
            var returnValues = e.Result as object[];
            string _transactionName = returnValues[0] as string;
            bool visiblestate = (bool)returnValues[1];
            string _inputs = returnValues[2] as string;

            _PlayTransaction(_transactionName, visiblestate, _inputs);
        }

        void background_DoWork_Transaction(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(50);
            e.Result = e.Argument;
        }

        /// <summary>
        /// Writes the transaction name and inputs, then runs renew_PlayTransaction through
        /// am_RunMacro without navigation events, because the caller already raised the started
        /// event and this method raises the ended one.
        /// </summary>
        private void _PlayTransaction(string _transactionName, bool visiblestate, string _inputs)
        {
            try
            {
                am_SetValue("renewTransactionName", _transactionName, true);
                am_SetValue("renewTransactionInputs", _inputs, true);

                am_RunMacro("renew_PlayTransaction", true, false, false, false);

                //error trapped in the generic renew_PlayTransaction PSL if the transaction returns nothing or is not in the WORKSTN file
                string transactionError = null;
                am_GetValue("renewTransactionError", out transactionError);
                if (!string.IsNullOrEmpty(transactionError))
                {
                    ap_DrabevikErrorMessage = "Transaction: " + _transactionName + Environment.NewLine +
                                             "Error: " + transactionError;
                    _LastExecutionStatus = AB_LastExecutionStatus.ER;
                }

                if (Environment.GetCommandLineArgs().Length == 2 && Environment.GetCommandLineArgs()[1] == "DRABEVIKDEBUG")
                {
                    File.AppendAllText("drabeviklog.txt", string.Format("{0}   Played Transaction {1} X#{2} {3}", System.DateTime.Now.ToString(), _transactionName, ap_ReferenceCount, Environment.NewLine));
                }

                axDrabevik.Visible = visiblestate;
                ap_ActiveXEnabled = true;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "am_PlayTransaction", exc.Message);
                _LastExecutionStatus = AB_LastExecutionStatus.ER;
            }
            if (ae_DrabevikNavigationEnded != null)
            {
                ae_DrabevikNavigationEnded(this, AB_ScriptType.Transaction, _transactionName);
            }
            _NavigationSeriesTimer.Start();
        }

        /// <summary>
        /// Ams the get command bars.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_CommandBarEntity> am_GetCommandBars()
        {
            // the the bool to true for the Enabled then the CommandBarElement object will become visible
            bool bEnabled = false;
            // bEnabled and bVisible are declared outside the loop, so a key whose Enabled or
            // Visible answer is neither "-1" nor "0" keeps the value from the key before it.
            bool bVisible = false;

            // Returns a single toolbar. With three function keys, two of them enabled and visible,
            // it holds four elements, a button and a separator for each, followed by any
            // additional elements.
            ObservableCollection<AB_CommandBarEntity> Cbs = new ObservableCollection<AB_CommandBarEntity>();

            AB_CommandBarEntity Cb = new AB_CommandBarEntity();

            //Add the Command Bar
            Cbs.Add(Cb);

            //Set the Command Bar Properties
            Cb.CommandBarDescription = "New Look Cmd Bar";
            Cb.CommandBarLocation = "DrabeVikModExp";
            Cb.CommandBarName = "NLK Session Toolbar";
            Cb.CommandBarNumber = 1;
            Cb.CommandBarType = "TOOLBAR";
            Cb.IsSubMenu = false;
            Cb.CommandBarElements = new ObservableCollection<AB_CommandBarElementEntity>();

            //Get the Command Bar Elements
            try
            {
                //Get the number of function keys
                int iFKeys = int.Parse(axDrabevik.GetValue("App.ActiveForm.FunctionKeys.Count"));

                // A count that cannot be parsed throws into the catch below, leaving the toolbar
                // without function-key buttons. A failure part way through keeps the buttons added
                // so far, and the additional elements are still appended.
                for (int i = 0; i < iFKeys; i++)
                {
                    //Get the Text
                    string sPropertyName = "App.ActiveForm.FunctionKeys(" + i + ").Text";
                    string sText = axDrabevik.GetValue(sPropertyName);

                    //Get the OutputKey, the OutputKey is the Text for the corresponding function key. Text=F1, OutputKey=F3
                    sPropertyName = "App.ActiveForm.FunctionKeys(" + i + ").OutputKey";
                    string sOutputKey = axDrabevik.GetValue(sPropertyName);

                    //Get the Enabled
                    sPropertyName = "App.ActiveForm.FunctionKeys(" + i + ").Enabled";
                    string sEnabledVal = axDrabevik.GetValue(sPropertyName);

                    switch (sEnabledVal)
                    {
                        case "-1":
                            bEnabled = true;
                            break;
                        case "0":
                            bEnabled = false;
                            break;
                    }

                    //Get the Visible
                    sPropertyName = "App.ActiveForm.FunctionKeys(" + i + ").Visible";
                    string sVisibleVal = axDrabevik.GetValue(sPropertyName);

                    switch (sVisibleVal)
                    {
                        case "-1":
                            bVisible = true;
                            break;
                        case "0":
                            bVisible = false;
                            break;
                    }

                    //Get the SendKey
                    sPropertyName = "App.ActiveForm.FunctionKeys(" + i + ").SendKey";
                    string sSendKey = axDrabevik.GetValue(sPropertyName);

                    switch (sSendKey)
                    {
                        case "-1":
                            sSendKey = true.ToString();
                            break;
                        case "0":
                            sSendKey = false.ToString();
                            break;
                    }

                    // The output key is stored as both OutputKey and KeyStroke of the command, and
                    // _AidKey labels the description from it.
                    var sKeyStroke = sOutputKey;

                    if (bEnabled && bVisible)
                    {
                        //Add the Command Bar Element
                        AB_CommandBarElementEntity Cbe = new AB_CommandBarElementEntity();
                        Cb.CommandBarElements.Add(Cbe);

                        //Set the Command Bar Element Properties
                        Cbe.Checkbutton = false;
                        Cbe.CommandBarNumber = 1;
                        Cbe.ElementType = "COMMAND";
                        Cbe.ShowText = true;
                        Cbe.ShowImage = false;
                        // CommandID is the upper-cased caption, which _SetDefaultImages and the
                        // override lookup match against.
                        Cbe.CommandID = sText.ToUpper();

                        //Create a new command for this toolbar button
                        Cbe.Command = new AB_CommandEntity()
                        {
                            CommandID = sText.ToUpper(),
                            CommandName = sText,
                            CommandDescription = sText + " " + _AidKey(sKeyStroke),
                            OutputKey = sOutputKey,
                            IsEnabled = true,
                            KeyStroke = sKeyStroke
                        };

                        // Default images are applied first, so a matching override can replace
                        // them.
                        _SetDefaultImages(Cbe);
                        _OverrideCommandBarElement(Cbe);

                        //Add the Command Bar Element SEPARATOR
                        Cbe = new AB_CommandBarElementEntity();
                        Cb.CommandBarElements.Add(Cbe);

                        //Set the Command Bar Element Properties
                        Cbe.Checkbutton = false;
                        Cbe.CommandBarNumber = 1;
                        Cbe.ElementType = "SEPARATOR";
                        Cbe.ShowText = false;
                        Cbe.ShowImage = false;
                    }
                }
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "am_GetCommandBars", exc.Message);
            }

            // Added as given after the generated buttons, with no separators, but still passed
            // through the overrides; an element whose Command is null makes the override lookup
            // throw, which is logged and the element kept.
            if (ap_DrabevikAdditionalCommandBarElementEntityCollection != null)
            {
                foreach (AB_CommandBarElementEntity cbee in ap_DrabevikAdditionalCommandBarElementEntityCollection)
                {
                    Cb.CommandBarElements.Add(cbee);
                    _OverrideCommandBarElement(cbee);
                }
            }

            return Cbs;
        }

        /// <summary>
        /// Returns a bracketed label, e.g. "(Enter)" for "13", only while
        /// ap_ShowAidKeyinToolbarButtonHint is on. Unknown keystrokes, and the off state, give an
        /// empty string, which leaves a trailing space in the description built by
        /// am_GetCommandBars.
        /// </summary>
        private string _AidKey(string keyStroke)
        {
            if (ap_ShowAidKeyinToolbarButtonHint)
            {
                switch (keyStroke)
                {
                    case "246":
                        return "(Attn)";
                    case "12":
                        return "(Clear)";
                    case "13":
                        return "(Enter)";
                    case "47":
                        return "(Help)";
                    case "207":
                        return "(Home)";
                    case "34":
                        return "(PageDown)";
                    case "33":
                        return "(PageUp)";
                    case "42":
                        return "(Print)";
                    case "195":
                        return "(Reset)";
                    case "193":
                        return "(SysReq)";
                    case "112":
                        return "(F1)";
                    case "113":
                        return "(F2)";
                    case "114":
                        return "(F3)";
                    case "115":
                        return "(F4)";
                    case "116":
                        return "(F5)";
                    case "117":
                        return "(F6)";
                    case "118":
                        return "(F7)";
                    case "119":
                        return "(F8)";
                    case "120":
                        return "(F9)";
                    case "121":
                        return "(F10)";
                    case "122":
                        return "(F11)";
                    case "123":
                        return "(F12)";
                    case "124":
                        return "(F13)";
                    case "125":
                        return "(F14)";
                    case "126":
                        return "(F15)";
                    case "127":
                        return "(F16)";
                    case "128":
                        return "(F17)";
                    case "129":
                        return "(F18)";
                    case "130":
                        return "(F19)";
                    case "131":
                        return "(F20)";
                    case "132":
                        return "(F21)";
                    case "133":
                        return "(F22)";
                    case "134":
                        return "(F23)";
                    case "135":
                        return "(F24)";
                }
            }

            return "";
        }

        /// <summary>
        /// Sets the default images.
        /// </summary>
        private static void _SetDefaultImages(AB_CommandBarElementEntity Cbee)
        {
            // Matches the upper-cased CommandID; IDs not listed keep their current ShowImage and
            // get no image.
            switch (Cbee.Command.CommandID.ToUpper())
            {
                case "OK":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Ok_16_16_32";
                    break;
                case "ACCEPT":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Accept_16_16_32";
                    break;
                case "CANCEL":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Cancel_16_16_32";
                    break;
                case "EXIT":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Exit_16_16_32";
                    break;
                case "HELP":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Help_16_16_32";
                    break;
                case "SYSREQ":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "SystemRequest_16_16_32";
                    break;
                case "ATTN":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Attention_16_16_32";
                    break;
                case "FIND":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Find_16_16_32";
                    break;
                case "PROMPT":
                case "PROMPT+":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Prompt_16_16_32";
                    break;
                case "MORE KEYS":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "MoreKeys_16_16_32";
                    break;
                case "MORE OPTIONS":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "MoreOptions_16_16_32";
                    break;
                case "REFRESH":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Refresh_16_16_32";
                    break;
                case "ADD":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Add_16_16_32";
                    break;
                case "TOP":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "TOP_16_16_32";
                    break;
                case "BOTTOM":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "BOTTOM_16_16_32";
                    break;
                case "NEXT":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "NEXT_16_16_32";
                    break;
                case "PREV":
                case "PREVIOUS":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Previous_16_16_32";
                    break;
                case "PRINT":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "Print_16_16_32";
                    break;
                case "SELECTION CRITERIA":
                    Cbee.ShowImage = true;
                    Cbee.Command.CommandImage = "SelectionCriteria_16_16_32";
                    break;
            }
        }

        private void _OverrideCommandBarElement(AB_CommandBarElementEntity Cbee)
        {
            try
            {
                if (ap_DrabevikOverrideCommandBarElementEntityCollection != null &&
                    ap_DrabevikOverrideCommandBarElementEntityCollection.Count > 0)
                {
                    // Takes the first override whose CommandID matches, ignoring case; an override
                    // with a null CommandID, or an element with a null Command, throws here and is
                    // logged, leaving the element unchanged.
                    var overRideCbee = ap_DrabevikOverrideCommandBarElementEntityCollection.Find(o => o.CommandID.ToUpper() == Cbee.Command.CommandID.ToUpper());
                    if (overRideCbee != null)
                    {
                        // ShowText and ShowImage are always copied, while image, name and
                        // description replace the element's values only when the override gives
                        // non-empty text.
                        Cbee.ShowText = overRideCbee.ShowText;
                        Cbee.ShowImage = overRideCbee.ShowImage;

                        if (!string.IsNullOrEmpty(overRideCbee.Command.CommandImage))
                        {
                            Cbee.Command.CommandImage = overRideCbee.Command.CommandImage;
                        }

                        if (!string.IsNullOrEmpty(overRideCbee.Command.CommandName))
                        {
                            Cbee.Command.CommandName = overRideCbee.Command.CommandName;
                        }

                        if (!string.IsNullOrEmpty(overRideCbee.Command.CommandDescription))
                        {
                            Cbee.Command.CommandDescription = overRideCbee.Command.CommandDescription;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                               AB_LogLevel.Error,
                               "_OverrideCommandBarElement", exc.Message);
            }
        }

        /// <summary>
        /// Ams the close popup.
        /// </summary>
        public void am_ClosePopup()
        {
            try
            {
                //investigated and could not find property ActiveForm #.
                //we had to trap my using the main form form level '..name'
                //because sometimes it was null, e.g. when quitting/exiting
                if (axDrabevik != null && ap_ActiveFormisPopup)
                {
                    string sCloseKey;
                    am_GetValue("App.ActiveForm.CloseKey", out sCloseKey);
                    // am_SendKey does nothing while ap_DrabevikEnabled is false, and otherwise
                    // runs a full navigation with its events.
                    am_SendKey(sCloseKey);
                }
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "am_ClosePopup", exc.Message);
            }
        }

        /// <summary>
        /// Ams the return to main menu.
        /// </summary>
        public void am_ReturnToMainMenu()
        {
            // Does nothing when not connected or, through am_RunMacro, when the instance is
            // disabled.
            if (ap_ConnectedToServer)
            {
                am_RunMacro(ap_ReturnToMainMenuMacro, true, false, false);
            }
        }

        /// <summary>
        /// Prefers the return-to-main-menu macro; when it is null, empty or whitespace, this falls
        /// back to a full reconnect.
        /// </summary>
        public void am_ResetSession()
        {
            if (ap_ConnectedToServer)
            {
                if (string.IsNullOrWhiteSpace(ap_ReturnToMainMenuMacro))
                {
                    am_ReconnectSession();
                }
                else
                {
                    am_ReturnToMainMenu();
                }
            }
        }

        /// <summary>
        /// Shutdown and then startup with the class-level settings; the startup is skipped when the
        /// last step ended with ER.
        /// </summary>
        public void am_ReconnectSession()
        {
            if (ap_ConnectedToServer)
            {
                // If am_Shutdown takes the sign-off transaction path, ap_ConnectedToServer is
                // cleared there and am_Startup below still runs.
                am_Shutdown(ap_ShutdownMacro);
                if (_LastExecutionStatus == AB_LastExecutionStatus.ER)
                {
                    return;
                }
                am_Startup();
            }
        }

        /// <summary>
        /// Order matters: reset the session, tell the host through ae_ReleaseSession, then close
        /// any detail object attached to this instance.
        /// </summary>
        public void am_ReleaseSession()
        {
            if (ap_ConnectedToServer)
            {
                am_ResetSession();
                if (ae_ReleaseSession != null)
                {
                    ae_ReleaseSession();
                }
                CloseOpenDetail();
            }
        }

        /// <summary>
        /// Calls a public method named Close on ap_DetailObject by reflection; a Close that needs
        /// arguments, or an ambiguous overload, throws and is logged.
        /// </summary>
        private void CloseOpenDetail()
        {
            try
            {
                if (ap_DetailObject != null)
                {
                    MethodInfo mi = ap_DetailObject.GetType().GetMethod("Close");
                    if (mi != null)
                    {
                        mi.Invoke(ap_DetailObject, null);
                    }
                }
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "AB_DrabeVikExplorer.ae_Release_Session()", exc.Message);
            }
        }

        /// <summary>
        /// Am the set defaults.
        /// </summary>
        public void am_SetDefaults()
        {
            _AllowUserToSendKeys = false; // initially FALSE so we do not send extra key strokes..
            _LoadFuncKeysOnChange = false;
            _AutoProcessFKClick = false;
        }

        /// <summary>
        /// Ams the retrieve transactions.
        /// </summary>
        public ObservableCollection<string> am_RetrieveTransactions()
        {
            ObservableCollection<string> transactions = new ObservableCollection<string>();
            try
            {
                // Reads the repository count and then each transaction name by zero-based index; a
                // parse or control failure is logged and the names read so far are returned.
                var transactioncount = int.Parse(axDrabevik.GetValue("App.Repository.Transactions.Count"));

                for (int n = 0; n < transactioncount; n++)
                {
                    string stransactionName = axDrabevik.GetValue("App.Repository.Transactions(" + n + ").name");
                    transactions.Add(stransactionName);
                }
            }
            catch (Exception exc)
            {
                logger.am_WriteLog("AB_DrabevikOCXControl",
                    AB_LogLevel.Error,
                    "am_RetrieveTransactions()", exc.Message);
            }

            return transactions;
        }

        #endregion

        #region ocx Events

        /// <summary>
        /// Handles the VisibleChanged event of the AB_DrabevikOCXControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AB_DrabevikOCXControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards at once with the control as sender and starts the 0.5 s timer behind
        /// ae_LastFunctionKeyChanged.
        /// </summary>
        private void axDrabevik_FunctionKeyChanged(object sender, EventArgs e)
        {
            if (ae_FunctionKeyChanged != null)
            {
                ae_FunctionKeyChanged(sender, e);
            }
            _functionKeyChangeTimer.Start();
        }

        private void axDrabevik_OnControlChanged(object sender, EventArgs e)
        {
            if (ae_OnControlChanged != null)
            {
                ae_OnControlChanged(sender, e);
            }
            // Control activity marks the instance as recently used.
            ap_LastUsedTime = DateTime.Now;
        }
        /// <summary>
        /// Handles the Refreshed event of the ax_Drabevik control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ax_Drabevik_Refreshed(object sender, EventArgs e)
        {
            // Unlike the other forwarders, this one raises with this instance as sender and new
            // arguments.
            if (ae_Refreshed != null)
            {
                ae_Refreshed(this, new EventArgs());
            }
            // Refresh and receive both start the screen-change timer, so either kind of activity
            // leads to ae_ScreenChanged after the delay.
            _refreshedTimer.Start();
            _screenChangeTimer.Start();
            ap_LastUsedTime = DateTime.Now;
        }

        /// <summary>
        /// Handles the Received event of the axDrabevik control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void axDrabevik_Received(object sender, EventArgs e)
        {
            if (ae_Received != null)
            {
                ae_Received(sender, e);
            }
            _receivedTimer.Start();
            _screenChangeTimer.Start();
            ap_LastUsedTime = DateTime.Now;
        }

        /// <summary>
        /// Handles the OnClick event of the axDrabevik control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void axDrabevik_OnClick(object sender, EventArgs e)
        {
            // The active control name is only queried when a handler is attached.
            if (ae_OnClick != null)
            {
                string clickedControlName = "";
                try
                {
                    clickedControlName = axDrabevik.GetValue("App.ActiveForm.ActiveControl.Name");
                }
                catch (Exception exc)
                {
                    logger.am_WriteLog("axDrabevik_OnClick",
                        AB_LogLevel.Error,
                        "App.ActiveForm.ActiveControl.Name", exc.Message);
                }

                ae_OnClick(sender, e, clickedControlName); // so the application can programmatically perform the desired action for this click..
            }
        }

        private void axDrabevik_ConnectStateChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Timer Events

        /// <summary>
        /// Stopping first means each start of the timer produces exactly one event.
        /// </summary>
        private void _refreshedTimer_Elapsed(object sender, EventArgs e)
        {
            _refreshedTimer.Stop();

            if (ae_LastScreenRefreshed != null)
            {
                ae_LastScreenRefreshed(this, new EventArgs());
            }
        }

        private void _receivedTimer_Elapsed(object sender, EventArgs e)
        {
            _receivedTimer.Stop();
            if (ae_LastScreenReceived != null)
            {
                ae_LastScreenReceived(this, new EventArgs());
            }
        }

        private void _screenChangeTimer_Elapsed(object sender, EventArgs e)
        {
            _screenChangeTimer.Stop();
            if (ae_ScreenChanged != null)
            {
                ae_ScreenChanged(this, new EventArgs());
            }
        }

        private void _functionKeyChangeTimer_Elapsed(object sender, EventArgs e)
        {
            _functionKeyChangeTimer.Stop();
            if (ae_LastFunctionKeyChanged != null)
            {
                ae_LastFunctionKeyChanged(this, new EventArgs());
            }
        }

        private void _NavigationSeriesTimer_Elapsed(object sender, EventArgs e)
        {
            _NavigationSeriesTimer.Stop(); //stop the timer to avoid it firing more than once
            // ap_IsNavigating turns false even when the instance is disabled; only the event is
            // held back then.
            _IsNavigating = false;
            if (ap_DrabevikEnabled && ae_DrabevikNavigationSeriesEnded != null)
            {
                ae_DrabevikNavigationSeriesEnded(this, new EventArgs());
            }
        }

        #endregion
    }
}
