/*
 * Builds absolute site links for outgoing email and sends template emails through the base class.
 * Every link joins the scheme of the current request with the host in the
 * AB_EmailNotifications.SiteHost app setting, so these helpers need a live HttpContext. Sending
 * adds a home_url template value to the caller's content.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using AB_UrlHelpers = OBMERA.Core.MVC.Shared.Infrastructure.Helpers.AB_UrlHelpers;
using Mandrill;
using OBMERA.Core.NORSAVAN.Mandrill;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Helpers
{
	/// <summary>
	/// Provides helper methods for email notifications
	/// </summary>
	public class AB_EmailNotifications : AB_Mandrill
	{
		private static string AbsoluteUrlBase
		{
			get
			{
				var request = HttpContext.Current.Request;
				return string.Format("{0}://{1}", request.IsSecureConnection ? "https" : "http", System.Configuration.ConfigurationManager.AppSettings["AB_EmailNotifications.SiteHost"]);
			}
		}

		public static string am_SiteUrl(string action, string controller, object routeValues = null)
		{
			return AbsoluteUrlBase + System.Web.VirtualPathUtility.ToAbsolute(new UrlHelper(HttpContext.Current.Request.RequestContext).Action(action, controller, routeValues));
		}

		public static string am_SiteUrl(int moduleNumber)
		{
			return AbsoluteUrlBase + System.Web.VirtualPathUtility.ToAbsolute(AB_UrlHelpers.am_ModuleRouteUrl(new UrlHelper(HttpContext.Current.Request.RequestContext), moduleNumber));
		}

		public static string am_SiteUrl(string siteAbsoluteUrl)
		{
			return AbsoluteUrlBase + siteAbsoluteUrl;
		}

		public static string am_SiteRouteUrl(string routeName, object routeValues = null)
		{
			return AbsoluteUrlBase + System.Web.VirtualPathUtility.ToAbsolute(new UrlHelper(HttpContext.Current.Request.RequestContext).RouteUrl(routeName, routeValues));
		}

		public static List<EmailResult> am_Send(string toAddress, string toName, string templateName, IEnumerable<TemplateContent> templateContents)
		{
			// A blank address sends nothing and yields an empty result list.
			if (string.IsNullOrWhiteSpace(toAddress))
				return new List<EmailResult>();

			var toAddresses = new List<EmailAddress>() { new EmailAddress(toAddress, toName, "to") };

			return am_Send(toAddresses, templateName, templateContents);
		}

		public static List<EmailResult> am_Send(List<EmailAddress> toAddresses, string templateName, IEnumerable<TemplateContent> templateContents)
		{
			// Copied into a new list so the caller's sequence is not changed by the added home_url
			// entry.
			var templateContentsCopy = templateContents.ToList();
			templateContentsCopy.Add(new TemplateContent() { name = "home_url", content = am_SiteUrl("/") });

			// Qualified with the base class so the call does not resolve back to this method of
			// the same signature.
			return AB_Mandrill.am_Send(toAddresses, templateName, templateContentsCopy);
		}
	}
}
