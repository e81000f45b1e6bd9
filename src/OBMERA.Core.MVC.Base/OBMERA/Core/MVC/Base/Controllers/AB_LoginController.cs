/*
 * Base MVC controller for the login, logoff, registration and forgot-ID/password pages, with hooks
 * that derived controllers override. A login runs through am_Login, which validates credentials,
 * lets a callback veto the user, stores the user on the application instance, issues a session
 * cookie and a forms-auth cookie, and then rebuilds the user's job log. Registration hands the new
 * credentials to the login page through TempData["newUserCreds"] and redirects to Index, which
 * reads them and logs the user in. The forgot-ID and forgot-password flows are staged models that
 * validate into ModelState and then run their current stage.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Models;


namespace OBMERA.Core.MVC.Base.Controllers
{
	public abstract class AB_LoginController : AB_BaseController
	{
		/// <summary>
		/// Derived controllers supply the concrete forgot-ID and forgot-password models used by the
		/// GET actions.
		/// </summary>
		protected abstract AB_ForgotIDModel am_GetEmptyForgotIDModel();
		protected abstract AB_ForgotPasswordModel am_GetEmptyForgotPasswordModel();
	

		/// <summary>
		/// Together with ap_PostLoginController, this sets where a successful login goes when no
		/// usable returnUrl is given.
		/// </summary>
		protected virtual string ap_PostLoginAction { get { return "Index"; } }

		protected virtual string ap_PostLoginController { get { return "Main"; } }

		#region Index

		[HttpGet]
		public virtual ActionResult Index()
		{
			// Only the way to specifically return to the login page of 
			// normal apps, which will clear the current session object.
			//
			// Users changing their own password or otherwise not leaving 
			// a secure area need to stay logged in.

			clearCurrentSession();
			// Calls the POST overload with a null model, so a pending TempData credential from
			// Register can still log the user in right after the session is cleared.
			return Index(null);
		}

		#endregion

		#region Login

		[HttpGet]
		public virtual ActionResult Login()
		{
			var model = new AB_LogOnModel();

			return View(model);
		}

		#endregion

		#region am_PostLoginCallbackHandler

		/// <summary>
		/// Default hook accepts every validated user; Index passes ModelState as the first
		/// argument, and returning false makes am_Login fail before any cookie is written.
		/// </summary>
		public virtual bool am_PostLoginCallbackHandler(object modelState, AB_ValidatedUser user)
		{
			return true;
		}

		#endregion

		#region Index [POST]

		[HttpPost]
		[AB_RequestThrottle]
		public virtual ActionResult Index(AB_LogOnModel userModel)
		{
			// TempData is the way Register passes fresh credentials here; once read, the entry is
			// gone after the request.
			userModel = userModel ?? TempData["newUserCreds"] as AB_LogOnModel;

			// A missing or blank user name skips the login attempt and just renders the form.
			if (userModel != null && string.IsNullOrWhiteSpace(userModel.UserName) == false)
			{
				if (am_Login(userModel, am_PostLoginCallbackHandler, ModelState))
				{
					// Login successful.
                    return am_LoginSuccessResult();
				}
			}

			// These values are set only on the path that shows the form again.
			ViewBag.Services = AB_ServiceConfig.ap_StandardServices;
			ViewBag.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
			ViewBag.ReturnUrl = Request.Params["returnUrl"];

			if (userModel == null) userModel = new AB_LogOnModel();

			return am_LoginFailedResult(userModel);
		}

		#endregion Index [POST]

		[NonAction]
		protected virtual ActionResult am_LoginFailedResult(AB_LogOnModel userModel)
		{
			return View("Index", userModel);
		}

		[NonAction]
		protected virtual ActionResult am_LoginSuccessResult()
		{
			var returnUrl = Request.Params["returnUrl"];

			// A returnUrl that is blank or not local to the site falls back to the configured
			// action and controller.
			if (string.IsNullOrWhiteSpace(returnUrl) == false && Url.IsLocalUrl(returnUrl))
				return new RedirectResult(returnUrl);
			else
				return RedirectToAction(ap_PostLoginAction, ap_PostLoginController);
		}

        #region am_Login

        [NonAction]
        protected bool am_Login(AB_LogOnModel model, Func<object, AB_ValidatedUser, bool> allowUserLogin = null, object callbackParam = null)
        {
            // Convert.ToInt32 turns a missing setting (null) into 0, but a non-numeric value
            // throws.
            int systemNumber = Convert.ToInt32(ConfigurationManager.AppSettings["SystemNumber"]);
            var user = new AB_ValidatedUser(systemNumber, model.UserName, model.Password, AB_ValidateUserInputArgs.AuthTypes.None, Request.UserHostAddress);

            if (user.ap_IsValidated == false)
            {
                // The validation message reaches the view through ViewBag, not ModelState.
                ViewBag.ValidationError = user.ap_ErrorMessage;
                return false;
            }
            else if (allowUserLogin != null && allowUserLogin(callbackParam, user) == false)
            {
                // A veto by the callback leaves no session state or cookies behind.
                return false;
            }

            AB_MvcApplicationExtensions.ap_ValidatedUser(HttpContext.ApplicationInstance, user);

            var authConfig = WebConfigurationManager.GetSection("system.web/authentication") as AuthenticationSection;
            // The cookie lifetime is the session timeout plus the forms timeout, e.g. 20 + 30
            // gives 50 minutes.
            int timeout = Session.Timeout + Convert.ToInt32(authConfig.Forms.Timeout.TotalMinutes);

            Response.Cookies.Add(user.am_CreateUserSessionCookie(timeout));

            bool mobile = AB_MvcApplication.am_GetDeviceType(HttpContext) == DisplayMode.Mobile;

            // The forms-auth cookie is persistent only for mobile display mode.
            FormsAuthentication.SetAuthCookie(model.UserName, mobile);

            if (user.ap_CreateUserJobLogReturnArgs != null && user.ap_CreateUserJobLogReturnArgs.ap_RecordSet.Count > 0)
            {
                // Sorts newest first by date and then time, and skips the newest record, which
                // leaves only the older entries.
                var prevUserJobLogEntries = user.ap_CreateUserJobLogReturnArgs.ap_RecordSet
                    .OrderByDescending(jle => jle.ActivityDate).ThenByDescending(jle => jle.ActivityTime)
                    .Skip(1);

                var helper = HttpContext.ApplicationInstance.ap_FrameworkHelper();

                // Any older entries exist only if there were at least two records; they are
                // deleted and a new job log is written.
                if (helper != null && helper.ap_ViewModel != null && prevUserJobLogEntries.Count() > 0)
                {
                    var viewModel = helper.ap_ViewModel;

                    var identity = AB_DataPropertyController.ap_UserIdentityStore as AB_MvcUserIdentityStore;

                    if (identity != null && identity.ap_UserEntity != null)
                        viewModel.am_DeleteUserJobLogRecords(prevUserJobLogEntries, identity.ap_UserEntity.UserIDID, AB_DataPropertyController.ap_SystemNumber);

                    user.am_CreateUserJobLog(viewModel, true, Request.UserHostAddress);
                }
            }

            return true;
        }

        #endregion am_Login

        #region LogOff

        [HttpGet]
		public virtual ActionResult LogOff()
		{
			//clear the current session, and redirect to the default login page
			clearCurrentSession();

			// LogOff sends the user to the forms DefaultUrl from the authentication section, not
			// to Index.
			var authConfig = WebConfigurationManager.GetSection("system.web/authentication") as AuthenticationSection;
			var defaultUrl = authConfig.Forms.DefaultUrl;

			return Redirect(defaultUrl);
		}

		#endregion

		#region clearCurrentSession

		protected void clearCurrentSession()
		{
            HttpContext.ApplicationInstance.ap_MvcApp().clearCurrentSession();
		}

		#endregion

		#region Register

		#region am_GetEmptyUserRegistrationModel

		protected virtual AB_UserRegistrationModel am_GetEmptyUserRegistrationModel()
		{
			return new AB_UserRegistrationModel();
		}

		#endregion am_GetEmptyUserRegistrationModel

		[HttpGet]
		public virtual ActionResult Register()
		{
			if (User != null && User.Identity.IsAuthenticated)
			{
				// Clear the session and re-run this action:
				clearCurrentSession();
				// Redirects to itself so the next request runs without the old identity.
				return RedirectToAction("Register");
			}

			var model = am_GetEmptyUserRegistrationModel();
			return View(model);
		}

		[HttpPost]
		[AB_RequestThrottle]
		public virtual ActionResult Register(AB_UserRegistrationModel model)
		{
			am_RegisterPreValidate(model);

			if (!ModelState.IsValid)
			{
				return View(model);
			}
			else // All validation complete ... attempt registration
			{
                // Values are trimmed after validation, so they are stored and used for the
                // automatic login in trimmed form.
                model.UserID = model.UserID.Trim();
                model.Password = model.Password.Trim();
                model.ConfirmPassword = model.ConfirmPassword.Trim();
                model.UserSecurityQuestion = model.UserSecurityQuestion.Trim();
                model.UserSecurityAnswer = model.UserSecurityAnswer.Trim();
                model.ConfirmUserSecurityAnswer = model.ConfirmUserSecurityAnswer.Trim();

                // A null result means registration worked; any other result, such as the form view
                // with errors, ends the action.
                ActionResult result = am_RegisterUser(model);
                if (result != null) return result;

				object routeValues = null;
				if (!string.IsNullOrWhiteSpace(model.ap_PostRegistrationAction) && !string.IsNullOrWhiteSpace(model.ap_PostRegistrationController))
				{
					var postRegistrationUrl = Url.Action(model.ap_PostRegistrationAction,
														 model.ap_PostRegistrationController,
														 model.ap_PostRegistrationRouteValues);

					// Index reads returnUrl from the request, so am_LoginSuccessResult sends the
					// new user on to this URL.
					routeValues = new { returnUrl = postRegistrationUrl }; // must be a string to pass in the redirect url
				}

                var logIn = new AB_LogOnModel { UserName = model.UserID, Password = model.Password };
                // Picked up by Index through TempData, which logs the new user in without a second
                // form submission.
                TempData["newUserCreds"] = logIn;

				return RedirectToAction("Index", routeValues);
			}
		}

		protected virtual void am_RegisterPreValidate(AB_UserRegistrationModel model)
		{
		}

		protected virtual ActionResult am_RegisterUser(AB_UserRegistrationModel model)
		{
			if (!model.am_RegisterUser())
			{
				// Only the first error's return code is checked for the in-use case.
				if (model.ap_ErrorMessageList.Count > 0 && model.ap_ErrorMessageList[0].ReturnCode == "ID_IN_USE")
				{
					model.ap_ErrorMessage = "User ID is in use. Please try another.";
				}
				return View(model);
			}

			return null;
		}

		#endregion Register

		#region ForgotID

		[HttpGet]
		public virtual ActionResult ForgotID()
		{
			AB_ForgotIDModel model = am_GetEmptyForgotIDModel();

			return View(model);
		}

		[HttpPost]
		[AB_RequestThrottle]
		public virtual ActionResult ForgotID(AB_ForgotIDModel model)
		{
			// am_Initialize must run first, because it fills ModelState, which the validity check
			// then reads.
			model.am_Initialize(ModelState);

			if (!ModelState.IsValid) return View(model);

			model.am_ExecuteCurrentStage();

			return View(model);
		}

		#endregion

		#region ForgotPassword

		[HttpGet]
		public virtual ActionResult ForgotPassword(string code)
		{
			AB_ForgotPasswordModel model = am_GetEmptyForgotPasswordModel();

			if (!string.IsNullOrWhiteSpace(code))
			{
				 // We have a supplied code, so set the starting stage
				model.ap_Stage  = 2;
				model.UserSuppliedCode = code;

				return ForgotPassword(model);
			}

			return View(model);
		}

		[HttpPost]
		[AB_RequestThrottle]
		public virtual ActionResult ForgotPassword(AB_ForgotPasswordModel model)
		{
			model.am_Initialize(ModelState);

			if (!ModelState.IsValid) return View(model);

			model.am_ExecuteCurrentStage();

			return View(model);
		}


		#endregion
	}
}
