/*
 * Turns an AB_ResourceNotFoundException thrown by an action into a 404 response rendered with the
 * configured View. It considers only unhandled exceptions from Controller-derived controllers, and
 * first unwraps one level of TargetInvocationException. Every other exception is left for other
 * filters.
 */
using System;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter
{
    public class AB_ResourceNotFoundAttribute : FilterAttribute, IExceptionFilter
    {
        public string View { get; set; }

        public void OnException(ExceptionContext filterContext)
        {
            var controller = filterContext.Controller as Controller;
            if (controller == null || filterContext.ExceptionHandled)
                return;

            var exception = filterContext.Exception;
            if (exception == null)
                return;

            if (exception is System.Reflection.TargetInvocationException)
                exception = exception.InnerException;

            if (!(exception is AB_ResourceNotFoundException))
                return;

            filterContext.Result = new ViewResult
            {
                TempData = controller.TempData,
                ViewName = this.View,
                ViewData = controller.ViewData
            };

            filterContext.ExceptionHandled = true;
            // Clearing discards any buffered output before the view result is written with status
            // 404.
            filterContext.HttpContext.Response.Clear();
            filterContext.HttpContext.Response.StatusCode = 404;
        }
    }

    public class AB_ResourceNotFoundException : Exception { }
}
