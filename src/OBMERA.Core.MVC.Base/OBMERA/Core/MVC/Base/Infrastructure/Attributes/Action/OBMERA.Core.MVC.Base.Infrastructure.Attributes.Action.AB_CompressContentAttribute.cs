using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO.Compression;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/// <summary>
	/// Compresses the Action Response
	/// </summary>
	public class AB_CompressContentAttribute : ActionFilterAttribute
	{
		public override void OnActionExecuting(ActionExecutingContext filterContext)
		{
			am_GZipEncodePage();
		}

		/// <summary>
		/// Determines whether GZip encoding is supported.
		/// </summary>
		/// <returns>true if gzip is supported, false if not</returns>
		public static bool am_IsGZipSupported()
		{
			string AcceptEncoding = HttpContext.Current.Request.Headers["Accept-Encoding"];
			if (!string.IsNullOrEmpty(AcceptEncoding) &&
				(AcceptEncoding.Contains("gzip") || AcceptEncoding.Contains("deflate")))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Determines if the Browser supports gzip encoding and
		/// then sets the Response Filter.
		/// </summary>
		public static void am_GZipEncodePage()
		{
			HttpResponse Response = HttpContext.Current.Response;

			if (am_IsGZipSupported())
			{
				string AcceptEncoding = HttpContext.Current.Request.Headers["Accept-Encoding"];

				if (AcceptEncoding.Contains("gzip"))
				{
					Response.Filter = new GZipStream(Response.Filter, CompressionMode.Compress);
					Response.Headers.Remove("Content-Encoding");
					Response.AppendHeader("Content-Encoding", "gzip");
				}
				else
				{
					Response.Filter = new DeflateStream(Response.Filter, CompressionMode.Compress);
					Response.Headers.Remove("Content-Encoding");
					Response.AppendHeader("Content-Encoding", "deflate");
				}
			}
			Response.AppendHeader("Vary", "Accept-Encoding");
		}
	}
}
