using System;
using System.Web.Mvc;
using System.Reflection;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/// <summary>
	/// Indicates an action method is only available through AJAX. This action method selector will qualify the
	/// action method as long as the incoming request indicates it is an AJAX request.
	/// 
	/// The only way to detect is with an X-Requested-With header that GET and POST will respond with, but most
	/// methods we use result into POST requests.
	/// </summary>
	public class AB_AjaxOnlyAttribute : ActionMethodSelectorAttribute
	{
		public override bool IsValidForRequest(ControllerContext controllerContext, MethodInfo methodInfo)
		{
			return controllerContext.RequestContext.HttpContext.Request.IsAjaxRequest();
		}
	}
}
