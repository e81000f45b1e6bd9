/// <summary>
/// Constants and Properties
/// </summary>

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;
using System.Web.Security;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.DataController
{
    /// <summary>
    /// Static, process-wide store of settings for the data controller. Most properties read an
    /// AppSettings key through am_GetConfigurationValue the first time they are asked for, keep the
    /// parsed result in a private static field, and return that field afterwards. A later config
    /// edit is therefore not seen by a property whose field is already filled, unless its setter
    /// replaces the value. Service and connection settings come instead from Services.config and
    /// ConnectionParms.config, each looked for beside this assembly and then as an embedded
    /// resource. Load failures are written through am_ReportError.
    /// </summary>
    public static class AB_DataPropertyController
    {
        #region Public Fields

        public static Int64 ap_ConnectionParmsSync = 0;

        /// <summary>
        /// This is a const, so its text is copied into every assembly that reads it when that
        /// assembly is built. Changing it here has no effect on those callers until they are
        /// rebuilt.
        /// </summary>
        public const string ap_ClientType = "WPF";

        /// <summary>
        /// ap_AppImageExtension returns this marker when the AppImageExtension key is absent or
        /// empty. A caller can compare against it to tell an unset extension apart from a real one.
        /// </summary>
        public const string ap_NullStringVal = "$NULL";

        /// <summary>
        /// Format for the AppSettings key that am_GetPropertyCodeTableName looks up. For a default
        /// table name of "Orders" the key is "PropertyCodeTable.Orders". It is a mutable static
        /// field rather than a const, so assigning it changes the key pattern for every later
        /// lookup.
        /// </summary>
        public static string ap_PropertyCodesTableConfigFormat = "PropertyCodeTable.{0}";

        #endregion Public Fields

        #region Public Methods
        /// <summary>
        /// Method for retrieving values from App.Config using the AppSettings key string
        /// </summary>
        /// <param name="Key">AppSettings string of the value being requested</param>
        /// <returns>Returns a string with the value associated with the Key from the AppSettings.</returns>
        public static string am_GetConfigurationValue(string Key)
        {
            // Every config lookup in this class goes through here. The AppSettings indexer gives
            // null for a key that is not present. The properties below treat that null, usually
            // together with an empty string, as "not configured" and fall back to their own
            // defaults.
            return System.Configuration.ConfigurationManager.AppSettings[Key];
        }

        /// <inheritdoc cref="am_GetConfigurationValue(string)"/>
        /// <param name="fallbackValue">The value to use if the config key is missing or unparseable as a bool.</param>
        public static bool am_GetConfigurationValue(string key, bool fallbackValue)
        {
            // The result starts as the fallback and is replaced only when bool.TryParse succeeds.
            // TryParse accepts "true" or "false" in any letter case, ignores surrounding white
            // space, and fails on null. So a missing key, "yes" or "1" all give fallbackValue.
            // With fallback true, "False" yields false, while "0" yields true.
            var value = fallbackValue;
            bool parsed;
            if (bool.TryParse(am_GetConfigurationValue(key), out parsed))
            {
                value = parsed;
            }
            return value;
        }
        #endregion Public Methods

        #region DataController Properties

        /// <summary>
        /// Backing field for ap_DbTrueEquivalentDefault. A null or empty value means "look in
        /// config again".
        /// </summary>
        private static string _DbTrueEquivalentDefault;
        public static string ap_DbTrueEquivalentDefault
        {
            get
            {
                // Config is consulted on every read while the field is null or empty. The field is
                // filled only when the DbTrueEquivalentDefault key has a non-empty value. An empty
                // string assigned through the setter does not stick: the next read replaces it
                // with the configured value. With no key configured, the read returns the null or
                // empty value that is held.
                if (string.IsNullOrEmpty(_DbTrueEquivalentDefault))
                {
                    if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["DbTrueEquivalentDefault"])) _DbTrueEquivalentDefault = System.Configuration.ConfigurationManager.AppSettings["DbTrueEquivalentDefault"];
                }
                return _DbTrueEquivalentDefault;
            }
            set { _DbTrueEquivalentDefault = value; }
        }

        private static string _DbFalseEquivalentDefault;
        public static string ap_DbFalseEquivalentDefault
        {
            get
            {
                // Same rule as ap_DbTrueEquivalentDefault, using the DbFalseEquivalentDefault key.
                // A non-empty setter value wins; otherwise the config value is copied in on the
                // first read where it is non-empty.
                if (string.IsNullOrEmpty(_DbFalseEquivalentDefault))
                {
                    if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["DbFalseEquivalentDefault"])) _DbFalseEquivalentDefault = System.Configuration.ConfigurationManager.AppSettings["DbFalseEquivalentDefault"];
                }
                return _DbFalseEquivalentDefault;
            }
            set { _DbFalseEquivalentDefault = value; }
        }

        /// <summary>
        /// Plain storage with no config fallback. It stays null until something assigns it.
        /// </summary>
        private static string _SessionTokenCookie;

        public static string ap_SessionTokenCookie
        {
            get { return _SessionTokenCookie; }
            set { _SessionTokenCookie = value; }
        }

        /// <summary>
        /// Identity store shared by ap_Username, ap_PassWord and ap_Token, which all read through
        /// ap_UserIdentityStore.
        /// </summary>
        private static AB_IUserIdentityStore _UserIdentityStore;

        public static AB_IUserIdentityStore ap_UserIdentityStore
        {
            get
            {
                // The default AB_UserIdentityStore is created lazily. A setter call can replace
                // the store at any time. Assigning null makes the next read build a fresh default
                // store, dropping the user name and password the old one held.
                if (_UserIdentityStore == null)
                    _UserIdentityStore = new AB_UserIdentityStore();
                return _UserIdentityStore;
            }
            set { _UserIdentityStore = value; }
        }

        public static bool ap_AllowDeleteWithNoWhereClause
        {
            get
            {
                string appsetting = am_GetConfigurationValue("Dal.AllowDeleteWithNoWhereClause");
                // Read from config on every access rather than cached. Only the text "true"
                // counts, in any letter case and with surrounding white space trimmed. A missing
                // key, "1", "yes" or any other text gives false.
                if (appsetting != null && appsetting.Trim().ToUpperInvariant() == "TRUE") return true;
                else return false;
            }
        }

        public static int? ap_MaxNumberOfRecordsToAllowForDelete
        {
            get
            {
                string appsetting = am_GetConfigurationValue("Dal.MaxNumberOfRecordsToAllowForDelete");
                int valueToReturn;
                // Not cached, so each read goes back to config. A missing key, or text that is not
                // a 32-bit integer, yields null. A parsed value, including 0 or a negative number,
                // is returned unchanged for the caller to interpret.
                if (Int32.TryParse(appsetting, out valueToReturn)) return valueToReturn;
                else return null;
                
            }
        }

        public static bool ap_UseUTCDateTimes
        {
            get
            {
                string appsetting = am_GetConfigurationValue("Dal.UseUTCDateTimes");
                // Uncached like ap_AllowDeleteWithNoWhereClause. True only for a trimmed,
                // case-insensitive "true" under Dal.UseUTCDateTimes.
                if (appsetting != null && appsetting.Trim().ToUpperInvariant() == "TRUE") return true;
                else return false;
            }
        }

        /// <summary>
        /// Forwards to the current identity store, so writing it also changes the user-name part of
        /// the next ap_Token read.
        /// </summary>
        [Obsolete]
        public static string ap_Username
        {
            get
            {
                return AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
            }
            set
            {
                AB_DataPropertyController.ap_UserIdentityStore.ap_UserName = value;
            }
        }

        public static int? ap_UserId { get; set; }

        public static object ap_UserEntity { get; set; }

        /// <summary>
        /// Forwards to the identity store's password, which ap_Token also embeds.
        /// </summary>
        [Obsolete]
        public static string ap_PassWord
        {
            get { return AB_DataPropertyController.ap_UserIdentityStore.ap_Password; }
            set { AB_DataPropertyController.ap_UserIdentityStore.ap_Password = value; }
        }

        /// <summary>
        /// Used by services which can be run through either Rest and LSA.  When this is false then the source is LSA.
        /// </summary>
        public static bool ap_IsTrustedSource { get; set; }

        /// <summary>
        /// Fallback culture used outside an ASP.NET session. It is ignored whenever
        /// HttpContext.Current has a session.
        /// </summary>
        private static System.Globalization.CultureInfo _ClientCultureInfo;

        public static System.Globalization.CultureInfo ap_ClientCultureInfo
        {
            get
            {
                // With a web session available, the session value under "ap_ClientCultureInfo" is
                // the only source and the static field is not consulted. When that session value
                // is missing, a new en-US culture is built on each read and not stored. Outside a
                // session, the static field is filled with en-US once and reused.
                if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
                {
                    return (System.Globalization.CultureInfo)System.Web.HttpContext.Current.Session["ap_ClientCultureInfo"] ?? new System.Globalization.CultureInfo("en-US");
                }
                if (_ClientCultureInfo == null)
                {
                    _ClientCultureInfo = new System.Globalization.CultureInfo("en-US");
                }
                return _ClientCultureInfo;
            }
            set
            {
                // The setter writes both places. A value set during a request is therefore also
                // what a later read outside any session returns.
                if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Session != null)
                {
                    System.Web.HttpContext.Current.Session["ap_ClientCultureInfo"] = value;
                }
                _ClientCultureInfo = value;
            }
        }

        public static Boolean ap_IsAdvancedQueryAdmin { get; set; }

        /// <summary>
        /// Zero doubles as "not loaded yet" for ap_SystemNumber.
        /// </summary>
        static int _SystemNumber;

        public static int ap_SystemNumber
        {
            get
            {
                // While the field is 0, config is read on every access. A missing key returns 0
                // without caching. A configured "0" parses to 0, which leaves the field looking
                // unloaded, so that case also repeats the lookup. A value Int32.Parse rejects,
                // such as "12a" or one beyond the Int32 range, surfaces as a wrapped exception
                // naming SystemNumber.
                if (_SystemNumber == 0)
                {

                    if (!String.IsNullOrEmpty(AB_DataPropertyController.am_GetConfigurationValue("SystemNumber")))
                    {
                        try
                        {
                            _SystemNumber = Int32.Parse(AB_DataPropertyController.am_GetConfigurationValue("SystemNumber"));
                            return _SystemNumber;
                        }
                        catch (System.Exception e)
                        {
                            throw new System.Exception("Could not parse SystemNumber in config file to an integer", e);
                        }
                    }
                    else return 0;
                }
                else return _SystemNumber;
            }
            set { _SystemNumber = value; }
        }

        static string _EnvironmentInfo;
        /// <summary>
        /// from connectionParms.config, the serverSelect value and idref to a different server
        /// </summary>
        public static string ap_EnvironmentInfo
        {
            get
            {
                // Recomputed on every read from ap_EnvironmentID and
                // ap_ConnectionParmsServerSelectIDRef, both of which are cached themselves. With
                // "PROD" and "S2" the result is "PROD (S2)"; with only "S2" it is "(S2)"; with
                // only "PROD" it is "PROD". With neither, or only white space, it is an empty
                // string.
                if (!string.IsNullOrWhiteSpace(ap_EnvironmentID) && !string.IsNullOrWhiteSpace(ap_ConnectionParmsServerSelectIDRef))
                {
                    _EnvironmentInfo = string.Format("{0} ({1})", ap_EnvironmentID, ap_ConnectionParmsServerSelectIDRef);
                }
                else if (!string.IsNullOrWhiteSpace(ap_EnvironmentID))
                {
                    _EnvironmentInfo = ap_EnvironmentID;
                }
                else if (!string.IsNullOrWhiteSpace(ap_ConnectionParmsServerSelectIDRef))
                {
                    _EnvironmentInfo = string.Format("({0})", ap_ConnectionParmsServerSelectIDRef);
                }
                else
                {
                    _EnvironmentInfo = "";
                }
                return _EnvironmentInfo;
            }
        }

        static string _EnvironmentID;

        public static string ap_EnvironmentID
        {
            get
            {
                // Cached once non-null. am_GetServiceEnvironmentID returns null in design mode or
                // on any load failure. That null is turned into "" so it is cached too, and the
                // Services.config lookup is attempted only once per process.
                if (_EnvironmentID != null) return _EnvironmentID;
                _EnvironmentID = am_GetServiceEnvironmentID();
                if (string.IsNullOrEmpty(_EnvironmentID))
                {
                    _EnvironmentID = "";
                }
                return _EnvironmentID;
            }
        }

        /// <summary>
        /// Accelerator configuration name.
        /// </summary>
        public static string ap_AcceleratorConfigurationName { get; set; }

        static string _ServerSelectIDRef;

        public static string ap_ConnectionParmsServerSelectIDRef
        {
            get
            {
                // Same once-only pattern as ap_EnvironmentID. The result of
                // am_GetConnectionParmsServerSelectIDRef is stored, with null converted to "", so
                // a failed or skipped lookup is not retried.
                if (_ServerSelectIDRef != null) return _ServerSelectIDRef;
                _ServerSelectIDRef = am_GetConnectionParmsServerSelectIDRef();
                if (string.IsNullOrEmpty(_ServerSelectIDRef))
                {
                    _ServerSelectIDRef = "";
                }
                return _ServerSelectIDRef;
            }
        }

        static string _Version;

        public static string ap_Version
        {
            get
            {
                // Loaded once from the Version key. A missing or empty key is stored as "" so it
                // is not looked up again. ap_CompanyInformation reads the same key separately.
                if (_Version == null)
                {
                    _Version = am_GetConfigurationValue("Version");
                    if (string.IsNullOrEmpty(_Version))
                    {
                        _Version = "";
                    }
                }
                return _Version;
            }
        }

        /// <summary>
        /// Backing field for ap_KeepAliveInterval. Null means config has not yet supplied a value.
        /// </summary>
        static int? _KeepAliveInterval = null;

        public static int ap_KeepAliveInterval
        {
            get
            {
                // This is the cached-setting pattern that many properties below repeat. A value
                // already held, from config or the setter, is returned directly. A missing or
                // empty key returns the default 0 without storing it, so config is read again next
                // time. A present but unparsable value stores 0. Example: "abc" caches 0, "45"
                // caches 45, and no key returns 0 after a fresh lookup each time.
                if (_KeepAliveInterval.HasValue) return _KeepAliveInterval.Value;
                var configValue = am_GetConfigurationValue("System.KeepAliveInterval");
                if (string.IsNullOrEmpty(configValue)) return 0;
                int parsedValue;
                if (!int.TryParse(configValue, out parsedValue)) parsedValue = 0;
                _KeepAliveInterval = parsedValue;
                return _KeepAliveInterval.Value;
            }
            set { _KeepAliveInterval = value; }
        }

        static bool? _DisplayLockedRecords = null;

        /// <summary>
        /// When false, filter out records that are locked via framework from search and select grid datasource
        /// </summary>
        public static bool ap_DisplayLockedRecords
        {
            get
            {
                // Defaults to true both when the key is missing (not cached, re-read next time)
                // and when its text is not a bool (cached).
                if (_DisplayLockedRecords.HasValue) return _DisplayLockedRecords.Value;
                var configValue = am_GetConfigurationValue("System.DisplayLockedRecords");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _DisplayLockedRecords = parsedValue;
                return _DisplayLockedRecords.Value;
            }
            set { _DisplayLockedRecords = value; }
        }

        static bool? _TrackUserSessions = null;

        /// <summary>
        /// True: enables the user session tracking .  This must be enabled for
        /// some functionality such as record locking.  Check for true before
        /// running methods related to these types of functionality.
        /// </summary>
        public static bool ap_TrackUserSessions
        {
            get
            {
                // Defaults to false when the key is missing or not a bool. ap_EnableRecordLocking
                // reads this on every access, so a setter change here switches record locking off
                // or on at once.
                if (_TrackUserSessions.HasValue) return _TrackUserSessions.Value;
                var configValue = am_GetConfigurationValue("System.TrackUserSessions");
                if (string.IsNullOrEmpty(configValue)) return false;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = false;
                _TrackUserSessions = parsedValue;
                return _TrackUserSessions.Value;
            }
            set { _TrackUserSessions = value; }
        }

        static int[] _TrackUserSessionIgnoreGroupIDs;
        /// <summary>
        /// Gets the user session ignored Group IDs from the configuration.
        /// </summary>
        public static int[] ap_TrackUserSessionIgnoreGroupIDs
        {
            get
            {
                if (_TrackUserSessionIgnoreGroupIDs == null)
                {
                    var eidRaw = am_GetConfigurationValue("System.TrackUserSession.IgnoreGroupIDsList");
                    // Parsed once and cached. A blank or missing key gives an empty array.
                    // Otherwise each comma-separated piece is trimmed and passed to int.Parse: "3,
                    // 7,12" gives [3, 7, 12]. A piece that is not an integer, including an empty
                    // one from "3,,7", throws FormatException out of the getter. The field then
                    // stays null, so the next read parses again and throws again.
                    _TrackUserSessionIgnoreGroupIDs = string.IsNullOrWhiteSpace(eidRaw) ? new int[0] : eidRaw.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
                }
                return _TrackUserSessionIgnoreGroupIDs;
            }
        }

        static bool? _EnableRecordLocking = null;

        /// <summary>
        /// Enables Framework Record Locking.  Only takes affect if ap_TrackUserSessions is true.
        /// </summary>
        public static bool ap_EnableRecordLocking
        {
            get
            {
                // The stored flag is combined with ap_TrackUserSessions on every read, including a
                // value given through the setter. With record locking set to true but session
                // tracking false, the result is false. A missing key returns false without
                // caching; unparsable text caches false.
                if (_EnableRecordLocking.HasValue) return _EnableRecordLocking.Value && ap_TrackUserSessions;
                var configValue = am_GetConfigurationValue("System.EnableRecordLocking");
                if (string.IsNullOrEmpty(configValue)) return false;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = false;
                _EnableRecordLocking = parsedValue;
                return _EnableRecordLocking.Value && ap_TrackUserSessions;
            }
            set { _EnableRecordLocking = value; }
        }

        static bool? _LoadModuleOnStartup = null;

        /// <summary>
        /// False: Do not load any modules on startup
        /// </summary>
        public static bool ap_LoadModuleOnStartup
        {
            get
            {
                // Default true when the key is missing (uncached) or not a bool (cached).
                if (_LoadModuleOnStartup.HasValue) return _LoadModuleOnStartup.Value;
                var configValue = am_GetConfigurationValue("System.LoadModuleOnStartup");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _LoadModuleOnStartup = parsedValue;
                return _LoadModuleOnStartup.Value;
            }
            set { _LoadModuleOnStartup = value; }
        }

        static bool? _OpenNewTabOnModuleChange = null;

        /// <summary>
        /// True: Open a New module in a new tab.
        /// </summary>
        public static bool ap_OpenNewTabOnModuleChange
        {
            get
            {
                // Default false when the key is missing (uncached) or not a bool (cached).
                if (_OpenNewTabOnModuleChange.HasValue) return _OpenNewTabOnModuleChange.Value;
                var configValue = am_GetConfigurationValue("System.OpenNewTabOnModuleChange");
                if (string.IsNullOrEmpty(configValue)) return false;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = false;
                _OpenNewTabOnModuleChange = parsedValue;
                return _OpenNewTabOnModuleChange.Value;
            }
            set { _OpenNewTabOnModuleChange = value; }
        }

        static bool? _SaveSearchCriteriaOnPinnedTabs = null;

        /// <summary>
        /// True: Save Search Criteria on Pinned Tabs
        /// </summary>
        public static bool ap_SaveSearchCriteriaOnPinnedTabs
        {
            get
            {
                // Default true when the key is missing (uncached) or not a bool (cached).
                if (_SaveSearchCriteriaOnPinnedTabs.HasValue) return _SaveSearchCriteriaOnPinnedTabs.Value;
                var configValue = am_GetConfigurationValue("System.SaveSearchCriteriaOnPinnedTabs");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _SaveSearchCriteriaOnPinnedTabs = parsedValue;
                return _SaveSearchCriteriaOnPinnedTabs.Value;
            }
            set { _SaveSearchCriteriaOnPinnedTabs = value; }
        }

        static int? _MaxOpenTabs = null;

        /// <summary>
        /// The maximum number of open tabs allowed, 0 means unlimited.
        /// </summary>
        public static int ap_MaxOpenTabs
        {
            get
            {
                // A missing key gives 0 without caching; unparsable text caches 0. Negative parsed
                // values are returned as they are, with no clamping here.
                if (_MaxOpenTabs.HasValue) return _MaxOpenTabs.Value;
                var configValue = am_GetConfigurationValue("System.MaxOpenTabs");
                if (string.IsNullOrEmpty(configValue)) return 0;
                int parsedValue;
                if (!int.TryParse(configValue, out parsedValue)) parsedValue = 0;
                _MaxOpenTabs = parsedValue;
                return _MaxOpenTabs.Value;
            }
            set { _MaxOpenTabs = value; }
        }

        static int? _DefaultCommandBarsModuleNumber = null;

        /// <summary>
        /// The default module number for the Manage Command Bars modul used by the Framework
        /// </summary>
        public static int ap_DefaultCommandBarsModuleNumber
        {
            get
            {
                // The same built-in default module number is used for a missing key (not cached)
                // and for text that is not an Int32 (cached). A setter value replaces both.
                if (_DefaultCommandBarsModuleNumber.HasValue) return _DefaultCommandBarsModuleNumber.Value;
                var configValue = am_GetConfigurationValue("System.DefaultCommandBarsModuleNumber");
                if (string.IsNullOrEmpty(configValue)) return 90000320;
                int parsedValue;
                if (!int.TryParse(configValue, out parsedValue)) parsedValue = 90000320;
                _DefaultCommandBarsModuleNumber = parsedValue;
                return _DefaultCommandBarsModuleNumber.Value;
            }
            set { _DefaultCommandBarsModuleNumber = value; }
        }
        static bool? _UseNonCrypticComponentNames;

        public static bool ap_UseNonCrypticComponentNames
        {
            get
            {

                // Evaluated once and then cached, including the default. bool.Parse throws on
                // anything other than "true" or "false" (case-insensitive, white space allowed).
                // The catch turns that into false, so "yes" or "1" become false. A missing or
                // empty key is also stored as false.
                if (_UseNonCrypticComponentNames == null)
                {
                    if (!String.IsNullOrEmpty(AB_DataPropertyController.am_GetConfigurationValue("UseNonCrypticComponentNames")))
                    {
                        try
                        {
                            _UseNonCrypticComponentNames = bool.Parse(AB_DataPropertyController.am_GetConfigurationValue("UseNonCrypticComponentNames"));
                        }
                        catch
                        {
                            _UseNonCrypticComponentNames = false;
                        }
                    }
                    else _UseNonCrypticComponentNames = false;


                }
                return (bool)_UseNonCrypticComponentNames;
            }
            set { _UseNonCrypticComponentNames = value; }
        }

        static bool? _FetchRecordForPreview;
        public static bool ap_FetchRecordForPreview
        {
            get
            {
                if (_FetchRecordForPreview == null)
                {
                    // White space counts as missing here. Missing or unparsable text is stored as
                    // false. After the first read, config is not consulted again unless the setter
                    // assigns a value.
                    if (!string.IsNullOrWhiteSpace(am_GetConfigurationValue("FetchRecordForPreview")))
                    {
                        bool parsedValue;
                        _FetchRecordForPreview = bool.TryParse(am_GetConfigurationValue("FetchRecordForPreview"),
                                out parsedValue)
                            ? parsedValue
                            : false;
                    }
                    else
                    {
                        // by default the fetch record for preview is disabled
                        _FetchRecordForPreview = false;
                    }
                }

                return (bool)_FetchRecordForPreview;
            }
            set { _FetchRecordForPreview = value; }
        }


        public static string ap_SystemPw
        {
            get
            {
                // Read from config on every access and not cached. A missing key gives null rather
                // than an exception. The catch only wraps exceptions raised while reading the
                // configuration itself.
                try
                {
                    return AB_DataPropertyController.am_GetConfigurationValue("SystemPw");
                }
                catch (Exception e)
                {
                    throw new Exception("Could not find SystemPw", e);
                }
            }
        }

        private static string _Token;

        public static string ap_Token
        {
            get
            {
                // Rebuilt on every read as user name, password and SystemPw joined by commas: "u",
                // "p", "s" give "u,p,s". A null part contributes nothing, so a null user name
                // gives ",p,s". The getter overwrites the field before returning it, so a value
                // stored through the setter is replaced by the next read.
                _Token = ap_UserIdentityStore.ap_UserName + "," + ap_UserIdentityStore.ap_Password + "," + am_GetConfigurationValue("SystemPw");
                return _Token;
            }
            set { _Token = value; }
        }



        private static int? _MaxNumRecordsToGetFromServer = null;

        public static int ap_MaxNumRecordsToGetFromServer
        {
            get
            {
                // A value already held, from config or the setter, is returned directly. Otherwise
                // the default 25 is stored when the key is missing or when int.Parse rejects the
                // text (non-numeric or outside the Int32 range). For example, "100" stores 100 and
                // "lots" stores 25.
                if (_MaxNumRecordsToGetFromServer.HasValue)
                    return _MaxNumRecordsToGetFromServer.Value;

                if ((_MaxNumRecordsToGetFromServer == null) && (am_GetConfigurationValue("MaxNumRecordsToGetFromServer") != null))
                {
                    try
                    {
                        _MaxNumRecordsToGetFromServer = int.Parse(AB_DataPropertyController.am_GetConfigurationValue("MaxNumRecordsToGetFromServer"));
                    }
                    catch
                    {
                        _MaxNumRecordsToGetFromServer = 25;
                    }
                }
                else
                {
                    _MaxNumRecordsToGetFromServer = 25;
                }
                return _MaxNumRecordsToGetFromServer.Value;
            }
            set { _MaxNumRecordsToGetFromServer = value; }
        }

        static bool? _OpenModulesinTabs = null;



        public static bool ap_OpenModulesinTabs
        {
            get
            {

                // Cached after the first read. A missing or empty key, and text that bool.Parse
                // rejects, both store true. Only a parsable "false" turns this off.
                if (_OpenModulesinTabs == null)
                {
                    if (!String.IsNullOrEmpty(AB_DataPropertyController.am_GetConfigurationValue("System.OpenModulesinTabs")))
                    {
                        try
                        {
                            _OpenModulesinTabs = bool.Parse(AB_DataPropertyController.am_GetConfigurationValue("System.OpenModulesinTabs"));
                        }
                        catch
                        {
                            _OpenModulesinTabs = true;
                        }
                    }
                    else _OpenModulesinTabs = true;
                }

                return (bool)_OpenModulesinTabs;
            }
            set { _OpenModulesinTabs = value; }
        }

        /// <summary>
        /// Tri-state cache for ap_IsDesignMode: "?" means not yet checked, and "Y" and "N" are the
        /// stored answers.
        /// </summary>
        private static string _IsDesignMode = "?";

        public static bool ap_IsDesignMode
        {
            get
            {
                // The check runs once: the current process name is compared exactly with three
                // designer host names and the answer is stored. The setter can force either
                // answer. When true, am_GetServiceParameters, am_GetServiceEnvironmentID and
                // am_GetConnectionParmsServerSelectIDRef return null without touching config
                // files.
                if (_IsDesignMode == "?")
                {
                    String appName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

                    if (appName == "devenv" ||
                        appName == "Blend" ||
                        appName == "XDesProc")
                        _IsDesignMode = "Y";
                    else
                        _IsDesignMode = "N";
                }

                if (_IsDesignMode == "Y")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value)
                {
                    _IsDesignMode = "Y";
                }
                else
                {
                    _IsDesignMode = "N";
                }
            }
        }

        #region Keys

        /// <summary>
        /// A new array is built on every read. A caller that changes the returned bytes does not
        /// change what the next reader gets.
        /// </summary>
        public static byte[] ap_TripleDESKey
        {
            get
            {
                return new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
            }

        }

        /// <summary>
        /// Triple DES Initialization Vector
        /// </summary>
        public static byte[] ap_TripleDESIV
        {
            // Built fresh on every read like ap_TripleDESKey, so callers cannot alter the shared
            // value through the returned array.
            get
            {
                return new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            }
        }
        #endregion

        private static bool? _SetNewforParentFieldsReadOnly; 

        /// <summary>
        /// False: Do not set Parent Fields on a New Record to Read Only
        /// </summary>
        public static bool ap_SetNewforParentFieldsReadOnly
        {
            get
            {
                // Default false when the key is missing (uncached) or not a bool (cached).
                if (_SetNewforParentFieldsReadOnly.HasValue) return _SetNewforParentFieldsReadOnly.Value;
                var configValue = am_GetConfigurationValue("System.SetNewforParentFieldsReadOnly");
                if (string.IsNullOrEmpty(configValue)) return false;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = false;
                _SetNewforParentFieldsReadOnly = parsedValue;
                return _SetNewforParentFieldsReadOnly.Value;
            }
            set { _SetNewforParentFieldsReadOnly = value; }
        }

        private static bool? _EnableFavoritesTaskPane; 

        public static bool ap_EnableFavoritesTaskPane
        {
            get
            {
                // The five task-pane switches that follow share one rule. The default is true when
                // the key is missing (not cached, so config is read again) or holds text that is
                // not a bool (cached). Any setter value replaces the result.
                if (_EnableFavoritesTaskPane.HasValue) return _EnableFavoritesTaskPane.Value;
                var configValue = am_GetConfigurationValue("System.EnableFavoritesTaskPane");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableFavoritesTaskPane = parsedValue;
                return _EnableFavoritesTaskPane.Value;
            }
            set { _EnableFavoritesTaskPane = value; }
        }

        private static bool? _EnableFoldersTaskPane;

        public static bool ap_EnableFoldersTaskPane
        {
            get
            {
                // Default true with the same caching as ap_EnableFavoritesTaskPane, under
                // System.EnableFoldersTaskPane.
                if (_EnableFoldersTaskPane.HasValue) return _EnableFoldersTaskPane.Value;
                var configValue = am_GetConfigurationValue("System.EnableFoldersTaskPane");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableFoldersTaskPane = parsedValue;
                return _EnableFoldersTaskPane.Value;
            }
            set { _EnableFoldersTaskPane = value; }
        }

        private static bool? _EnableHistoryTaskPane;

        public static bool ap_EnableHistoryTaskPane
        {
            get
            {
                // Default true with the same caching as the other task-pane switches, under
                // System.EnableHistoryTaskPane.
                if (_EnableHistoryTaskPane.HasValue) return _EnableHistoryTaskPane.Value;
                var configValue = am_GetConfigurationValue("System.EnableHistoryTaskPane");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableHistoryTaskPane = parsedValue;
                return _EnableHistoryTaskPane.Value;
            }
            set { _EnableHistoryTaskPane = value; }
        }

        private static bool? _EnableHotlistTaskPane;

        public static bool ap_EnableHotlistTaskPane
        {
            get
            {
                // Default true with the same caching as the other task-pane switches, under
                // System.EnableHotlistTaskPane.
                if (_EnableHotlistTaskPane.HasValue) return _EnableHotlistTaskPane.Value;
                var configValue = am_GetConfigurationValue("System.EnableHotlistTaskPane");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableHotlistTaskPane = parsedValue;
                return _EnableHotlistTaskPane.Value;
            }
            set { _EnableHotlistTaskPane = value; }
        }

        private static bool? _EnableAdvancedQueryTaskPane;

        public static bool ap_EnableAdvancedQueryTaskPane
        {
            get
            {
                // Default true with the same caching as the other task-pane switches, under
                // System.EnableAdvancedQueryTaskPane.
                if (_EnableAdvancedQueryTaskPane.HasValue) return _EnableAdvancedQueryTaskPane.Value;
                var configValue = am_GetConfigurationValue("System.EnableAdvancedQueryTaskPane");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableAdvancedQueryTaskPane = parsedValue;
                return _EnableAdvancedQueryTaskPane.Value;
            }
            set { _EnableAdvancedQueryTaskPane = value; }
        }

        public static string am_GetPropertyCodeTableName(string defaultPropertyCodeTableName)
        {
            // Blank or white-space input returns null without any lookup.
            if (string.IsNullOrWhiteSpace(defaultPropertyCodeTableName))
                return null;

            // Looks up the key built from ap_PropertyCodesTableConfigFormat. The ?? operator only
            // replaces null, so a configured empty string is returned as the table name. A missing
            // key returns the default: "Orders" with no key gives "Orders", and with the key set
            // to "ORD_CODES" it gives "ORD_CODES".
            var configValue = am_GetConfigurationValue(string.Format(ap_PropertyCodesTableConfigFormat, defaultPropertyCodeTableName));
            return configValue ?? defaultPropertyCodeTableName;
        }
        static bool? _UseActiveDirectoryAuthenticationForFramework;

        public static bool ap_UseActiveDirectoryAuthenticationForFramework
        {
            get
            {
                // Cached after the first read. Only a value whose lower-case form is exactly
                // "true" counts, and there is no trimming. So " true" with a leading space gives
                // false, as do missing, blank and any other text.
                if (_UseActiveDirectoryAuthenticationForFramework != null)
                    return (bool)_UseActiveDirectoryAuthenticationForFramework;
                var strUseActiveDirectoryAuthenticationForFramework =
                    am_GetConfigurationValue("UseActiveDirectoryAuthenticationForFramework");
                if (!string.IsNullOrWhiteSpace(strUseActiveDirectoryAuthenticationForFramework))
                {
                    _UseActiveDirectoryAuthenticationForFramework =
                        (strUseActiveDirectoryAuthenticationForFramework.ToLower().Equals("true"));
                }
                else
                    _UseActiveDirectoryAuthenticationForFramework = false;
                return (bool)_UseActiveDirectoryAuthenticationForFramework;
            }
        }

        static bool? _UseIBMiAuthenticationForFramework;

        public static bool ap_UseIBMiAuthenticationForFramework
        {
            get
            {
                if (_UseIBMiAuthenticationForFramework != null)
                    return (bool)_UseIBMiAuthenticationForFramework;
                // Same rule as the Active Directory flag: exact "true" in any letter case, no
                // trimming, and missing or blank gives false. Cached once evaluated.
                var strUseIbMiAuthenticationForFramework =
                    am_GetConfigurationValue("UseIBMiAuthenticationForFramework");
                // Obtain the boolean indicating if we're using IBM i 
                _UseIBMiAuthenticationForFramework =
                    (!string.IsNullOrWhiteSpace(strUseIbMiAuthenticationForFramework)
                     && (strUseIbMiAuthenticationForFramework.ToLower().Equals("true")));
                return (bool)_UseIBMiAuthenticationForFramework;
            }
        }


        static string _IBMiAuthenticationConnection;

        public static string ap_IBMiAuthenticationConnection
        {
            get
            {
                // Stored only once it is non-blank. While the key is missing or blank, every read
                // consults config again and returns that null or blank value.
                if (!string.IsNullOrWhiteSpace(_IBMiAuthenticationConnection))
                    return _IBMiAuthenticationConnection;
                _IBMiAuthenticationConnection =
                    am_GetConfigurationValue("IBMiAuthenticationConnection");
                return _IBMiAuthenticationConnection;
            }
        }

        static string _ActiveDirectoryQueryUsername;
        static bool _TriedActiveDirectoryQueryUsername;

        public static string ap_ActiveDirectoryQueryUsername
        {
            get
            {
                // A non-blank value is returned from the field. The Tried flag limits the config
                // lookup to one attempt. If the key is missing, the first read returns null and
                // later reads return null without consulting config.
                if (!string.IsNullOrWhiteSpace(_ActiveDirectoryQueryUsername))
                    return _ActiveDirectoryQueryUsername;
                if (_TriedActiveDirectoryQueryUsername)
                    return null;
                _ActiveDirectoryQueryUsername =
                    am_GetConfigurationValue("ActiveDirectoryQueryUsername");
                _TriedActiveDirectoryQueryUsername = true;
                return _ActiveDirectoryQueryUsername;
            }
        }

        static string _ActiveDirectoryQueryPassword;
        static bool _TriedActiveDirectoryQueryPassword;

        public static string ap_ActiveDirectoryQueryPassword
        {
            get
            {

                // Same once-only lookup as ap_ActiveDirectoryQueryUsername, for the
                // ActiveDirectoryQueryPassword key.
                if (!string.IsNullOrWhiteSpace(_ActiveDirectoryQueryPassword))
                    return _ActiveDirectoryQueryPassword;
                if (_TriedActiveDirectoryQueryPassword)
                    return null;
                _ActiveDirectoryQueryPassword =
                    am_GetConfigurationValue("ActiveDirectoryQueryPassword");
                _TriedActiveDirectoryQueryPassword = true;
                return _ActiveDirectoryQueryPassword;
            }
        }

        static string _ActiveDirectoryConnectionPath;
        static bool _TriedActiveDirectoryConnectionPath;


        public static string ap_ActiveDirectoryConnectionPath
        {
            get
            {
                // Same once-only lookup as ap_ActiveDirectoryQueryUsername, for the
                // ActiveDirectoryConnectionPath key.
                if (!string.IsNullOrWhiteSpace(_ActiveDirectoryConnectionPath))
                    return _ActiveDirectoryConnectionPath;
                if (_TriedActiveDirectoryConnectionPath)
                    return null;
                _ActiveDirectoryConnectionPath =
                    am_GetConfigurationValue("ActiveDirectoryConnectionPath");
                _TriedActiveDirectoryConnectionPath = true;
                return _ActiveDirectoryConnectionPath;
            }
        }

        static bool? _ActiveDirectoryUseSSL;
        public static bool? ap_ActiveDirectoryUseSSL
        {
            get
            {
                // Declared nullable, but after the first read the field always holds true or
                // false. A missing key, or text that bool.TryParse rejects, stores false, so this
                // getter does not return null.
                if (_ActiveDirectoryUseSSL != null)
                    return _ActiveDirectoryUseSSL;
                var strUseSsl = am_GetConfigurationValue("ActiveDirectoryUseSSL");
                bool useSsl;
                if (
                    bool.TryParse(
                        strUseSsl,
                        out useSsl)
                    )
                {
                    _ActiveDirectoryUseSSL = useSsl;
                }
                else
                    _ActiveDirectoryUseSSL = false;
                return _ActiveDirectoryUseSSL;
            }
        }

        /// <summary>
        /// Plain values with no config fallback. They take effect only when am_SetWebProxy runs,
        /// and changing them afterwards does nothing until it is called again.
        /// </summary>
        public static string ap_ProxyUsername { get; set; }
        public static string ap_ProxyPassword { get; set; }
        public static string ap_ProxyAddress { get; set; }
        public static int ap_ProxyPort { get; set; }
        public static bool ap_UseProxyServer { get; set; }

        public static void am_SetWebProxy()
        {
            // Does nothing unless ap_UseProxyServer is true. Otherwise it builds a WebProxy from
            // the address and port, with a NetworkCredential from the proxy user name and
            // password. It installs this as WebRequest.DefaultWebProxy, which later
            // WebRequest-based calls in the AppDomain use when they do not set a proxy of their
            // own.
            if (!ap_UseProxyServer) return;

            var wp = new WebProxy(ap_ProxyAddress,
                     ap_ProxyPort);
            var networkCredential = new NetworkCredential(ap_ProxyUsername,
                                                   ap_ProxyPassword);
            wp.Credentials = networkCredential;
            WebRequest.DefaultWebProxy = wp;
        }

        /// <summary>
        /// Cached flat-string form of the daltavoSettings parameters. An empty value means "build
        /// again".
        /// </summary>
        private static string _LsaParms = "";

        public static string am_GetLsaConnectParms()
        {
            // Built on the first call that finds it empty, from am_GetConnectionParams(null,
            // "daltavoSettings"), as trimmed "name=!=value<~>" pairs. Parameters A=1 and B=2 give
            // "A=!=1<~>B=!=2<~>". If the list is empty, the string stays empty and is rebuilt on
            // each call. The format is exactly what am_ParseLsaParm reads back.
            if (string.IsNullOrEmpty(_LsaParms))
            {
                var cp = am_GetConnectionParams(null, "daltavoSettings");
                foreach (var c in cp)
                {
                    _LsaParms += c.ap_ParameterName.Trim() + "=!=" + c.ap_Value.Trim() + "<~>";
                }
            }

            return (_LsaParms);
        }

        public static List<AB_ConnectionParam> am_ParseLsaParm(string Parm)
        {
            var list = new List<AB_ConnectionParam>();
            // Parm must not be null. Splitting on "<~>" drops empty entries, so the trailing
            // separator written by am_GetLsaConnectParms leaves no extra item.
            var split = Parm.Split(new[] { "<~>" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var p in split)
            {
                try
                {
                    // Each item is split on "=!=" and only the first two pieces are used. "A=!=1"
                    // becomes A=1, and "A=!=1=!=2" becomes A=1 with the rest dropped. An item with
                    // no separator throws IndexOutOfRangeException, which the empty catch
                    // swallows, so that item is skipped.
                    var parm = p.Split(new[] { "=!=" }, StringSplitOptions.None);
                    list.Add(new AB_ConnectionParam(parm[0], parm[1]));
                }
                catch { }
            }
            return list;
        }

        /// <summary>
        /// Cached timeout. Null means it has not been worked out yet.
        /// </summary>
        private static TimeSpan? _DefaultLsaOperationTimeout;
        /// <summary>
        /// Get or Set the default WCF service operation timeout.
        /// This is the timeout when the Doing a WCF Call to the LSA.  It is also the
        /// Timeout used when sending reports and other operations paramaterized by filename
        /// to the LSA via WCF.
        /// </summary>
        public static TimeSpan ap_DefaultLsaOperationTimeout
        {
            get
            {
                // Worked out once. A non-empty DefaultLsaTimeOutInSeconds is read as whole
                // seconds: "90" gives 00:01:30. Text that int.Parse rejects is swallowed by the
                // empty catch and leaves the field null, so the built-in default below is used.
                // The setter replaces the cached value outright.
                if (!_DefaultLsaOperationTimeout.HasValue)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(am_GetConfigurationValue("DefaultLsaTimeOutInSeconds")))
                        {
                            _DefaultLsaOperationTimeout = new TimeSpan(0, 0, int.Parse(am_GetConfigurationValue("DefaultLsaTimeOutInSeconds")));
                        }
                    }
                    catch { }
                    if (!_DefaultLsaOperationTimeout.HasValue)
                    {
                        _DefaultLsaOperationTimeout = new TimeSpan(1, 1, 25); // 61 minutes 25 
                    }
                }
                return _DefaultLsaOperationTimeout.Value;
            }
            set { _DefaultLsaOperationTimeout = value; }
        }

        private static TimeSpan? _FrameworkLsaOperationTimeout;
        public static TimeSpan ap_FrameworkLsaOperationTimeout
        {
            get
            {
                // Initialize FrameworkLsaOperationTimeout with value from app.config
                if (!_FrameworkLsaOperationTimeout.HasValue)
                {
                    // Same as ap_DefaultLsaOperationTimeout but with the
                    // FrameworkLsaTimeOutInSeconds key and its own default. For example, "600"
                    // gives 00:10:00, and unparsable text falls back to the built-in default.
                    try
                    {
                        if (!string.IsNullOrEmpty(am_GetConfigurationValue("FrameworkLsaTimeOutInSeconds")))
                        {
                            _FrameworkLsaOperationTimeout = new TimeSpan(0, 0, int.Parse(am_GetConfigurationValue("FrameworkLsaTimeOutInSeconds")));
                        }
                    }
                    catch { }
                    if (!_FrameworkLsaOperationTimeout.HasValue)
                    {
                        _FrameworkLsaOperationTimeout = new TimeSpan(1, 0, 35); // 60 minutes 35 
                    }
                }
                return _FrameworkLsaOperationTimeout.Value;
            }
            set { _FrameworkLsaOperationTimeout = value; }
        }

        static string _UniqueSystemNameForRemoteDi;
        public static string ap_UniqueSystemNameForRemoteDi
        {
            get
            {
                // A value already stored wins, whether it came from config or from args[1] in
                // am_LoadConnectionParams. Otherwise the UniqueSystemNameForRemoteServiceAgent key
                // is used and cached. With no key, the literal "LSA" is returned without caching.
                // This name is also the sub-folder used by the error log.
                if (!string.IsNullOrEmpty(_UniqueSystemNameForRemoteDi))
                    return _UniqueSystemNameForRemoteDi;
                if (!string.IsNullOrEmpty(am_GetConfigurationValue("UniqueSystemNameForRemoteServiceAgent")))
                {
                    _UniqueSystemNameForRemoteDi = am_GetConfigurationValue("UniqueSystemNameForRemoteServiceAgent");
                    return _UniqueSystemNameForRemoteDi;
                }
                return "LSA";
            }
        }

        /// <summary>
        /// Get serverSelect value element and IDRef entry in app.config file
        /// </summary>
        /// <returns>serverSelect idref or null</returns>
        public static string am_GetConnectionParmsServerSelectIDRef()
        {
            //  If in Designer mode get out by returning null.  
            if (ap_IsDesignMode) return null;

            // ConnectionParms.config is opened only when both the system BP and system DAL
            // connection types are WebServices; otherwise the result is null. Reading those types
            // loads Services.config. Any exception on the way, such as a missing system.bp entry
            // or an unreadable file, is swallowed and gives null. The first serverSelect element
            // anywhere in the document is used, and null is also returned when it or its idref
            // attribute is missing.
            try
            {
                // Check to see if we should be retrieving connection parms from the LSA Partition to which we are connected.
                if (ap_SystemBpConnectionType == AB_ConnectionType.WebServices &&
                    ap_SystemDalConnectionType == AB_ConnectionType.WebServices)
                {
                    var doc = am_GetConnectionParamDoc();
                    if (doc.Root == null) return null;
                    var serverSelect =
                        doc.Descendants("serverSelect").FirstOrDefault();
                    if (serverSelect != null)
                    {
                        var idrefAttrib = serverSelect.Attribute("idref");
                        if (idrefAttrib != null)
                            return idrefAttrib.Value;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Set the ConnectParmsInfo for LSABoundComponents - in these
        /// </summary>
        /// <param name="args"></param>
        public static void am_LoadConnectionParams(string[] args)
        {
            // args[0] is not read. args[1] becomes the unique system name, and at least two
            // entries are required or indexing throws.
            _UniqueSystemNameForRemoteDi = args[1];
            // The remaining arguments are joined with single spaces and parsed in the
            // am_ParseLsaParm format. For example, ["x", "SYS1", "A=!=1<~>B=!=2<~>"] stores system
            // name "SYS1" and parameters A=1 and B=2.
            var allParms = String.Join(" ", args.Skip(2));
            var parsedParms = am_ParseLsaParm(allParms);
            // am_GetConnectionParams checks this key for daltavoSettings with a blank server id.
            // These parameters therefore take priority over ConnectionParms.config from then on,
            // and a later call replaces them.
            var key = Tuple.Create("daltavoSettings", "__serviceAgentHost__");
            lock (_CachedConnectinParms)
            {
                _CachedConnectinParms[key] = parsedParms;
            }
        }

        /// <summary>
        /// This method returns a list of all parameters with there values in the order they appear in the AB_Connections section of the ConnectionParms.config AB_Connection Section.
        /// </summary>
        /// <returns>List of all AB_Connections parameters with their values</returns>
        [Obsolete("Use am_GetConnectionParams(null, \"daltavoSettings\") instead.")]
        public static List<AB_ConnectionParam> am_GetConnectionParams()
        {
            return am_GetConnectionParams(null, "daltavoSettings");
        }

        public static XDocument am_GetConnectionParamDoc()
        {
            string attemptedILLocationToOpenConnectionParmsConfig = null;
            string escapedCodeBase = null;
            try
            {
                // Each call reads the file anew; caching happens only in am_GetConnectionParams.
                // The first attempt loads ConnectionParms.config from the folder of this
                // assembly's EscapedCodeBase.
                var asm = Assembly.GetExecutingAssembly();
                escapedCodeBase = asm.EscapedCodeBase;
                // The code base is a file URI, and everything after its last '/' is replaced. A
                // code base ending ".../bin/Lib.DLL" becomes one ending
                // ".../bin/ConnectionParms.config".
                var uri = escapedCodeBase.Substring(0,asm.EscapedCodeBase.LastIndexOf('/'))+ "/ConnectionParms.config";
                attemptedILLocationToOpenConnectionParmsConfig = uri;

                return XDocument.Load(uri);
            }
            catch (Exception e)
            {
                // A failed file load is logged with the attempted path and code base. Control then
                // falls through to the embedded-resource search instead of throwing, so a
                // deployment that relies on the resource writes this log entry on every load.
                var msg = "Unable to load the connectionParms.config file.";
                if (attemptedILLocationToOpenConnectionParmsConfig != null)
                    msg += "  Path where attempted access to connectionParms occurred:  " + attemptedILLocationToOpenConnectionParmsConfig;
                if (escapedCodeBase != null)
                    msg += "  Escaped CodeBase:  " + escapedCodeBase;
                msg += "\nException Details:  " + e.ToString();
                am_ReportError(
                    typeof(AB_DataPropertyController).Name,
                    MethodInfo.GetCurrentMethod().Name, msg);
            }

            //open the connectionparmas.config from embedded resource
            var entryAsm = System.Reflection.Assembly.GetEntryAssembly();
            // GetEntryAssembly is null when no managed executable started the process, as in an
            // ASP.NET host. In that case the AssemblyNameWithConnectionParms setting must name the
            // assembly that holds the resource, and a missing setting throws
            // InvalidOperationException.
            if (entryAsm == null)
            {
                if (string.IsNullOrEmpty(am_GetConfigurationValue("AssemblyNameWithConnectionParms")))
                    throw new InvalidOperationException(
                        "If the ConnectionParms.config file is not set to be copied to the output folder, there must be an AppSetting with key: 'AssemblyNameWithConnectionParms' in the web.config file");
                entryAsm = _GetAssembly(am_GetConfigurationValue("AssemblyNameWithConnectionParms"));
            }
            if (entryAsm == null)
                throw new Exception("Could not find the ConnectionParms.config file, or could not find assembly with connection params named " +
                    am_GetConfigurationValue("AssemblyNameWithConnectionParms"));
            // get all the embedded resources about the assembly
            string[] resourceNames = entryAsm.GetManifestResourceNames();
            string connectionParmsResoureName = null;
            // The first resource name containing "ConnectionParms" (case-sensitive) is taken. When
            // several match, the order returned by GetManifestResourceNames decides which file is
            // used.
            foreach (var resourceName in resourceNames)
            {
                if (resourceName.Contains("ConnectionParms"))
                {
                    connectionParmsResoureName = resourceName;
                    break;
                }
            }

            if (connectionParmsResoureName == null)
            {
                throw new System.IO.FileNotFoundException("Could not find file or or Embedded Resource Named: ConnectionParms");
            }

            // The whole resource is read into a string and parsed from a StringReader. Both the
            // stream and the reader are disposed before the document is returned.
            using (var connectionParmsStream = entryAsm.GetManifestResourceStream(connectionParmsResoureName))
            {
                // create a stream reader for the file
                using (var reader = new StreamReader(connectionParmsStream))
                {
                    // turn the file to string
                    var content = reader.ReadToEnd();

                    // turn the string to stringreader
                    return XDocument.Load(new StringReader(content));
                }
            }
        }

        [Obsolete]
        public static List<AB_ConnectionParam> am_GetDB2ConnectionParams()
        {
            // Forwards to the sqlSettings section with no server id, so the server named by that
            // section's serverSelect idref is used.
            return am_GetSqlConnectionParams(null);
        }

        public static List<AB_ConnectionParam> am_GetSqlConnectionParams(string serverid = null)
        {
            // Forwards with the default section "sqlSettings". A null serverid picks the server
            // named by the section's serverSelect idref, or the section itself when it has no
            // serverSelect.
            return am_GetConnectionParams(serverid);
        }

        [Obsolete("overrideDefault is no longer used or necessary.")]
        public static List<AB_ConnectionParam> am_GetSqlConnectionParams(string serverid, bool overrideDefault)
        {
            // overrideDefault is not read; the call behaves the same as the single-argument
            // overload.
            return am_GetConnectionParams(serverid);
        }

        /// <summary>
        /// Serializes the slow path of am_GetConnectionParams, so only one thread at a time loads
        /// and parses ConnectionParms.config.
        /// </summary>
        private static object _ConnectionParmsLockObj = new object();

        /// <summary>
        /// Cache of parsed parameter lists keyed by (section, server id). The dictionary itself is
        /// the lock for its short reads and writes. The same List instance is handed to every
        /// caller, so a caller that changes it changes what later callers receive.
        /// </summary>
        private static Dictionary<Tuple<string, string>, List<AB_ConnectionParam>> _CachedConnectinParms = new Dictionary<Tuple<string, string>, List<AB_ConnectionParam>>();

        public static List<AB_ConnectionParam> am_GetConnectionParams(string serverid, string section = "sqlSettings")
        {
            try
            {
                // A null server id and an explicit id are different keys even when they resolve to
                // the same server. So (sqlSettings, null) and (sqlSettings, "S1") are loaded and
                // cached separately.
                var key = Tuple.Create(section, serverid);
                List<AB_ConnectionParam> parms;
                lock (_CachedConnectinParms)
                {
                    if (_CachedConnectinParms.TryGetValue(key, out parms)) return parms;
                }

                // if look up daltavoSettings and serverid is null, try get the service agent host parms
                if (section == "daltavoSettings" && string.IsNullOrWhiteSpace(serverid))
                {
                    // For daltavoSettings with a blank server id, parameters pushed by
                    // am_LoadConnectionParams under the "__serviceAgentHost__" key take priority
                    // over the file.
                    var serviceAgentKey = new Tuple<string, string>(section, "__serviceAgentHost__");
                    lock (_CachedConnectinParms)
                    {
                        if (_CachedConnectinParms.TryGetValue(serviceAgentKey, out parms)) return parms;
                    }
                }

                // Two threads that miss the cache at the same time both reach this lock and each
                // loads the file in turn. The ContainsKey check keeps the first list in the cache,
                // while the second caller still receives its own freshly built list.
                lock (_ConnectionParmsLockObj)
                {
                    var parameterList = new List<AB_ConnectionParam>();
                    var doc = am_GetConnectionParamDoc();
                    IEnumerable<XElement> sections = null;
                    // Requests for "appSettings" or "daltavoSettings" look for appSettings
                    // elements first and fall back to daltavoSettings elements; if neither exists,
                    // sections stays null. Any other section name is looked up by its own name.
                    if (section == "appSettings" || section == "daltavoSettings")
                    {
                        var appSettingPart = doc.Descendants("appSettings");
                        if (appSettingPart == null || appSettingPart.Count() == 0)
                            appSettingPart = doc.Descendants("daltavoSettings");
                        if (appSettingPart.Count() > 0) sections = appSettingPart;
                    }
                    else
                    {
                        sections = doc.Descendants(section);
                    }

                    // Single throws when there is no matching element (or sections is null) and
                    // when there is more than one. The file must therefore hold exactly one such
                    // element anywhere in the tree. Those exceptions land in the catch below.
                    _loadSettings(sections.Single(), parameterList, serverid);
                    lock (_CachedConnectinParms)
                    {
                        if (!_CachedConnectinParms.ContainsKey(key))
                            _CachedConnectinParms.Add(key, parameterList);
                    }
                    return parameterList;
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown with its original stack. Nothing is cached, so
                // the next call tries to load again.
                am_ReportError(typeof(AB_DataPropertyController).FullName, "am_GetConnectionParams catch", e.ToString());
                throw;
            }
        }

        static void _loadSettings(XElement parent, List<AB_ConnectionParam> paramList, string serverID)
        {
            // A section without a serverSelect holds its add elements directly. With one, the
            // server id comes from the argument, or from serverSelect's idref when the argument is
            // blank. The matching server element then supplies the values: for idref "S1", the
            // adds under server id="S1" are used. More than one serverSelect, or two servers with
            // the same id, makes SingleOrDefault throw.
            var serverIDElement = parent.Descendants("serverSelect").SingleOrDefault();
            XElement server = null;
            if (serverIDElement == null)
            {
                server = parent;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(serverID))
                    serverID = serverIDElement.Attribute("idref").Value;
                // The id comparison is ordinal and case-sensitive. Every server element must carry
                // an id attribute, because a missing one makes .Value throw NullReferenceException
                // during the search.
                server = parent.Descendants("server").SingleOrDefault(xe => xe.Attribute("id").Value.Equals(serverID));
            }
            if (server == null)
            {
                throw new InvalidOperationException(
                "Could not find <server id=\"" + serverID + "\"> in connectionparms.config");
            }
            // Descendants finds add elements at any depth under the chosen element, in document
            // order. Each must carry key and value attributes, or reading .Value throws
            // NullReferenceException and the whole load fails.
            var keyvals = server.Descendants("add");
            foreach (var param in keyvals)
            {
                paramList.Add(new AB_ConnectionParam(param.Attribute("key").Value, param.Attribute("value").Value));
            }
        }

        static string _RemarksDataSourceIdentifier;
        public static string ap_RemarksDataSourceIdentifier
        {
            get
            {
                // Stored once non-blank. While the key is missing or blank, each read consults
                // config again.
                if (string.IsNullOrWhiteSpace(_RemarksDataSourceIdentifier))
                {
                    _RemarksDataSourceIdentifier = am_GetConfigurationValue("RemarksDataSourceIdentifier");
                }
                return _RemarksDataSourceIdentifier;
            }
        }

        public static string am_GetServiceEnvironmentID()
        {
            //  If in Designer mode get out by returning null.  
            if (ap_IsDesignMode) return null;

            // Not cached here; ap_EnvironmentID stores the result. The EnvironmentID attribute is
            // read from the services element directly under the root of Services.config:
            // <root><services EnvironmentID="PROD"> gives "PROD". Any missing part, or a load
            // failure, gives null.
            try
            {
                var doc = _GetWebServicesDoc();

                if (doc.Root == null) return null;
                var services = doc.Root.Element("services");
                if (services != null)
                {
                    var idAttrib = services.Attribute("EnvironmentID");
                    if (idAttrib != null)
                        return idAttrib.Value;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the service addresses from config and names them by service
        /// </summary>
        /// <returns>Dictionary of string and AB_ServiceConfiguration with service address stored by service type referenced by string</returns>
        public static Dictionary<string, AB_ServiceConfiguration> am_GetServiceParameters()
        {
            //  If in Designer mode get out by returning null.  
            if (ap_IsDesignMode) return null;
            // Built once per process and then returned as is. Each child element of every services
            // element becomes one AB_ServiceConfiguration keyed by its tag name. For example, a
            // <system.bp> child of <services> yields an entry under "system.bp". Design mode
            // returns null before this point, so callers that index the result need a real config.
            if (_ServiceParameters == null)
            {
                try
                {
                    var doc = _GetWebServicesDoc();
                    // The dictionary is created only after the document loads. If
                    // _GetWebServicesDoc throws, the field stays null and the next call tries
                    // again. Once created, the dictionary is kept even if some services fail to
                    // parse.
                    _ServiceParameters = new Dictionary<string, AB_ServiceConfiguration>();
                    var kvpDict = new Dictionary<string, string>();
                    var servicesNodes = doc.Descendants("services");

                    foreach (var servicesNode in servicesNodes.Elements())
                    {
                        try
                        {
                            // One scratch dictionary is reused and cleared for each service, and
                            // every descendant with key and value attributes is added. A
                            // descendant lacking either attribute, or repeating a key already
                            // seen, throws inside Add and is skipped. So the first occurrence of a
                            // key wins.
                            kvpDict.Clear();

                            foreach (var element in servicesNode.Descendants())
                            {
                                try
                                {
                                    kvpDict.Add(element.Attribute("key").Value, element.Attribute("value").Value);
                                }
                                catch
                                {
                                }
                            }

                            //Service Configuration
                            var svcConfig = new AB_ServiceConfiguration();

                            // Tag of service
                            //Service Name
                            svcConfig.ap_Name = servicesNode.Name.ToString();

                            var tmpString = "";
                            // Add attributes from services element
                            foreach (var attrib in servicesNode.Attributes())
                            {
                                // Only the ModuleNumber, ModuleName and Key attributes are read;
                                // others are ignored. A ModuleNumber that is not an integer leaves
                                // modNo at 0 after TryParse, so the service gets module number 0.
                                if (attrib.Name == "ModuleNumber")
                                {
                                    if (attrib.Value != null)
                                    {
                                        int modNo;
                                        int.TryParse(attrib.Value, out modNo);
                                        svcConfig.ap_ModuleNumber = modNo;
                                    }
                                }
                                if (attrib.Name == "ModuleName")
                                {
                                    svcConfig.ap_ModuleName = attrib.Value;
                                }
                                if (attrib.Name == "Key")
                                {
                                    svcConfig.ap_Key = attrib.Value;
                                }
                            }

                            //ADD each attribute as needed for working with services
                            if (kvpDict.TryGetValue("Address", out tmpString))
                                svcConfig.ap_Address = tmpString;
                            if (kvpDict.TryGetValue("ConnectionType", out tmpString))
                                svcConfig.ap_ConnectionTypeDescription = tmpString;
                            if (kvpDict.TryGetValue("Binding", out tmpString))
                                svcConfig.ap_BindingType = tmpString;
                            if (kvpDict.TryGetValue("BindingSecurityMode", out tmpString))
                                svcConfig.ap_BindingSecurityModeDescription = tmpString;
                            if (kvpDict.TryGetValue("BindingTransportClientCredentialType", out tmpString))
                                svcConfig.ap_BindingTransportClientCredentialTypeDescription = tmpString;

                            if (kvpDict.TryGetValue("Partition", out tmpString))
                                svcConfig.ap_Partition = tmpString;
                            if (kvpDict.TryGetValue("TechnologyService", out tmpString))
                                svcConfig.ap_TechnologyService = tmpString;
                            if (kvpDict.TryGetValue("Language", out tmpString))
                                svcConfig.ap_Language = tmpString;

                            // Add throws for a second service with the same tag name. The
                            // surrounding catch skips it, so the first definition in the document
                            // wins.
                            _ServiceParameters.Add(svcConfig.ap_Name, svcConfig);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception e)
                {
                    // In dynamic mode a failure is swallowed and whatever _ServiceParameters
                    // holds, possibly null, is returned; callers then have to supply addresses
                    // through the am_Set methods. Outside dynamic mode the failure is logged and
                    // rethrown.
                    if (!ap_SetConnectionParmsDynamically)
                    {
                        am_ReportError(
                            typeof(AB_DataPropertyController).FullName,
                            "am_GetConnectionParms catch", e.ToString());
                        throw e;
                    }
                }
            }
            return _ServiceParameters;
        }

        static Dictionary<string, AB_ServiceConfiguration> _ServiceParameters;
        /// <summary>
        /// Tag names of the four service elements in Services.config that back the accelerator and
        /// system BP and DAL properties. When those properties read from config, they index
        /// am_GetServiceParameters with these names. A missing element then makes them throw
        /// KeyNotFoundException.
        /// </summary>
        const string _AcceleratorBpTag = "accelerator.bp";
        const string _AcceleratorDalTag = "accelerator.dal";
        const string _SystemBpTag = "system.bp";
        const string _SystemDalTag = "system.dal";

        private static XDocument _GetWebServicesDoc()
        {
            try
            {
                var asmAccComp = System.Reflection.Assembly.GetExecutingAssembly();
                var aaCp = asmAccComp.EscapedCodeBase.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var uri = "";
                for (int ind = 0; ind < (aaCp.Length - 1); ind++)
                    if (ind == 0) { continue; }
                    else uri += (aaCp[ind] + "/");
                uri = "file:///" + uri + "Services.config";
                // A failed load is silently ignored here, unlike in am_GetConnectionParamDoc, and
                // the embedded resource is tried next.
                return XDocument.Load(uri);
            }
            catch
            {

            }

            //open the Services.config from embedded resource
            var entryAsm = System.Reflection.Assembly.GetEntryAssembly();
            // With no entry assembly, the AssemblyNameWithServicesConfig setting names the
            // assembly to search. A missing setting throws InvalidOperationException, and an
            // assembly that cannot be found throws below.
            if (entryAsm == null)
            {
                if (string.IsNullOrEmpty(am_GetConfigurationValue("AssemblyNameWithServicesConfig")))
                    throw new InvalidOperationException(
                        "If the Services.config file is not set to be copied to the output folder, there must be an AppSetting with key: 'AssemblyNameWithServicesConfig' in the web.config file");
                entryAsm = _GetAssembly(am_GetConfigurationValue("AssemblyNameWithServicesConfig"));
            }
            if (entryAsm == null)
                throw new Exception("Could not find the Services.config file, or could not find assembly with connection params named " +
                    am_GetConfigurationValue("AssemblyNameWithServicesConfig"));

            // get all the embedded resources about the assembly
            string[] resourceNames = entryAsm.GetManifestResourceNames();
            string connectionParmsResoureName = null;
            // The first resource whose name contains "Services" (case-sensitive) is used. Any
            // other resource with that word in its name that is listed first is picked instead.
            foreach (var resourceName in resourceNames)
            {
                if (resourceName.Contains("Services"))
                {
                    connectionParmsResoureName = resourceName;
                    break;
                }
            }

            if (connectionParmsResoureName == null)
            {
                throw new System.IO.FileNotFoundException("Could no find file or or Embedded Resource Named: Services.config");
            }

            using (var connectionParmsStream = entryAsm.GetManifestResourceStream(connectionParmsResoureName))
            {
                // create a stream reader for the file
                using (var reader = new StreamReader(connectionParmsStream))
                {
                    // turn the file to string
                    var content = reader.ReadToEnd();
                    // turn the string to stringreader
                    return XDocument.Load(new StringReader(content));
                }
            }
        }

        /// <summary>
        /// Switch that governs every am_Set method in this class and the getters they feed. While
        /// false, the setters throw and each getter takes its value from Services.config. While
        /// true, a stored value wins once it is set, and config only fills a value that is still
        /// missing.
        /// </summary>
        public static bool ap_SetConnectionParmsDynamically { get; set; }

        private static string _AcceleratorBPAddress;
        private static string _AcceleratorDALAddress;
        private static string _SystemBPAddress;
        private static string _SystemDALAddress;

        public static void am_SetAcceleratorBPAddress(string acceleratorBPAddress)
        {
            // ap_SetConnectionParmsDynamically must be set to true first; otherwise this throws
            // and nothing is stored. The same guard sits on every am_Set method in this group.
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorBPAddress = acceleratorBPAddress;
        }
        public static void am_SetAcceleratorDALAddress(string acceleratorDALAddress)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorDALAddress = acceleratorDALAddress;
        }
        public static void am_SetSystemBPAddress(string systemBPAddress)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemBPAddress = systemBPAddress;
        }
        public static void am_SetSystemDALAddress(string systemDALAddress)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemDALAddress = systemDALAddress;
        }

        public static string ap_AcceleratorBPAddress
        {
            get
            {
                // With dynamic mode off, the address is taken again from the cached service
                // configuration on every read, overwriting the field. Either way, a non-empty
                // address gets one trailing slash added when it lacks one: ".../bp" becomes
                // ".../bp/", and ".../bp/" is unchanged. A missing accelerator.bp entry throws
                // KeyNotFoundException.
                if (!ap_SetConnectionParmsDynamically || string.IsNullOrEmpty(_AcceleratorBPAddress))
                {
                    _AcceleratorBPAddress = am_GetServiceParameters()[_AcceleratorBpTag].ap_Address;
                    if (!string.IsNullOrEmpty(_AcceleratorBPAddress))
                    {
                        if (_AcceleratorBPAddress[_AcceleratorBPAddress.Length - 1] != '/')
                        {
                            _AcceleratorBPAddress += "/";
                        }
                    }
                }
                return _AcceleratorBPAddress;
            }
        }

        public static string ap_AcceleratorDALAddress
        {
            get
            {
                // Same rule as ap_AcceleratorBPAddress for the accelerator.dal entry. Config is
                // used on every read unless dynamic mode holds a non-empty value, and a trailing
                // slash is added when missing.
                if (!ap_SetConnectionParmsDynamically || string.IsNullOrEmpty(_AcceleratorDALAddress))
                {
                    _AcceleratorDALAddress = am_GetServiceParameters()[_AcceleratorDalTag].ap_Address;
                    if (!string.IsNullOrEmpty(_AcceleratorDALAddress))
                    {
                        if (_AcceleratorDALAddress[_AcceleratorDALAddress.Length - 1] != '/')
                        {
                            _AcceleratorDALAddress += "/";
                        }
                    }
                }
                return _AcceleratorDALAddress;

            }
        }

        public static string ap_SystemBPAddress
        {
            get
            {
                // System BP address from the system.bp entry, with the same dynamic-mode override
                // and trailing-slash rule as the accelerator address. ap_SystemBpConnectionType
                // also checks this field to decide whether its own stored override applies.
                if (!ap_SetConnectionParmsDynamically || string.IsNullOrEmpty(_SystemBPAddress))
                {
                    _SystemBPAddress = am_GetServiceParameters()[_SystemBpTag].ap_Address;
                    if (!string.IsNullOrEmpty(_SystemBPAddress))
                    {
                        if (_SystemBPAddress[_SystemBPAddress.Length - 1] != '/')
                        {
                            _SystemBPAddress += "/";
                        }
                    }
                }
                return _SystemBPAddress;
            }
        }
        public static string ap_SystemDALAddress
        {
            get
            {
                // System DAL address from system.dal, with the same override and slash rules. Its
                // field also gates ap_SystemDalConnectionType.
                if (!ap_SetConnectionParmsDynamically || string.IsNullOrEmpty(_SystemDALAddress))
                {
                    _SystemDALAddress = am_GetServiceParameters()[_SystemDalTag].ap_Address;
                    if (!string.IsNullOrEmpty(_SystemDALAddress))
                    {
                        if (_SystemDALAddress[_SystemDALAddress.Length - 1] != '/')
                        {
                            _SystemDALAddress += "/";
                        }
                    }
                }
                return _SystemDALAddress;
            }
        }

        private static string _AcceleratorBpBindingType;
        private static string _SystemBpBindingType;
        private static string _AcceleratorDalBindingType;
        private static string _SystemDalBindingType;

        public static void am_SetAcceleratorBpBindingType(string bindingType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorBpBindingType = bindingType;
        }
        public static string ap_AcceleratorBpBindingType
        {

            get
            {
                // Unlike the addresses, the override test here is against null. In dynamic mode,
                // even an empty string set through am_SetAcceleratorBpBindingType is kept. A null
                // from config becomes BasicHttpBindingType, and any other text is passed to
                // _GetBindingFromConfigString as is.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorBpBindingType == null)
                {
                    _AcceleratorBpBindingType = am_GetServiceParameters()[_AcceleratorBpTag].ap_BindingType;
                    if (_AcceleratorBpBindingType == null)
                    {
                        _AcceleratorBpBindingType = BasicHttpBindingType;
                    }
                }
                return _AcceleratorBpBindingType;
            }
        }

        public static void am_SetSystemBpBindingType(string bindingType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemBpBindingType = bindingType;
        }
        public static string ap_SystemBpBindingType
        {

            get
            {
                // Same null-based override and BasicHttpBindingType default as
                // ap_AcceleratorBpBindingType, from the system.bp entry.
                if (!ap_SetConnectionParmsDynamically || _SystemBpBindingType == null)
                {
                    _SystemBpBindingType = am_GetServiceParameters()[_SystemBpTag].ap_BindingType;
                    if (_SystemBpBindingType == null)
                    {
                        _SystemBpBindingType = BasicHttpBindingType;
                    }
                }
                return _SystemBpBindingType;
            }
        }

        public static void am_SetAcceleratorDalBindingType(string bindingType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorDalBindingType = bindingType;
        }
        public static string ap_AcceleratorDalBindingType
        {

            get
            {
                // Same null-based override and BasicHttpBindingType default as
                // ap_AcceleratorBpBindingType, from the accelerator.dal entry.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorDalBindingType == null)
                {
                    _AcceleratorDalBindingType = am_GetServiceParameters()[_AcceleratorDalTag].ap_BindingType;
                    if (_AcceleratorDalBindingType == null)
                    {
                        _AcceleratorDalBindingType = BasicHttpBindingType;
                    }
                }
                return _AcceleratorDalBindingType;
            }
        }

        public static void am_SetSystemDalBindingType(string bindingType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemDalBindingType = bindingType;
        }
        public static string ap_SystemDalBindingType
        {

            get
            {
                // Same null-based override and BasicHttpBindingType default as
                // ap_AcceleratorBpBindingType, from the system.dal entry.
                if (!ap_SetConnectionParmsDynamically || _SystemDalBindingType == null)
                {
                    _SystemDalBindingType = am_GetServiceParameters()[_SystemDalTag].ap_BindingType;
                    if (_SystemDalBindingType == null)
                    {
                        _SystemDalBindingType = BasicHttpBindingType;
                    }
                }
                return _SystemDalBindingType;
            }
        }

        private static SecurityMode? _AcceleratorBpBindingSecurityMode;
        private static SecurityMode? _SystemBpBindingSecurityMode;
        private static SecurityMode? _AcceleratorDalBindingSecurityMode;
        private static SecurityMode? _SystemDalBindingSecurityMode;

        public static void am_SetAcceleratorBpBindingSecurityMode(SecurityMode securityMode)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorBpBindingSecurityMode = securityMode;
        }
        public static SecurityMode ap_AcceleratorBpBindingSecurityMode
        {
            get
            {
                // In dynamic mode a stored mode wins. Otherwise, or while nothing is stored, the
                // mode comes from the accelerator.bp configuration, and null is stored as
                // SecurityMode.None.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorBpBindingSecurityMode == null)
                {
                    _AcceleratorBpBindingSecurityMode = am_GetServiceParameters()[_AcceleratorBpTag].ap_BindingSecurityMode;
                    if (_AcceleratorBpBindingSecurityMode == null)
                    {
                        _AcceleratorBpBindingSecurityMode = SecurityMode.None;
                    }
                }
                return (SecurityMode)_AcceleratorBpBindingSecurityMode;
            }
        }

        public static void am_SetSystemBpBindingSecurityMode(SecurityMode securityMode)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemBpBindingSecurityMode = securityMode;
        }
        public static SecurityMode ap_SystemBpBindingSecurityMode
        {
            get
            {
                // Same override and SecurityMode.None default as the accelerator BP mode, from the
                // system.bp entry.
                if (!ap_SetConnectionParmsDynamically || _SystemBpBindingSecurityMode == null)
                {
                    _SystemBpBindingSecurityMode = am_GetServiceParameters()[_SystemBpTag].ap_BindingSecurityMode;
                    if (_SystemBpBindingSecurityMode == null)
                    {
                        _SystemBpBindingSecurityMode = SecurityMode.None;
                    }
                }
                return (SecurityMode)_SystemBpBindingSecurityMode;
            }
        }

        public static void am_SetAcceleratorDalBindingSecurityMode(SecurityMode securityMode)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorDalBindingSecurityMode = securityMode;
        }
        public static SecurityMode ap_AcceleratorDalBindingSecurityMode
        {
            get
            {
                // Same override and SecurityMode.None default as the accelerator BP mode, from the
                // accelerator.dal entry.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorDalBindingSecurityMode == null)
                {
                    _AcceleratorDalBindingSecurityMode = am_GetServiceParameters()[_AcceleratorDalTag].ap_BindingSecurityMode;
                    if (_AcceleratorDalBindingSecurityMode == null)
                    {
                        _AcceleratorDalBindingSecurityMode = SecurityMode.None;
                    }
                }
                return (SecurityMode)_AcceleratorDalBindingSecurityMode;
            }
        }

        public static void am_SetSystemDalBindingSecurityMode(SecurityMode securityMode)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemDalBindingSecurityMode = securityMode;
        }
        public static SecurityMode ap_SystemDalBindingSecurityMode
        {
            get
            {
                // Same override and SecurityMode.None default as the accelerator BP mode, from the
                // system.dal entry.
                if (!ap_SetConnectionParmsDynamically || _SystemDalBindingSecurityMode == null)
                {
                    _SystemDalBindingSecurityMode = am_GetServiceParameters()[_SystemDalTag].ap_BindingSecurityMode;
                    if (_SystemDalBindingSecurityMode == null)
                    {
                        _SystemDalBindingSecurityMode = SecurityMode.None;
                    }
                }
                return (SecurityMode)_SystemDalBindingSecurityMode;
            }
        }

        private static HttpClientCredentialType? _AcceleratorBpBindingTransportClientCredentialType;
        private static HttpClientCredentialType? _SystemBpBindingTransportClientCredentialType;
        private static HttpClientCredentialType? _AcceleratorDalBindingTransportClientCredentialType;
        private static HttpClientCredentialType? _SystemDalBindingTransportClientCredentialType;

        public static void am_SetAcceleratorBpBindingTransportClientCredentialType(HttpClientCredentialType httpClientCredentialType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorBpBindingTransportClientCredentialType = httpClientCredentialType;
        }
        public static HttpClientCredentialType ap_AcceleratorBpBindingTransportClientCredentialType
        {
            get
            {
                // The credential type follows the same pattern, defaulting to
                // HttpClientCredentialType.None. It only reaches a binding when the security mode
                // is Transport. For NetTcpBinding, its name must also exist in
                // TcpClientCredentialType.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorBpBindingTransportClientCredentialType == null)
                {
                    _AcceleratorBpBindingTransportClientCredentialType = am_GetServiceParameters()[_AcceleratorBpTag].ap_BindingTransportClientCredentialType;
                    if (_AcceleratorBpBindingTransportClientCredentialType == null)
                    {
                        _AcceleratorBpBindingTransportClientCredentialType = HttpClientCredentialType.None;
                    }
                }
                return (HttpClientCredentialType)_AcceleratorBpBindingTransportClientCredentialType;
            }
        }

        public static void am_SetSystemBpBindingTransportClientCredentialType(HttpClientCredentialType httpClientCredentialType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemBpBindingTransportClientCredentialType = httpClientCredentialType;
        }
        public static HttpClientCredentialType ap_SystemBpBindingTransportClientCredentialType
        {
            get
            {
                // Same override and None default as the accelerator BP credential type, from the
                // system.bp entry.
                if (!ap_SetConnectionParmsDynamically || _SystemBpBindingTransportClientCredentialType == null)
                {
                    _SystemBpBindingTransportClientCredentialType = am_GetServiceParameters()[_SystemBpTag].ap_BindingTransportClientCredentialType;
                    if (_SystemBpBindingTransportClientCredentialType == null)
                    {
                        _SystemBpBindingTransportClientCredentialType = HttpClientCredentialType.None;
                    }
                }
                return (HttpClientCredentialType)_SystemBpBindingTransportClientCredentialType;
            }
        }

        public static void am_SetAcceleratorDalBindingTransportClientCredentialType(HttpClientCredentialType httpClientCredentialType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorDalBindingTransportClientCredentialType = httpClientCredentialType;
        }
        public static HttpClientCredentialType ap_AcceleratorDalBindingTransportClientCredentialType
        {
            get
            {
                // Same override and None default as the accelerator BP credential type, from the
                // accelerator.dal entry.
                if (!ap_SetConnectionParmsDynamically || _AcceleratorDalBindingTransportClientCredentialType == null)
                {
                    _AcceleratorDalBindingTransportClientCredentialType = am_GetServiceParameters()[_AcceleratorDalTag].ap_BindingTransportClientCredentialType;
                    if (_AcceleratorDalBindingTransportClientCredentialType == null)
                    {
                        _AcceleratorDalBindingTransportClientCredentialType = HttpClientCredentialType.None;
                    }
                }
                return (HttpClientCredentialType)_AcceleratorDalBindingTransportClientCredentialType;
            }
        }

        public static void am_SetSystemDalBindingTransportClientCredentialType(HttpClientCredentialType httpClientCredentialType)
        {
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _SystemDalBindingTransportClientCredentialType = httpClientCredentialType;
        }
        public static HttpClientCredentialType ap_SystemDalBindingTransportClientCredentialType
        {
            get
            {
                // Same override and None default as the accelerator BP credential type, from the
                // system.dal entry.
                if (!ap_SetConnectionParmsDynamically || _SystemDalBindingTransportClientCredentialType == null)
                {
                    _SystemDalBindingTransportClientCredentialType = am_GetServiceParameters()[_SystemDalTag].ap_BindingTransportClientCredentialType;
                    if (_SystemDalBindingTransportClientCredentialType == null)
                    {
                        _SystemDalBindingTransportClientCredentialType = HttpClientCredentialType.None;
                    }
                }
                return (HttpClientCredentialType)_SystemDalBindingTransportClientCredentialType;
            }
        }

        public static string am_GetBPAddressByKey(string Key)
        {
            // "A4DNBP" maps straight to the accelerator BP address, whose trailing slash is
            // normalized. Any other non-blank key picks the first service configuration whose Key
            // attribute equals it (case-sensitive). That address is returned unaltered, with no
            // slash added. A blank or unmatched key falls back to the system BP address.
            if (Key == "A4DNBP") return ap_AcceleratorBPAddress;
            if (!string.IsNullOrWhiteSpace(Key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == Key);
                if (svc != null) return svc.ap_Address;
            }

            return ap_SystemBPAddress;
        }

        public static string am_GetDALAddressByKey(string Key)
        {
            // Same lookup as am_GetBPAddressByKey, with "A4DNDAL" as the accelerator shortcut and
            // the system DAL address as the fallback.
            if (Key == "A4DNDAL") return ap_AcceleratorDALAddress;
            if (!string.IsNullOrWhiteSpace(Key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == Key);
                if (svc != null) return svc.ap_Address;
            }
            return ap_SystemDALAddress;
        }

        public static AB_ConnectionType am_GetBPConnectionTypeByKey(string Key)
        {
            // Same three-way choice as am_GetBPAddressByKey: the "A4DNBP" shortcut, then the first
            // service whose Key matches, then the system BP connection type.
            if (Key == "A4DNBP") return ap_AcceleratorBpConnectionType;
            if (!string.IsNullOrWhiteSpace(Key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == Key);
                if (svc != null) return svc.ap_ConnectionType;
            }
            return ap_SystemBpConnectionType;
        }

        public static AB_ConnectionType am_GetDALConnectionTypeByKey(string Key)
        {
            // DAL counterpart of am_GetBPConnectionTypeByKey, using "A4DNDAL" and falling back to
            // the system DAL connection type.
            if (Key == "A4DNDAL") return ap_AcceleratorDalConnectionType;
            if (!string.IsNullOrWhiteSpace(Key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == Key);
                if (svc != null) return svc.ap_ConnectionType;
            }
            return ap_SystemDalConnectionType;
        }

        public static System.ServiceModel.Channels.Binding am_GetBPBindingByKey(string key)
        {
            // Each call builds a new Binding. A non-blank key that matches no service still takes
            // this branch. Each of the three ByKey lookups then falls back to the system BP
            // values, so the result has the same settings as ap_SystemBpBinding.
            if (key == "A4DNBP")
                return ap_AcceleratorBpBinding;
            if (!string.IsNullOrWhiteSpace(key))
            {
                return _GetBindingFromConfigString(am_GetBpBindingTypeByKey(key),
                                                  am_GetBpBindingSecurityModeByKey(key),
                                                  am_GetBpBindingTransportClientCredentialTypeByKey(key));
            }
            return ap_SystemBpBinding;
        }

        public static System.ServiceModel.Channels.Binding am_GetDALBindingByKey(string key)
        {
            // DAL counterpart. An unmatched non-blank key yields a binding with the system DAL
            // settings.
            if (key == "A4DNDAL")
                return ap_AcceleratorDalBinding;
            if (!string.IsNullOrWhiteSpace(key))
            {
                return _GetBindingFromConfigString(am_GetDalBindingTypeByKey(key),
                                                  am_GetDalBindingSecurityModeByKey(key),
                                                  am_GetDalBindingTransportClientCredentialTypeByKey(key));
            }
            return ap_SystemDalBinding;
        }

        public static string am_GetBpBindingTypeByKey(string key)
        {
            // A matched service's binding type is returned as stored, possibly null, with no
            // BasicHttpBindingType default. _GetBindingFromConfigString treats null as basic HTTP.
            if (key == "A4DNBP") return ap_AcceleratorBpBindingType;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingType;
            }
            return ap_SystemBpBindingType;
        }

        public static string am_GetDalBindingTypeByKey(string key)
        {
            // DAL counterpart of am_GetBpBindingTypeByKey, with the same handling of a null
            // binding type.
            if (key == "A4DNDAL") return ap_AcceleratorDalBindingType;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingType;
            }
            return ap_SystemDalBindingType;
        }

        public static SecurityMode am_GetBpBindingSecurityModeByKey(string key)
        {
            // Order of choice: the "A4DNBP" shortcut, then the first service with a matching Key,
            // then the system BP security mode.
            if (key == "A4DNBP") return (SecurityMode)ap_AcceleratorBpBindingSecurityMode;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingSecurityMode;
            }
            return (SecurityMode)ap_SystemBpBindingSecurityMode;
        }

        public static SecurityMode am_GetDalBindingSecurityModeByKey(string key)
        {
            // DAL counterpart: the "A4DNDAL" shortcut, then a matching service, then the system
            // DAL security mode.
            if (key == "A4DNDAL") return (SecurityMode)ap_AcceleratorDalBindingSecurityMode;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingSecurityMode;
            }
            return (SecurityMode)ap_SystemDalBindingSecurityMode;
        }

        public static HttpClientCredentialType am_GetBpBindingTransportClientCredentialTypeByKey(string key)
        {
            // Order of choice: the "A4DNBP" shortcut, then a matching service, then the system BP
            // credential type.
            if (key == "A4DNBP")
                return (HttpClientCredentialType)ap_AcceleratorBpBindingTransportClientCredentialType;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingTransportClientCredentialType;
            }
            return (HttpClientCredentialType)ap_SystemBpBindingTransportClientCredentialType;
        }

        public static HttpClientCredentialType am_GetDalBindingTransportClientCredentialTypeByKey(string key)
        {
            // Order of choice: the "A4DNDAL" shortcut, then a matching service, then the system
            // DAL credential type.
            if (key == "A4DNDAL")
                return (HttpClientCredentialType)ap_AcceleratorDalBindingTransportClientCredentialType;
            if (!string.IsNullOrWhiteSpace(key))
            {
                var svc = am_GetServiceParameters().Values.FirstOrDefault(i => i.ap_Key == key);
                if (svc != null) return svc.ap_BindingTransportClientCredentialType;
            }
            return (HttpClientCredentialType)ap_SystemDalBindingTransportClientCredentialType;
        }

        /// <summary>
        /// Stored override for ap_SystemBpConnectionType, consulted only in dynamic mode.
        /// </summary>
        private static AB_ConnectionType _SystemBpConnectionType;
        public static void am_SystemBpConnectionType(AB_ConnectionType systemBpConnectionType)
        {
            // Like the other setters, this requires dynamic mode. The stored type is only returned
            // while _SystemBPAddress is non-empty, so the address has to be set as well for the
            // override to be seen.
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a commection parameter dynamically if ap_SetConnectionParmsDinamically is not set to true");
            _SystemBpConnectionType = systemBpConnectionType;
        }
        private static AB_ConnectionType _SystemDalConnectionType;
        public static void am_SystemDalConnectionType(AB_ConnectionType systemDalConnectionType)
        {
            // DAL counterpart. The stored type is used only while _SystemDALAddress is non-empty.
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a commection parameter dynamically if ap_SetConnectionParmsDinamically is not set to true");
            _SystemDalConnectionType = systemDalConnectionType;
        }
        private static AB_ConnectionType _AcceleratorBpConnectionType;
        public static void am_AcceleratorBpConnectionType(AB_ConnectionType acceleratorBpConnectionType)
        {
            // The stored accelerator BP type is used only while _AcceleratorBPAddress is
            // non-empty.
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorBpConnectionType = acceleratorBpConnectionType;
        }
        private static AB_ConnectionType _AcceleratorDalConnectionType;
        public static void am_AcceleratorDalConnectionType(AB_ConnectionType acceleratorDalConnectionType)
        {
            // The stored accelerator DAL type is used only while _AcceleratorDALAddress is
            // non-empty.
            if (!ap_SetConnectionParmsDynamically) throw new Exception("Cannot set a connection parameter dynamically if ap_SetConnectionParmsDynamically is not set to true");
            _AcceleratorDalConnectionType = acceleratorDalConnectionType;
        }

        public static AB_ConnectionType ap_SystemBpConnectionType
        {
            get
            {
                // Falls back to the system.bp configuration whenever dynamic mode is off or
                // _SystemBPAddress is empty. Any non-empty field counts, including one filled from
                // config by an earlier read of ap_SystemBPAddress. In that case the stored
                // connection type is returned even if am_SystemBpConnectionType was never called,
                // giving the enum's zero value.
                if (!ap_SetConnectionParmsDynamically || String.IsNullOrEmpty(_SystemBPAddress))
                {
                    return am_GetServiceParameters()[_SystemBpTag].ap_ConnectionType;
                }
                return _SystemBpConnectionType;
            }
        }

        public static AB_ConnectionType ap_SystemDalConnectionType
        {
            get
            {
                // Same choice as ap_SystemBpConnectionType, gated on _SystemDALAddress and falling
                // back to the system.dal entry.
                if (!ap_SetConnectionParmsDynamically || String.IsNullOrEmpty(_SystemDALAddress))
                {
                    return am_GetServiceParameters()[_SystemDalTag].ap_ConnectionType;
                }
                return _SystemDalConnectionType;
            }
        }


        public static AB_ConnectionType ap_AcceleratorBpConnectionType
        {
            get
            {
                // Same choice as ap_SystemBpConnectionType, gated on _AcceleratorBPAddress and
                // falling back to the accelerator.bp entry.
                if (!ap_SetConnectionParmsDynamically || String.IsNullOrEmpty(_AcceleratorBPAddress))
                {
                    return am_GetServiceParameters()[_AcceleratorBpTag].ap_ConnectionType;
                }
                return _AcceleratorBpConnectionType;
            }
        }

        public static AB_ConnectionType ap_AcceleratorDalConnectionType
        {
            get
            {
                // Same choice as ap_SystemBpConnectionType, gated on _AcceleratorDALAddress and
                // falling back to the accelerator.dal entry.
                if (!ap_SetConnectionParmsDynamically || String.IsNullOrEmpty(_AcceleratorDALAddress))
                {
                    return am_GetServiceParameters()[_AcceleratorDalTag].ap_ConnectionType;
                }
                return _AcceleratorDalConnectionType;
            }
        }

        static string _AcceleratorDALLanguage;

        public static string ap_AcceleratorDALLanguage
        {

            get
            {
                // Cached once non-empty and read straight from config, with no dynamic-mode
                // override. A null or empty language is looked up again on each read.
                if (String.IsNullOrEmpty(_AcceleratorDALLanguage))
                {
                    _AcceleratorDALLanguage = am_GetServiceParameters()[_AcceleratorDalTag].ap_Language;
                }
                return _AcceleratorDALLanguage;
            }

        }

        static string _SystemDALLanguage;

        public static string ap_SystemDALLanguage
        {

            get
            {
                // Same caching as ap_AcceleratorDALLanguage, from the system.dal entry.
                if (String.IsNullOrEmpty(_SystemDALLanguage))
                {
                    _SystemDALLanguage = am_GetServiceParameters()[_SystemDalTag].ap_Language;
                }
                return _SystemDALLanguage;
            }

        }

        static string _AcceleratorDALPartition;

        public static string ap_AcceleratorDALPartition
        {

            get
            {
                // Cached once non-empty from the accelerator.dal entry, with no dynamic-mode
                // override. An empty partition is looked up again on each read.
                if (String.IsNullOrEmpty(_AcceleratorDALPartition))
                {
                    _AcceleratorDALPartition = am_GetServiceParameters()[_AcceleratorDalTag].ap_Partition;
                }
                return _AcceleratorDALPartition;
            }

        }

        static string _SystemDALPartition;

        public static string ap_SystemDALPartition
        {

            get
            {
                // Same caching as ap_AcceleratorDALPartition, from the system.dal entry.
                if (String.IsNullOrEmpty(_SystemDALPartition))
                {
                    _SystemDALPartition = am_GetServiceParameters()[_SystemDalTag].ap_Partition;
                }
                return _SystemDALPartition;
            }

        }

        static string _AcceleratorDALTechnologyService;

        public static string ap_AcceleratorDALTechnologyService
        {

            get
            {
                // Cached once non-empty from the accelerator.dal entry, with no dynamic-mode
                // override.
                if (String.IsNullOrEmpty(_AcceleratorDALTechnologyService))
                {
                    _AcceleratorDALTechnologyService = am_GetServiceParameters()[_AcceleratorDalTag].ap_TechnologyService;
                }
                return _AcceleratorDALTechnologyService;
            }

        }

        static string _SystemDALTechnologyService;

        public static string ap_SystemDALTechnologyService
        {

            get
            {
                // Same caching as ap_AcceleratorDALTechnologyService, from the system.dal entry.
                if (String.IsNullOrEmpty(_SystemDALTechnologyService))
                {
                    _SystemDALTechnologyService = am_GetServiceParameters()[_SystemDalTag].ap_TechnologyService;
                }
                return _SystemDALTechnologyService;
            }

        }


        /// <summary>
        /// Binding type name that _GetBindingFromConfigString matches for basic HTTP. The binding
        /// type getters also substitute it for null.
        /// </summary>
        public const string BasicHttpBindingType = "BasicHttpBinding";

        static System.ServiceModel.Channels.Binding _GetBindingFromConfigString(string bindingString, SecurityMode securityMode, HttpClientCredentialType transportClientCredentialType)
        {
            // Only the exact, case-sensitive "NetTcpBinding" selects TCP. Null,
            // "BasicHttpBinding", "basichttpbinding" or any unknown name all produce a
            // BasicHttpBinding.
            switch (bindingString)
            {
                case "NetTcpBinding":
                    return _NetTcpBinding(securityMode, transportClientCredentialType);
                case BasicHttpBindingType:
                default:
                    return _BasicHttpBinding(securityMode, transportClientCredentialType);
            }
        }

        private static BasicHttpBinding _BasicHttpBinding(SecurityMode securityMode, HttpClientCredentialType transportClientCredentialType)
        {
            // SecurityMode is converted to BasicHttpSecurityMode by its numeric value. The four
            // SecurityMode members None, Transport, Message and TransportWithMessageCredential
            // line up with the first four BasicHttpSecurityMode members.
            var retVar = new BasicHttpBinding((BasicHttpSecurityMode)securityMode);
            //Hard Code This part since it can not be set from config
            retVar.MaxReceivedMessageSize = Int32.MaxValue;
            // MaxBufferSize and MaxReceivedMessageSize are both Int32.MaxValue, which keeps them
            // equal as WCF requires for buffered transfer.
            retVar.MaxBufferSize = Int32.MaxValue;
            retVar.MaxBufferPoolSize = Int64.MaxValue;
            // The credential type is applied only in plain Transport mode. Other modes keep the
            // binding's default transport credential type.
            if (securityMode == SecurityMode.Transport)
            {
                retVar.Security.Transport.ClientCredentialType = transportClientCredentialType;
            }
            // int.MaxValue milliseconds is about 24 days, 20 hours and 31 minutes.
            retVar.SendTimeout = TimeSpan.FromMilliseconds(int.MaxValue); // Mono sets HttpWebRequest.Timeout from it (an int)
            // The other three timeouts are TimeSpan.MaxValue, so opening, receiving and closing
            // are not limited by any practical timeout.
            retVar.ReceiveTimeout = TimeSpan.MaxValue;
            retVar.OpenTimeout = TimeSpan.MaxValue;
            retVar.CloseTimeout = TimeSpan.MaxValue;

            retVar.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            retVar.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            // String and array lengths in the reader quotas are effectively unbounded at
            // Int32.MaxValue. Depth, bytes per read and name-table size use fixed limits of 64,
            // 4096 and 16384.
            retVar.ReaderQuotas.MaxDepth = 64;
            retVar.ReaderQuotas.MaxBytesPerRead = 4096;
            retVar.ReaderQuotas.MaxNameTableCharCount = 16384;

            return retVar;
        }
        private static NetTcpBinding _NetTcpBinding(SecurityMode securityMode, HttpClientCredentialType transportClientCredentialType)
        {
            var retVar = new NetTcpBinding(securityMode);
            //Hard Code This part since it can not be set from config
            retVar.MaxReceivedMessageSize = Int32.MaxValue;
            retVar.MaxBufferSize = Int32.MaxValue;
            retVar.MaxBufferPoolSize = Int64.MaxValue;
            if (securityMode == SecurityMode.Transport)
            {
                // The HTTP credential type is mapped to TcpClientCredentialType by name, ignoring
                // case. TcpClientCredentialType only has None, Windows and Certificate. In
                // Transport mode, Basic, Digest, Ntlm or InheritedFromHost make Enum.Parse throw
                // ArgumentException.
                retVar.Security.Transport.ClientCredentialType = (TcpClientCredentialType)Enum.Parse(typeof(TcpClientCredentialType), transportClientCredentialType.ToString(), true);
            }
            // Unlike the HTTP binding, all four timeouts here, SendTimeout included, are
            // TimeSpan.MaxValue.
            retVar.SendTimeout = TimeSpan.MaxValue;
            retVar.ReceiveTimeout = TimeSpan.MaxValue;
            retVar.OpenTimeout = TimeSpan.MaxValue;
            retVar.CloseTimeout = TimeSpan.MaxValue;
            retVar.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            retVar.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            retVar.ReaderQuotas.MaxDepth = 64;
            retVar.ReaderQuotas.MaxBytesPerRead = 4096;
            retVar.ReaderQuotas.MaxNameTableCharCount = 16384;

            return retVar;
        }

        public static System.ServiceModel.Channels.Binding ap_AcceleratorBpBinding
        {
            get
            {
                // A new binding is built on each read from the three accelerator BP settings. A
                // caller can change the returned object without affecting other callers.
                return _GetBindingFromConfigString(ap_AcceleratorBpBindingType, ap_AcceleratorBpBindingSecurityMode, ap_AcceleratorBpBindingTransportClientCredentialType);
            }
        }

        public static System.ServiceModel.Channels.Binding ap_AcceleratorDalBinding
        {
            get
            {
                // Built fresh on each read from the three accelerator DAL settings.
                return _GetBindingFromConfigString(ap_AcceleratorDalBindingType, ap_AcceleratorDalBindingSecurityMode, ap_AcceleratorDalBindingTransportClientCredentialType);
            }
        }

        public static System.ServiceModel.Channels.Binding ap_SystemBpBinding
        {
            get
            {
                // Built fresh on each read from the three system BP settings. am_GetBPBindingByKey
                // falls back to it for a blank key.
                return _GetBindingFromConfigString(ap_SystemBpBindingType, ap_SystemBpBindingSecurityMode, ap_SystemBpBindingTransportClientCredentialType);
            }
        }

        public static System.ServiceModel.Channels.Binding ap_SystemDalBinding
        {
            get
            {
                // Built fresh on each read from the three system DAL settings.
                // am_GetDALBindingByKey falls back to it for a blank key.
                return _GetBindingFromConfigString(ap_SystemDalBindingType, ap_SystemDalBindingSecurityMode, ap_SystemDalBindingTransportClientCredentialType);
            }
        }

        static Assembly[] _asm;
        static Assembly[] _assemblies
        {
            get
            {
                // The assembly list is snapshotted on first use and not refreshed afterwards, so
                // assemblies loaded later are not in it. _GetAssembly falls back to Assembly.Load
                // for those.
                if (_asm == null)
                    _asm = AppDomain.CurrentDomain.GetAssemblies();
                return _asm;
            }
        }

        static Assembly _GetAssembly(string name)
        {
            Assembly assy = null;
            try
            {
                foreach (var asm in _assemblies)
                {
                    if (asm.FullName.Split(',')[0] == name)
                    {
                        assy = asm;
                        break;
                    }
                }

                if (assy == null)
                {
                    var assyName = name;
                    if (!assyName.Contains(','))
                    {
                        assyName += ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
                    }
                    assy = Assembly.Load(new AssemblyName(assyName));
                }

            }
            catch { }
            return assy;
        }

        static string _AutoGenerateElement;
        static string _XmlType;
        static string _CategoryList;
        static string _AddFieldInfo;

        /// <summary>
        /// These four settings are not cached. A non-empty setter value wins; otherwise config is
        /// read on each access and returned as is, possibly null. Setting an empty string brings
        /// back the config lookups.
        /// </summary>
        public static string ap_AutoGenerateElement { get { if (string.IsNullOrEmpty(_AutoGenerateElement)) return AB_DataPropertyController.am_GetConfigurationValue("AutoGenerateElement"); else return _AutoGenerateElement; } set { _AutoGenerateElement = value; } }
        public static string ap_XmlType { get { if (string.IsNullOrEmpty(_XmlType)) return AB_DataPropertyController.am_GetConfigurationValue("XmlType"); else return _XmlType; } set { _XmlType = value; } }
        public static string ap_CategoryList { get { if (string.IsNullOrEmpty(_CategoryList)) return AB_DataPropertyController.am_GetConfigurationValue("CategoryList"); else return _CategoryList; } set { _CategoryList = value; } }
        public static string ap_AddFieldInfo { get { if (string.IsNullOrEmpty(_AddFieldInfo)) return AB_DataPropertyController.am_GetConfigurationValue("AddFieldInfo"); else return _AddFieldInfo; } set { _AddFieldInfo = value; } }

        static bool? _UseLogonDBCredentials;
        /// <summary>
        /// If true, the system will user the ab_login_db_userid and ab_login_db_password stored
        /// in the System Profile as the login/password for the service connections rather then using
        /// hardcoded items from connectionParms.config
        /// </summary>
        public static bool ap_UseLogonDBCredentials
        {
            get
            {
                // Computed once: true only when System.UseLogonDBCredentials parses as true;
                // missing or unparsable text gives false. There is no setter, so the first read
                // fixes the value.
                if (!_UseLogonDBCredentials.HasValue)
                {
                    bool useLogonDbCredentials;
                    _UseLogonDBCredentials =
                        bool.TryParse(am_GetConfigurationValue("System.UseLogonDBCredentials"),
                                      out useLogonDbCredentials)
                            && useLogonDbCredentials;
                }
                return _UseLogonDBCredentials.Value;
            }
        }

        static bool? _GenerateErrorOnDatabaseToEntityConversionFailure;
        /// <summary>
        /// True: (Default) If there was any trouble converting data from the database format into the expected format in the Entity,
        /// System will through an exception.  If false, the invalid data is just assumed to be its default value.
        /// </summary>
        public static bool ap_GenerateErrorOnDatabaseToEntityConversionFailure
        {
            get
            {
                if (!_GenerateErrorOnDatabaseToEntityConversionFailure.HasValue)
                {
                    // Uses the bool overload of am_GetConfigurationValue with fallback true, so
                    // only a parsable "false" turns conversion errors off. The result is cached.
                    _GenerateErrorOnDatabaseToEntityConversionFailure =
                        am_GetConfigurationValue("System.GenerateErrorOnDatabaseToEntityConversionFailure", true);
                }
                return _GenerateErrorOnDatabaseToEntityConversionFailure.Value;
            }
        }

        static List<AB_ServiceAndPath> _ServicesAndPaths;
        /// <summary>
        /// Reads the custom AB_ServiceAndPathCollector section. If the section is missing or of
        /// another type, the as-cast gives null and reading RemoteDiServiceDefinitions throws
        /// NullReferenceException. The field then stays null, so the next read of
        /// ap_ServicesAndPaths tries again.
        /// </summary>
        static void _getServicesAndPaths()
        {
            var asm = Assembly.GetExecutingAssembly();
            var myConfig = System.Configuration.ConfigurationManager.GetSection("AB_ServiceAndPathCollector") as AB_ServiceAndPathCollector;
            _ServicesAndPaths = myConfig.RemoteDiServiceDefinitions;
        }
        public static List<AB_ServiceAndPath> ap_ServicesAndPaths
        {
            get
            {
                if (_ServicesAndPaths == null)
                    _getServicesAndPaths();
                return _ServicesAndPaths;
            }
        }
        static AB_FrameworkDalType? _FrameworkDalType;
        public static AB_FrameworkDalType ap_FrameworkDalType
        {
            get
            {
                // Evaluated once and cached, including the fallback. Parsing ignores case, so a
                // member name in any letter case matches. Enum.Parse also accepts a digit string
                // as a raw numeric value.
                if (_FrameworkDalType.HasValue) return (AB_FrameworkDalType)_FrameworkDalType;
                if (!string.IsNullOrEmpty(am_GetConfigurationValue("FrameworkDalType")))
                {
                    string dalType = AB_DataPropertyController.am_GetConfigurationValue("FrameworkDalType");
                    try
                    {
                        _FrameworkDalType = (AB_FrameworkDalType)Enum.Parse(typeof(AB_FrameworkDalType), dalType, true);
                    }
                    catch
                    {
                        try
                        {
                            // Builds a space-separated list of every member name for the log
                            // message. A failure while logging is swallowed, so the fallback below
                            // still applies.
                            string values = "";
                            foreach (string item in Enum.GetNames(typeof(AB_FrameworkDalType)))
                            {
                                values += item + " ";
                            }
                            am_ReportError(typeof(AB_DataPropertyController).Name,
                                           "Get of ap_FrameworkDalType",
                                           "The value for the FrameworkDalType is invalid.  The provided value was: " +
                                           dalType + " The acceptable values are: " + values +
                                           " Check the web.config for the  FrameworkDalType key to make sure a valid value has been provided.");
                        }
                        catch { }
                        // Invalid text gets the same fallback member used when the key is missing.
                        _FrameworkDalType = AB_FrameworkDalType.Daltavo;
                    }
                }
                else
                {
                    _FrameworkDalType = AB_FrameworkDalType.Daltavo;
                }
                return (AB_FrameworkDalType)_FrameworkDalType;
            }
        }

        static string _DataDALType; //TraditionalILSeries/TraditionalWinSeries

        /// <summary>
        /// Same uncached pattern as ap_AutoGenerateElement: a non-empty setter value wins;
        /// otherwise the DataDALType key is read each time.
        /// </summary>
        public static string ap_DataDALType { get { if (string.IsNullOrEmpty(_DataDALType)) return AB_DataPropertyController.am_GetConfigurationValue("DataDALType"); else return _DataDALType; } set { _DataDALType = value; } }

        static int _recordsPerBatch = 0;
        public static int ap_RecordsPerBatch
        {
            get
            {
                // Zero means "not loaded". A missing or unparsable key stores 1. A configured "0"
                // parses to 0 and cannot be told apart from unloaded, so it is re-read and
                // returned as 0 each time. Negative values are cached as given. A setter call with
                // 0 sends the next read back to config.
                if (_recordsPerBatch == 0)
                {
                    int retVal;
                    if (int.TryParse(am_GetConfigurationValue("System.RecordsPerBatch"), out retVal))
                    {
                        _recordsPerBatch = retVal;
                    }
                    else
                    {
                        _recordsPerBatch = 1;
                    }
                }
                return _recordsPerBatch;
            }
            set { _recordsPerBatch = value; }
        }


        static bool? _AliasFieldNamesInQueries;
        public static bool ap_AliasFieldNamesInQueries
        {
            get
            {
                if (!_AliasFieldNamesInQueries.HasValue)
                {
                    bool val = true;
                    // Default true for missing or unparsable text; cached, with no setter.
                    if (!bool.TryParse(am_GetConfigurationValue("Dal.AliasFieldNamesInQueries"), out val))
                    {
                        val = true;
                    }
                    _AliasFieldNamesInQueries = val;
                }
                return (bool)_AliasFieldNamesInQueries;
            }
        }

        static bool? UseUppercaseWhereStrings;
        public static bool ap_UseUppercaseWhereStrings
        {
            get
            {
                if (!(UseUppercaseWhereStrings.HasValue))
                {
                    bool val;
                    // Besides caching the flag, this records whether config supplied it. A
                    // parsable value sets ap_UppercaseWhereStringsIsDefaulted to false. Anything
                    // else stores true and marks the value as defaulted.
                    if (bool.TryParse(am_GetConfigurationValue("Dal.UseUppercaseWhereStrings"), out val))
                    {
                        UseUppercaseWhereStrings = val;
                        ap_UppercaseWhereStringsIsDefaulted = false;
                    }
                    else
                    {
                        UseUppercaseWhereStrings = true;
                        ap_UppercaseWhereStringsIsDefaulted = true;
                    }
                }
                return (bool)UseUppercaseWhereStrings;
            }
        }

        /// <summary>
        /// Only meaningful after ap_UseUppercaseWhereStrings has been read once. Before that it
        /// holds false whatever the config says.
        /// </summary>
        public static bool ap_UppercaseWhereStringsIsDefaulted { get; private set; }

        static bool? UseUppercaseSortStrings;
        public static bool ap_UseUppercaseSortStrings
        {
            get
            {
                if (!UseUppercaseSortStrings.HasValue)
                {
                    bool val = true;
                    // Default true for missing or unparsable text; cached, with no setter.
                    if (!bool.TryParse(am_GetConfigurationValue("Dal.UseUppercaseSortStrings"), out val))
                    {
                        val = true;
                    }
                    UseUppercaseSortStrings = val;
                }
                return (bool)UseUppercaseSortStrings;
            }
        }

        static bool? _UseUppercaseSortStringsForRecordOffset;
        public static bool ap_UseUppercaseSortStringsForRecordOffset
        {
            get
            {
                if (!_UseUppercaseSortStringsForRecordOffset.HasValue)
                {
                    bool val = true;
                    // Default true for missing or unparsable text, read from its own key; cached,
                    // with no setter.
                    if (!bool.TryParse(am_GetConfigurationValue("Dal.UseUppercaseSortStringsForRecordOffset"), out val))
                    {
                        val = true;
                    }
                    _UseUppercaseSortStringsForRecordOffset = val;
                }
                return (bool)_UseUppercaseSortStringsForRecordOffset;
            }
        }

        static int? _CommandTimeout;
        public static int ap_CommandTimeout
        {
            get
            {
                if (!_CommandTimeout.HasValue)
                {
                    int val = 30;
                    // Missing or unparsable text gives 30, cached with no setter. Any parsed
                    // integer, including 0 or a negative one, is kept as is.
                    if (!int.TryParse(am_GetConfigurationValue("Dal.CommandTimeout"), out val))
                    {
                        val = 30;
                    }
                    _CommandTimeout = val;
                }
                return (int)_CommandTimeout;
            }
        }

        static List<AB_ImagePath> _ImagePaths;
        public static List<AB_ImagePath> ap_ImagePaths
        {
            get
            {
                if (_ImagePaths == null)
                {
                    // Loaded once. Each path is normalized in place on the objects the
                    // configuration section returned. If the section is missing, the null from the
                    // as-cast makes the next line throw. The error is then logged and an empty
                    // list cached, so loading is not tried again.
                    try
                    {
                        var myConfig = System.Configuration.ConfigurationManager.GetSection("AB_ImagePaths") as AB_ImagePaths;
                        _ImagePaths = myConfig.ImagePaths;
                        foreach (var item in _ImagePaths)
                        {
                            item.ap_Path = _FixImagePathIfNecessary(item.ap_Path);
                        }
                    }
                    catch (Exception e)
                    {
                        _ImagePaths = new List<AB_ImagePath>();
                        am_ReportError(typeof(AB_DataPropertyController).Name, "ap_ImagePaths get", "Error loading AB_ImagePaths section from the App.config -- Details: " + e.ToString());
                    }
                }
                return _ImagePaths;
            }
        }
        static string _FixImagePathIfNecessary(string imagePath)
        {
            //  Normalize image path by always ensuring that paths begin and end with a forward slash.
            try
            {
                // Paths are made to start and end with '/': "img" gives "/img/", "/img" gives
                // "/img/", and "/img/" is unchanged. An empty string fails the last-character
                // check and a null fails the length check. Both exceptions are swallowed and the
                // input is returned unchanged.
                if ((imagePath.Length > 0)
                    && (imagePath[0] != '/'))
                    imagePath = "/" + imagePath;
                if (imagePath[imagePath.Length - 1] != '/')
                    imagePath += "/";
            }
            catch { }
            return imagePath;
        }

        static bool _UseWPFdetails = false;

        public static bool ap_UseWPFDetails
        {
            // In-memory flag only, false until set. It is separate from ap_UseWpfDetails, which
            // returns the raw UseWpfDetails config text on each read.
            get { return _UseWPFdetails; }
            set { _UseWPFdetails = value; }
        }


        /// <summary>
        /// Not cached and not parsed. It returns the config text as is, or null when the key is
        /// missing.
        /// </summary>
        public static string ap_UseWpfDetails { get { return am_GetConfigurationValue("UseWpfDetails"); } }

        static string _ImageExtension;
        /// <summary>
        /// A non-empty setter value wins. Otherwise config is read on every access, giving "" when
        /// the key is missing or empty.
        /// </summary>
        public static string ap_ImageExtension { get { if (string.IsNullOrEmpty(_ImageExtension)) { if (!string.IsNullOrEmpty(am_GetConfigurationValue("ImageExtension"))) return AB_DataPropertyController.am_GetConfigurationValue("ImageExtension"); else return ""; } else return _ImageExtension; } set { _ImageExtension = value; } }
        static string _AppImageExtension;
        /// <summary>
        /// Same as ap_ImageExtension, except that a missing or empty key gives ap_NullStringVal
        /// instead of "".
        /// </summary>
        public static string ap_AppImageExtension { get { if (string.IsNullOrEmpty(_AppImageExtension)) { if (!string.IsNullOrEmpty(am_GetConfigurationValue("AppImageExtension"))) return AB_DataPropertyController.am_GetConfigurationValue("AppImageExtension"); else return AB_DataPropertyController.ap_NullStringVal; } else return _AppImageExtension; } set { _AppImageExtension = value; } }

        public static AB_AttachmentManager ap_AttachmentManagerConfig
        {
            get
            {
                // Looked up on every read. The as-cast gives null when the section is missing or
                // is not an AB_AttachmentManager.
                return System.Configuration.ConfigurationManager.GetSection("AB_AttachmentManager") as AB_AttachmentManager;
            }
        }
        static int? _MaxModulesPerTab = null;

        /// <summary>
        /// The maximum number of modules allowed on the same tab, minimum value is one, any value less than one will be set to one
        /// </summary>
        public static int ap_MaxModulesPerTab
        {
            get
            {
                if (!_MaxModulesPerTab.HasValue)
                {
                    int val = 10;
                    // Missing or unparsable text gives 10, and any value below 1 is raised to 1.
                    // So "0" and "-3" both give 1, and "4" gives 4. Cached, with no setter.
                    _MaxModulesPerTab = int.TryParse(am_GetConfigurationValue("System.MaxModulesPerTab"), out val) ? val : 10;
                    if ((_MaxModulesPerTab < 1) && _MaxModulesPerTab.HasValue) _MaxModulesPerTab = 1;
                }
                return (int)_MaxModulesPerTab;
            }
        }

        static bool? _EnableSwitchView = null;

        public static bool ap_EnableSwitchView
        {
            get
            {
                // Unlike the properties where a missing key is not cached, here TryParse fails on
                // a null value, so a missing key stores true straight away.
                if (_EnableSwitchView.HasValue) return _EnableSwitchView.Value;
                var configValue = am_GetConfigurationValue("System.EnableSwitchView");
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableSwitchView = parsedValue;
                return _EnableSwitchView.Value;
            }
            set { _EnableSwitchView = value; }
        }

        static bool? _UseDataPresenterBaseForContentWindow = null;

        public static bool ap_UseDataPresenterBaseForContentWindow
        {
            get
            {
                // Same as ap_EnableSwitchView: missing or unparsable text stores true.
                if (_UseDataPresenterBaseForContentWindow.HasValue) return _UseDataPresenterBaseForContentWindow.Value;
                var configValue = am_GetConfigurationValue("System.UseDataPresenterBaseForContentWindow");
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _UseDataPresenterBaseForContentWindow = parsedValue;
                return _UseDataPresenterBaseForContentWindow.Value;
            }
            set { _UseDataPresenterBaseForContentWindow = value; }
        }

        static bool? _UseBlankForZeroInGrid;

        public static bool ap_UseBlankForZeroInGrid
        {
            get
            {
                if (_UseBlankForZeroInGrid == null)
                {
                    bool d;
                    // TryParse leaves d false when it fails, so a missing or unparsable key caches
                    // false.
                    bool.TryParse(am_GetConfigurationValue("UseBlankForZeroInGrid"), out d);
                    _UseBlankForZeroInGrid = d;
                }
                return (bool)_UseBlankForZeroInGrid;
            }
        }

        public static bool ap_DisposeSearchAndSelectDialogsAutomatically
        {
            get
            {
                // Not cached: each read consults config, and missing or unparsable text gives
                // true.
                bool result;
                if (bool.TryParse(am_GetConfigurationValue("System.DisposeSearchAndSelects"), out result))
                    return result;
                else
                    return true;
            }
        }


        static bool? _EnableViewSettings = null;

        public static bool ap_EnableViewSettings
        {
            get
            {
                // Default true when the key is missing (uncached) or unparsable (cached). The
                // setter replaces the result.
                if (_EnableViewSettings.HasValue) return _EnableViewSettings.Value;
                var configValue = am_GetConfigurationValue("System.EnableViewSettings");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _EnableViewSettings = parsedValue;
                return _EnableViewSettings.Value;
            }
            set { _EnableViewSettings = value; }
        }

        static bool? _HorizontallyStretchModuleExplorerTitleOnVerticalSplit = null;

        public static bool ap_HorizontallyStretchModuleExplorerTitleOnVerticalSplit
        {
            get
            {
                // Default true when the key is missing (uncached) or unparsable (cached).
                if (_HorizontallyStretchModuleExplorerTitleOnVerticalSplit.HasValue) return _HorizontallyStretchModuleExplorerTitleOnVerticalSplit.Value;
                var configValue = am_GetConfigurationValue("System.HorizontallyStretchModuleExplorerTitleOnVerticalSplit");
                if (string.IsNullOrEmpty(configValue)) return true;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _HorizontallyStretchModuleExplorerTitleOnVerticalSplit = parsedValue;
                return _HorizontallyStretchModuleExplorerTitleOnVerticalSplit.Value;
            }
            set { _HorizontallyStretchModuleExplorerTitleOnVerticalSplit = value; }
        }

        static bool? _OpenDetailInModuleTab;
        public static bool ap_OpenDetailInModuleTab
        {
            get
            {
                if (_OpenDetailInModuleTab == null)
                {
                    // TryParse sets result to false on failure, so missing or unparsable text
                    // caches false. The setter replaces it.
                    bool result;
                    bool.TryParse(am_GetConfigurationValue("System.OpenDetailInModuleTab"), out result);
                    _OpenDetailInModuleTab = result;
                }
                return (bool)_OpenDetailInModuleTab;
            }
            set { _OpenDetailInModuleTab = value; }
        }

        static List<int> _SubBrowserTabRecordCount;

        public static List<int> ap_SubBrowserTabRecordCount
        {
            get
            {
                if (_SubBrowserTabRecordCount == null)
                {
                    // Built once. Any value containing "*ALL", in any letter case, gives the
                    // single entry 0. Otherwise each comma-separated piece that int.TryParse
                    // accepts is kept in order, and TryParse allows surrounding white space: "10,
                    // 25,x" gives [10, 25]. A missing key gives an empty list.
                    _SubBrowserTabRecordCount = new List<int>();
                    var tabRecordCounts = am_GetConfigurationValue("System.SubBrowserTabRecordCount");
                    if (!string.IsNullOrEmpty(tabRecordCounts))
                    {
                        // Cannot contain search and select record counts
                        if (tabRecordCounts.ToUpper().Contains("*ALL"))
                        {
                            _SubBrowserTabRecordCount.Add(0);
                        }
                        else
                        {
                            var recordCounts = tabRecordCounts.Split(',');
                            foreach (var count in recordCounts)
                            {
                                var intCount = 0;
                                if (int.TryParse(count, out intCount))
                                    _SubBrowserTabRecordCount.Add(intCount);
                            }
                        }
                    }
                }

                return _SubBrowserTabRecordCount;
            }
        }

        static bool? _ShowSearchTotalRecordCount;

        public static bool ap_ShowSearchTotalRecordCount
        {
            get
            {
                if (!_ShowSearchTotalRecordCount.HasValue)
                {
                    bool result;
                    // Cached: true only for a parsable "true".
                    _ShowSearchTotalRecordCount =
                        bool.TryParse(am_GetConfigurationValue("System.ShowSearchTotalRecordCount"), out result)
                        && result;
                }
                return _ShowSearchTotalRecordCount.Value;
            }
        }    

        static bool? _UseNativeGridSorting;
        public static bool ap_UseNativeGridSorting
        {
            get
            {
                if (!_UseNativeGridSorting.HasValue)
                {
                    // Uses the bool overload with fallback false; cached.
                    _UseNativeGridSorting = am_GetConfigurationValue("System.UseNativeGridSorting", false);
                }
                return _UseNativeGridSorting.Value;
            }
        }

        static int? _MaxQueryRecords;
        /// <summary>
        /// Max records that should be retrieved from the database when the
        /// software make a call to the DB.  This is basically a performance
        /// safeguard.  If there is no value then no safeguard will take place.
        /// This is a great way to prevent the Framework from hitting massive tables,
        /// or from hitting a select * from table sql call which could pull an entire
        /// table (a very large amount of data).
        /// </summary>
        public static int? ap_MaxQueryRecords
        {
            get
            {
                // Only a parsed value is cached. When the key is missing or not an integer, the
                // result is null and config is read again on the next access.
                if (!_MaxQueryRecords.HasValue)
                {
                    int result;
                    if (int.TryParse(am_GetConfigurationValue("System.MaxQueryRecords"), out result))
                    {
                        _MaxQueryRecords = result;
                    }
                }
                return _MaxQueryRecords;
            }
        }

        /// <summary>
        /// This list contains form types which are deemed unsupported, and will be filtered from the list of spooled files available via the IBM i
        /// </summary>
        private static List<string> _UnsupportedSpooledFileFormTypes;
        public static List<string> ap_UnsupportedSpooledFileFormTypes
        {
            get
            {
                if (_UnsupportedSpooledFileFormTypes == null)
                {
                    // Built once. Entries are split on commas and kept verbatim, without trimming
                    // or dropping empties: "A, B,,C" gives "A", " B", "" and "C". A missing key
                    // gives an empty list.
                    _UnsupportedSpooledFileFormTypes = new List<string>();
                    var unsupportedSpooledFileFormTypes = am_GetConfigurationValue("System.UnsupportedSpooledFileFormTypes");
                    if (!string.IsNullOrEmpty(unsupportedSpooledFileFormTypes))
                    {
                        var formTypes = unsupportedSpooledFileFormTypes.Split(',');
                        foreach (var count in formTypes)
                        {
                            _UnsupportedSpooledFileFormTypes.Add(count);
                        }
                    }
                }

                return _UnsupportedSpooledFileFormTypes;
            }
        }

        /// <summary>
        /// This list contains printer device types which are deemed unsupported, and will be filtered from the list of spooled files available via the IBM i
        /// </summary>
        private static List<string> _UnsupportedSpooledFilePrinterDeviceTypes;
        public static List<string> ap_UnsupportedSpooledFilePrinterDeviceTypes
        {
            get
            {
                if (_UnsupportedSpooledFilePrinterDeviceTypes == null)
                {
                    // Same splitting as ap_UnsupportedSpooledFileFormTypes: comma-separated,
                    // untrimmed, with empty entries kept.
                    _UnsupportedSpooledFilePrinterDeviceTypes = new List<string>();
                    var unsupportedSpooledFilePrinterDeviceTypes = am_GetConfigurationValue("System.UnsupportedSpooledFilePrinterDeviceTypes");
                    if (!string.IsNullOrEmpty(unsupportedSpooledFilePrinterDeviceTypes))
                    {
                        var formTypes = unsupportedSpooledFilePrinterDeviceTypes.Split(',');
                        foreach (var count in formTypes)
                        {
                            _UnsupportedSpooledFilePrinterDeviceTypes.Add(count);
                        }
                    }
                }

                return _UnsupportedSpooledFilePrinterDeviceTypes;
            }
        }

        static string _DatabaseTimeZone;
        /// <summary>
        /// from config
        /// </summary>
        public static string ap_DatabaseTimeZone
        {
            get
            {
                // Stored once non-empty. A missing key is looked up again on each read.
                if (string.IsNullOrEmpty(_DatabaseTimeZone))
                {
                    _DatabaseTimeZone = am_GetConfigurationValue("System.DatabaseTimeZone");
                }
                return _DatabaseTimeZone;
            }
        }

        static TimeZoneInfo _DatabaseTimeZoneInfo;
        /// <summary>
        /// Parsed from ap_DatabaseTimeZone
        /// </summary>
        public static TimeZoneInfo ap_DatabaseTimeZoneInfo
        {
            get
            {
                // Resolved once. A configured id goes to FindSystemTimeZoneById. An id the system
                // does not know, including an empty string, falls back to UTC and is logged. A
                // missing key also gives UTC with a log entry. Either way the result is cached, so
                // the log entry is written on the first read; the setter replaces the value.
                if (_DatabaseTimeZoneInfo == null)
                {
                    if (ap_DatabaseTimeZone != null)
                    {
                        try
                        {
                            _DatabaseTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(ap_DatabaseTimeZone);
                        }
                        catch (Exception e)
                        {
                            _DatabaseTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("UTC");
                            am_ReportError(typeof(AB_DataPropertyController).Name, "ap_DatabaseTimeZoneInfo", "Configuration setting 'System.DatabaseTimeZone' has an invalid value '" + ap_DatabaseTimeZone + "'; DateTimeOffset values will be written as UTC: " + e.ToString());
                        }
                    }
                    else
                    {
                        _DatabaseTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("UTC");
                        am_ReportError(typeof(AB_DataPropertyController).Name, "ap_DatabaseTimeZoneInfo", "Configuration setting 'System.DatabaseTimeZone' is missing; DateTimeOffset values will be written as UTC");
                    }
                }
                return _DatabaseTimeZoneInfo;
            }
            set
            {
                _DatabaseTimeZoneInfo = value;
            }
        }

        static AB_DateTimeConverter _DateTimeConverter;

        public static AB_DateTimeConverter ap_DateTimeConverter
        {
            get
            {
                // Created on the first read and reused. There is no setter, so every caller shares
                // the same converter instance.
                if (_DateTimeConverter == null) _DateTimeConverter = new AB_DateTimeConverter();
                return _DateTimeConverter;
            }
        }

        static AB_DateConverter _DateConverter;

        public static AB_DateConverter ap_DateConverter
        {
            get
            {
                // Created on the first read and shared by all callers, like ap_DateTimeConverter.
                if (_DateConverter == null) _DateConverter = new AB_DateConverter();
                return _DateConverter;
            }
        }

        static AB_TimeConversionHelper _TimeConverter;

        public static AB_TimeConversionHelper ap_TimeConverter
        {
            get
            {
                // Created on the first read and shared by all callers, like ap_DateTimeConverter.
                if (_TimeConverter == null) _TimeConverter = new AB_TimeConversionHelper();
                return _TimeConverter;
            }
        }

        static string _TimeFormat;

        public static string ap_SystemTimeFormat
        {
            get
            {
                // A non-empty setter value wins. Otherwise the SystemStringTimeFormat key is read
                // on every access, and the literal default below is used when it is missing or
                // empty.
                if (!string.IsNullOrEmpty(_TimeFormat))
                    return _TimeFormat;

                if (!string.IsNullOrEmpty(am_GetConfigurationValue("SystemStringTimeFormat")))
                {
                    return AB_DataPropertyController.am_GetConfigurationValue("SystemStringTimeFormat");
                }
                else
                {
                    return ("HH:MM:SS");
                }
            }
            set { _TimeFormat = value; }

        }

        static string _DateFormat;
        public static string ap_SystemDateFormat
        {
            get
            {
                // Same rule as ap_SystemTimeFormat, with the SystemStringDateFormat key and its
                // own literal default.
                if (!string.IsNullOrEmpty(_DateFormat))
                    return _DateFormat;

                if (!string.IsNullOrEmpty(am_GetConfigurationValue("SystemStringDateFormat")))
                {
                    return AB_DataPropertyController.am_GetConfigurationValue("SystemStringDateFormat");
                }
                else
                {
                    return "YYYY-MM-DD";
                }
            }
            set { _DateFormat = value; }
        }

        static string _DateTimeFormat;
        public static string ap_SystemDateTimeFormat
        {
            get
            {
                // Same rule as ap_SystemTimeFormat, with the SystemStringDateTimeFormat key and
                // its own literal default.
                if (!string.IsNullOrEmpty(_DateTimeFormat))
                    return _DateTimeFormat;

                if (!string.IsNullOrEmpty(am_GetConfigurationValue("SystemStringDateTimeFormat")))
                {
                    return AB_DataPropertyController.am_GetConfigurationValue("SystemStringDateTimeFormat");
                }
                else
                    return "YYYY-MM-DD hh:mm:ss";
            }
            set { _DateTimeFormat = value; }
        }

        static string _ErrorLogFolderName;
        public static string ap_ErrorLogFolderName
        {
            get
            {
                try
                {
                    // Cached once a non-empty value is read. An exception from the config read, or
                    // a missing or empty key, gives "AcceleratorErrorReports", which is then
                    // cached.
                    if (string.IsNullOrEmpty(_ErrorLogFolderName))
                    {
                        _ErrorLogFolderName = am_GetConfigurationValue("ErrorLogFolderName");
                    }
                }
                catch
                {
                    _ErrorLogFolderName = "AcceleratorErrorReports";
                }
                if (string.IsNullOrEmpty(_ErrorLogFolderName))
                {
                    _ErrorLogFolderName = "AcceleratorErrorReports";
                }
                return _ErrorLogFolderName;
            }
        }

        public static void am_ReportError(string ComponentName, string LocationOfError, string ErrorDescription)
        {
            // Public entry point for logging; _ReportError writes the message.
            _ReportError(ComponentName, LocationOfError, ErrorDescription);
        }

        /// <summary>
        /// Set once the first log file has been opened and its banner written. Later calls then
        /// reopen _FileName instead of choosing a file again.
        /// </summary>
        private static bool _OpenedLogFile = false;

        private static string _FileName;

        private static void _ReportError(string ComponentName, string LocationOfError, string ErrorDescription)
        {
            StreamWriter sw = null;

            // Logs go to C:\ followed by ap_ErrorLogFolderName and ap_UniqueSystemNameForRemoteDi,
            // so C:\AcceleratorErrorReports\LSA\ with the defaults. That directory is created
            // outside any try block, so a failure there propagates to the caller of
            // am_ReportError.
            string logFolderNameString = String.Format(@"C:\{0}\", ap_ErrorLogFolderName);

            if (!Directory.Exists(logFolderNameString + ap_UniqueSystemNameForRemoteDi))
                Directory.CreateDirectory(logFolderNameString + ap_UniqueSystemNameForRemoteDi);

            if (!_OpenedLogFile)
            {
                var foundCurrentErrorLog = false;
                try
                {
                    if (File.Exists(logFolderNameString + ap_UniqueSystemNameForRemoteDi + @"\ErrorLog.txt"))
                        foundCurrentErrorLog = true;
                    string filename = logFolderNameString + ap_UniqueSystemNameForRemoteDi + @"\ErrorLog.txt";
                    // The first call appends to ErrorLog.txt in that folder, creating it if
                    // needed, and remembers the path for later calls.
                    sw = new System.IO.StreamWriter(filename, true);

                    _FileName = filename;
                }
                catch
                {
                    try
                    {
                        // If ErrorLog.txt cannot be opened, a new file named ErrorLog plus the
                        // current time as yyyyMMddHHmmss is created in the alternate folder shown.
                        // Its first line records why.
                        Directory.CreateDirectory(@"C:\EnvisionErrorReports\" + ap_UniqueSystemNameForRemoteDi);
                        string filename = @"C:\EnvisionErrorReports\" + ap_UniqueSystemNameForRemoteDi + @"\ErrorLog" + DateTime.Now.ToString("yyyyMMddHHmmss")
                            + ".txt";
                        sw = new System.IO.StreamWriter(filename, true);
                        _FileName = filename;
                        sw.WriteLine("New Error Log created because the system was unable to open ErrorLog.txt");
                    }
                    catch { }

                }
                finally
                {
                    try
                    {
                        // The session banner goes to whichever file opened. If both attempts
                        // failed, sw is null and the write throws; that exception is swallowed and
                        // _OpenedLogFile stays false, so the next call tries to open a file again.
                        sw.WriteLine("");
                        sw.WriteLine("***********************************************************************************");
                        sw.WriteLine("    Data Controller Error Report started at: " + DateTime.Now.ToString());
                        sw.WriteLine("***********************************************************************************");
                        sw.WriteLine();
                        _OpenedLogFile = true;
                    }
                    catch { }
                }

            }
            else
            {
                try
                {
                    // After the first call, each report reopens the remembered file in append
                    // mode. If that fails, sw stays null and the message goes only to Trace.
                    sw = new System.IO.StreamWriter(_FileName, true);
                }
                catch
                {
                }
            }
            // Each entry is one line holding the local short date and time, the component name,
            // the location and the details.
            var desc = DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToShortTimeString()
                + " -  ComponentName: " + ComponentName + "  Location of Error: " + LocationOfError + "  Error Details: " + ErrorDescription;
            // Written to Trace only while a debugger is attached.
            Trace.WriteLineIf(Debugger.IsAttached, desc);
            if (sw != null)
            {
                // The writer is closed after every entry, so the file is not held open between
                // reports.
                sw.WriteLine(desc);
                sw.WriteLine();
                sw.Close();
                sw.Dispose();
            }

        }

        private static string _DefaultStringSearchType;

        public static string ap_DefaultStringSearchType
        {
            get
            {
                // Stored once non-empty. A missing key is looked up again on each read and returns
                // null.
                if (string.IsNullOrEmpty(_DefaultStringSearchType))
                {
                    _DefaultStringSearchType = am_GetConfigurationValue("System.DefaultStringSearchType");
                }
                return _DefaultStringSearchType;
            }
        }

        private static string _AdditionalQuerySuffixForMSSQL = null;

        public static string ap_AdditionalQuerySuffixForMSSQL
        {
            get
            {
                // Cached once non-blank. While the key is missing or white space, config is read
                // again on each access.
                if (String.IsNullOrWhiteSpace(_AdditionalQuerySuffixForMSSQL))
                {
                    _AdditionalQuerySuffixForMSSQL = am_GetConfigurationValue("System.AdditionalQuerySuffixForMSSQL");
                }
                return _AdditionalQuerySuffixForMSSQL;
            }
        }

        private static string _AdditionalQuerySuffixForDB2 = null;

        public static string ap_AdditionalQuerySuffixForDB2
        {
            get
            {
                // Same caching as the MSSQL suffix, under System.AdditionalQuerySuffixForDB2.
                if (String.IsNullOrWhiteSpace(_AdditionalQuerySuffixForDB2))
                {
                    _AdditionalQuerySuffixForDB2 = am_GetConfigurationValue("System.AdditionalQuerySuffixForDB2");
                }
                return _AdditionalQuerySuffixForDB2;
            }
        }

        private static string _AdditionalQuerySuffixForzOS = null;

        public static string ap_AdditionalQuerySuffixForzOS
        {
            get
            {
                // Same caching as the MSSQL suffix, under System.AdditionalQuerySuffixForzOS.
                if (String.IsNullOrWhiteSpace(_AdditionalQuerySuffixForzOS))
                {
                    _AdditionalQuerySuffixForzOS = am_GetConfigurationValue("System.AdditionalQuerySuffixForzOS");
                }
                return _AdditionalQuerySuffixForzOS;
            }
        }

        private static List<string> _OperationsUsingAdditionalQuerySuffix = null;
        public static IEnumerable<string> ap_AdditionalQuerySuffixOperations
        {
            get
            {
                // Built once. Entries are split on commas and trimmed, and empty entries stay:
                // "select, count,,x" gives "select", "count", "" and "x". A missing or blank key
                // gives an empty sequence.
                if (_OperationsUsingAdditionalQuerySuffix == null)
                {
                    _OperationsUsingAdditionalQuerySuffix = new List<string>();
                    string configValue = am_GetConfigurationValue("System.AdditionalQuerySuffixOperations");
                    if (!string.IsNullOrWhiteSpace(configValue))
                    {
                        var configListValues = configValue.Split(',').Select(o => o.Trim());
                        foreach (var configValueRef in configListValues)
                        {
                            _OperationsUsingAdditionalQuerySuffix.Add(configValueRef);
                        }
                    }
                }
                return _OperationsUsingAdditionalQuerySuffix;
            }
        }

        private static AB_CheckBoxMode? _CheckBoxMode = null;
        public static AB_CheckBoxMode ap_CheckBoxMode
        {
            get
            {
                // Parsed once, ignoring case; a missing or unknown name gives ThreeState.
                // Enum.TryParse also accepts a digit string as a raw numeric value.
                if (!_CheckBoxMode.HasValue)
                {
                    AB_CheckBoxMode val;
                    if (Enum.TryParse<AB_CheckBoxMode>(am_GetConfigurationValue("CheckBoxMode"), true, out val))
                    {
                        _CheckBoxMode = val;
                    }
                    else
                    {
                        _CheckBoxMode = AB_CheckBoxMode.ThreeState;
                    }
                }
                return (AB_CheckBoxMode)_CheckBoxMode;
            }
        }

        private static bool? _IgnoreDbColumnWidth = null;
        public static bool ap_IgnoreDbColumnWidth
        {
            get
            {
                if (!_IgnoreDbColumnWidth.HasValue)
                {
                    bool val = false;
                    // Cached: true only for a parsable "true".
                    _IgnoreDbColumnWidth = bool.TryParse(am_GetConfigurationValue("System.IgnoreDbColumnWidth"), out val) && val;
                }
                return (bool)_IgnoreDbColumnWidth;
            }
        }

        private static bool? _IgnoreDbColumnDescription = null;
        public static bool ap_IgnoreDbColumnDescription
        {
            get
            {
                if (!_IgnoreDbColumnDescription.HasValue)
                {
                    bool val = false;
                    // Cached: true only for a parsable "true".
                    _IgnoreDbColumnDescription = bool.TryParse(am_GetConfigurationValue("System.IgnoreDbColumnDescription"), out val) && val;

                }
                return (bool)_IgnoreDbColumnDescription;
            }
        }

        static bool? _ShowDetailedCrashErrors;

        public static bool ap_ShowDetailedCrashErrors
        {
            get
            {
                if (_ShowDetailedCrashErrors == null)
                {
                    bool result;
                    // Cached: true only for a parsable "true".
                    _ShowDetailedCrashErrors =
                        bool.TryParse(am_GetConfigurationValue("System.ShowDetailedCrashErrors"), out result) && result;
                }
                return (bool)_ShowDetailedCrashErrors;
            }
        }

        static double? _DropDownAutoCompleteDelay;

        public static double? ap_DropDownAutoCompleteDelay
        {
            get
            {
                // double.TryParse uses the current culture's number format, so the accepted
                // decimal separator depends on that culture. Only a parsed value is cached.
                // Missing or unparsable text gives null and is looked up again next time.
                if (_DropDownAutoCompleteDelay == null)
                {
                    double result;
                    if (double.TryParse(am_GetConfigurationValue("System.DropDownAutoCompleteDelay"), out result))
                    {
                        _DropDownAutoCompleteDelay = result;
                    }
                }
                return _DropDownAutoCompleteDelay;
            }
        }

        static bool? _UseZeroForNullForStringToNumericConverter = null;

        public static bool ap_UseZeroForNullForStringToNumericConverter
        {
            get
            {
                // Default false when the key is missing (uncached) or unparsable (cached). The
                // setter replaces the result.
                if (_UseZeroForNullForStringToNumericConverter.HasValue) return _UseZeroForNullForStringToNumericConverter.Value;
                var configValue = am_GetConfigurationValue("System.UseZeroForNullForStringToNumericConverter");
                if (string.IsNullOrEmpty(configValue)) return false;
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = false;
                _UseZeroForNullForStringToNumericConverter = parsedValue;
                return _UseZeroForNullForStringToNumericConverter.Value;
            }
            set { _UseZeroForNullForStringToNumericConverter = value; }
        }

        // ReSharper disable once InconsistentNaming
        static string _ap_HtmlSourceEditorUrl;
        // ReSharper disable once InconsistentNaming
        static readonly string _ap_HtmlSourceEditorUrlDefault = "/Plugin/Monaco/AB_MonacoEditor.html";
        /// <summary>
        /// This only works when the accelerator bp and the remote di are on the same IBM i
        /// because it is just a hardcoded url to a document in the accelerator bp.
        /// </summary>
        public static string ap_HtmlSourceEditorUrl  // this url is launched by the user in the web browser control, so it needs http not https
        {
            get
            {
                // Built once. The configured or default path loses one leading '/' and is appended
                // to ap_AcceleratorBPAddress, which already ends in '/'. Then every "https"
                // anywhere in the whole string becomes "http". An accelerator address beginning
                // with https thus yields a URL beginning with http, with the default path after
                // the slash. Reading ap_AcceleratorBPAddress requires the accelerator.bp service
                // entry.
                if (string.IsNullOrWhiteSpace(_ap_HtmlSourceEditorUrl))
                {
                    var configUrl = am_GetConfigurationValue("System.HtmlSourceEditorUrl");
                    if (string.IsNullOrWhiteSpace(configUrl)) configUrl = _ap_HtmlSourceEditorUrlDefault;
                    if (configUrl.StartsWith("/")) configUrl = configUrl.Substring(1);
                    _ap_HtmlSourceEditorUrl = ap_AcceleratorBPAddress + (ap_AcceleratorBPAddress.EndsWith("/") ? "" : "/") + configUrl;
                    _ap_HtmlSourceEditorUrl = _ap_HtmlSourceEditorUrl.Replace("https", "http");
                }
                return _ap_HtmlSourceEditorUrl;
            }
        }

        // ReSharper disable once InconsistentNaming
        static string _ap_HtmlEditorPath;
        // ReSharper disable once InconsistentNaming
        static readonly string _ap_HtmlEditorPathDefault = "/Plugin/TinyMCE/AB_HtmlEditor.html";
        public static string ap_HtmlEditorUrl    // this url is launched by the user in the web browser control, so it needs http not https
        {
            get
            {
                // Same construction as ap_HtmlSourceEditorUrl, with the System.HtmlEditorUrl key
                // and its own default path; cached once built.
                if (string.IsNullOrWhiteSpace(_ap_HtmlEditorPath))
                {
                    var configUrl = am_GetConfigurationValue("System.HtmlEditorUrl");
                    if (string.IsNullOrWhiteSpace(configUrl)) configUrl = _ap_HtmlEditorPathDefault;
                    if (configUrl.StartsWith("/")) configUrl = configUrl.Substring(1);
                    _ap_HtmlEditorPath = ap_AcceleratorBPAddress + (ap_AcceleratorBPAddress.EndsWith("/") ? "" : "/") + configUrl;
                    _ap_HtmlEditorPath = _ap_HtmlEditorPath.Replace("https", "http");
                }
                return _ap_HtmlEditorPath;
            }
        }

        // ReSharper disable once InconsistentNaming
        static List<string> _ap_HtmlEditorImportableCSSPaths;
        public static IEnumerable<string> ap_HtmlEditorImportableCSSPaths
        {
            get
            {
                // The getter is an iterator, so none of this runs when the property is read; the
                // list is filled on the first enumeration. Entries are split on commas with empty
                // entries dropped but not trimmed: "a.css, b.css" gives "a.css" and " b.css".
                if (_ap_HtmlEditorImportableCSSPaths == null)
                {
                    _ap_HtmlEditorImportableCSSPaths = new List<string>();
                    var configValue = am_GetConfigurationValue("System.HtmlEditorImportableCSSPaths");
                    if (!string.IsNullOrWhiteSpace(configValue))
                    {
                        var items = configValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in items)
                        {
                            _ap_HtmlEditorImportableCSSPaths.Add(item);
                        }
                    }
                }
                foreach (var path in _ap_HtmlEditorImportableCSSPaths)
                {
                    yield return path;
                }
            }
        }

        // ReSharper disable once InconsistentNaming
        static List<string> _ap_HtmlEditorImageToolsHosts;
        public static IEnumerable<string> ap_HtmlEditorImageToolsHosts
        {
            get
            {
                // Same lazy, iterator-based loading and splitting as
                // ap_HtmlEditorImportableCSSPaths, under System.HtmlEditorImageToolsHosts.
                if (_ap_HtmlEditorImageToolsHosts == null)
                {
                    _ap_HtmlEditorImageToolsHosts = new List<string>();
                    var configValue = am_GetConfigurationValue("System.HtmlEditorImageToolsHosts");
                    if (!string.IsNullOrWhiteSpace(configValue))
                    {
                        var items = configValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in items)
                        {
                            _ap_HtmlEditorImageToolsHosts.Add(item);
                        }
                    }
                }
                foreach (var host in _ap_HtmlEditorImageToolsHosts)
                {
                    yield return host;
                }
            }
        }

        /// <summary>
        /// If set, this class allows for custom behaviour when someone changes the 'To' field on an
        /// email.  This class works with the MSG_Message Module that ships with the Generated Accelerator
        /// </summary>
        static string _ap_MessageRecipientCustomSelectorClass;
        static bool _ap_MessageRecipientCustomSelectorClassChecked;
        public static string ap_MessageRecipientCustomSelectorClass
        {
            get
            {
                // The Checked flag limits the config lookup to the first read. A missing key
                // leaves null, which is returned afterwards without another lookup.
                if (_ap_MessageRecipientCustomSelectorClass == null && !_ap_MessageRecipientCustomSelectorClassChecked)
                {
                    var configValue = am_GetConfigurationValue("System.MessageRecipientCustomSelectorClass");
                    _ap_MessageRecipientCustomSelectorClass = configValue;
                    _ap_MessageRecipientCustomSelectorClassChecked = true;
                }
                return _ap_MessageRecipientCustomSelectorClass;
            }
        }

        static string _ap_MessageRecipientCustomSelectorAssembly;
        static bool _ap_MessageRecipientCustomSelectorAssemblyChecked;
        public static string ap_MessageRecipientCustomSelectorAssembly
        {
            get
            {
                // Same once-only lookup as ap_MessageRecipientCustomSelectorClass, under
                // System.MessageRecipientCustomSelectorAssembly.
                if (_ap_MessageRecipientCustomSelectorAssembly == null && !_ap_MessageRecipientCustomSelectorAssemblyChecked)
                {
                    var configValue = am_GetConfigurationValue("System.MessageRecipientCustomSelectorAssembly");
                    _ap_MessageRecipientCustomSelectorAssembly = configValue;
                    _ap_MessageRecipientCustomSelectorAssemblyChecked = true;
                }
                return _ap_MessageRecipientCustomSelectorAssembly;
            }
        }

        // ReSharper disable once InconsistentNaming
        static string _ap_UserToolbarCustomControlAssembly;
        // ReSharper disable once InconsistentNaming
        static readonly string _ap_UserToolbarCustomControlAssemblyDefault = "WPF.MSG_Message";
        public static string ap_UserToolbarCustomControlAssembly
        {
            get
            {
                // Loaded once. A missing or blank key is replaced by the built-in default assembly
                // name, so this does not return null.
                if (_ap_UserToolbarCustomControlAssembly == null)
                {
                    var configValue = am_GetConfigurationValue("System.UserToolbarCustomControlAssembly");
                    if (string.IsNullOrWhiteSpace(configValue)) configValue = _ap_UserToolbarCustomControlAssemblyDefault;
                    _ap_UserToolbarCustomControlAssembly = configValue;
                }
                return _ap_UserToolbarCustomControlAssembly;
            }
        }

        // ReSharper disable once InconsistentNaming
        static string _ap_UserToolbarCustomControlClass;
        static readonly string _ap_UserToolbarCustomControlClassDefault = "AB_MessageInboxCommandControl";
        public static string ap_UserToolbarCustomControlClass
        {
            get
            {
                // Same as ap_UserToolbarCustomControlAssembly, with its own default class name.
                if (_ap_UserToolbarCustomControlClass == null)
                {
                    var configValue = am_GetConfigurationValue("System.UserToolbarCustomControlClass");
                    if (string.IsNullOrWhiteSpace(configValue)) configValue = _ap_UserToolbarCustomControlClassDefault;
                    _ap_UserToolbarCustomControlClass = configValue;
                }
                return _ap_UserToolbarCustomControlClass;
            }
        }

        // ReSharper disable once InconsistentNaming
        static bool? _ap_UserToolbarCustomControlIsVisible;
        public static bool ap_UserToolbarCustomControlIsVisible
        {
            get
            {
                // Computed once: blank or unparsable text gives false.
                if (!_ap_UserToolbarCustomControlIsVisible.HasValue)
                {
                    bool isVisible;
                    var configValue = am_GetConfigurationValue("System.UserToolbarCustomControlIsVisible");
                    if (string.IsNullOrWhiteSpace(configValue) || !bool.TryParse(configValue, out isVisible)) isVisible = false;
                    _ap_UserToolbarCustomControlIsVisible = isVisible;
                }
                return _ap_UserToolbarCustomControlIsVisible.Value;
            }
        }

        static bool? _UseZeroForNullForExcelExport;
        /// <summary>
        /// This is the value that Excel Export uses for NULL numeric values.
        /// For example if set to false, for a field which is of numeric type, if the value in the grid
        /// is Null, when exporting to excel, it appears as blank when looking at it in an Excel workbook
        /// because the Accelerator has set it to null for this decimal datatype.
        /// If it is set to True, a zero value is placed into the decimal field before the Accelerator generates
        /// the Excel export.
        /// </summary>
        public static bool ap_UseZeroForNullForExcelExport
        {
            get
            {
                // TryParse fails on a null value, so a missing key, like unparsable text, stores
                // true. Only a parsable "false" turns the zero substitution off.
                if (_UseZeroForNullForExcelExport.HasValue) return _UseZeroForNullForExcelExport.Value;
                var configValue = am_GetConfigurationValue("Excel.UseZeroForNull");
                bool parsedValue;
                if (!bool.TryParse(configValue, out parsedValue)) parsedValue = true;
                _UseZeroForNullForExcelExport = parsedValue;
                return _UseZeroForNullForExcelExport.Value;
            }
            set { _UseZeroForNullForExcelExport = value; }
        }

        /// <summary>
        /// These are readonly static fields rather than const, so other assemblies read the values
        /// from this assembly at run time.
        /// </summary>
        public static readonly int ap_AdvancedQueryModuleNumber = 90000326;
        public static readonly int ap_AdvancedQueryResultsModuleNumber = 90000327;
        public static readonly int ap_WebsiteExplorerDefaultModuleNumber = 90000357;
        public static readonly int ap_MediaLibraryDefaultModuleNumber = 90000359;
        public static readonly int ap_UsersExplorerDefaultModuleNumber = 90000363;

        public static bool ap_CompanyInformationConfigExists
        {
            // Checked on every read. The relative file name resolves against the process's current
            // directory, not the folder of this assembly.
            get { return File.Exists("CompanyInformation.config"); }
        }

        static string _AcceleratorVersion;

        public static string ap_AcceleratorVersion
        {
            // Cached on the first read, from the file version of the assembly that contains this
            // class.
            get { return _AcceleratorVersion ?? (_AcceleratorVersion = FileVersionInfo.GetVersionInfo(typeof(AB_DataPropertyController).Assembly.Location).FileVersion); }
        }


        /// <summary>
        /// Plain data holder filled by ap_CompanyInformation.
        /// </summary>
        public class AB_CompanyInformation
        {
            public string ap_Copyright { get; set; }

            public string ap_Version { get; set; }
            public string ap_AcceleratorVersion { get; set; }

            public string ap_Company { get; set; }
            public string ap_Warning { get; set; }
            public string ap_CompanyLogoImage { get; set; }
        }

        static AB_CompanyInformation _CompanyInformation;
        public static AB_CompanyInformation ap_CompanyInformation
        {
            get
            {
                if (_CompanyInformation == null)
                {

                    // When CompanyInformation.config is absent, a new object is built from
                    // AppSettings on every read and not cached. ap_Version uses the Version key
                    // when it is non-empty, and the assembly file version otherwise.
                    if (!AB_DataPropertyController.ap_CompanyInformationConfigExists)
                    {
                        return new AB_CompanyInformation()
                        {
                            ap_Copyright = am_GetConfigurationValue("Copyright"),
                            ap_AcceleratorVersion = ap_AcceleratorVersion,
                            ap_Version = !string.IsNullOrEmpty(am_GetConfigurationValue("Version")) ? am_GetConfigurationValue("Version") : ap_AcceleratorVersion,
                            ap_Company = am_GetConfigurationValue("Company"),
                            ap_Warning = am_GetConfigurationValue("CopyrightWarning"),
                            ap_CompanyLogoImage = am_GetConfigurationValue("CompanyLogoImage")
                        };
                    }
                    else
                    {
                        // The mapped file name is relative, so it resolves the same way as the
                        // File.Exists check. A file that is present is read once and the result
                        // cached. Version falls back to the assembly file version when that key is
                        // absent.
                        var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = "CompanyInformation.config" };
                        try
                        {
                            var config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                            _CompanyInformation = new AB_CompanyInformation()
                            {
                                ap_Copyright = config.AppSettings.Settings["Copyright"].Value,
                                ap_AcceleratorVersion = ap_AcceleratorVersion,
                                ap_Version =
                                    (config.AppSettings.Settings.AllKeys.Contains("Version"))
                                        ? config.AppSettings.Settings["Version"].Value
                                        : ap_AcceleratorVersion,
                                ap_Company = config.AppSettings.Settings["Company"].Value,
                                ap_Warning = config.AppSettings.Settings["CopyrightWarning"].Value,
                                ap_CompanyLogoImage = config.AppSettings.Settings["CompanyLogoImage"].Value
                            };
                        }
                        catch (Exception)
                        {
                            return new AB_CompanyInformation();
                        }
                    }
                }
                return _CompanyInformation;
            }
        }

        static bool? _IsMultipleUserGroupSecurityInclusive;
        public static bool ap_IsMultipleUserGroupSecurityInclusive
        {
            get
            {
                if (!_IsMultipleUserGroupSecurityInclusive.HasValue)
                {
                    // Fallback true through the bool overload; cached, with no setter.
                    _IsMultipleUserGroupSecurityInclusive = am_GetConfigurationValue("Framework.IsMultipleUserGroupSecurityInclusive", true);
                }
                return _IsMultipleUserGroupSecurityInclusive.Value;
            }
        }
        #endregion
    }
}
