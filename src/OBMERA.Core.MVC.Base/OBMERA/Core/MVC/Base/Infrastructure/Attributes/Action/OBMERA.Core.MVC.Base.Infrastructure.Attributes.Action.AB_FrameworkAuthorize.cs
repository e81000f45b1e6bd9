using System;

using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action
{
	/// <summary>
	/// Bypasses Authorization On Exempted Controllers - extended AuthorizeAttribute to allow exemption of controllers
	/// </summary>
	[Obsolete("Replaced by AB_OpenAccessAttribute")]
	public class AB_FrameworkAuthorize : OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter.AB_OpenAccessAttribute
	{
		public AB_FrameworkAuthorize(params Type[] controllers) : base(controllers)
		{
		}
	}
}
