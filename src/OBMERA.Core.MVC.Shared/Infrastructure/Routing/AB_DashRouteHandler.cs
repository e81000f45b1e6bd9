/*
 * Passes the action and controller route values through UnDash before the standard MVC handler is
 * created, so routes using this handler resolve with the converted names.
 */
using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Routing
{
    public class AB_DashRouteHandler : MvcRouteHandler
    {
        protected override System.Web.IHttpHandler GetHttpHandler( RequestContext requestContext )
        {
            RouteValueDictionary rvd = requestContext.RouteData.Values;

            rvd [ "action" ] = rvd [ "action" ].UnDash();
            rvd [ "controller" ] = rvd [ "controller" ].UnDash();

            return base.GetHttpHandler( requestContext );
        }
    }
}
