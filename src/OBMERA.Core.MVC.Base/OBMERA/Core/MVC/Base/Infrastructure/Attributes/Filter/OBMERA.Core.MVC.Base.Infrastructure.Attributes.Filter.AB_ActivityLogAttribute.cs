using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.Web.Mvc;

using System.Text.RegularExpressions;
using System.Diagnostics;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/**
		* Writes an access log line for each request, in a format built from % tokens:
		*  %% - literal % sign
		*  %a - remote ip address
		*  %b - not supported, written as ?
		*  %h - remote ip address
		*  %H - request scheme
		*  %l - remote identity, always -
		*  %m - HTTP method
		*  %p - server port
		*  %q - request query string
		*  %r - HTTP request line
		*  %R - mvc routing controller and action name
		*  %>s - the status response sent back to the web user
		*  %t - request timestamp
		*  %T - time taken to serve the request, in seconds
		*  %u - remote user
		*  %U - URL Path
		*  %X - connection status when response is complete
		*  %I - bytes received on request
		*  %O, %S - not supported, written as -
		*  %D - time taken to serve the request (action time plus result time)
		*  %{User-Agent}i - user agent HTTP header as sent by the request
		*  %{Referer}i - referer HTTP header as sent by the request
		*  %{ActionTime}e - time spent on the action
		*  %{ResponseTime}e - time spent on the response/result
		*
		*  %h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\" %{ActionTime}e %{ResponseTime}e %D
		*/
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
	public class AB_ActivityLogAttribute : ActionFilterAttribute
	{
		//Stopwatch action item names used to store the items in the HttpContext so that it is request safe
		private const string ACTION_STOPWATCH = "OBMERA.Activity.ActionStopwatch";
		private const string ACTION_TIME = "OBMERA.Activity.ActionTime";
		private const string RESPONSE_STOPWATCH = "OBMERA.Activity.ResponseStopwatch";
		private const string RESPONSE_TIME = "OBMERA.Activity.ResponseTime";
		private const string TOKEN_PATTERN = "%[a-zA-Z{}>%-]+";

		/// <summary>
		/// The raw unparsed %tokened literal log output format string
		/// </summary>
		protected string ap_LogFormat { get; private set; }
		/// <summary>
		/// The %tokens found in the format string
		/// </summary>
		private List<string> _ap_Tokens { get; set; }

		/// <summary>
		/// The logger to output the log to
		/// </summary>
		protected OBMERA.Core.NORSAVAN.Base.AB_ILogger ap_Logger { get; private set; }

		/**
		 * Dictionary of available format tokens and their MVC expression logic
		 * */
		protected Dictionary<string, Func<ResultExecutedContext, string>> ap_Formatters = new Dictionary<string, Func<ResultExecutedContext, string>>
		{
			{"%%", (fc) => "%"},
			{"%a", (fc) => fc.HttpContext.Request.UserHostAddress},//Should be IP + Port
			{"%b", (fc) => "?" }, //doc says - but it can't be a % substitute
			{"%h", (fc) => fc.HttpContext.Request.UserHostAddress},
			{"%D", (fc) => ((long)fc.HttpContext.Items[ACTION_TIME] + (long)fc.HttpContext.Items[RESPONSE_TIME]).ToString()},
			{"%H", (fc) => fc.HttpContext.Request.Url.Scheme},
			{"%l", (fc) => "-"}, //doc says - but it can't be a % substitute
			{"%m", (fc) => fc.HttpContext.Request.HttpMethod},
			{"%p", (fc) => fc.HttpContext.Request.Url.Port.ToString()},
			{"%q", (fc) => fc.HttpContext.Request.Url.Query},
			{"%r", (fc) => fc.HttpContext.Request.HttpMethod + " " + fc.HttpContext.Request.RawUrl},
			{"%R", (fc) => fc.RouteData.Values["controller"].ToString() + "Controller." + fc.RouteData.Values["action"].ToString()},//might be better to use the actual controller class name rather than the route values?
			{"%>s", (fc) => fc.HttpContext.Response.StatusCode.ToString()},
			{"%t", (fc) => fc.HttpContext.Timestamp.ToUniversalTime().ToString("[dd/MM/yyyy:HH:mm:ss 0000]")},
			{"%T", (fc) => (((long)fc.HttpContext.Items[ACTION_TIME] + (long)fc.HttpContext.Items[RESPONSE_TIME]) / 1000000L).ToString("F0")},//Same as %D but converted to seconds
			{"%u", (fc) => fc.HttpContext.User == null ? "-" : !string.IsNullOrWhiteSpace(fc.HttpContext.User.Identity.Name) ? fc.HttpContext.User.Identity.Name : "-"},
			{"%U", (fc) => fc.HttpContext.Request.Url.AbsolutePath},
			{"%X", (fc) => fc.Canceled ? "X" : fc.HttpContext.Handler.IsReusable ? "+" : "-"},//X = canceled (timeout?), + = IsReusable, - = connection was closed (IIS doesn't support keep-alive at the time of writing - http://support.microsoft.com/kb/150625)
			{"%I", (fc) => fc.HttpContext.Request.TotalBytes.ToString()},
			{"%O", (fc) => "-"},
			{"%S", (fc) => "-"},
			//Headers
			{"%{User-Agent}i", (fc) => fc.HttpContext.Request.UserAgent},
			{"%{Referer}i", (fc) => fc.HttpContext.Request.UrlReferrer == null ? "-" : fc.HttpContext.Request.UrlReferrer.ToString() },
			{"%{ActionTime}e", (fc) => ((long)fc.HttpContext.Items[ACTION_TIME]).ToString()},//Time the action took (ms * 1000)
			{"%{ResponseTime}e", (fc) => ((long)fc.HttpContext.Items[RESPONSE_TIME]).ToString()}//Time the result took (ms * 1000)
		};

		/**
		 * Class Constructor
		 */
		public AB_ActivityLogAttribute(string logFormat = "%h %l %u %t \"%r\" %>s %b \"%{Referer}i\" \"%{User-Agent}i\" %{ActionTime}e %{ResponseTime}e %D")
		{
			ap_Logger = HttpContext.Current.ApplicationInstance.ap_Logger();
			ap_LogFormat = logFormat;

			_ap_Tokens = new List<string>();
			MatchCollection mc = Regex.Matches(ap_LogFormat, TOKEN_PATTERN);
			foreach (Match token in mc)
			{
				if (ap_Formatters.ContainsKey(token.Value))
				{
					_ap_Tokens.Add(token.Value);
				}
			}
		}

		/// <summary>
		/// Returns a list of available formats (formatter tokens)
		/// </summary>
		public List<string> ap_AvailableFormats { get { return ap_Formatters.Keys.ToList(); } }

		/// <summary>
		/// Formats the log line based on the format string
		/// </summary>
		/// <param name="filterContext"></param>
		/// <returns></returns>
		protected string formatLogLine(ResultExecutedContext filterContext)
		{
			string str = Regex.Replace(ap_LogFormat, TOKEN_PATTERN, m => _ap_Tokens.Contains(m.Value) ? ap_Formatters[m.Value].Invoke(filterContext) : m.Value);
			return str;
		}



		/**
		 * On action executing we will start the action timer
		 *
		 * @param ActionExecutingContext $filterContext
		 * @return void
		 */
		public override void OnActionExecuting(ActionExecutingContext filterContext)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			filterContext.HttpContext.Items[ACTION_STOPWATCH] = watch;
		}

		/**
		 * On action executed we will finish the action timer and store the time
		 *
		 * @param ActionExecutedContext $filterContext
		 * @return void
		 */
		public override void OnActionExecuted(ActionExecutedContext filterContext)
		{
			Stopwatch watch = filterContext.HttpContext.Items[ACTION_STOPWATCH] as Stopwatch;
			filterContext.HttpContext.Items[ACTION_TIME] = watch.ElapsedMilliseconds * 1000; //hack to have better resolution than ms
		}

		/**
		 * On response executing we will start the result response timer
		 *
		 * @param ResultExecutingContext $filterContext
		 * @return void
		 */
		public override void OnResultExecuting(ResultExecutingContext filterContext)
		{
			Stopwatch watch = new Stopwatch();
			watch.Start();
			filterContext.HttpContext.Items[RESPONSE_STOPWATCH] = watch;
		}

		/**
		 * On response executed we will finish the result response timer and store the time
		 *
		 * @param ResultExecutedContext $filterContext
		 * @return void
		 */
		public override void OnResultExecuted(ResultExecutedContext filterContext)
		{
			Stopwatch watch = filterContext.HttpContext.Items[RESPONSE_STOPWATCH] as Stopwatch;
			filterContext.HttpContext.Items[RESPONSE_TIME] = watch.ElapsedMilliseconds * 1000;  //hack to have better resolution than ms
			am_WriteLog(filterContext);
		}

		/// <summary>
		/// Inside of the result executed event we write the log line to the back-end logger
		/// </summary>
		/// <param name="filterContext"></param>
		public virtual void am_WriteLog(ResultExecutedContext filterContext)
		{
			ap_Logger.am_WriteLog( "MVCActivityLog", OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Information, "", formatLogLine(filterContext));
		}
	}
}
