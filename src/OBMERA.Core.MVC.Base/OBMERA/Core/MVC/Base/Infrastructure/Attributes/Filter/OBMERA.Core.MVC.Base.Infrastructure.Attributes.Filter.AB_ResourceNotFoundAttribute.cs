using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/// <summary>
	/// Displays a 404 error page when a resource is not found.
	/// </summary>
	public class AB_ResourceNotFoundAttribute : FilterAttribute, IExceptionFilter
	{
		public string View { get; set; }
		public void OnException(ExceptionContext filterContext)
		{
			Controller controller = filterContext.Controller as Controller;
			if (controller == null || filterContext.ExceptionHandled)
				return;

			Exception exception = filterContext.Exception;

			if (exception == null)
				return;

			// make sure the exception is from the reflected method or not
			if (exception is System.Reflection.TargetInvocationException)
				exception = exception.InnerException;

			// only handle resource not found exceptions
			if (!(exception is AB_ResourceNotFoundException))
				return;

			filterContext.Result = new ViewResult
			{
				TempData = controller.TempData,
				ViewName = View,
				ViewData = controller.ViewData
			};
			filterContext.ExceptionHandled = true;
			filterContext.HttpContext.Response.Clear();
			filterContext.HttpContext.Response.StatusCode = 404;
		}
	}

    public class AB_ResourceNotFoundException : Exception {
        //empty constructor
		public AB_ResourceNotFoundException()
        {
        }
    }
}
