using System;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Models;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsDataMaps;
using NORSAVAN.JobsViewModel;
using OBMERA.Core.MVC.CMS.Controllers;
using OBMERA.Core.MVC.LOB.Controllers;

namespace Site.Controllers
{
    // The concrete controllers the abstract ones of OBMERA.Core.MVC.Base ask a site for.
    public class MainController : AB_MainController { }

    public class HomeController : AB_HomeController { }

    // The task pane's folder dialogs (_FolderManage, _FoldersNew) call TaskPane/...
    public class TaskPaneController : AB_TaskPaneController { }

    public class NavigatorController : AB_NavigatorController
    {
        // _Navigator reads its section (title, icon, open or closed) from ViewData["SectionModel"], as the navigator's Index passes it.
        public override System.Web.Mvc.ActionResult Navigator(int? appId)
        {
            ViewData["SectionModel"] = new AB_NavigatorModel(DisplayMode.Desktop, ap_FrameworkHelper.ap_NavigatorModules).Sections.Find(s => s.ViewName == "_Navigator");
            return base.Navigator(appId);
        }
    }

    // Module 1 (namespace Jobs): the framework finds a module's controller by the name NAMESPACEController.
    public class JobsController : AB_BusinessObjectEntityBaseController<JobsEntity, JobsVM, JobsMaps>
    {
        // The drop-down of DropDownItems and SearchAndSelectDialog (Models/JobsDropDownModel.cs).
        public override Type ap_DropDownModelType { get { return typeof(Models.JobsDropDownModel); } }
    }

    // The generic static page with a form of OBMERA.Core.MVC.CMS, on the site's contact form (Models/ContactFormModel.cs).
    public class ContactController : AB_StaticPageWithFormController<Models.ContactFormModel> { }

    // The abstract module controller of OBMERA.Core.MVC.LOB, on module 1 (Jobs): /JobsModule/... (modulenum in the query).
    public class JobsModuleController : AB_ModuleController<JobsEntity, JobsVM, JobsMaps> { }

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
