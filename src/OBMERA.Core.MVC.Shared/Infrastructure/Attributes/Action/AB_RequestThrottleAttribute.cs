/*
 * Slows repeated calls to one action from the same client address. Each call raises a counter
 * keyed by action and address in the ASP.NET cache, then sleeps PerRequestSleepMS times the count
 * read before the increment. The entry has a sliding expiration of CooldownMinutes, so it resets
 * only after that long without a call.
 */
using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter;
using System.Threading;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action
{
    [System.AttributeUsage(System.AttributeTargets.Method, Inherited = false, AllowMultiple = false)]
    public class AB_RequestThrottleAttribute : ActionFilterAttribute, IActionFilter
    {
        public AB_RequestThrottleAttribute()
        {
            this.PerRequestSleepMS = 200;
            this.CooldownMinutes = 5;
        }

        public int PerRequestSleepMS { get; set; }
        public int CooldownMinutes { get; set; }

        private static readonly object _CountLock = new object();

        void IActionFilter.OnActionExecuting(ActionExecutingContext filterContext)
        {
            string actionName = filterContext.ActionDescriptor.ActionName;
            string callerCountKey = "AB_RequestThrottle." + actionName +
                                                                             "." + filterContext.HttpContext.Request.UserHostAddress + ".Count";
            int? callerCount;
            // The lock makes the read and the increment atomic across threads in this process.
            // With the defaults, the third call reads 2, stores 3 and sleeps 400 ms.
            lock (_CountLock)
            {
                callerCount = filterContext.HttpContext.Cache[callerCountKey] as int?;
                if (!callerCount.HasValue) callerCount = 0;

                filterContext.HttpContext.Cache.Insert(
                    callerCountKey, callerCount + 1, null,
                    Cache.NoAbsoluteExpiration, new System.TimeSpan(0, CooldownMinutes, 0),
                    CacheItemPriority.Normal, null
                );
            }

            Thread.Sleep(this.PerRequestSleepMS * callerCount.Value);

            this.OnActionExecuting(filterContext);
        }
    }
}
