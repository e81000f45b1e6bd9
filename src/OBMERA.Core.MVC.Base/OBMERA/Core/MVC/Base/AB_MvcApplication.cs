using System;
using System.Configuration;
using System.Web;

using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;

namespace OBMERA.Core.MVC.Base
{
    /// <summary>
    /// The HttpApplication of a site built on OBMERA.Core.MVC.Base (the site's Global.asax derives from it). It is the
    /// Shared one (validated user, temp files, module detail types, controller look-ups) with the framework helper of
    /// this library; a validated user gets the helper of its session at once. The session holds both helpers: this
    /// library's under "FrameworkHelper" (its controllers and views read it so), Shared's under Shared's key (LOB, CMS).
    /// </summary>
    public class AB_MvcApplication : OBMERA.Core.MVC.Shared.AB_MvcApplication
    {
        protected const string SESSION_BASEFRAMEWORKHELPER = "FrameworkHelper";

        public new AB_FrameworkHelper ap_FrameworkHelper
        {
            get { var session = ap_CurrentSession; return session == null ? null : session[SESSION_BASEFRAMEWORKHELPER] as AB_FrameworkHelper; }
        }

        public new AB_ValidatedUser ap_ValidatedUser
        {
            get { return base.ap_ValidatedUser; }
            set
            {
                if (value != null && !ReferenceEquals(value, base.ap_ValidatedUser)) am_CreateFrameworkHelper(value);
                else base.ap_ValidatedUser = value;
            }
        }

        /// <summary>Keeps the validated user and a framework helper (this library's) for its session.</summary>
        public override void am_CreateFrameworkHelper(AB_ValidatedUser validatedUser)
        {
            var session = ap_CurrentSession;
            if (session == null || validatedUser == null) return;
            int systemNumber = Convert.ToInt32(ConfigurationManager.AppSettings["SystemNumber"]);
            base.am_CreateFrameworkHelper(validatedUser);
            var previous = session[SESSION_BASEFRAMEWORKHELPER] as IDisposable;
            session[SESSION_BASEFRAMEWORKHELPER] = new AB_FrameworkHelper(systemNumber, validatedUser.ap_SecurityComponent);
            if (previous != null) previous.Dispose();
        }

        /// <summary>Ends the session as Shared does, and disposes this library's helper too.</summary>
        public override void am_ClearCurrentSession()
        {
            var helper = ap_FrameworkHelper;
            base.am_ClearCurrentSession();
            if (helper != null) helper.Dispose();
        }

        /// <summary>Signs the user out and ends the session.</summary>
        public void clearCurrentSession()
        {
            am_ClearCurrentSession();
        }

        /// <summary>
        /// "_ExpBarSearchPopulated" (ExpBarSearch's output cache): a key that never repeats, so that each request draws the
        /// search form from its own session's saved filters. The output cache computes the key before the session is read and
        /// after it is released, so no key can be made from the filters; other keys go to the base.
        /// </summary>
        public override string GetVaryByCustomString(HttpContext context, string custom)
        {
            return custom == "_ExpBarSearchPopulated" ? Guid.NewGuid().ToString("N") : base.GetVaryByCustomString(context, custom);
        }

        public static new DisplayMode am_GetDeviceType(HttpContextBase context)
        {
            return (DisplayMode)(int)OBMERA.Core.MVC.Shared.AB_MvcApplication.am_GetDeviceType(context);
        }
    }
}
