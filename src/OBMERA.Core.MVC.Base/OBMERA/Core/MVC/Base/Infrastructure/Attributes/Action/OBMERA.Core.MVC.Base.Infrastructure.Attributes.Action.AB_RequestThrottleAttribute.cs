using System;
using System.Linq;

using System.Web.Mvc; 
using System.Threading;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/**
	 * Slows down repeated requests to an endpoint from the same IP address to make brute-forcing it unlikely
	 */
	[AttributeUsage(AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
	public class AB_RequestThrottleAttribute : ActionFilterAttribute, IActionFilter
	{
		/// <summary>
		/// Amount of increasing time to sleep each request from this ip.
		/// </summary>
		public int PerRequestSleepMS { get; set; }

		/// <summary>
		/// Amount of time for which "too many" requests will equate to a block.
		/// </summary>
		public int CooldownMinutes { get; set; }

		private static readonly object _CountLock = new object();

		/// <summary>
		/// Create
		/// </summary>
		public AB_RequestThrottleAttribute()
		{
			this.PerRequestSleepMS = 200;
			this.CooldownMinutes = 5;
		}

		void IActionFilter.OnActionExecuting(ActionExecutingContext filterContext)
		{
			string actionName = filterContext.ActionDescriptor.ActionName;
			string key = "AB_RequestThrottle." + actionName + "." + filterContext.HttpContext.Request.UserHostAddress + ".Count";
			int? count;
			lock (_CountLock)
			{
				count = filterContext.HttpContext.Cache[key] as int?;
				if (!count.HasValue)
				{
					count = 0;
				}

				filterContext.HttpContext.Cache.Insert(key, count + 1, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, this.CooldownMinutes, 0));
			}

			Thread.Sleep(this.PerRequestSleepMS * count.Value);

			this.OnActionExecuting(filterContext);
		}
	}
}
