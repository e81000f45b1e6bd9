/*
 * Extension methods on HttpApplication that resolve a website hostname and reach into
 * AB_MvcApplication. Apart from the hostname lookup, each one casts the app to AB_MvcApplication
 * and returns null when the running application is some other HttpApplication type, so callers
 * must handle null.
 */
#region Using

using System;
using System.Web;
using System.Configuration;

using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;

#endregion

namespace OBMERA.Core.MVC.Shared {
    public static class AB_MvcApplicationExtensions {
        #region Extension methods go here

        public static string ap_WebsiteHostname(this HttpApplication app) { 
            string _host = app.Context.Request.Url.Host.ToLowerInvariant();
            // The lower-cased host builds the setting key: a host of Intranet reads
            // "CMS.intranet", and a blank or missing value falls back to the host itself.
            string _override = ConfigurationManager.AppSettings.Get("CMS." + _host);
            if (!String.IsNullOrWhiteSpace(_override)) return _override;
            return _host;
        }

        public static AB_FrameworkHelper ap_FrameworkHelper(this HttpApplication app) {
            AB_MvcApplication _app = app as AB_MvcApplication;
            return (_app == null ? null : _app.ap_FrameworkHelper);
        }

        /// <summary>
        /// Works as both setter and getter: a non-null user is stored first, while a null argument
        /// leaves the stored user unchanged and just returns it.
        /// </summary>
        public static AB_ValidatedUser ap_ValidatedUser(this HttpApplication app, AB_ValidatedUser user = null) {
            AB_MvcApplication _app = app as AB_MvcApplication;
            if (_app == null) return null;
            if (user != null) _app.ap_ValidatedUser = user;
            return _app.ap_ValidatedUser;
        }

        public static AB_ILogger ap_Logger(this HttpApplication app) {
            AB_MvcApplication _app = app as AB_MvcApplication;
            return (_app == null ? null : _app.ap_Logger);
        }

        public static AB_MvcApplication ap_MvcApp(this HttpApplication app) {
            return app as AB_MvcApplication;
        }

        #endregion
    }

}
