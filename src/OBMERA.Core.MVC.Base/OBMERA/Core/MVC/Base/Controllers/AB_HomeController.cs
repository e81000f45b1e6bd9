/*
 * Abstract home controller built on the login controller, where both recovery-model factories
 * throw NotImplementedException, so user ID and password recovery work only in subclasses that
 * override these again.
 */
using System;
using System.Web;
using System.Web.Mvc;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
//using OBMERA.Core.MVC.Base.Infrastructure.Resources; (declared nowhere; the resources are Resources.DescriptionResource)
using OBMERA.Core.MVC.Base.Models;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public abstract class AB_HomeController : AB_LoginController
    {
        protected override AB_ForgotIDModel am_GetEmptyForgotIDModel()
        {
            throw new NotImplementedException("Must override am_GetEmptyForgotIDModel to support User ID Recovery");
        }

        protected override AB_ForgotPasswordModel am_GetEmptyForgotPasswordModel()
        {
            throw new NotImplementedException("Must override am_GetEmptyForgotPasswordModel to support Password Recovery");
        }

        /// <summary>
        /// Always answers with the JSON value OK through the AB_JsonResult extension and does no
        /// other work.
        /// </summary>
        public JsonResult UpdateJobLog()
        {
            return this.AB_JsonResult("OK");
        }
    }
}
