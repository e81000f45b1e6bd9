using System.Threading.Tasks;
using System.Web.Mvc;
using OBMERA.Core.MVC.AccountRegistration;
using OBMERA.Core.MVC.Shared.Controllers;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.Core.MVC.Shared.Models;

namespace Site.Controllers
{
    // The concrete account controller OBMERA.Core.MVC.Shared asks a site for, on the models of OBMERA.Core.MVC.AccountRegistration:
    // self-registration, password and user ID recovery, each a staged form whose saved model rides in TempData.
    [AllowAnonymous]
    public class AccountController : AB_AccountController
    {
        protected override AB_RegistrationModel am_GetEmptyRegistrationModel() { return new AB_AccountRegistrationModel { ap_StageNumber = 0 }; }

        protected override AB_ForgotPasswordModel am_GetEmptyForgotPasswordModel() { return new AB_AccountForgotPasswordModel { ap_StageNumber = 0 }; }

        protected override AB_ForgotIDModel am_GetEmptyForgotIDModel() { return new AB_AccountForgotIDModel { ap_StageNumber = 0 }; }

        protected override Task<ActionResult> am_HandleSuccessfulRegistration(AB_RegistrationModel model) { return Task.FromResult<ActionResult>(RedirectToAction("Index", "Home")); }

        protected override Task<ActionResult> am_HandleSuccessfulPasswordRecovery(AB_ForgotPasswordModel model) { return Task.FromResult<ActionResult>(RedirectToAction("Index", "Home")); }

        protected override Task<ActionResult> am_HandleSuccessfulIDRecovery(AB_ForgotIDModel model) { return Task.FromResult<ActionResult>(View("ForgotID", model)); }

        private T _Saved<T>() where T : IAB_StagedFormModel { return AB_StagedFormModelExtensions.am_RetrieveSavedModel<T>(this); }

        // A POST validates the fields it brings: the saved errors are for the form's display (GET) only, so the saved model without them.
        private T _SavedForPost<T>() where T : IAB_StagedFormModel { return (T)TempData["__" + typeof(T).Name]; }

        [HttpGet]
        public ActionResult Register() { return am_Register(_Saved<AB_AccountRegistrationModel>()); }

        [HttpPost]
        public Task<ActionResult> Register(AB_AccountRegistrationModel model) { return am_Register(model, _SavedForPost<AB_AccountRegistrationModel>()); }

        [HttpGet]
        public ActionResult Registration(string code) { return am_Registration(_Saved<AB_AccountRegistrationModel>(), code); }

        [HttpGet]
        public ActionResult ForgotPassword(string code)
        {
            return code == null ? am_ForgotPassword(_Saved<AB_AccountForgotPasswordModel>()) : am_ForgotPassword(_Saved<AB_AccountForgotPasswordModel>(), code);
        }

        [HttpPost]
        public Task<ActionResult> ForgotPassword(AB_AccountForgotPasswordModel model) { return am_ForgotPassword(model, _SavedForPost<AB_AccountForgotPasswordModel>()); }

        [HttpGet]
        public ActionResult ForgotID() { return am_ForgotID(_Saved<AB_AccountForgotIDModel>()); }

        [HttpPost]
        public Task<ActionResult> ForgotID(AB_AccountForgotIDModel model) { return am_ForgotID(model, _SavedForPost<AB_AccountForgotIDModel>()); }

        [HttpGet]
        public ActionResult RecoverID(string code) { return am_ForgotID(_Saved<AB_AccountForgotIDModel>(), code); }
    }
}
