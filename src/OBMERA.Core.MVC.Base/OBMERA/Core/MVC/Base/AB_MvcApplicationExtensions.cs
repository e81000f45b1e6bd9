using System;
using System.Linq;
using System.Web;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System.Configuration;
using System.Web.Configuration;

namespace OBMERA.Core.MVC.Base
{
    /// <summary>
    /// Provides access to betwixt variables from within a MvcApplication. Refers
    /// an MvcApplication of a type derived from AB_MvcApplication.
    /// </summary>
    public static class AB_MvcApplicationExtensions
    {
        /// <summary>Returns the computer/server hostname encountered by the request</summary>
        public static string ap_WebsiteHostname(this HttpApplication app)
        {
            string CurrentHost = app.Context.Request.Url.Host.ToLowerInvariant();
            string HostFallback = ConfigurationManager.AppSettings["CMS." + CurrentHost];
            if (!String.IsNullOrWhiteSpace(HostFallback))
                return HostFallback;
            return CurrentHost;
        }
        
        /// <summary>
        /// Returns the global helper object for the framework.
        /// </summary>
        public static AB_FrameworkHelper ap_FrameworkHelper(this HttpApplication app)
        {
            var mvcApp = app as AB_MvcApplication;
            return (mvcApp == null ? null : mvcApp.ap_FrameworkHelper);
        }

        /// <summary>Returns the request-specific validated user, if any.</summary>
        public static AB_ValidatedUser ap_ValidatedUser(this HttpApplication app, AB_ValidatedUser user = null)
        {
            var mvcApp = app as AB_MvcApplication;
            if (mvcApp == null) return null;

            // For setting
            if (user != null) mvcApp.ap_ValidatedUser = user;

            return mvcApp.ap_ValidatedUser;
        }

        /// <summary>Return the AB_Logger object managed by the application.</summary>
        public static AB_ILogger ap_Logger(this HttpApplication app)
        {
            var mvcApp = app as AB_MvcApplication;
            return (mvcApp == null ? null : mvcApp.ap_Logger);
        }

        /// <summary>
        /// Obtain the MVC appplication as a properly typed object.
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static AB_MvcApplication ap_MvcApp(this HttpApplication app)
        {
            return (app as AB_MvcApplication);
        }
    } // class AB_MvcApplicationExtensions
}
