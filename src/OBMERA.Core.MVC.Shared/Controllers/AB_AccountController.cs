/*
 * Base MVC controller for account forms: it signs users in with a forms-authentication cookie and
 * runs multi-stage registration, forgot-password and forgot-ID flows. Each flow's entry points
 * lead into three generic helpers: am_DisplayForm shows or resets the form,
 * am_ProcessFormSubmission merges a posted model into the saved one and advances its stage, and
 * am_HandleLinkbackCode checks a code supplied from a link. Progress is kept in the saved model
 * through am_SaveModel and removed with am_ClearSavedModel. Outside a finished flow, submissions
 * and link codes redirect back to the display action, which re-renders from the saved state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.Office;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;
using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;
using OBMERA.Core.MVC.Shared.Models;
using Resources;
namespace OBMERA.Core.MVC.Shared.Controllers
{
	/// <summary>	This class handles the account display form, login, registration, and password recovery. Any Application that needs 
    ///					any of these functionalities should implement a controller inheriting from this class.	
    /// </summary>

	[Authorize]
	public abstract partial class AB_AccountController : AB_BaseController
	{
		/// <summary>
		/// Subclasses supply a fresh model for each flow and decide what happens once a flow's
		/// final stage completes.
		/// </summary>
		protected abstract AB_RegistrationModel am_GetEmptyRegistrationModel();
		protected abstract AB_ForgotPasswordModel am_GetEmptyForgotPasswordModel();
		protected abstract AB_ForgotIDModel am_GetEmptyForgotIDModel();
		protected abstract Task<ActionResult> am_HandleSuccessfulRegistration(AB_RegistrationModel model);
		protected abstract Task<ActionResult> am_HandleSuccessfulPasswordRecovery(AB_ForgotPasswordModel model);
		protected abstract Task<ActionResult> am_HandleSuccessfulIDRecovery(AB_ForgotIDModel model);

		/// <summary>
		/// Keeps the thread's formatting culture, its resource-lookup culture and the culture held
		/// by AB_DataPropertyController the same.
		/// </summary>
		protected void am_SetCulture(System.Globalization.CultureInfo cultureInfo)
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
			AB_DataPropertyController.ap_ClientCultureInfo = cultureInfo;
		}

        /// <summary>
        /// The check happens inside the AB_ValidatedUser constructor, which also receives the
        /// client address. Sign-in and helper creation run only on success, and the caller reads
        /// ap_IsValidated on the returned object.
        /// </summary>
        protected AB_ValidatedUser am_ValidateUser(AB_LoginModel loginModel, int systemNumber)
        {
            var validatedUser = new AB_ValidatedUser(systemNumber, loginModel.UserName, loginModel.Password, AB_ValidateUserInputArgs.AuthTypes.NormalUser, Request.UserHostAddress);

            if ( validatedUser.ap_IsValidated)
            {
                am_SignIn(loginModel, loginModel.RememberMe);

                // The framework helper is created only when the running application is an
                // AB_MvcApplication; otherwise the user is signed in without one.
                var mvcApp = HttpContext.ApplicationInstance as AB_MvcApplication;
                if (mvcApp != null) mvcApp.am_CreateFrameworkHelper(validatedUser);
             }

            return validatedUser;
        }

        protected void am_SignIn(AB_LoginModel loginModel, bool isPersistent)
        {
			// Any earlier forms cookie is dropped first, so the new ticket replaces it rather than
			// sitting beside it.
			FormsAuthentication.SignOut();

			var userData = "";

			var authSection = System.Web.Configuration.WebConfigurationManager.GetSection("system.web/authentication") as System.Web.Configuration.AuthenticationSection;
			// If the authentication section cannot be read, no cookie is issued, and after the
			// SignOut above the user stays signed out.
			if (authSection != null)
			{
				// Ticket lifetime comes from the configured forms timeout: with a 30-minute
				// timeout, a login made now expires 30 minutes from now.
				var timeout = authSection.Forms.Timeout;
				var authTicket = new FormsAuthenticationTicket(
					 1,
					 loginModel.UserName,  //user id
					 DateTime.Now,
				 DateTime.Now.Add(timeout),  // expiry
					 isPersistent,  //true to persist across browser sessions
					 userData);

				var requireSSL = false;
                // A missing or unparsable IsSSLRequired setting leaves requireSSL false, so the
                // cookie is not restricted to HTTPS.
                bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["IsSSLRequired"], out requireSSL);
				var encryptedTicket = FormsAuthentication.Encrypt(authTicket);
				var faCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket)
				{ HttpOnly = true, Secure = requireSSL };
				// Without Expires the cookie lives only for the browser session; persistent logins
				// get the ticket's expiry instead.
				if (authTicket.IsPersistent) faCookie.Expires = authTicket.Expiration;

				Response.Cookies.Add(faCookie);
			}
		}

		protected void am_SignOut()
		{
			var mvcApp = HttpContext.ApplicationInstance.ap_MvcApp();
            mvcApp.am_ClearCurrentSession();
        }
		/// <summary>
		/// An already signed-in user is signed out and sent back to the same action, so the next
		/// request shows the form anonymously. The model is saved before rendering so a later
		/// submission can be merged into it.
		/// </summary>
		private ActionResult am_DisplayForm<T>(T model, string displayFormMethodName, Func<T> getEmtpyModel) where T : AB_AccountModelsBase
		{
			if (Request.IsAuthenticated)
			{
                am_SignOut();
				return RedirectToAction(displayFormMethodName);
			}
			else
			{
				// An "rs" parameter discards any supplied model and its validation errors,
				// restarting the flow from an empty model.
				if (Request.Params["rs"] != null)
				{
					model = null;
					ModelState.Clear();
				}
				if (model == null) model = getEmtpyModel();

				model.am_SaveModel(this);
				return View(displayFormMethodName, model);
			}
		}

		private async Task<ActionResult> am_ProcessFormSubmission<T>(T submittedModel, T savedModel,
										string displayFormMethodName, Action<T> additionalValidation,
										Func<T, Task<ActionResult>> handleSuccess, Func<T> getEmptyModel) where T : AB_AccountModelsBase
		{
			// No saved model means the flow's state was lost, so a fresh model is stored carrying
			// an error message.
			if (savedModel == null)
			{
				savedModel = getEmptyModel();
				savedModel.ap_ErrorLevel = AB_ERRORLEVEL.ERROR;
				savedModel.ap_ErrorMessage = DescriptionResource.SorryButSomethingHasGoneWrongPleaseTryAgain;
				savedModel.am_SaveModel(this);
				return RedirectToAction(displayFormMethodName);
			}

			// A stage mismatch, such as submitting stage 2 while the saved model is at stage 3,
			// keeps the saved model and only adds a warning.
			if (submittedModel.ap_StageNumber != savedModel.ap_StageNumber)
			{
				savedModel.ap_ErrorLevel = AB_ERRORLEVEL.WARNING;
				savedModel.ap_ErrorMessage = DescriptionResource.YouVeGottenOutOfSyncSomehowPleaseTryAgainFromHere;
				savedModel.am_SaveModel(this);
				return RedirectToAction(displayFormMethodName);
			}

			// Values and errors are saved before validity is checked, so entered data and messages
			// survive the redirect.
			savedModel.am_UpdateSavedModel(submittedModel, ModelState);
			additionalValidation(savedModel);
			savedModel.am_SaveModel(this);

			if (!ModelState.IsValid)
			{
				return RedirectToAction(displayFormMethodName);
			}

			// A null stage after execution marks the flow as finished. The saved model is cleared
			// before the success handler runs, so the finished flow isn't reused.
			savedModel.am_ExecuteCurrentStage();

			if (savedModel.ap_StageNumber == null)
			{
				savedModel.am_ClearSavedModel(this);
				return await handleSuccess(savedModel);
			}

			return RedirectToAction(displayFormMethodName);
		}

		/// <summary>
		/// Only ever redirects. A blank code keeps any code already on the model. The match is an
		/// exact string comparison after trimming, so " 1234 " matches "1234".
		/// </summary>
		private ActionResult am_HandleLinkbackCode<T>(T savedModel, string code, string displayFormMethodName, Func<T> getEmptyModel) where T : AB_AccountModelsBase
		{

			if (savedModel == null)
			{
				savedModel = getEmptyModel();
				savedModel.ap_ErrorLevel = AB_ERRORLEVEL.ERROR;
				savedModel.ap_ErrorMessage = DescriptionResource.CodeHasExpiredPleaseTryAgain;
				savedModel.am_SaveModel(this);
				return RedirectToAction(displayFormMethodName);
			}

			if (!string.IsNullOrWhiteSpace(code))
			{
				savedModel.ap_UserSuppliedCode = code.Trim();
			}

			if (savedModel.ap_UserSuppliedCode != savedModel.ap_GeneratedCode)
			{
				savedModel.ap_ErrorLevel = AB_ERRORLEVEL.ERROR;
				savedModel.ap_ErrorMessage = DescriptionResource.VerificationCodeIsIncorrectPleaseTryAgain;
			}
			else
			{
				savedModel.ap_ErrorLevel = AB_ERRORLEVEL.SUCCESS;
				savedModel.ap_ErrorMessage = null;
			}

			savedModel.am_SaveModel(this);
			return RedirectToAction(displayFormMethodName);
		}

		#region Register Methods
        /// <summary>
        /// The single-model overload shows the form, the two-model overload processes a submission
        /// and the code overload handles a link code. Password and ID recovery repeat this pattern.
        /// </summary>
        protected virtual ActionResult am_Register(AB_RegistrationModel model)
        {
            return am_DisplayForm(model, "Register", am_GetEmptyRegistrationModel);
        }

        protected virtual void am_AdditionalRegistrationValidation(AB_RegistrationModel model)
		{ }

		/// <summary>
		/// A lookup failure reports the service's joined messages, or a fallback text if none
		/// exist. Any matching record means the ID is taken. Only when the ID is free are earlier
		/// "already in use" errors cleared and the subclass hook run.
		/// </summary>
		protected virtual void am_ValidateRegistration(AB_RegistrationModel model)
		{
			var returnargs = AB_FrameworkHelper.ap_AdminFrameworkHelper.ap_ViewModel.am_SelectUser(new AB_SelectUserInputArgs(new global::NORSAVAN.UsersDataEntity.UsersEntity { UserID = model.UserID }, true));
			if (returnargs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
			{
				ModelState.AddModelError("UserID", returnargs.ap_Messages.Any() ? string.Join("; ", returnargs.ap_Messages.Select(m => m.Text)) : DescriptionResource.CannotDetermineIfUserIDIsAlreadyInUse);
				return;
			}

			if (returnargs.ap_OutputRecords != null && returnargs.ap_OutputRecords.Count > 0)
			{
				ModelState.AddModelError("UserID", DescriptionResource.UserIDIsAlreadyInUsePleaseChooseAnother);
				return;
			}
			ModelState.am_ClearModelError("UserID", new System.Text.RegularExpressions.Regex(DescriptionResource.AlreadyInUse));
			am_AdditionalRegistrationValidation(model);
		}

        protected virtual async Task<ActionResult> am_Register(AB_RegistrationModel submittedModel, AB_RegistrationModel savedModel)
		{
			return await am_ProcessFormSubmission(submittedModel, savedModel, "Register", am_ValidateRegistration, am_HandleSuccessfulRegistration, am_GetEmptyRegistrationModel);
		}

		protected virtual ActionResult am_Registration(AB_RegistrationModel savedModel, string code)
		{
			return am_HandleLinkbackCode(savedModel, code, "Register", am_GetEmptyRegistrationModel);
		}
		#endregion

		#region Forgot Password Methods

		protected virtual ActionResult am_ForgotPassword(AB_ForgotPasswordModel model)
		{
			return am_DisplayForm(model, "ForgotPassword", am_GetEmptyForgotPasswordModel);
		}

		protected virtual void am_AdditionalForgotPasswordValidation(AB_ForgotPasswordModel model)
		{ }

		/// <summary>
		/// Unlike registration, recovery flows get no built-in lookup; their only extra validation
		/// is the overridable hook.
		/// </summary>
		protected virtual async Task<ActionResult> am_ForgotPassword(AB_ForgotPasswordModel submittedModel, AB_ForgotPasswordModel savedModel)
		{
			return await am_ProcessFormSubmission(submittedModel, savedModel, "ForgotPassword", am_AdditionalForgotPasswordValidation, am_HandleSuccessfulPasswordRecovery, am_GetEmptyForgotPasswordModel);
		}

		protected virtual ActionResult am_ForgotPassword(AB_ForgotPasswordModel savedModel, string code)
		{
			return am_HandleLinkbackCode(savedModel, code, "ForgotPassword", am_GetEmptyForgotPasswordModel);
		}
		#endregion

		#region Forgot ID Methods

		protected virtual ActionResult am_ForgotID(AB_ForgotIDModel model)
		{
			return am_DisplayForm(model, "ForgotID", am_GetEmptyForgotIDModel);
		}

		protected virtual void am_AdditionalForgotIDValidation(AB_ForgotIDModel model)
		{ }

		protected virtual async Task<ActionResult> am_ForgotID(AB_ForgotIDModel submittedModel, AB_ForgotIDModel savedModel)
		{
			return await am_ProcessFormSubmission(submittedModel, savedModel, "ForgotID", am_AdditionalForgotIDValidation, am_HandleSuccessfulIDRecovery, am_GetEmptyForgotIDModel);
		}

		protected virtual ActionResult am_ForgotID(AB_ForgotIDModel savedModel, string code)
		{
			return am_HandleLinkbackCode(savedModel, code, "ForgotID", am_GetEmptyForgotIDModel);
		}
		#endregion
	}
}
