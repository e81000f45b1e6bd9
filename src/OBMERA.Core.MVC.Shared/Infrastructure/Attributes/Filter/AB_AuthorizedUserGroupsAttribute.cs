using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;

using NORSAVAN.UserGroupsDataEntity;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class AB_AuthorizedUserGroupsAttribute : FilterAttribute, IAuthorizationFilter
    {
        /// <summary>
        /// A list of group names provided as parameter
        /// </summary>
        public List<string> ap_GroupNames { get; protected set; }

        /// <summary>
        /// Constructor for this particularly flavored AB_AuthorizedUserGroupsAttribute
        /// </summary>
        /// <param name="groupNames">A comma-delimited string filled with names that are involved in this attribute.</param>
        public AB_AuthorizedUserGroupsAttribute(string groupNames = "")
        {
            this.ap_GroupNames = groupNames.Split(',').Select(s => s.Trim()).ToList();
        }

        /// <summary>
        /// Responsible for member-authorization check, for this attribute
        /// </summary>
        /// <param name="filterContext">The authorization-context in which this attribute is being check</param>
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var validatedUser = filterContext.HttpContext.ApplicationInstance.ap_ValidatedUser();

            if (validatedUser == null || validatedUser.ap_EnrolledGroups == null)
            {
                filterContext.Result = this.ap_AuthorizationFailedResult;
            }
            else if (!this.am_GroupIsAuthorized(validatedUser.ap_EnrolledGroups.Select(grp => grp.Name)))
            {
                filterContext.Result = this.ap_AuthorizationFailedResult;
            }
        }

        /// <summary>
        /// This function is responsible for the result provided in the event that
        /// member-authorization fails for this attribute.
        /// </summary>
        protected virtual ActionResult ap_AuthorizationFailedResult
        {
            get { return new HttpNotFoundResult(); }
        }

        /// <summary>
        /// This function is responsible for checking membership groups -- checking
        /// group objects (at their un-typed core).
        /// </summary>
        /// <param name="enrolledGroupNames">The groups to which the developer may need to verify for membership</param>
        /// <returns>Boolean indicating whether or not group membership is being honored</returns>
        protected virtual bool am_GroupIsAuthorized(IEnumerable<string> enrolledGroupNames)
        {
            return this.ap_GroupNames.Intersect(enrolledGroupNames).Any();
        }
    }
}
