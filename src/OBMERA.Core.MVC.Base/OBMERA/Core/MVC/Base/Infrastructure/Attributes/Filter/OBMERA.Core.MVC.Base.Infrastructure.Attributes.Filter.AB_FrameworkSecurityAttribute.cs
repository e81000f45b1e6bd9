using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.MVC.Base.Controllers;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/// <summary>
	/// Responds to unauthorized requests with
	/// HTTP status 401 Unauthorized. Adds an additional authentication 
	/// check for the user to be authorized to the module passed in the modulenum
	/// route segment/querystring parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public class AB_FrameworkSecurityAttribute : FilterAttribute, IAuthorizationFilter
	{
		/// <summary>
		/// When being asked if this action is authorized, the default MVC implementation
		/// just returns true, so we can just return true too.
		/// </summary>
		/// <param name="httpContext"></param>
		/// <returns></returns>
		protected virtual bool AuthorizeCore(HttpContextBase httpContext)
		{
			if (httpContext == null)
				throw new ArgumentNullException("httpContext");

			return true;
		}

		/// <summary>
		/// Do the framework module security check. Based on the controller. 
		/// If the controller isn't a BaseController, then it will auto-pass since it's not module enabled. 
		/// If it is a BaseController it will look for a modulenum route value and check the users
		/// authorized modules for something that matches. Routes that don't have a modulenum value
		/// will auto-pass. Routes that have a modulenum value that isn't a number
		/// will auto-pass.
		/// </summary>
		/// <param name="filterContext"></param>
		/// <returns></returns>
		protected bool am_CheckModuleSecurity(AuthorizationContext filterContext)
		{
			var controller = filterContext.Controller;
			if (!(controller is AB_MainController) && !(controller is AB_BusinessObjectEntityBaseController)) // if the controller is a base controller, validate module permissions
			{
				return true;
			}
			else 
			{
				var hlp = (controller as AB_BaseController).ap_FrameworkHelper;
				//If the route has a modulenum segment, try to match it to the user's authorized modules
				if (filterContext.RouteData.Values.ContainsKey("modulenum"))
				{
					int modulenum;
					if (hlp == null)
						return false;
					else
					{
						var modnumvalue = filterContext.RouteData.Values["modulenum"];
						if (modnumvalue is string)
						{
							if (!Int32.TryParse(modnumvalue as string, out modulenum))
							{
								return true;
							}
						}
						else if (modnumvalue is int)
						{
							modulenum = (int)modnumvalue;
						}
						else
						{
							return true;
						}
						var module = hlp.ap_NavigatorModules.FirstOrDefault(m => m.ModuleNumber == modulenum);
						if (module != null)
						{
							return true;
						}

						//Return false since no module exists for this module number in the current user's list of authorized modules
						return false;
					}
				}
				else
				{
					return true;
				}
			}
		}

		// cache validation method that is called after authorization occurs
		private void CacheValidateHandler(HttpContext context, object data,
		  ref HttpValidationStatus validationStatus)
		{
			validationStatus = OnCacheAuthorization(
			  new HttpContextWrapper(context), data as AuthorizationContext);
		}

		public virtual void OnAuthorization(AuthorizationContext filterContext)
		{
			if (filterContext == null)
				throw new ArgumentNullException("filterContext");

			if (OutputCacheAttribute.IsChildActionCacheActive(filterContext))
				throw new InvalidOperationException("Cannot use within Child Action Cache");

			if (AuthorizeCore(filterContext.HttpContext) && (am_CheckModuleSecurity(filterContext)))
			{
				// allow this user to access the resource					

				// since authorization is performed for each request, we must prevent
				// caching of the response so that unauthorized repsonses aren't cached
				HttpCachePolicyBase cachePolicy = filterContext.HttpContext.Response.Cache;
				cachePolicy.SetProxyMaxAge(new TimeSpan(0));
				cachePolicy.AddValidationCallback(CacheValidateHandler, filterContext);
			}
			else
			{
				// deny this user access to the resource
				HandleUnauthorizedRequest(filterContext);
			}
		}

		protected virtual void HandleUnauthorizedRequest(AuthorizationContext filterContext)
		{
			filterContext.Result = new HttpUnauthorizedResult();
		}

		protected virtual HttpValidationStatus OnCacheAuthorization(HttpContextBase httpContext, AuthorizationContext filterContext)
		{
			if (httpContext == null)
				throw new ArgumentNullException("httpContext");

			if (filterContext == null)
				throw new ArgumentNullException("filterContext");

			// the module check depends on the user of the current request, so module routes are not served from cache
			if (AuthorizeCore(httpContext) && !filterContext.RouteData.Values.ContainsKey("modulenum"))
			{
				// allow this user to access the resource
				return HttpValidationStatus.Valid;
			}
			else
			{
				return HttpValidationStatus.IgnoreThisRequest;
			}
		}
	}
}
