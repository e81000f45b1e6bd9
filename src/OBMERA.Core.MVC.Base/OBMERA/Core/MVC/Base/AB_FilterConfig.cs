using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base
{
    public class AB_FilterConfig
    {
        /// <summary>
        /// Registers the global filters that AcceleratorBase depends on and that does not reside in AB_FrameworkHelper
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="openAccessControllers">
        /// A list of controllers that rate OpenAccess
        /// </param>
        /// <param name="requireSSLOnAllActions"></param>
        public static void RegisterGlobalFilters(GlobalFilterCollection filters, Type[] openAccessControllers = null, bool requireSSLOnAllActions = false)
        {
            Type[] OAControllerTypes;
            if (openAccessControllers == null)
            {
                OAControllerTypes = new Type[] { typeof(AB_ContentController) };
            }
            else
            {
                OAControllerTypes = openAccessControllers.Concat(new List<Type>() { typeof(AB_ContentController)}).ToArray();
            }

            filters.Add(new AB_OpenAccessAttribute(OAControllerTypes));
            if (requireSSLOnAllActions)
                filters.Add(new RequireHttpsAttribute());
            filters.Add(new HandleErrorAttribute());
        }
    }
}
