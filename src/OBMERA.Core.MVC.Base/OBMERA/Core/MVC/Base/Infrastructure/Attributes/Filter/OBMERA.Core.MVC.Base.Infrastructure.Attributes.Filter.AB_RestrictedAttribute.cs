using System;

using System.Web;
using System.Web.Mvc;

using System.Security;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/// <summary>
	/// Enhanced the AuthorizeAttribute to verify the user has authenticated over SSL, or if a specific user (+ pass) is chosen,
	/// they are using those credentials. Return false on failures
	/// </summary>
	public class AB_RestrictedAttribute : AuthorizeAttribute
	{
		/// <summary>
		/// Throws a SecurityException for unauthorized access when configured (default false)
		/// </summary>
		public bool ThrowSecurityException { get; set; }
		
		/// <summary>
		/// Only allows secure connections
		/// </summary>
		public bool SecureOnly { get; set; }

		/// <summary>
		/// allow only local connections, by default a user normally has access to a resource if the httpcontext.IsLocal - otherwise he/she would be locked out
		/// </summary>
		public bool LocalOnly { get; set; }

		/// <summary>
		/// allows only a specified username (typically for testing or LocalOnly access)
		/// </summary>
		public string UsernameOnly { get; set; }

		/// <summary>
		/// Core Authorize override for custom authorization
		/// </summary>
		/// <param name="httpContext"></param>
		/// <returns></returns>
		protected override bool AuthorizeCore(HttpContextBase httpContext)
		{
			bool isSecure = (!SecureOnly || httpContext.Request.IsSecureConnection);
			bool isLocal = (!LocalOnly || httpContext.Request.IsLocal);
			bool isUsernameOK = (string.IsNullOrWhiteSpace(UsernameOnly) || (httpContext.User.Identity.IsAuthenticated && httpContext.User.Identity.Name.Equals(UsernameOnly)));

			if (ThrowSecurityException)
			{
				if (!isSecure || !isLocal || !isUsernameOK)
					throw new SecurityException();
			}
			return isSecure && isLocal && isUsernameOK;
		}

	}
}
