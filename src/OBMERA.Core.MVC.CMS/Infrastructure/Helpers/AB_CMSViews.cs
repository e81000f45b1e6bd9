/*
 * Renders a CMS module inside a view, but only a Static Web Content module; its HTML either names
 * a partial view or is literal body content, and any failure is shown through the Exception
 * partial.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using p = OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Helpers
{
	public static class AB_CMSViews
	{
		public static MvcHtmlString am_PartialFromCMS(this HtmlHelper html, p.AB_ModuleEntity moduleEntity)
		{
			try
			{
				// The type check throws into the catch below, so a wrong module type renders the
				// Exception partial rather than escaping.
				if (moduleEntity.ModuleType != "Static Web Content")
				{
					throw new ArgumentException(string.Format("Module '{0}' [#{1}]  must be a Static Web Content module", moduleEntity.ModuleName, moduleEntity.ModuleNumber), "moduleEntity");
				}

				var model = new Base.Models.AB_StaticWebContentModel(moduleEntity);

				// if html starts with @ sign, we must be rending a partial view
				if (model.ap_StaticWebContent.HTMLBodyContent.StartsWith("@"))
				{
					return html.Partial(model.ap_PartialViewName, model);
				}
				else
				{
					return OBMERA.Core.MVC.Base.Infrastructure.Helpers.AB_HtmlHelpers.am_HtmlBodyContent(html, model);
				}
			}
			catch (Exception ex)
			{
				return html.Partial("Exception", ex);
			}
		}
	}
}
