using System.Reflection;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action
{
    /// <summary>
    ///  An Action Method Selector attribute that only returns
    ///  a given action method as valid in the request handling
    ///  pipeline if we have been presented with an Ajax Request
    /// </summary>
    /// <example>
    ///   #### In some controller
    ///   #### Inside some action method
    ///   #### At the method declaration line
    ///   
    ///       [OBMERA...Attributes.AB_AjaxOnly]
    ///       public ActionResult ListEnliestedUserGroups() { ...
    /// </example>
    public class AB_AjaxOnlyAttribute : ActionMethodSelectorAttribute
    {
        /// <summary>
        /// Our member-override for this Attribute so that we may control its
        /// behavior as an Action Method Selector.
        /// </summary>
        /// <param name="controllerContext"></param>
        /// <param name="methodInfo"></param>
        /// <returns></returns>
        public override bool IsValidForRequest(ControllerContext controllerContext, MethodInfo methodInfo)
        {
            return controllerContext.RequestContext.HttpContext.Request.IsAjaxRequest();
        }
    }
}
