using System;

using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter
{
	/// <summary>
	/// Bypasses Authorization On Exempted Controllers - extended AuthorizeAttribute to allow exemption of controllers
	/// </summary>
	public class AB_OpenAccessAttribute : AuthorizeAttribute
	{
		private Type[] _controllers;

		public AB_OpenAccessAttribute(params Type[] controllers)
		{
			_controllers = controllers;
		}

		/// <summary>
		/// Skips authorization for the exempted controllers, otherwise authorizes as usual
		/// </summary>
		/// <param name="filterContext"></param>
		public override void OnAuthorization(AuthorizationContext filterContext)
		{
			foreach (Type controller in _controllers)
			{
				if (controller.IsAssignableFrom(filterContext.Controller.GetType()))
					return;
			}
			base.OnAuthorization(filterContext);
		}
	}
}
