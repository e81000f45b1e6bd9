/*
 * Registers the application's global MVC filters in a fixed order: an open-access filter built
 * from a controller list, an HTTPS requirement only when asked for, and an error handler.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.DataController;

using OBMERA.Core.MVC.Shared.Controllers;
using OBMERA.Core.MVC.Shared.Infrastructure.Attributes.Filter;

#endregion

namespace OBMERA.Core.MVC.Shared {
    public class AB_FilterConfig {

        #region Methods

        public static void RegisterGlobalFilters(GlobalFilterCollection filters, Type[] openAccessControllers = null, bool requireSSLOnAllActions = false) {
            Type[] _openAccessControllers;
            // AB_ContentController is always appended, so passing {X} yields {X,
            // AB_ContentController}; duplicates are not removed if the caller already includes it.
            if (openAccessControllers == null) {
                _openAccessControllers = new Type[] { typeof(AB_ContentController) };
            }
            else {
                _openAccessControllers = openAccessControllers.Concat(new List<Type> { typeof(AB_ContentController) }).ToArray();
            }

            filters.Add(new AB_OpenAccessAttribute(_openAccessControllers));

            if (requireSSLOnAllActions) filters.Add(new RequireHttpsAttribute());
            filters.Add(new HandleErrorAttribute());
        }

        #endregion
    }

}
