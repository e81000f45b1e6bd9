/*
 * Child or AJAX action that renders a static-content module by number. It looks up the module
 * entity, reloading the cached data from disk between failed attempts, and shows a not-found
 * partial when the module or the framework helper is missing. For a found module, it stores page
 * title, meta tags, extra head markup and an absolute image URL in HttpContext.Items for the
 * layout to read, then renders the content partial.
 */
using System;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Models;
using System.Web.Mvc;


namespace OBMERA.Core.MVC.Base.Controllers
{
	public class AB_StaticWebContentController : AB_BaseController
	{
		#region Index

		[HttpGet]
		[AB_AjaxOrChildActionOnly]
		public virtual ActionResult Index(int? modulenum, string style)
		{
			if (modulenum.HasValue == false)
			{
				// A missing number is only logged here; the request still goes on and ends in the
				// ModuleNotFound partial when a helper exists.
				ap_Logger.am_WriteLog(this.GetType().Name, OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "Index", "Static Web Content Module /Index called with no module number. " + Request.RawUrl);
			}

			var module = (OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity)null;

			if (modulenum.HasValue && ap_FrameworkHelper != null)
			{
				// Cycle through 20 times to attempt to hydrate the requested static web content.
				for (int i = 0; i < 20; i++)
				{
					// Up to 20 lookups; after each miss the view model reloads its cached
					// collections from disk before trying again.
					module = ap_FrameworkHelper.ap_ViewModel.am_GetModuleEntity(modulenum.Value);

					if (module != null) break;

					ap_Logger.am_WriteLog(this.GetType().Name, OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warning, "Index", "[" + i + "] Static Web Content Module number " + modulenum + " not returned by am_GetModuleEntity. " + Request.RawUrl);
					ap_FrameworkHelper.ap_ViewModel.am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections();
				}
			}

			// The helper check comes first in meaning: without a helper, the session-not-found
			// partial is shown whatever the module is.
			if (module == null && ap_FrameworkHelper != null)
			{
				ViewBag.ModuleNumber = modulenum;
				return PartialView("ModuleNotFound");
			}
			else if (ap_FrameworkHelper == null)
			{
				ViewBag.ModuleNumber = modulenum;
				return PartialView("ModuleSessionNotFound");
			}

			AB_StaticWebContentModel model = new AB_StaticWebContentModel(module);

			if (model.ap_StaticWebContent == null)
			{
				return PartialView("ContentNotFound", model);
			}

			// Populate the request items with Meta values
			this.HttpContext.Items["Meta.Title"] = model.ap_StaticWebContent.PageTitle;
			// Falls back to the module's own description when the content has no meta description.
			this.HttpContext.Items["Meta.Description"] = model.ap_StaticWebContent.MetaDescription ?? model.ap_ModuleEntity.ModuleDescription;
			this.HttpContext.Items["Meta.Keywords"] = model.ap_StaticWebContent.MetaKeywords;
			this.HttpContext.Items["Meta.ExtraHeadMarkup"] = model.ap_StaticWebContent.ExtraHeadMarkup;

			string imageURL;
			// Images with this prefix go through the media-file helper; all others are turned into
			// an absolute URL below.
			if (module.Image.StartsWith("obmera:"))
			{
				imageURL = AB_UrlHelpers.am_MediaFile(Url, module.Image.Substring(5));
			}
			else
			{
				// A throwaway ViewContext writing to TextWriter.Null exists only so an HtmlHelper
				// can be built for am_EntityImageSrc.
				var viewContext = new ViewContext(ControllerContext, new WebFormView(ControllerContext, "tempview"), ViewData, TempData, System.IO.TextWriter.Null);
				imageURL = Request.Url.GetLeftPart(UriPartial.Authority) + System.Web.VirtualPathUtility.ToAbsolute("~") + new HtmlHelper(viewContext, new ViewPage()).am_EntityImageSrc(module.Image, new UrlHelper(Request.RequestContext)).TrimStart('/');
			}

			this.HttpContext.Items["Meta.ModuleImageURL"] = imageURL;

			return PartialView("Index", model);
		}

		#endregion
	}
}
