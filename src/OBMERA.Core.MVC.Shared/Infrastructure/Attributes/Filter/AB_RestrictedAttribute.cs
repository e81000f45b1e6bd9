using OBMERA.Core.NORSAVAN.Base;

using System;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter
{
    public class AB_RestrictedAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Indicates whether our security attribute throws a SecurityException in
        /// the event that this attribute fails to authorize access to the method in question.
        /// </summary>
        public bool ThrowSecurityException { get; set; }

        /// <summary>
        /// Indicates whether our security should only focus on connections
        /// being made securely (e.g.: SSL/HTTPS Connection)
        /// </summary>
        public bool SecureOnly { get; set; }

        /// <summary>
        /// Indicates whether we only return Restricted Method Execution results to Local calls (e.g. don't
        /// allow any external connections to produce the requested resource)
        /// </summary>
        public bool LocalOnly { get; set; }

        /// <summary>
        /// Indicates whether our member authorization should be limited to only one accessor
        /// with a specific name, or not
        /// </summary>
        public string UsernameOnly { get; set; }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            bool main = !SecureOnly || httpContext.Request.IsSecureConnection;
            bool local = !LocalOnly || httpContext.Request.IsLocal;
            bool verify = string.IsNullOrWhiteSpace(UsernameOnly) || httpContext.User.Identity.IsAuthenticated && httpContext.User.Identity.Name.Equals(UsernameOnly);

            if (ThrowSecurityException && !(main && (local != false) && verify))
                throw new System.Security.SecurityException();

            return (main && local && verify);
        }
    }
}
