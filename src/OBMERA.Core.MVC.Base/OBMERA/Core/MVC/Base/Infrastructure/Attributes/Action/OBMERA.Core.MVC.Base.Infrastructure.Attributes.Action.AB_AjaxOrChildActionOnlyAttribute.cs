using System;
using System.Web.Mvc;
using System.Reflection;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/// <summary>
	/// Like the AjaxOnlyAttribute but allows for ChildActions as well
	/// </summary>
	/// <remarks>
	/// var myHtml = Html.Action("ModalForm","Profile", null, new { @class = "actionmethod AjaxOrChildActionOnly" })
	/// </remarks>
	public class AB_AjaxOrChildActionOnlyAttribute : ActionMethodSelectorAttribute
	{
		public override bool IsValidForRequest(ControllerContext controllerContext, MethodInfo methodInfo)
		{
			return controllerContext.RequestContext.HttpContext.Request.IsAjaxRequest() || controllerContext.IsChildAction;
		}
	}
}
