/*
 * Holds one slide's finished HTML, which AB_RevolutionSliderModel fills from URL-rewritten module
 * markup.
 */
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;

namespace OBMERA.Core.MVC.Base.Models
{
	public class AB_RevolutionSlideEntity
	{
		public MvcHtmlString Markup { get; set; }
	}
}
