/*
 * Times each decorated action and its result, then writes one Apache-style line per request to the
 * application's logger. OnActionExecuting and OnResultExecuting start stopwatches in
 * HttpContext.Items, and OnActionExecuted and OnResultExecuted store the elapsed times.
 * OnResultExecuted then builds the line by replacing each %-token in the format with the output of
 * its formatter. The hooks must run in MVC's usual order, because the formatters read both stored
 * times.
 */
using OBMERA.Core.NORSAVAN.Base;

using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter
{
    /// <summary>
    ///     Logs and Action Result Information following name and format conventions defined by
    ///     the Apache webserver to maximize availability of existing log analysis tools.
    /// </summary>
    /// <seealso cref="http://httpd.apache.org/docs/2.0/mod/mod_log_config.html#formats"/>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class AB_ActivityLogAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// These are keys into HttpContext.Items, which carries the stopwatches and timings between
        /// the separate callbacks of one request.
        /// </summary>
        private const string ACTION_STOPWATCH = "OBMERA.Activity.ActionStopwatch";
        private const string ACTION_TIME = "OBMERA.Activity.ActionTime";
        private const string RESPONSE_STOPWATCH = "OBMERA.Activity.ResponseStopwatch";
        private const string RESPONSE_TIME = "OBMERA.Activity.ResponseTime";
        /// <summary>
        /// Matches a % followed by letters, braces, &gt;, % or -, so tokens such as %&gt;s and
        /// %{User-Agent}i are found whole. The match is greedy, so adjacent tokens with no
        /// separator merge into one unknown token.
        /// </summary>
        private const string TOKEN_PATTERN = "%[a-zA-Z{}>%-]+";

        protected string ap_LogFormat { get; private set; }
        /// <summary>
        /// Holds only the format tokens that have a formatter. It is filled once in the constructor
        /// and consulted for every line.
        /// </summary>
        private List<string> _ap_Tokens { get; set; }


        protected OBMERA.Core.NORSAVAN.Base.AB_ILogger ap_Logger { get; private set; }

        /// <summary>
        /// Timings are stored as elapsed milliseconds times 1000, that is, microseconds. With an
        /// action of 1200 ms and a response of 300 ms, %D gives 1500000, and %T divides by
        /// 1,000,000 with integer division, giving 1.
        /// </summary>
        protected Dictionary<string, Func<ResultExecutedContext, string>> ap_Formatters
            = new Dictionary<string, Func<ResultExecutedContext, string>>()
            {
                { "%%", fc => "%" },

                { "%a", fc => fc.HttpContext.Request.UserHostAddress },
                { "%b", fc => "?" },
                { "%h", fc => fc.HttpContext.Request.UserHostAddress },

                { "%D", fc => ((long) fc.HttpContext.Items[ACTION_TIME] + (long) fc.HttpContext.Items[RESPONSE_TIME]).ToString() },

                { "%H", fc => fc.HttpContext.Request.Url.Scheme },
                { "%l", fc => "-" },

                { "%m", fc => fc.HttpContext.Request.HttpMethod },
                { "%p", fc => fc.HttpContext.Request.Url.Port.ToString() },
                { "%q", fc => fc.HttpContext.Request.Url.Query },
                { "%r", fc => string.Concat(fc.HttpContext.Request.HttpMethod, " ", fc.HttpContext.Request.RawUrl) },
                { "%R", fc => string.Concat(fc.RouteData.Values["controller"].ToString(), "Controller.", fc.RouteData.Values["action"].ToString()) },

                { "%>s", fc => fc.HttpContext.Response.StatusCode.ToString() },
                { "%t", fc => fc.HttpContext.Timestamp.ToUniversalTime().ToString("[dd/MM/yyyy:HH:mm:ss 0000]") },
                { "%T", fc => (((long) fc.HttpContext.Items[ACTION_TIME] + (long) fc.HttpContext.Items[RESPONSE_TIME]) / 1000000L).ToString("F0")},
                { "%u", fc => fc.HttpContext.User == null ? "-"
                                : !string.IsNullOrWhiteSpace(fc.HttpContext.User.Identity.Name) ? fc.HttpContext.User.Identity.Name
                                : "-"
                },
                { "%U", fc => fc.HttpContext.Request.Url.AbsolutePath },
                { "%X", fc => fc.Canceled ? "X" : fc.HttpContext.Handler.IsReusable ? "+" : "-" },

                { "%I", fc => fc.HttpContext.Request.TotalBytes.ToString() },
                { "%O", fc => "-" },
                { "%S", fc => "-" },

                { "%{User-Agent}i", fc => fc.HttpContext.Request.UserAgent },
                { "%{Referer}i", fc => fc.HttpContext.Request.UrlReferrer == null ? "-" : fc.HttpContext.Request.UrlReferrer.ToString() },

                { "%{ActionTime}e", fc => ((long)fc.HttpContext.Items[ACTION_TIME]).ToString()},
                { "%{ResponseTime}e", fc => ((long)fc.HttpContext.Items[RESPONSE_TIME]).ToString()},
            };

        /// <summary>
        ///     The constructor for an <see cref="AB_ActivityLogAttribute"/> ... with a default
        ///     Apache Log File Output Format Construction.
        /// </summary>
        public AB_ActivityLogAttribute( string logFormat = "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\" %{ActionTime}e %{ResponseTime}e %D")
        {
            // The logger is fetched while the attribute is being constructed, so
            // HttpContext.Current must be set at that point.
            ap_Logger = HttpContext.Current.ApplicationInstance.ap_Logger();
            this.ap_LogFormat = logFormat;
            this._ap_Tokens = new List<string>();

            // Format tokens that have no formatter are not recorded, and they later stay in the
            // line as written.
            var formats = Regex.Matches(this.ap_LogFormat, TOKEN_PATTERN);
            foreach (Match fm in formats)
            {
                if( this.ap_Formatters.ContainsKey(fm.Value) ) this._ap_Tokens.Add( fm.Value);
            }
        }

        public List<string> ap_AvailableFormats { get { return this.ap_Formatters.Keys.ToList(); } }

        protected string formatLogLine(ResultExecutedContext filterContext)
        {
            // Each match is replaced by its formatter's output if the constructor recorded it, and
            // is otherwise kept verbatim. The formatters run here, after both timings exist.
            var logline = Regex.Replace(ap_LogFormat, TOKEN_PATTERN, m => this._ap_Tokens.Contains(m.Value) ? ap_Formatters[m.Value].Invoke(filterContext) : m.Value);

            return logline;
        }

        /// <summary>
        ///     Recieves Notification at the start of an Action Method Execution.
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var sw = new Stopwatch();
            sw.Start();

            // The stopwatch goes into the per-request Items rather than a field, because one
            // attribute instance can serve many requests.
            filterContext.HttpContext.Items[ACTION_STOPWATCH] = sw;
        }

        /// <summary>
        ///     Revceives Notification that the Action Method has Finished Execution.
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var sw = filterContext.HttpContext.Items[ACTION_STOPWATCH] as Stopwatch;
            // Stores the time in microseconds, so 12 ms becomes 12000. %D, %T and %{ActionTime}e
            // read this value.
            filterContext.HttpContext.Items[ACTION_TIME] = sw.ElapsedMilliseconds * 1000;
        }

        /// <summary>
        ///     Receives Notification that an Action Method is About to Execute
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
            var sw = new Stopwatch();
            sw.Start();

            // Started just before the result executes, so the response time covers producing the
            // result, such as rendering a view.
            filterContext.HttpContext.Items[RESPONSE_STOPWATCH] = sw;
        }

        /// <summary>
        ///     Receives Notification that Executing an Action Method Produced a Result
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            var sw = filterContext.HttpContext.Items[RESPONSE_STOPWATCH] as Stopwatch;
            filterContext.HttpContext.Items[RESPONSE_TIME] = sw.ElapsedMilliseconds * 1000;

            // The line is written only here, once both timings are stored.
            this.am_WriteLog(filterContext);
        }

        /// <summary>
        ///     Responsible for Writing the "Formatted" Log Entry
        ///     Overridable for subclasses to implemnent there own
        ///     custom log writing.
        /// </summary>
        /// <remarks>
        ///     By Default, writes to logfile with Category "MVCActivityLog" and Informational log level.
        /// </remarks>
        /// <param name="filterContext"></param>
        public virtual void am_WriteLog(ResultExecutedContext filterContext)
        {
            // A subclass that overrides this can still call formatLogLine to reuse the formatting.
            this.ap_Logger.am_WriteLog("MVCActivityLog", NORSAVAN.Base.AB_LogLevel.Info, "", this.formatLogLine(filterContext));
        }
    }
}
