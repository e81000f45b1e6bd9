/*
 * Reads session settings from configuration under a "Drabevik." key prefix, finds the emulator
 * runtime folder through the registry, and can copy packaged runtime files into that folder when
 * they are missing there or older. Sessions are held in a dictionary keyed by a reference number.
 * am_GetAvailableRefKey picks a key: a free session, a new slot, or a recycled session once the
 * maximum is reached. The private am_GetOCXController then creates the session for that key,
 * configures it through InitializeActiveX, starts it and, if needed, brings it back to the main
 * menu. The shared field _OCXKey carries the chosen key into InitializeActiveX, so it must be set
 * before that call. Command bar additions and overrides are collected here and handed to each
 * newly configured session, and session sign-on events are relayed to this controller's
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Microsoft.Win32;

namespace OBMERA.Core.WPF.Drabevik
{
    /// <summary>
    /// One instance owns every session it creates, and all sessions are configured from the same
    /// cached settings. Settings are read on first access, so a value changed through a setter only
    /// reaches sessions configured after the change.
    /// </summary>
    public class AB_DrabevikController
    {
        /// <summary>
        /// Key of the session currently being obtained or rebuilt. InitializeActiveX and
        /// am_DestroyAndCreatNewReference index the dictionary with it, so it has to hold the right
        /// key before they run. am_DestroyAllDrabevikSessions sets it back to 0.
        /// </summary>
        private int _OCXKey;
        /// <summary>
        /// Joined to each setting name, so for example MaxSessionsAllowed is read from the
        /// configuration key "Drabevik.MaxSessionsAllowed".
        /// </summary>
        private const string _ConfigSettingPrefix = "Drabevik.";
        /// <summary>
        /// Cached runtime folder. Null, empty or whitespace means it is not resolved yet, so the
        /// ap_RunTimeFullPath getter runs the registry lookup again.
        /// </summary>
        private string _DrabevikRunTimePath;
        /// <summary>
        /// These setting-name constants serve both to read the value and to build the message
        /// thrown by _ThrowExceptionIfPropertyNotSet, so the error names the exact missing setting.
        /// </summary>
        private const string _DeployedDrabevikFilesRelativePathConfigPath = "DeployedDrabevikFilesRelativePath";
        private string _DeployedDrabevikFilesRelativePath;
        private const string _ManageDeploymentOfDrabevikFilesConfigSetting = "ManageDeploymentOfDrabevikFiles";
        /// <summary>
        /// Each nullable backing field is null until its property first reads configuration. After
        /// that the parsed value or default stays cached, and setting it back to null makes the
        /// next get read configuration again.
        /// </summary>
        private bool? _ManageDeploymentOfDrabevikFiles;
        private bool? _AllowUserToSelectSessionsForReuse;
        private string _StartupMacro;
        private string _ShutdownMacro;
        private string _SignonScript;
        private string _SignoffScript;
        private string _SignonToMainMenuTransaction;
        private string _SignoffFromMainMenuTransaction;
        private string _DisconnectMacro;
        private string _ConnectionName;
        private string _ConnectionNetworkAddress;
        private string _SignonProgram;
        private string _SignonMenu;
        private string _SignonCurrentLibrary;
        private bool? _TraceEnabled;
        private bool? _LoggingEnabled;
        private string _LoggingLevel;
        private string _LoggingAndTraceRelativePath;
        private string _ReturnToMainMenuMacro;
        private bool? _ShowScreenNavigation;
        private bool? _ConnectUsingLogonCredentials;
        private bool? _ConnectUsingLogonCredentialsAndSetValueOption;
        private string _UserParameterName;
        private string _PasswordParameterName;
        /// <summary>
        /// Used when MaxSessionsAllowed is absent or not an integer. With the default, up to 8
        /// sessions are created before am_GetAvailableRefKey starts recycling.
        /// </summary>
        private const int _MaxSessionsAllowedDefaultValue = 8;
        private int? _MaxSessionsAllowed;
        private int? _MaxSessionsAllowedToKeep;
        /// <summary>
        /// Browser size defaults, used when the height or width setting is absent or not an
        /// integer. The detail and sub-browser sizes default to 0 instead.
        /// </summary>
        private const int _BrowserDftHeightDefaultValue = 600;
        private int? _BrowserDftHeight;
        private const int _BrowserDftWidthDefaultValue = 800;
        private int? _BrowserDftWidth;
        private int? _DetailDftHeight;
        private int? _DetailDftWidth;
        private int? _SubBrowserDftHeight;
        private int? _SubBrowserDftWidth;
        private string _DrabeVikOptions;
        private const string _iniSettingsFileConfigName = "MainIniRelativePath";
        private string _iniSettingsFile;
        private bool? _ReconnectSessionWhenNotOnMainMenu;
        private string _MainMenuScreenName;
        /// <summary>
        /// The toolbar and navigation flags default to true, so a missing or unparsable setting
        /// turns the feature on rather than off.
        /// </summary>
        private const bool _ShowDrabeVikToolbarInMainModuleToolbarTrayDefaultValue = true;
        private bool? _ShowDrabeVikToolbarInMainModuleToolbarTray;
        private const bool _ShowDrabeVikToolbarInSubModuleToolbarTrayDefaultValue = true;
        private bool? _ShowDrabeVikToolbarInSubModuleToolbarTray;
        private const bool _ShowAidKeyinToolbarButtonHintDefaultValue = true;
        private bool? _ShowAidKeyinToolbarButtonHint;
        private const bool _AllowUserToNavigateWithAidKeysValue = true;
        private bool? _AllowUserToNavigateWithAidKeys;
        private string _OnSendCancelEventMacro;
        private const bool _DrabevikEnabledDefaultValue = true;
        private bool? _DrabevikEnabled;

        /// <summary>
        /// One static logger is shared by every controller instance.
        /// </summary>
        public static readonly AB_ILogger Logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Maps reference key to session. A new key is always Count + 1, so keys stay 1..Count
        /// because entries are only removed all together or replaced under the same key. Each
        /// control's ap_ReferenceCount is set to its key in InitializeActiveX.
        /// </summary>
        private Dictionary<int, AB_DrabevikOCXControl> DrabeVikOCXCollection = new Dictionary<int, AB_DrabevikOCXControl>();
        /// <summary>
        /// Extra toolbar entries, including the key-stroke buttons. They are handed to every
        /// session configured after they are added.
        /// </summary>
        private List<AB_CommandBarElementEntity> _DrabevikAdditionalCommandBarElementEntityCollection = new List<AB_CommandBarElementEntity>();
        /// <summary>
        /// Override entries that change the image, text or visibility of an existing toolbar
        /// command. They are passed to each session configured afterwards.
        /// </summary>
        private List<AB_CommandBarElementEntity> _DrabevikOverrideCommandBarElementEntityCollection = new List<AB_CommandBarElementEntity>();

        /// <summary>
        /// Reads nothing. Configuration, the registry and the file system are touched only when a
        /// property or method first needs them.
        /// </summary>
        public AB_DrabevikController()
        {
        }

        #region "Public Properties"
        /// <summary>
        /// Resolves the emulator runtime folder by finding an install directory in the registry and
        /// appending the directory part of ap_iniSettingsFile. A successful result is cached. Any
        /// failure is logged and rethrown as an ApplicationException.
        /// </summary>
        public string ap_RunTimeFullPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_DrabevikRunTimePath))
                {
                    // The cache is set to empty before the lookup, so a failure leaves it empty
                    // and the next get tries again instead of returning a partial path.
                    _DrabevikRunTimePath = "";
                    try
                    {
                        object val = null;

                        // Registry read errors are swallowed here, so they count the same as "not
                        // found" and end in the explicit exception below.
                        try
                        {
                            // Probes versions from "15.0" downward in steps of 0.1 ("15.0",
                            // "14.9", "14.8", …), each formatted to one decimal. The first version
                            // that yields a value ends the search.
                            var checkVersion = 15.0;
                            var version = checkVersion.ToString("0.0");

                            while (checkVersion > 10.0 && val == null)
                            {
                                version = checkVersion.ToString("0.0");
                                if (val == null)
                                {
                                    // For each version there are four lookups in this order: the
                                    // 32-bit registry view's Install DataPath, the 32-bit view's
                                    // SolutionsPath, the native view's Install DataPath, then the
                                    // native view's SolutionsPath. The first non-null value wins.
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\looksoftware\drabevik\" + version + @"\Install", "DataPath", null);
                                }

                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\looksoftware\drabevik\" + version, "SolutionsPath", null);
                                }

                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\looksoftware\drabevik\" + version + @"\Install", "DataPath", null);
                                }

                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\looksoftware\drabevik\" + version, "SolutionsPath", null);
                                }

                                // Repeated subtraction of 0.1 is not exact, so this string check
                                // ends the loop once the formatted version reads "10.0", whichever
                                // side of 10.0 the double has landed on.
                                if (val == null && version == "10.0")
                                {
                                    break;
                                }

                                if (val == null)
                                {
                                    // The version only steps down when nothing was found. A found
                                    // value ends the loop through its val == null condition,
                                    // leaving the matching version in place.
                                    checkVersion = checkVersion - 0.1;
                                }
                            }
                            // Fallbacks used only when no versioned key matched. First the fixed
                            // "9.0" key's Path value in both views, then the default value (empty
                            // value name) of the LocalServer32 key for the class ID shown, in both
                            // views.
                            if (val == null)
                            {
                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\looksoftware\drabevik\9.0", "Path", null);
                                }
                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\looksoftware\drabevik\9.0", "Path", null);
                                }
                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Wow6432Node\CLSID\{6A873344-7BA7-48A8-B36D-0688702702B6}\LocalServer32", "", null);
                                }
                                if (val == null)
                                {
                                    val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\{6A873344-7BA7-48A8-B36D-0688702702B6}\LocalServer32", "", null);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (val == null)
                        {
                            // Thrown inside the outer try, so it is logged and wrapped like any
                            // other failure.
                            throw new Exception("Could not find path to drabevik install.  Cannot copy Drabevik files.");
                        }
                        else
                        {
                            // LocalServer32 values can be quoted executable paths, so quotes are
                            // stripped before taking the directory. Example:
                            // "\"C:\App\server.exe\"" with ap_iniSettingsFile "Runtime\main.ini"
                            // gives C:\App combined with Runtime, that is C:\App\Runtime. A null
                            // ini setting makes Path.Combine throw, which lands in the catch
                            // below.
                            var tempPath = val.ToString().Replace("\"", "");
                            _DrabevikRunTimePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(tempPath), System.IO.Path.GetDirectoryName(ap_iniSettingsFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every failure in resolving the path, including a missing ini setting,
                        // reaches callers as this ApplicationException, with the original as inner
                        // exception.
                        string errorMessage = "There was an error trying resolve the drabevik path.  Is drabevik properly installed and is the activeX registered? ";
                        Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "ap_RunTimeFullPath", errorMessage + "  Exception Details:  " + ex.ToString());
                        throw new ApplicationException(errorMessage, ex);
                    }
                }
                return _DrabevikRunTimePath;
            }
            set
            {
                _DrabevikRunTimePath = value;
            }
        }
        

        /// <summary>
        /// Folder of runtime files shipped with the application, relative to the entry assembly's
        /// directory. It is used only as the copy source in
        /// am_ManageDeploymentOfDrabevikRunTimeFiles.
        /// </summary>
        public string ap_DeployedDrabevikFilesRelativePath
        {
            get
            {
                if (_DeployedDrabevikFilesRelativePath == null)
                {
                    _DeployedDrabevikFilesRelativePath = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + _DeployedDrabevikFilesRelativePathConfigPath);
                }
                return _DeployedDrabevikFilesRelativePath;
            }
            set
            {
                _DeployedDrabevikFilesRelativePath = value;
            }
        }

        /// <summary>
        /// Boolean.TryParse accepts "true" or "false" in any case. A missing or unparsable value is
        /// cached as false, so deployment stays off unless explicitly enabled.
        /// </summary>
        public bool ap_ManageDeploymentOfDrabevikFiles
        {
            get
            {
                if (_ManageDeploymentOfDrabevikFiles == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + _ManageDeploymentOfDrabevikFilesConfigSetting), out output))
                    {
                        _ManageDeploymentOfDrabevikFiles = output;
                    }
                    else
                    {
                        _ManageDeploymentOfDrabevikFiles = false;
                    }
                }
                // The field is never null here, because both branches above assign it and a setter
                // call only stores a bool.
                return (bool)_ManageDeploymentOfDrabevikFiles;
            }
            set
            {
                _ManageDeploymentOfDrabevikFiles = value;
            }
        }

        public AB_DrabevikOCXControl ap_DrabeVikOCXCollection { get; set; }

        public AB_DrabevikController ap_DrabevikController { get; set; }

        /// <summary>
        /// Controls what am_GetAvailableRefKey does when the pool is full. True prefers preview
        /// sessions and otherwise asks the user. False silently recycles the least recently used
        /// session that is not kept.
        /// </summary>
        public bool ap_AllowUserToSelectSessionsForReuse
        {
            get
            {
                if (_AllowUserToSelectSessionsForReuse == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "AllowUserToSelectSessionsForReuse"), out output))
                    {
                        _AllowUserToSelectSessionsForReuse = output;
                    }
                    else
                    {
                        _AllowUserToSelectSessionsForReuse = false;
                    }
                }
                return (bool)_AllowUserToSelectSessionsForReuse;
            }
            set
            {
                _AllowUserToSelectSessionsForReuse = value;
            }
        }

        /// <summary>
        /// A null or empty setting falls back to "renew_Startup". Because the default is written
        /// into the field, configuration is read only once. InitializeActiveX may overwrite this
        /// value when a sign-on script is configured.
        /// </summary>
        public string ap_StartupMacro
        {
            get
            {
                if (_StartupMacro == null)
                {
                    _StartupMacro = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "StartupMacro");
                }
                if (string.IsNullOrEmpty(_StartupMacro))
                {
                    _StartupMacro = "renew_Startup";
                }
                return _StartupMacro;
            }
            set
            {
                _StartupMacro = value;
            }
        }
        /// <summary>
        /// Same pattern as ap_StartupMacro, with "renew_Shutdown" as the fallback.
        /// am_SignoffAllDrabevikSessions passes this name directly to each session's am_Shutdown.
        /// </summary>
        public string ap_ShutdownMacro
        {
            get
            {
                if (_ShutdownMacro == null)
                {
                    _ShutdownMacro = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ShutdownMacro");
                }
                if (string.IsNullOrEmpty(_ShutdownMacro))
                {
                    _ShutdownMacro = "renew_Shutdown";
                }
                return _ShutdownMacro;
            }
            set
            {
                _ShutdownMacro = value;
            }
        }

        /// <summary>
        /// When non-empty, this older setting takes precedence over SignonToMainMenuTransaction. It
        /// also causes InitializeActiveX to replace the startup macro name.
        /// </summary>
        [Obsolete]
        public string ap_SignonScript
        {
            get
            {
                if (_SignonScript == null)
                {
                    _SignonScript = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignonScript");
                }
                return _SignonScript;
            }
            set
            {
                _SignonScript = value;
            }
        }
        /// <summary>
        /// When non-empty, this takes precedence over SignoffFromMainMenuTransaction, and
        /// InitializeActiveX then replaces the shutdown macro name.
        /// </summary>
        [Obsolete]
        public string ap_SignoffScript
        {
            get
            {
                if (_SignoffScript == null)
                {
                    _SignoffScript = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignoffScript");
                }
                return _SignoffScript;
            }
            set
            {
                _SignoffScript = value;
            }
        }
        /// <summary>
        /// The SignonScript check runs on every get, not only the first. A non-empty script
        /// therefore replaces the cached value each time, even one stored through the setter.
        /// </summary>
        public string ap_SignonToMainMenuTransaction
        {
            get
            {
                if (_SignonToMainMenuTransaction == null)
                {
                    _SignonToMainMenuTransaction = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignonToMainMenuTransaction");
                }
                if (!String.IsNullOrEmpty(ap_SignonScript))
                {
                    _SignonToMainMenuTransaction = ap_SignonScript;
                }
                return _SignonToMainMenuTransaction;
            }
            set
            {
                _SignonToMainMenuTransaction = value;
            }
        }
        /// <summary>
        /// Mirrors ap_SignonToMainMenuTransaction: a non-empty SignoffScript overrides this value
        /// on every read.
        /// </summary>
        public string ap_SignoffFromMainMenuTransaction
        {
            get
            {
                if (_SignoffFromMainMenuTransaction == null)
                {
                    _SignoffFromMainMenuTransaction = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignoffFromMainMenuTransaction");
                }
                if (!String.IsNullOrEmpty(ap_SignoffScript))
                {
                    _SignoffFromMainMenuTransaction = ap_SignoffScript;
                }
                return _SignoffFromMainMenuTransaction;
            }
            set
            {
                _SignoffFromMainMenuTransaction = value;
            }
        }
        /// <summary>
        /// Plain string settings like this one have no fallback. They are read when the backing
        /// field is null and passed to each session unchanged by InitializeActiveX.
        /// </summary>
        public string ap_DisconnectMacro
        {
            get
            {
                if (_DisconnectMacro == null)
                {
                    _DisconnectMacro = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "DisconnectMacro");
                }
                return _DisconnectMacro;
            }
            set
            {
                _DisconnectMacro = value;
            }
        }
        public string ap_ConnectionName
        {
            get
            {
                if (_ConnectionName == null)
                {
                    _ConnectionName = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ConnectionName");
                }
                return _ConnectionName;
            }
            set
            {
                _ConnectionName = value;
            }
        }
        public string ap_ConnectionNetworkAddress
        {
            get
            {
                if (_ConnectionNetworkAddress == null)
                {
                    _ConnectionNetworkAddress = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ConnectionNetworkAddress");
                }
                return _ConnectionNetworkAddress;
            }
            set
            {
                _ConnectionNetworkAddress = value;
            }
        }
        public string ap_SignonProgram
        {
            get
            {
                if (_SignonProgram == null)
                {
                    _SignonProgram = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignonProgram");
                }
                return _SignonProgram;
            }
            set
            {
                _SignonProgram = value;
            }
        }
        public string ap_SignonMenu
        {
            get
            {
                if (_SignonMenu == null)
                {
                    _SignonMenu = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignonMenu");
                }
                return _SignonMenu;
            }
            set
            {
                _SignonMenu = value;
            }
        }
        public string ap_SignonCurrentLibrary
        {
            get
            {
                if (_SignonCurrentLibrary == null)
                {
                    _SignonCurrentLibrary = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SignonCurrentLibrary");
                }
                return _SignonCurrentLibrary;
            }
            set
            {
                _SignonCurrentLibrary = value;
            }
        }
        /// <summary>
        /// Trace and logging flags default to false when missing or unparsable. Like the level and
        /// path below, they are forwarded to each session in InitializeActiveX.
        /// </summary>
        public bool ap_TraceEnabled
        {
            get
            {
                if (_TraceEnabled == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "TraceEnabled"), out output))
                    {
                        _TraceEnabled = output;
                    }
                    else
                    {
                        _TraceEnabled = false;
                    }
                }
                return (bool)_TraceEnabled;
            }
            set
            {
                _TraceEnabled = value;
            }
        }
        public bool ap_LoggingEnabled
        {
            get
            {
                if (_LoggingEnabled == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "LoggingEnabled"), out output))
                    {
                        _LoggingEnabled = output;
                    }
                    else
                    {
                        _LoggingEnabled = false;
                    }
                }
                return (bool)_LoggingEnabled;
            }
            set
            {
                _LoggingEnabled = value;
            }
        }
        public string ap_LoggingLevel
        {
            get
            {
                if (_LoggingLevel == null)
                {
                    _LoggingLevel = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "LoggingLevel");
                }
                return _LoggingLevel;
            }
            set
            {
                _LoggingLevel = value;
            }
        }
        public string ap_LoggingAndTraceRelativePath
        {
            get
            {
                if (_LoggingAndTraceRelativePath == null)
                {
                    _LoggingAndTraceRelativePath = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "LoggingAndTraceRelativePath");
                }
                return _LoggingAndTraceRelativePath;
            }
            set
            {
                _LoggingAndTraceRelativePath = value;
            }
        }
        public string ap_ReturnToMainMenuMacro
        {
            get
            {
                if (_ReturnToMainMenuMacro == null)
                {
                    _ReturnToMainMenuMacro = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ReturnToMainMenuMacro");
                }
                return _ReturnToMainMenuMacro;
            }
            set
            {
                _ReturnToMainMenuMacro = value;
            }
        }

        /// <summary>
        /// Defaults to false, and the value is forwarded to each session.
        /// </summary>
        public bool ap_ShowScreenNavigation
        {
            get
            {
                if (_ShowScreenNavigation == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ShowScreenNavigation"), out output))
                    {
                        _ShowScreenNavigation = output;
                    }
                    else
                    {
                        _ShowScreenNavigation = false;
                    }
                }
                return (bool)_ShowScreenNavigation;
            }
            set
            {
                _ShowScreenNavigation = value;
            }
        }

        /// <summary>
        /// Both credential flags default to false. InitializeActiveX forwards them together with
        /// the user and password parameter names.
        /// </summary>
        public bool ap_ConnectUsingLogonCredentials
        {
            get
            {
                if (_ConnectUsingLogonCredentials == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ConnectUsingLogonCredentials"), out output))
                    {
                        _ConnectUsingLogonCredentials = output;
                    }
                    else
                    {
                        _ConnectUsingLogonCredentials = false;
                    }
                }
                return (bool)_ConnectUsingLogonCredentials;
            }
            set
            {
                _ConnectUsingLogonCredentials = value;
            }
        }
        public bool ap_ConnectUsingLogonCredentialsAndSetValueOption
        {
            get
            {
                if (_ConnectUsingLogonCredentialsAndSetValueOption == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ConnectUsingLogonCredentialsAndSetValueOption"), out output))
                    {
                        _ConnectUsingLogonCredentialsAndSetValueOption = output;
                    }
                    else
                    {
                        _ConnectUsingLogonCredentialsAndSetValueOption = false;
                    }
                }
                return (bool)_ConnectUsingLogonCredentialsAndSetValueOption;
            }
            set
            {
                _ConnectUsingLogonCredentialsAndSetValueOption = value;
            }
        }
        /// <summary>
        /// A null or empty setting falls back to "renewSignonUsername". The fallback is stored, so
        /// an empty configuration value is not read again.
        /// </summary>
        public string ap_UserParameterName
        {
            get
            {
                if (_UserParameterName == null)
                {
                    _UserParameterName = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "UserParameterName");
                }
                if (string.IsNullOrEmpty(_UserParameterName))
                {
                    _UserParameterName = "renewSignonUsername";
                }
                return _UserParameterName;
            }
            set
            {
                _UserParameterName = value;
            }
        }
        /// <summary>
        /// Same fallback pattern as ap_UserParameterName, using "renewSignonPassword".
        /// </summary>
        public string ap_PasswordParameterName
        {
            get
            {
                if (_PasswordParameterName == null)
                {
                    _PasswordParameterName = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "PasswordParameterName");
                }
                if (string.IsNullOrEmpty(_PasswordParameterName))
                {
                    _PasswordParameterName = "renewSignonPassword";
                }
                return _PasswordParameterName;
            }
            set
            {
                _PasswordParameterName = value;
            }
        }
        /// <summary>
        /// Upper bound compared with the dictionary's Count in am_GetAvailableRefKey. A value of 1
        /// takes a dedicated single-session path there. am_PreConnectSessions does not check it.
        /// </summary>
        public int ap_MaxSessionsAllowed
        {
            get
            {
                if (_MaxSessionsAllowed == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "MaxSessionsAllowed"), out output))
                    {
                        _MaxSessionsAllowed = output;
                    }
                    else
                    {
                        _MaxSessionsAllowed = _MaxSessionsAllowedDefaultValue;
                    }
                }
                return (int)_MaxSessionsAllowed;
            }
            set
            {
                _MaxSessionsAllowed = value;
            }
        }
        /// <summary>
        /// Defaults to 0 when missing or not an integer. It is only forwarded to sessions.
        /// </summary>
        public int ap_MaxSessionsAllowedToKeep
        {
            get
            {
                if (_MaxSessionsAllowedToKeep == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "MaxSessionsAllowedToKeep"), out output))
                    {
                        _MaxSessionsAllowedToKeep = output;
                    }
                    else
                    {
                        _MaxSessionsAllowedToKeep = 0;
                    }
                }
                return (int)_MaxSessionsAllowedToKeep;
            }
            set
            {
                _MaxSessionsAllowedToKeep = value;
            }
        }

        public int ap_BrowserDftHeight
        {
            get
            {
                if (_BrowserDftHeight == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "BrowserDftHeight"), out output))
                    {
                        _BrowserDftHeight = output;
                    }
                    else
                    {
                        _BrowserDftHeight = _BrowserDftHeightDefaultValue;
                    }
                }
                return (int)_BrowserDftHeight;
            }
            set
            {
                _BrowserDftHeight = value;
            }
        }
        public int ap_BrowserDftWidth
        {
            get
            {
                if (_BrowserDftWidth == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "BrowserDftWidth"), out output))
                    {
                        _BrowserDftWidth = output;
                    }
                    else
                    {
                        _BrowserDftWidth = _BrowserDftWidthDefaultValue;
                    }
                }
                return (int)_BrowserDftWidth;
            }
            set
            {
                _BrowserDftWidth = value;
            }
        }
        /// <summary>
        /// Detail and sub-browser sizes default to 0 when the setting is missing or not an integer,
        /// unlike the browser sizes above.
        /// </summary>
        public int ap_DetailDftHeight
        {
            get
            {
                if (_DetailDftHeight == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "DetailDftHeight"), out output))
                    {
                        _DetailDftHeight = output;
                    }
                    else
                    {
                        _DetailDftHeight = 0;
                    }
                }
                return (int)_DetailDftHeight;
            }
            set
            {
                _DetailDftHeight = value;
            }
        }
        public int ap_DetailDftWidth
        {
            get
            {
                if (_DetailDftWidth == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "DetailDftWidth"), out output))
                    {
                        _DetailDftWidth = output;
                    }
                    else
                    {
                        _DetailDftWidth = 0;
                    }
                }
                return (int)_DetailDftWidth;
            }
            set
            {
                _DetailDftWidth = value;
            }
        }
        public int ap_SubBrowserDftHeight
        {
            get
            {
                if (_SubBrowserDftHeight == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SubBrowserDftHeight"), out output))
                    {
                        _SubBrowserDftHeight = output;
                    }
                    else
                    {
                        _SubBrowserDftHeight = 0;
                    }
                }
                return (int)_SubBrowserDftHeight;
            }
            set
            {
                _SubBrowserDftHeight = value;
            }
        }
        public int ap_SubBrowserDftWidth
        {
            get
            {
                if (_SubBrowserDftWidth == null)
                {
                    int output;
                    if (Int32.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "SubBrowserDftWidth"), out output))
                    {
                        _SubBrowserDftWidth = output;
                    }
                    else
                    {
                        _SubBrowserDftWidth = 0;
                    }
                }
                return (int)_SubBrowserDftWidth;
            }
            set
            {
                _SubBrowserDftWidth = value;
            }
        }
        public string ap_DrabeVikOptions
        {
            get
            {
                if (_DrabeVikOptions == null)
                {
                    _DrabeVikOptions = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "DrabeVikOptions");
                }
                return _DrabeVikOptions;
            }
            set
            {
                _DrabeVikOptions = value;
            }
        }
        /// <summary>
        /// Relative ini path. Its directory part is appended to the install path in
        /// ap_RunTimeFullPath, and its file name is the file compared by date during deployment.
        /// Deployment requires it to be non-blank.
        /// </summary>
        public string ap_iniSettingsFile
        {
            get
            {
                if (_iniSettingsFile == null)
                {
                    _iniSettingsFile = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "MainIniRelativePath");
                }
                return _iniSettingsFile;
            }
            set
            {
                _iniSettingsFile = value;
            }
        }

        /// <summary>
        /// When true, together with a main menu screen name, am_GetOCXController makes sure a
        /// reused connected session is back on the main menu before returning it.
        /// </summary>
        public bool ap_ReconnectSessionWhenNotOnMainMenu
        {
            get
            {
                if (_ReconnectSessionWhenNotOnMainMenu == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ReconnectSessionWhenNotOnMainMenu"), out output))
                    {
                        _ReconnectSessionWhenNotOnMainMenu = output;
                    }
                    else
                    {
                        _ReconnectSessionWhenNotOnMainMenu = false;
                    }
                }
                return (bool)_ReconnectSessionWhenNotOnMainMenu;
            }
            set
            {
                _ReconnectSessionWhenNotOnMainMenu = value;
            }
        }
        /// <summary>
        /// A null or empty setting falls back to "renewMainMenu". Because this fallback makes the
        /// value never empty, the main-menu check in am_GetOCXController depends only on
        /// ap_ReconnectSessionWhenNotOnMainMenu.
        /// </summary>
        public string ap_MainMenuScreenName
        {
            get
            {
                if (_MainMenuScreenName == null)
                {
                    _MainMenuScreenName = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "MainMenuScreenName");
                }
                if (string.IsNullOrEmpty(_MainMenuScreenName))
                {
                    _MainMenuScreenName = "renewMainMenu";
                }
                return _MainMenuScreenName;
            }
            set
            {
                _MainMenuScreenName = value;
            }
        }

        /// <summary>
        /// Both toolbar-tray flags default to true when the setting is missing or unparsable.
        /// </summary>
        public bool ap_ShowDrabeVikToolbarInMainModuleToolbarTray
        {
            get
            {
                if (_ShowDrabeVikToolbarInMainModuleToolbarTray == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ShowDrabeVikToolbarInMainModuleToolbarTray"), out output))
                    {
                        _ShowDrabeVikToolbarInMainModuleToolbarTray = output;
                    }
                    else
                    {
                        _ShowDrabeVikToolbarInMainModuleToolbarTray = _ShowDrabeVikToolbarInMainModuleToolbarTrayDefaultValue;
                    }
                }
                return (bool)_ShowDrabeVikToolbarInMainModuleToolbarTray;
            }
            set
            {
                _ShowDrabeVikToolbarInMainModuleToolbarTray = value;
            }
        }

        public bool ap_ShowDrabeVikToolbarInSubModuleToolbarTray
        {
            get
            {
                if (_ShowDrabeVikToolbarInSubModuleToolbarTray == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ShowDrabeVikToolbarInSubModuleToolbarTray"), out output))
                    {
                        _ShowDrabeVikToolbarInSubModuleToolbarTray = output;
                    }
                    else
                    {
                        _ShowDrabeVikToolbarInSubModuleToolbarTray = _ShowDrabeVikToolbarInSubModuleToolbarTrayDefaultValue;
                    }
                }
                return (bool)_ShowDrabeVikToolbarInSubModuleToolbarTray;
            }
            set
            {
                _ShowDrabeVikToolbarInSubModuleToolbarTray = value;
            }
        }
      
        /// <summary>
        /// Defaults to true. The hint is also forced off, as below, when AID-key navigation is
        /// disabled.
        /// </summary>
        public bool ap_ShowAidKeyinToolbarButtonHint
        {
            get
            {
                if (_ShowAidKeyinToolbarButtonHint == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "ShowAidKeyinToolbarButtonHint"), out output))
                    {
                        _ShowAidKeyinToolbarButtonHint = output;
                    }
                    else
                    {
                        _ShowAidKeyinToolbarButtonHint = _ShowAidKeyinToolbarButtonHintDefaultValue;
                    }
                }

                // If we are preventing the user from running aid's don't show the hints
                if (_AllowUserToNavigateWithAidKeys == false && _ShowAidKeyinToolbarButtonHint == true)
                {
                    // This tests the backing field, not the property, so the override only applies
                    // once ap_AllowUserToNavigateWithAidKeys has been read or set.
                    // InitializeActiveX reads that property first for this reason. The forced
                    // false is cached.
                    _ShowAidKeyinToolbarButtonHint = false;
                }

                return (bool)_ShowAidKeyinToolbarButtonHint;
            }
            set
            {
                _ShowAidKeyinToolbarButtonHint = value;
            }
        }

        /// <summary>
        /// Defaults to true. A false value also switches off the toolbar button hints through
        /// ap_ShowAidKeyinToolbarButtonHint.
        /// </summary>
        public bool ap_AllowUserToNavigateWithAidKeys
        {
            get
            {
                if (_AllowUserToNavigateWithAidKeys == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "AllowUserToNavigateWithAidKeys"), out output ))
                    {
                        _AllowUserToNavigateWithAidKeys = output;
                    }
                    else
                    {
                        _AllowUserToNavigateWithAidKeys = _AllowUserToNavigateWithAidKeysValue;
                    }
                }
                return (bool)_AllowUserToNavigateWithAidKeys;
            }
            set
            {
                _AllowUserToNavigateWithAidKeys = value;
            }
        }
        /// <summary>
        /// A null or empty setting falls back to "renew_CancelEvent", which is stored so
        /// configuration is read only once.
        /// </summary>
        public string ap_OnSendCancelEventMacro
        {
            get
            {
                if (_OnSendCancelEventMacro == null)
                {
                    _OnSendCancelEventMacro = AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "OnSendCancelEventMacro");
                }
                if (string.IsNullOrEmpty(_OnSendCancelEventMacro))
                {
                    _OnSendCancelEventMacro = "renew_CancelEvent";
                }
                return _OnSendCancelEventMacro;
            }
            set
            {
                _OnSendCancelEventMacro = value;
            }
        }

        /// <summary>
        /// Defaults to true. am_GetOCXController sets this to false when a session reports itself
        /// disabled after startup, and from then on every session request returns null until it is
        /// set true again.
        /// </summary>
        public bool ap_DrabevikEnabled
        {
            get
            {
                if (_DrabevikEnabled == null)
                {
                    bool output;
                    if (Boolean.TryParse(AB_DataPropertyController.am_GetConfigurationValue(_ConfigSettingPrefix + "DrabevikEnabled"), out output))
                    {
                        _DrabevikEnabled = output;
                    }
                    else
                    {
                        _DrabevikEnabled = _DrabevikEnabledDefaultValue;
                    }
                }
                return (bool)_DrabevikEnabled;
            }
            set
            {
                _DrabevikEnabled = value;
            }
        }
        #endregion

        #region "Managing Drabevik files"

        /// <summary>
        /// Looks up the named public property by reflection and throws an ApplicationException when
        /// the property does not exist or its value is null or whitespace. Reading the property
        /// also runs its lazy configuration load, so a renamed property makes this throw even
        /// though the setting is present.
        /// </summary>
        private void _ThrowExceptionIfPropertyNotSet(string PropertyName, string ConfigName)
        {
            PropertyInfo pi = this.GetType().GetProperty(PropertyName);

            if (pi == null)
            {
                throw new ApplicationException("Could not find property w/ Name " + PropertyName + " when verifying that all required config settings have been included");
            }

            object propVal = pi.GetValue(this, null);

            if (propVal == null || string.IsNullOrWhiteSpace(propVal.ToString()))
            {
                throw new ApplicationException(string.Format("The config property for {0} was set to true, but the required config setting for {1} was not set.", _ManageDeploymentOfDrabevikFilesConfigSetting, ConfigName));
            }
        }

        /// <summary>
        /// Checks the config for the ManageDeploymentOfDrabevikFiles flag and based upon it's value will copy the drabevik 
        /// files that are stored off of the root of  the application to the Drabevik runtime folder
        /// </summary>
        public void am_ManageDeploymentOfDrabevikRunTimeFiles()
        {
            // Does nothing unless the ManageDeploymentOfDrabevikFiles setting parsed as true.
            if (ap_ManageDeploymentOfDrabevikFiles)
            {
                // Both settings are verified before resolving the runtime path, because
                // ap_RunTimeFullPath uses the ini setting's directory and the copy uses the
                // packaged-files path.
                _ThrowExceptionIfPropertyNotSet("ap_iniSettingsFile", _iniSettingsFileConfigName);
                _ThrowExceptionIfPropertyNotSet("ap_DeployedDrabevikFilesRelativePath", _DeployedDrabevikFilesRelativePathConfigPath);

                // Resolved outside the try, so a path failure propagates as the
                // ApplicationException from ap_RunTimeFullPath without the copy-error log entry
                // below.
                var runTimePath = ap_RunTimeFullPath;
                Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "am_ManageDeploymentOfDrabevikRunTimeFiles()", $"Using Runtime path: {runTimePath}");
                try
                {
                    // get the path (in the underlying file system) of drabevik run time files that are packaged with the app
                    var assemblyCleanPath = System.Reflection.Assembly.GetEntryAssembly().Location;
                    
                    // Example: an entry assembly in C:\App with relative path "DrabevikFiles" gives
                    // the source folder C:\App\DrabevikFiles.
                    var deployedDrabevikFilesFullPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assemblyCleanPath), ap_DeployedDrabevikFilesRelativePath);
                    var iniFileName = System.IO.Path.GetFileName(ap_iniSettingsFile);
                    Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "am_ManageDeploymentOfDrabevikRunTimeFiles()", $"Using ini file: {iniFileName}");

                    // determines whether we need to copy files or not
                    bool copyFiles = false;

                    // Files are copied in three cases: the runtime folder did not exist and has
                    // just been created, the ini file is missing from it, or the packaged ini is
                    // newer. Only the ini file's date is compared, never the other files.
                    if (runTimePath != null && !System.IO.Directory.Exists(runTimePath))
                    {
                        Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "am_ManageDeploymentOfDrabevikRunTimeFiles()", $"Creating directory: {runTimePath}");
                        // if the folder doesn't exist then we need to create it and copy the files to it
                        System.IO.Directory.CreateDirectory(runTimePath);
                        copyFiles = true;
                    }
                    else
                    {
                        // compare the last changed date of the drabevik files that are packaged with the application against
                        // those on the file system
                        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(runTimePath);
                        // The ini file name is used as a search pattern, so only that file in the
                        // top level of the runtime folder is considered.
                        System.IO.FileInfo[] iniFiles = di.GetFiles(iniFileName);

                        if (iniFiles != null && iniFiles.Length > 0)
                        {
                            var fileDateTime = iniFiles[0].LastWriteTime;

                            System.IO.DirectoryInfo packagedFilesDirInfo = new System.IO.DirectoryInfo(deployedDrabevikFilesFullPath);
                            System.IO.FileInfo[] packagedIniFiles = packagedFilesDirInfo.GetFiles(iniFileName);

                            if (packagedIniFiles == null || packagedIniFiles.Length == 0)
                            {
                                // A runtime ini with no packaged counterpart stops deployment with
                                // this exception, because no date comparison is possible.
                                throw new ApplicationException($"Could not find {iniFileName} in the drabevik files included with the .net exe package.  Unable to compare last changed dates");

                            }
                            else
                            {
                                // Only a strictly newer packaged ini triggers a copy. Packaged at
                                // 10:05 against runtime at 10:00 copies; equal times or an older
                                // packaged file leave the runtime folder untouched.
                                if (packagedIniFiles[0].LastWriteTime > fileDateTime)
                                {
                                    copyFiles = true;
                                }
                            }

                        }
                        else
                        {
                            // The folder exists but holds no ini file, so the full set is copied.
                            copyFiles = true;
                        }
                    }

                    Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "am_ManageDeploymentOfDrabevikRunTimeFiles()", $"Need to copy files: {copyFiles}");

                    // if we are copying newer run time files, first need to kill existing nlsvr processes because they lock the nlsvr.ini file.
                    if (copyFiles == true)
                    {
                        // End any existing instances of nlsvr
                        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("nlsvr");
                        // Every process named nlsvr is killed, not only ones started by this
                        // application. Each gets up to 2000 ms to exit, and the copy proceeds
                        // after that wait whether or not it has exited.
                        if ( processes != null )
                        {
                            foreach (var p in processes )
                            {
                                try
                                {
                                    p.Kill();
                                    p.WaitForExit(2000);
                                }
                                catch (Exception e)
                                {
                                    // A process that cannot be ended aborts deployment before any
                                    // file is copied. The outer catch logs this exception and
                                    // rethrows it.
                                    throw new Exception("Unable to end existing NlSvr processes.  Nlsvr will lock the drabevik files and prevent copying.  Please end all instances of nlsvr and then re-start the application.", e);
                                }
                                finally
                                {
                                    p.Dispose();
                                }
                            }
                        }


                        Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "am_ManageDeploymentOfDrabevikRunTimeFiles()", $"Copying FIles from: {deployedDrabevikFilesFullPath} to {runTimePath}");
                        // Copies the whole packaged tree, overwriting existing files in the
                        // runtime folder.
                        _CopyAllFilesAndSubDirectoryFiles(deployedDrabevikFilesFullPath, runTimePath); 
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the copy phase is logged with the target path and then
                    // rethrown to the caller.
                    Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, "There was an error trying to copy the drabevik files to: " + runTimePath + "  Exception Details:  " + ex.ToString());
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Copies the top-level files of the source, then recurses into each subdirectory, creating
        /// the matching destination folder first. Existing files are overwritten, and destination
        /// files with no source counterpart are left in place.
        /// </summary>
        private void _CopyAllFilesAndSubDirectoryFiles(string baseDirSource, string baseDirDest)
        {
            string[] filesToCopy = System.IO.Directory.GetFiles(baseDirSource);

            if (filesToCopy != null)
            {
                foreach (var file in filesToCopy)
                {
                    var fileName = System.IO.Path.GetFileName(file);
                    // Paths are joined with a backslash, so the destination is always built in
                    // Windows form.
                    System.IO.File.Copy(file, baseDirDest + @"\" + fileName, true);
                    Logger.am_WriteLog(nameof(AB_DrabevikController), AB_LogLevel.Debug, "_CopyAllFilesAndSubDirectoryFiles()", $"Copying FIles from: {file} to {baseDirDest + @"\" + fileName}");
                }
            }

            string[] directoriesToCopy = System.IO.Directory.GetDirectories(baseDirSource);

            if (directoriesToCopy != null)
            {
                foreach (var dir in directoriesToCopy)
                {
                    // The last segment of the source path gives the subfolder name. Example:
                    // C:\App\DrabevikFiles\Images produces Images, so the destination becomes the
                    // runtime folder plus \Images.
                    var tmpArray = dir.Split(System.IO.Path.DirectorySeparatorChar);
                    var dirName = tmpArray[tmpArray.Length - 1];

                    var newBaseDirDest = baseDirDest + @"\" + dirName;

                    if (!System.IO.Directory.Exists(newBaseDirDest))
                    {
                        System.IO.Directory.CreateDirectory(newBaseDirDest); 
                    }
                    _CopyAllFilesAndSubDirectoryFiles(dir, newBaseDirDest);
                }
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Raised after a session has been replaced. It carries the key and the new control so
        /// holders of the old reference can switch to the new one.
        /// </summary>
        public delegate void ad_SessionReferenceChanged(int OCXKey, AB_DrabevikOCXControl NewOCXReference);

        /// <summary>
        /// Special keys that am_AddKeyStrokeCommandBarElementsToDrabevikCommandBar turns into
        /// toolbar buttons.
        /// </summary>
        public enum AB_KeyStroke
        {
            SystemRequest = 0,
            Attention = 1,
            Help = 2,
        }

        /// <summary>
        /// Raised by am_PreConnectSessions before each connection, with the total count and the
        /// 1-based position.
        /// </summary>
        public event EventHandler<AB_PreConnectStatusEventArgs> ae_ConnectionEstablished;
        public event EventHandler ae_BeforeDrabevikSignOn;
        public event EventHandler ae_AfterDrabevikSignOn;
        public event ad_SessionReferenceChanged ae_SessionReferenceChanged;

        /// <summary>
        /// Subscribed to every session in InitializeActiveX. It re-raises the event with the
        /// session as sender and empty arguments, so only the sender reaches the controller's
        /// subscribers.
        /// </summary>
        private void AB_DrabevikController_ae_BeforeDrabevikSignOn(object sender, EventArgs e)
        {
            if (this.ae_BeforeDrabevikSignOn != null)
                this.ae_BeforeDrabevikSignOn(sender, EventArgs.Empty);
        }

        private void AB_DrabevikController_ae_AfterDrabevikSignOn(object sender, EventArgs e)
        {
            if (this.ae_AfterDrabevikSignOn != null)
                this.ae_AfterDrabevikSignOn(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Runs when a session asks to be rebuilt. It does nothing unless someone listens to
        /// ae_SessionReferenceChanged. Otherwise it replaces the session under the same key,
        /// announces the new reference, and replays the transaction or macro on it with reuse
        /// forced to true and the original async and main-menu-check options.
        /// </summary>
        private void AB_DrabevikController_ae_DestroyAndCreateNewReference(AB_DrabevikOCXControl OCXReference, AB_DrabevikOCXControl.AB_ScriptType scriptType, string scriptName, string scriptInputs, bool runWorkerAsync, bool ignoreMainMenuCheck)
        {
            if (ae_SessionReferenceChanged != null)
            {
                OCXReference = am_DestroyAndCreatNewReference(OCXReference);
                ae_SessionReferenceChanged(OCXReference.ap_ReferenceCount, OCXReference);

                switch (scriptType)
                {
                    case AB_DrabevikOCXControl.AB_ScriptType.Transaction:
                        OCXReference.am_PlayTransaction(scriptName, true, scriptInputs, runWorkerAsync, !ignoreMainMenuCheck);
                        break;
                    case AB_DrabevikOCXControl.AB_ScriptType.Macro:
                        OCXReference.am_RunMacro(scriptName, true, runWorkerAsync, !ignoreMainMenuCheck);
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Disposes every session, empties the dictionary and sets _OCXKey back to 0, so the next
        /// request starts again at key 1.
        /// </summary>
        public void am_DestroyAllDrabevikSessions()
        {
            foreach (var item in DrabeVikOCXCollection)
            {
                item.Value.Dispose();
            }
            DrabeVikOCXCollection.Clear();
            _OCXKey = 0;
        }
        /// <summary>
        /// Replaces the session stored under the reference's key with a freshly configured and
        /// started one. When the argument is null, it uses whatever key _OCXKey already holds.
        /// </summary>
        public AB_DrabevikOCXControl am_DestroyAndCreatNewReference(AB_DrabevikOCXControl OCXReferenceToDestroy)
        {
            if (OCXReferenceToDestroy != null)
            {
                _OCXKey = OCXReferenceToDestroy.ap_ReferenceCount;
                // This only clears the local parameter. The caller's variable still points at the
                // old control.
                OCXReferenceToDestroy = null;
            }

            // Remove on an absent key just returns false, so this sequence also works when the key
            // is not yet in the dictionary.
            AB_DrabevikOCXControl oldOCX;
            if (DrabeVikOCXCollection.TryGetValue(_OCXKey, out oldOCX) && oldOCX != null)
            {
                oldOCX.ae_BeforeDrabevikSignOn -= new EventHandler(AB_DrabevikController_ae_BeforeDrabevikSignOn);
                oldOCX.ae_AfterDrabevikSignOn -= new EventHandler(AB_DrabevikController_ae_AfterDrabevikSignOn);
                oldOCX.ae_DestroyAndCreateNewReference -= new AB_DrabevikOCXControl.ad_DestroyAndCreateNewReference(AB_DrabevikController_ae_DestroyAndCreateNewReference);
                oldOCX.Dispose();
            }
            DrabeVikOCXCollection.Remove(_OCXKey);
            DrabeVikOCXCollection.Add(_OCXKey, new AB_DrabevikOCXControl());
            // InitializeActiveX configures the entry at _OCXKey, which is why the key was set
            // above before the new control was added.
            InitializeActiveX();
            if (DrabeVikOCXCollection[_OCXKey].ap_ConnectedToServer == false)
            {
                // Startup always runs with the visible flag true here, unlike am_GetOCXController,
                // which passes the caller's choice.
                DrabeVikOCXCollection[_OCXKey].am_Startup(true);
            }

            return DrabeVikOCXCollection[_OCXKey];
        }
        /// <summary>
        /// Public entry point. It always asks for a key through am_GetAvailableRefKey because it
        /// passes 0. The incoming reference is overwritten by the out argument, so its value is not
        /// used. Returns null when sessions are disabled or no key could be chosen.
        /// </summary>
        public AB_DrabevikOCXControl am_GetOCXController(AB_DrabevikOCXControl OCXReference, bool startupMacroVisibleState = true)
        {
           OCXReference = am_GetOCXController(out OCXReference, 0, startupMacroVisibleState: startupMacroVisibleState);

            return OCXReference;
        }
        /// <summary>
        /// Returns the session for the given key, creating and configuring it when the key is new
        /// and starting it when it is not connected. A key of 0 means "choose one". For a connected
        /// session, it may reset, reconnect or rebuild it so the caller starts from the main menu.
        /// </summary>
        private AB_DrabevikOCXControl am_GetOCXController(out AB_DrabevikOCXControl OCXReference, int OCXReferenceKey, bool startupMacroVisibleState = true)
        {
            // exit out if Drabevik is not enabled
            if (ap_DrabevikEnabled == false)
            {
                OCXReference = null;
                return OCXReference;
            }

            if (OCXReferenceKey == 0)
            {
                // am_GetAvailableRefKey writes straight into _OCXKey, so the shared key already
                // points at the chosen slot. It may also release or reset that session, or show a
                // selection dialog.
                am_GetAvailableRefKey(out _OCXKey);
                OCXReferenceKey = _OCXKey;
            }

            // A key of 0 means none was chosen (for example, nothing was selected in the dialog),
            // so no session is returned.
            if (OCXReferenceKey == 0)
            {
                OCXReference = null;
            }
            else
            {
                // An explicit key from am_PreConnectSessions bypasses selection but still becomes
                // the shared key that InitializeActiveX uses.
                _OCXKey = OCXReferenceKey;

                if (DrabeVikOCXCollection == null)
                {
                    DrabeVikOCXCollection = new Dictionary<int, AB_DrabevikOCXControl>();
                }

                if (DrabeVikOCXCollection != null && !DrabeVikOCXCollection.ContainsKey(_OCXKey))
                {
                    // New keys get a new control, configured right away. Existing keys keep their
                    // control and its settings as they were when it was configured.
                    DrabeVikOCXCollection.Add(_OCXKey, new AB_DrabevikOCXControl());

                    InitializeActiveX();
                }

                if (DrabeVikOCXCollection[_OCXKey].ap_ConnectedToServer == false)
                {
                    DrabeVikOCXCollection[_OCXKey].am_Startup(startupMacroVisibleState);
                    // If startup left the session disabled, the whole controller is disabled, so
                    // later calls return null at the top of this method.
                    if (DrabeVikOCXCollection[_OCXKey].ap_DrabevikEnabled == false)
                    {
                        ap_DrabevikEnabled = false;
                    }
                }

                OCXReference = DrabeVikOCXCollection[_OCXKey];

                // Ensure us always start from main menu
                if (DrabeVikOCXCollection[_OCXKey].ap_ConnectedToServer
                    && ap_ReconnectSessionWhenNotOnMainMenu
                    && !String.IsNullOrEmpty(ap_MainMenuScreenName))
                {
                    // The extra steps run only when the reconnect setting is on and the session is
                    // connected but not on the main menu. The cheap reset is tried first, and the
                    // session is rebuilt or reconnected only if the reset did not reach the main
                    // menu.
                    if (OCXReference.ap_ScreenName != ap_MainMenuScreenName)
                    {
                        // call reset session before reconnecting the session 
                        // to determine if we actually need to reconnect
                        OCXReference.am_ResetSession();

                        if (OCXReference.ap_ScreenName != ap_MainMenuScreenName)
                        {
                            // if the session is in error we need to destroy completely
                            // and recreate as sometimes we get int the state where we 
                            // stuck and the session is not getting reset b/c it's stuck
                            // in an alert

                            if (OCXReference.ap_LastExecutionStatus == AB_DrabevikOCXControl.AB_LastExecutionStatus.ER)
                            {
                                // A session whose last run ended in ER is replaced rather than
                                // reconnected. The returned control is the new one, stored under
                                // the same key.
                                OCXReference = am_DestroyAndCreatNewReference(OCXReference);
                            }
                            else
                            {
                                OCXReference.am_ReconnectSession();
                            }
                        }
                    }
                }

                return OCXReference;
            }

            return null;
        }

        /// <summary>
        /// Applies the controller's settings and event handlers to the control stored at _OCXKey,
        /// so the key must be set and the entry present before the call. Each call adds handlers
        /// again, so it is meant to run once per new control.
        /// </summary>
        private void InitializeActiveX()
        {
            // A non-empty sign-on or sign-off script replaces the configured startup or shutdown
            // macro name. The replacement is written through the setter, so it persists for later
            // sessions and for am_SignoffAllDrabevikSessions.
            if (!String.IsNullOrEmpty(ap_SignonScript ))
            {
                ap_StartupMacro = "OBMERA_NOSTARTUP";
            }
            if (!String.IsNullOrEmpty(ap_SignoffScript))
            {
                ap_ShutdownMacro = "OBMERA_NOSHUTDOWN";
            }

            // These subscriptions route the control's sign-on and rebuild requests back through
            // this controller.
            DrabeVikOCXCollection[_OCXKey].ae_BeforeDrabevikSignOn += new EventHandler(AB_DrabevikController_ae_BeforeDrabevikSignOn);
            DrabeVikOCXCollection[_OCXKey].ae_AfterDrabevikSignOn += new EventHandler(AB_DrabevikController_ae_AfterDrabevikSignOn);

            DrabeVikOCXCollection[_OCXKey].ae_DestroyAndCreateNewReference += new AB_DrabevikOCXControl.ad_DestroyAndCreateNewReference(AB_DrabevikController_ae_DestroyAndCreateNewReference);

            // Storing the key on the control is how am_GetAvailableRefKey, the rebuild handler and
            // am_DestroyAndCreatNewReference find the dictionary key again from a control.
            DrabeVikOCXCollection[_OCXKey].ap_ReferenceCount = _OCXKey;
            DrabeVikOCXCollection[_OCXKey].ap_SignoffFromMainMenuTransaction = this.ap_SignoffFromMainMenuTransaction;
            DrabeVikOCXCollection[_OCXKey].ap_SignonToMainMenuTransaction = this.ap_SignonToMainMenuTransaction;
            DrabeVikOCXCollection[_OCXKey].ap_DisconnectMacro = this.ap_DisconnectMacro;
            DrabeVikOCXCollection[_OCXKey].ap_ReturnToMainMenuMacro = this.ap_ReturnToMainMenuMacro;
            DrabeVikOCXCollection[_OCXKey].ap_ShowScreenNavigation = this.ap_ShowScreenNavigation;
            // Marked not connected, so the caller's ap_ConnectedToServer check always runs startup
            // on a newly configured control.
            DrabeVikOCXCollection[_OCXKey].ap_ConnectedToServer = false;
            DrabeVikOCXCollection[_OCXKey].ap_ConnectUsingLogonCredentials = this.ap_ConnectUsingLogonCredentials;
            DrabeVikOCXCollection[_OCXKey].ap_UserParameterName = this.ap_UserParameterName;
            DrabeVikOCXCollection[_OCXKey].ap_PasswordParameterName = this.ap_PasswordParameterName;
            DrabeVikOCXCollection[_OCXKey].ap_MaxSessionsAllowedToKeep = this.ap_MaxSessionsAllowedToKeep;
            DrabeVikOCXCollection[_OCXKey].ap_ConnectUsingLogonCredentialsAndSetValueOption = this.ap_ConnectUsingLogonCredentialsAndSetValueOption;
            DrabeVikOCXCollection[_OCXKey].ap_MainMenuScreenName = this.ap_MainMenuScreenName;
            DrabeVikOCXCollection[_OCXKey].ap_ReconnectSessionWhenNotOnMainMenu = this.ap_ReconnectSessionWhenNotOnMainMenu;
            DrabeVikOCXCollection[_OCXKey].ap_DrabevikAdditionalCommandBarElementEntityCollection = _DrabevikAdditionalCommandBarElementEntityCollection;
            DrabeVikOCXCollection[_OCXKey].ap_DrabevikOverrideCommandBarElementEntityCollection = _DrabevikOverrideCommandBarElementEntityCollection;
            // Read before ap_ShowAidKeyinToolbarButtonHint, so that property's getter sees the
            // loaded navigation flag and can switch the hint off.
            DrabeVikOCXCollection[_OCXKey].ap_AllowUserToNavigateWithAidKeys = this.ap_AllowUserToNavigateWithAidKeys;
            DrabeVikOCXCollection[_OCXKey].ap_OnSendCancelEventMacro = this.ap_OnSendCancelEventMacro;
            DrabeVikOCXCollection[_OCXKey].ap_ShowAidKeyinToolbarButtonHint = this.ap_ShowAidKeyinToolbarButtonHint;
            DrabeVikOCXCollection[_OCXKey].ap_StartupMacro = this.ap_StartupMacro;
            DrabeVikOCXCollection[_OCXKey].ap_ShutdownMacro = this.ap_ShutdownMacro;
            DrabeVikOCXCollection[_OCXKey].ap_ConnectionName = this.ap_ConnectionName;
            DrabeVikOCXCollection[_OCXKey].ap_ConnectionNetworkAddress = this.ap_ConnectionNetworkAddress;
            DrabeVikOCXCollection[_OCXKey].ap_SignonProgram = this.ap_SignonProgram;
            DrabeVikOCXCollection[_OCXKey].ap_SignonMenu = this.ap_SignonMenu;
            DrabeVikOCXCollection[_OCXKey].ap_SignonCurrentLibrary = this.ap_SignonCurrentLibrary;

            DrabeVikOCXCollection[_OCXKey].ap_TraceEnabled = this.ap_TraceEnabled;
            DrabeVikOCXCollection[_OCXKey].ap_LoggingEnabled = this.ap_LoggingEnabled;
            DrabeVikOCXCollection[_OCXKey].ap_LoggingLevel = this.ap_LoggingLevel;
            DrabeVikOCXCollection[_OCXKey].ap_LoggingAndTraceRelativePath = this.ap_LoggingAndTraceRelativePath;
            DrabeVikOCXCollection[_OCXKey].ap_DrabevikEnabled = this.ap_DrabevikEnabled;

            // A null ini setting is skipped, which leaves whatever the control itself holds for
            // that property.
            if (this.ap_iniSettingsFile != null)
                DrabeVikOCXCollection[_OCXKey].ap_iniSettingsFile = this.ap_iniSettingsFile;
        }

        /// <summary>
        /// Calls am_ResetSession on every session in the pool, whatever its status.
        /// </summary>
        public void am_ResetAllDrabevikSessions()
        {
            foreach (var item in DrabeVikOCXCollection.Values)
            {
                item.am_ResetSession();
            }
        }

        /// <summary>
        /// Shuts every session down with the current shutdown macro name. Each session's enabled
        /// flag is set to true for the call and restored afterwards. An exception from am_Shutdown
        /// stops the loop and leaves that session's flag at true.
        /// </summary>
        public void am_SignoffAllDrabevikSessions()
        {
            foreach (var item in DrabeVikOCXCollection.Values)
            {
                var wasExecutable = item.ap_DrabevikEnabled;
                item.ap_DrabevikEnabled = true;
                item.am_Shutdown(ap_ShutdownMacro);
                item.ap_DrabevikEnabled = wasExecutable;
            }
        }
        
        /// <summary>
        /// Calls am_ReconnectSession on every session in the pool.
        /// </summary>
        public void am_ReconnectAllDrabevikSessions()
        {
            foreach (var item in DrabeVikOCXCollection.Values)
            {
                item.am_ReconnectSession();
            }
        }

        /// <summary>
        /// The element is stored here only. It reaches sessions configured after this call, not
        /// ones that already exist.
        /// </summary>
        public void am_AddCommandBarElementToDrabevikCommandBar(AB_CommandBarElementEntity cbee)
        {
            _DrabevikAdditionalCommandBarElementEntityCollection.Add(cbee);
        }

        /// <summary>
        /// For each requested key, adds a toolbar command on bar 1 carrying the key-stroke value
        /// shown, followed by a separator. The separator is added for every list item, even a value
        /// with no matching case. Repeating a key in the list adds its button again.
        /// </summary>
        public void am_AddKeyStrokeCommandBarElementsToDrabevikCommandBar(List<AB_KeyStroke> listKeyStroke)
        {
            foreach (var kStroke in listKeyStroke)
            {
                switch (kStroke)
                {
                    case AB_KeyStroke.SystemRequest:
                        {
                            _DrabevikAdditionalCommandBarElementEntityCollection.Add(new AB_CommandBarElementEntity()
                            {
                                CommandBarNumber = 1,
                                ElementType = "COMMAND",
                                ShowText = true,
                                ShowImage = true,
                                CommandID = "SYSREQ",
                                Command = new AB_CommandEntity()
                                {
                                    CommandID = "SYSREQ",
                                    CommandName = "System Request",
                                    CommandDescription = "System Request",
                                    CommandImage = "SystemRequest_16_16_32",
                                    KeyStroke = "193"
                                }
                            });

                            break;
                        }
                    case AB_KeyStroke.Attention:
                        {
                            _DrabevikAdditionalCommandBarElementEntityCollection.Add(new AB_CommandBarElementEntity()
                            {
                                CommandBarNumber = 1,
                                ElementType = "COMMAND",
                                ShowText = true,
                                ShowImage = true,
                                CommandID = "ATTN",
                                Command = new AB_CommandEntity()
                                {
                                    CommandID = "ATTN",
                                    CommandName = "Attention",
                                    CommandDescription = "Attention",
                                    CommandImage = "Attention_16_16_32",
                                    KeyStroke = "246"
                                }
                            });
                            break;
                        }
                    case AB_KeyStroke.Help:
                        {
                            _DrabevikAdditionalCommandBarElementEntityCollection.Add(new AB_CommandBarElementEntity()
                            {
                                CommandBarNumber = 1,
                                ElementType = "COMMAND",
                                ShowText = true,
                                ShowImage = true,
                                CommandID = "HELP",
                                Command = new AB_CommandEntity()
                                {
                                    CommandID = "HELP",
                                    CommandName = "Help",
                                    CommandDescription = "Help",
                                    CommandImage = "Help_16_16_32",
                                    KeyStroke = "47"
                                }
                            });
                            break;
                        }
                }

                // Added after every item, so three keys produce button, separator, button,
                // separator, button, separator.
                _DrabevikAdditionalCommandBarElementEntityCollection.Add(new AB_CommandBarElementEntity()
                {
                    CommandBarNumber = 1,
                    ElementType = "SEPARATOR"
                });
            }

        }

        /// <summary>
        /// Affects only sessions configured after this call.
        /// </summary>
        public void am_ClearAdditionalCommandBarElementsFromDrabevikCommandBar()
        {
            _DrabevikAdditionalCommandBarElementEntityCollection.Clear();
        }

        /// <summary>
        /// Records an override for an existing toolbar command. The command ID is upper-cased in
        /// both the element and its command, so matching elsewhere uses the upper-case form. A null
        /// commandID throws a NullReferenceException.
        /// </summary>
        public void am_OverrideCommandBarElementOnDrabevikCommandBar(string commandID, string commandImage, bool showImage, bool showText, string commandName, string commandDescription)
        {
            _DrabevikOverrideCommandBarElementEntityCollection.Add(new AB_CommandBarElementEntity()
            {
                CommandID = commandID.ToUpper(),
                CommandName = commandName,
                Commanddescription = commandDescription,
                ShowImage = showImage,
                ShowText = showText,
                Command = new AB_CommandEntity() { CommandID = commandID.ToUpper(), CommandName = commandName, CommandDescription = commandDescription, CommandImage = commandImage }
            });
        }

        /// <summary>
        /// Same as the full overload with a null name and description.
        /// </summary>
        public void am_OverrideCommandBarElementOnDrabevikCommandBar(string commandID, string commandImage, bool showImage, bool showText)
        {
            am_OverrideCommandBarElementOnDrabevikCommandBar(commandID.ToUpper(), commandImage, showImage, showText, null, null);
        }

        /// <summary>
        /// Affects only sessions configured after this call.
        /// </summary>
        public void am_ClearOverrideCommandBarElementsFromDrabevikCommandBar()
        {
            _DrabevikOverrideCommandBarElementEntityCollection.Clear();
        }

        /// <summary>
        /// Chooses the key for the next session, in this order: the first session whose status is
        /// "AVAILABLE"; otherwise a new key Count + 1 while below ap_MaxSessionsAllowed; otherwise
        /// a session to recycle, picked by the rules below. A result of 0 means no key was chosen.
        /// </summary>
        public void am_GetAvailableRefKey(out int ocxrefkey)
        {
            ocxrefkey = 0;
            if (DrabeVikOCXCollection != null)
            {
                foreach (var item in DrabeVikOCXCollection)
                {
                    // The first match in dictionary enumeration order wins. Sessions marked
                    // "AVAILABLE" (for example by am_PreConnectSessions) are reused before any new
                    // key is created.
                    if (item.Value.ap_ActiveXStatus == "AVAILABLE")
                    {
                        ocxrefkey = item.Value.ap_ReferenceCount;
                        return;
                    }
                }

                // when the number of opened/active sessions is >= the max,
                // pick the oldest reference key to reuse
                if (DrabeVikOCXCollection.Count >= ap_MaxSessionsAllowed)
                {
                    // if the mac allowed sessions property is set to 1 then just 
                    // grab the first and ONLY session
                    if (ap_MaxSessionsAllowed == 1)
                    {
                        // With a single-session limit, the loop leaves the key of the last entry,
                        // which is the only one when the limit has held. That session is released
                        // before reuse.
                        foreach (var getSingleKey in DrabeVikOCXCollection)
                        {
                            ocxrefkey = getSingleKey.Value.ap_ReferenceCount;
                        }

                        DrabeVikOCXCollection[ocxrefkey].am_ReleaseSession();
                        return;
                    }

                    // Preview sessions that are not kept are recycled first. Otherwise the user
                    // picks one in a dialog, and the key it returns, possibly 0, is the result.
                    if (ap_AllowUserToSelectSessionsForReuse)
                    {
                        // allow the user to select which session they'd like to reuse
                        // check for keys that have previewed data and first recycle those
                        foreach (var getPreviewKey in from previewKey in DrabeVikOCXCollection.Keys
                                                      where DrabeVikOCXCollection[previewKey].ap_Location == "PreviewDetail"
                                                      || DrabeVikOCXCollection[previewKey].ap_Location == "PreviewPane"
                                                      where !DrabeVikOCXCollection[previewKey].ap_KeepSession
                                                      select previewKey)
                        {
                            // Takes the first key located at "PreviewDetail" or "PreviewPane" with
                            // ap_KeepSession false.
                            ocxrefkey = getPreviewKey;
                            break;
                        }

                        // if a key was unavailable that has been previewed then show the dialog
                        if (ocxrefkey != 0)
                        {
                            // A recycled preview session is reset rather than released, unlike the
                            // other recycle paths.
                            DrabeVikOCXCollection[ocxrefkey].am_ResetSession();
                            return;
                        }
                        else
                        {
                            ocxrefkey = am_ShowDrabevikInUseSessionsDialogForSelection();
                            return;
                        }

                    }
                    else
                    {
                        // Picks the key whose ap_LastUsedTime equals the smallest among sessions
                        // not kept. Example: unkept sessions last used at 9:00, 9:30 and 8:45 give
                        // the 8:45 key. On a tie, the first such key in enumeration order wins.
                        foreach (var getKey in from oldestKey in DrabeVikOCXCollection.Keys
                                               where !DrabeVikOCXCollection[oldestKey].ap_KeepSession
                                               where DrabeVikOCXCollection[oldestKey].ap_LastUsedTime == (from key in DrabeVikOCXCollection.Keys where !DrabeVikOCXCollection[key].ap_KeepSession select DrabeVikOCXCollection[key].ap_LastUsedTime).Min()
                                               select oldestKey)
                        {
                            ocxrefkey = getKey;
                            break;
                        }

                        // The chosen least recently used session is released before the caller
                        // reuses its key.
                        if (ocxrefkey != 0)
                            DrabeVikOCXCollection[ocxrefkey].am_ReleaseSession();
                        return;
                    }
                }
                else
                {
                    // Example: keys 1, 2 and 3 in use, none "AVAILABLE", limit 8, so the new key
                    // is 4.
                    ocxrefkey = DrabeVikOCXCollection.Count + 1;
                    return;
                }
            }
            else
            {
                ocxrefkey = 1;
                return;
            }
        }

        /// <summary>
        /// Opens the in-use sessions dialog over the whole pool and returns the key the dialog
        /// reports.
        /// </summary>
        public int am_ShowDrabevikInUseSessionsDialogForSelection()
        {
            AB_DrabevikInUseSessionsDialog DrabevikInUseDialog = new AB_DrabevikInUseSessionsDialog();
            return DrabevikInUseDialog.am_ShowDialogForSelection(DrabeVikOCXCollection);
        }

        /// <summary>
        /// Shows the same dialog for viewing only. No key is returned.
        /// </summary>
        public void am_ShowDrabevikInUseSessionsDialog()
        {
            AB_DrabevikInUseSessionsDialog DrabevikInUseDialog = new AB_DrabevikInUseSessionsDialog();
            DrabevikInUseDialog.am_ShowDialog(DrabeVikOCXCollection);
        }

        /// <summary>
        /// Opens sessions with keys 1..connectsessions ahead of use. Example: 3 raises progress
        /// (3,1), (3,2), (3,3), each before its session is created and started. Explicit keys skip
        /// am_GetAvailableRefKey, so ap_MaxSessionsAllowed is not applied here.
        /// </summary>
        public void am_PreConnectSessions(int connectsessions)
        {
            for (int i = 0; i < connectsessions; i++)
            {
                if (ae_ConnectionEstablished != null) ae_ConnectionEstablished(this, new AB_PreConnectStatusEventArgs(connectsessions, i + 1));

                AB_DrabevikOCXControl OCXReference;
                // If sessions are disabled, this returns null and the status step below is
                // skipped.
                am_GetOCXController(out OCXReference, 1 + i);
                // Marking a fresh session "AVAILABLE" is what lets am_GetAvailableRefKey hand it
                // out before creating new keys. A status that is already set is left as it is.
                if (OCXReference != null && OCXReference.ap_ActiveXStatus == null)
                    OCXReference.ap_ActiveXStatus = "AVAILABLE";
            }
        }
        #endregion

        
    }
}
