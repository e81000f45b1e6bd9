using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

using System.Web; 
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/// <summary>
	/// Validates the current user is a member of any of the specified User Groups
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public class AB_AuthorizedUserGroupsAttribute : FilterAttribute, IAuthorizationFilter
	{
		/// <summary>
		/// The (trimmed) collection of groups the user must be a member of at least one of to pass this attribute
		/// </summary>
		public List<string> ap_GroupNames { get; protected set; }

		/// <summary>
		/// Construct the object with a comma separated list of groups the user may be a member of
		/// </summary>
		/// <param name="groupNames"></param>
		public AB_AuthorizedUserGroupsAttribute(string groupNames = "")
		{
			ap_GroupNames = groupNames.Split(',').Select(s => s.Trim()).ToList();
		}

		public void OnAuthorization(AuthorizationContext filterContext)
		{
			var user = filterContext.HttpContext.ApplicationInstance.ap_ValidatedUser();
			if (user == null || user.ap_EnrolledGroups == null)
			{
				filterContext.Result = ap_AuthorizationFailedResult;
			}
			else if (!am_GroupIsAuthorized(user.ap_EnrolledGroups.Select(grp => grp.Name)))
			{
				filterContext.Result = ap_AuthorizationFailedResult;
			}
		}

		/// <summary>
		/// Returns the default authorization failed result when the user is not a member of a group
		/// </summary>
		protected virtual ActionResult ap_AuthorizationFailedResult
		{
			get
			{
				return new HttpNotFoundResult();
			}
		}

		/// <summary>
		/// Returns true when the enrolled groups the user is a member of contains at least one
		/// of the groups this attribute requires.
		/// </summary>
		/// <param name="enrolledGroupNames"></param>
		/// <returns></returns>
		protected virtual bool am_GroupIsAuthorized(IEnumerable<string> enrolledGroupNames)
		{
			return ap_GroupNames.Intersect(enrolledGroupNames).Any();
		}
	}
}
