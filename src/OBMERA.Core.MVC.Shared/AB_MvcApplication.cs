#region Using

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.WebPages;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;

#endregion

namespace OBMERA.Core.MVC.Shared {
    /// <summary>
    /// The HttpApplication of a site built on OBMERA.Core.MVC.Shared (the site's Global.asax derives from it).
    /// The validated user and the framework helper belong to the session ("User", "Shared.FrameworkHelper": a site on
    /// OBMERA.Core.MVC.Base keeps Base's helper under "FrameworkHelper" beside it);
    /// the module detail types and the controller look-ups belong to the application.
    /// </summary>
    public class AB_MvcApplication : HttpApplication {
        #region Session keys

        protected const string SESSION_USER = "User";
        protected const string SESSION_FRAMEWORKHELPER = "Shared.FrameworkHelper";
        protected const string SESSION_TEMPFILES = "AB_MvcApplication.TempFiles";

        #endregion

        #region Application-wide state

        private static readonly ConcurrentDictionary<int, string> _ModuleDetailTypes = new ConcurrentDictionary<int, string>();
        private static readonly ConcurrentDictionary<string, bool> _ModuleControllers = new ConcurrentDictionary<string, bool>();
        private static volatile bool _RefreshModuleRoutesOnNextRequest;

        #endregion

        #region Properties

        protected HttpSessionStateBase ap_CurrentSession {
            get {
                var _context = HttpContext.Current;
                if (_context != null && _context.Session != null) return new HttpSessionStateWrapper(_context.Session);
                try { return Session == null ? null : new HttpSessionStateWrapper(Session); }
                catch (HttpException) { return null; }
            }
        }

        public AB_ValidatedUser ap_ValidatedUser {
            get { var _session = ap_CurrentSession; return _session == null ? null : _session[SESSION_USER] as AB_ValidatedUser; }
            set { var _session = ap_CurrentSession; if (_session != null) _session[SESSION_USER] = value; }
        }

        public AB_FrameworkHelper ap_FrameworkHelper {
            get { var _session = ap_CurrentSession; return _session == null ? null : _session[SESSION_FRAMEWORKHELPER] as AB_FrameworkHelper; }
        }

        public AB_ILogger ap_Logger {
            get { return AB_LoggerFactory.am_GetLogger(); }
        }

        /// <summary>Set when the module URL maps change; AB_ModuleRoute reloads its modules on the next request.</summary>
        public bool ap_RefreshModuleRoutesOnNextRequest {
            get { return _RefreshModuleRoutesOnNextRequest; }
            set { _RefreshModuleRoutesOnNextRequest = value; }
        }

        #endregion

        #region Session methods

        /// <summary>Keeps the validated user and a framework helper for its session.</summary>
        public virtual void am_CreateFrameworkHelper(AB_ValidatedUser validatedUser) {
            var _session = ap_CurrentSession;
            if (_session == null || validatedUser == null) return;
            int _systemNumber = Convert.ToInt32(ConfigurationManager.AppSettings["SystemNumber"]);
            ap_ValidatedUser = validatedUser;
            _session[SESSION_FRAMEWORKHELPER] = new AB_FrameworkHelper(_systemNumber, validatedUser.ap_SecurityComponent, System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>Signs the user out and ends the session (the session's temp files go with it).</summary>
        public virtual void am_ClearCurrentSession() {
            FormsAuthentication.SignOut();
            var _session = ap_CurrentSession;
            if (_session == null) return;
            var _helper = _session[SESSION_FRAMEWORKHELPER] as IDisposable;
            _session.Remove(SESSION_USER);
            _session.Remove(SESSION_FRAMEWORKHELPER);
            _session.Clear();
            _session.Abandon();
            if (_helper != null) _helper.Dispose();
        }

        /// <summary>Remembers a temp file of this session; it is deleted when the session ends.</summary>
        public void am_DeleteTempFileWhenSessionEnds(string path) {
            var _session = ap_CurrentSession;
            if (_session == null || String.IsNullOrWhiteSpace(path)) return;
            var _files = _session[SESSION_TEMPFILES] as List<string>;
            if (_files == null) _session[SESSION_TEMPFILES] = _files = new List<string>();
            lock (_files) { if (!_files.Contains(path)) _files.Add(path); }
        }

        protected virtual void Session_End(object sender, EventArgs e) {
            var _files = Session[SESSION_TEMPFILES] as List<string>;
            if (_files == null) return;
            lock (_files) {
                foreach (var _file in _files) {
                    try { if (File.Exists(_file)) File.Delete(_file); }
                    catch (Exception ex) { ap_Logger.am_WriteLog(GetType().Name, AB_LogLevel.Warning, "Session_End", "Temp file not deleted: " + _file + ": " + ex.Message); }
                }
                _files.Clear();
            }
        }

        #endregion

        #region Static methods

        /// <summary>True when a controller named after the module's namespace (NAMESPACEController) is loaded.</summary>
        public static bool am_ModuleControllerExists(string nameSpace, bool ignoreCase = false) {
            if (String.IsNullOrWhiteSpace(nameSpace)) return false;
            string _name = nameSpace + "Controller";
            return _ModuleControllers.GetOrAdd((ignoreCase ? "i:" + _name.ToLowerInvariant() : _name), _key =>
                AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => {
                    try { return a.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); }
                }).Any(t => String.Equals(t.Name, _name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)
                            && !t.IsAbstract && typeof(IController).IsAssignableFrom(t)));
        }

        public static bool am_HasModuleDetailType(int moduleNumber) {
            return _ModuleDetailTypes.ContainsKey(moduleNumber);
        }

        public static void am_AddModuleDetailType(int moduleNumber, string detailType) {
            _ModuleDetailTypes[moduleNumber] = detailType;
        }

        public static string am_GetModuleDetailType(int moduleNumber) {
            string _detailType;
            return _ModuleDetailTypes.TryGetValue(moduleNumber, out _detailType) ? _detailType : null;
        }

        /// <summary>The id of the display mode (MVC's DisplayModeProvider) that serves the request: "Mobile", or "" for the default.</summary>
        public static string am_GetDisplayModeId(HttpContextBase context) {
            var _mode = DisplayModeProvider.Instance.Modes.FirstOrDefault(m => m.CanHandleContext(context));
            return _mode == null ? "" : _mode.DisplayModeId;
        }

        public static DisplayMode am_GetDeviceType(HttpContextBase context) {
            string _id = am_GetDisplayModeId(context);
            if (String.Equals(_id, DisplayMode.Mobile.ToString(), StringComparison.OrdinalIgnoreCase)) return DisplayMode.Mobile;
            if (String.Equals(_id, DisplayMode.Tablet.ToString(), StringComparison.OrdinalIgnoreCase)) return DisplayMode.Tablet;
            return DisplayMode.Desktop;
        }

        #endregion
    }
}
