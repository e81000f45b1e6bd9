using OBMERA.Core.NORSAVAN.Base;

using System;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter
{
    /// <summary>
    /// A base Authorization class that allows you to
    /// wide-open access on a given controller, or list
    /// of controllers desired.
    /// </summary>
    public class AB_OpenAccessAttribute : AuthorizeAttribute
    {
        private Type[] _controllers;
        public AB_OpenAccessAttribute(params Type[] controllers)
        {
            this._controllers = controllers;
        }

        public override void OnAuthorization(AuthorizationContext filterContext)
        {
            foreach (var ct in this._controllers)
            {
                if (ct.IsAssignableFrom(filterContext.Controller.GetType()))
                    return;
            }

            base.OnAuthorization(filterContext);
        }
    }
}
