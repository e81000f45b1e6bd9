using System;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Models;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsDataMaps;
using NORSAVAN.JobsViewModel;

namespace Site.Controllers
{
    // The concrete controllers the abstract ones of OBMERA.Core.MVC.Base ask a site for.
    public class MainController : AB_MainController { }

    public class HomeController : AB_HomeController { }

    public class NavigatorController : AB_NavigatorController { }

    // Module 1 (namespace Jobs): the framework finds a module's controller by the name NAMESPACEController.
    public class JobsController : AB_BusinessObjectEntityBaseController<JobsEntity, JobsVM, JobsMaps> { }

    public class LoginController : AB_LoginController
    {
        protected override AB_ForgotIDModel am_GetEmptyForgotIDModel()
        {
            return new Models.ForgotIDModel();
        }

        protected override AB_ForgotPasswordModel am_GetEmptyForgotPasswordModel()
        {
            return new Models.ForgotPasswordModel();
        }
    }
}
