/*
 * Compresses the response of each action it decorates. Before the action runs, it reads the
 * request's Accept-Encoding header and wraps the response output filter in a gzip or deflate
 * stream, with a matching Content-Encoding header. It works through HttpContext.Current rather
 * than the filter context, so it needs a live ASP.NET request.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Action
{
    public class AB_CompressContentAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            am_GZipEncodePage();
        }

        public static bool am_IsGZipSupported()
        {
            string AcceptEncoding = HttpContext.Current.Request.Headers["Accept-Encoding"];
            // This is a substring test, so any header that mentions gzip or deflate counts,
            // whatever its quality value. A null or empty header yields false.
            if (!string.IsNullOrEmpty(AcceptEncoding) &&
                     (AcceptEncoding.Contains("gzip") || AcceptEncoding.Contains("deflate")))
                return true;
            else
                return false;
        }
        public static void am_GZipEncodePage()
        {
            HttpResponse Response = HttpContext.Current.Response;
            if (am_IsGZipSupported())
            {
                string AcceptEncoding = HttpContext.Current.Request.Headers["Accept-Encoding"];
                // When both are offered, gzip wins. Otherwise deflate is chosen, because
                // am_IsGZipSupported already confirmed that one of the two is present.
                if (AcceptEncoding.Contains("gzip"))
                {
                    Response.Filter = new GZipStream(Response.Filter,
                                                                    CompressionMode.Compress);
                    // The header is removed before it is appended, so the response carries a
                    // single Content-Encoding value.
                    Response.Headers.Remove("Content-Encoding");
                    Response.AppendHeader("Content-Encoding", "gzip");
                }
                else
                {
                    Response.Filter = new DeflateStream(Response.Filter,
                                                                    CompressionMode.Compress);
                    Response.Headers.Remove("Content-Encoding");
                    Response.AppendHeader("Content-Encoding", "deflate");
                }
            }


            // Allow proxy servers to cache encoded and unencoded versions separately
            Response.AppendHeader("Vary", "Accept-Encoding");
        }
    }
}
