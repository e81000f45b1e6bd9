/*
 * Base for forgot-ID and forgot-password wizard models. Concrete models supply the stage table and
 * may react when a stage succeeds, while this class gives them a user lookup and a security-answer
 * check against the framework view model. Both helpers go through ap_FrameworkViewModel. A failed
 * lookup returns null and reports through ap_ErrorMessage and ap_ErrorLevel, which the caller
 * reads afterwards.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using NORSAVAN.UsersDataEntity;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System.Web;
using System.Web.Mvc;
using System.Web.Hosting;

namespace OBMERA.Core.MVC.Base.Models
{
	public abstract class AB_ForgotIDPWBase : IAB_StagedWizardModel
	{
		#region IAB_StagedWizardModel properties

		/// <summary>
		/// Abstract, so every concrete wizard defines its own table keyed by stage number.
		/// </summary>
		public abstract Dictionary<int, string> ap_MethodForStage { get; }
		public string ap_SessionKeyPrefix { get { throw new NotImplementedException(); } }
		public string ap_ErrorMessage { get; set; }
		public ERRORLEVEL ap_ErrorLevel { get; set; }

		/// <summary>
		/// Rendered as a hidden form field with no display text, so the current stage is posted
		/// back with each form.
		/// </summary>
		[HiddenInput(DisplayValue = false)]
		public int ap_Stage { get; set; }

		#endregion

		#region IAB_StagedWizardModel methods

		/// <summary>
		/// Empty by default; subclasses override it to act after a stage succeeds.
		/// </summary>
		public virtual void am_HandleStageReturnedSuccess() { }

		#endregion

		#region utility functions

		// Who forgot the ID or password is not logged on: no framework helper in the session, then the framework admin user's, as OBMERA.Core.MVC.Shared's account pages.
		protected static AB_FrameworkViewModel ap_FrameworkViewModel
		{
			get
			{
				AB_FrameworkHelper fh = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
				return fh != null ? fh.ap_ViewModel : OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_AdminFrameworkHelper.ap_ViewModel;
			}
		}

		/// <summary>
		/// If the service call fails, the result is FATAL with the service's first message or the
		/// resource fallback. If no record comes back, or the first record lacks a UserGuid, the
		/// result is ERROR. Only the first returned record is ever used.
		/// </summary>
		protected UsersEntity am_GetAcceleratorUserEntity(string emailAddress = null, Guid? userGuid = null, string userID = null)
		{
			if (String.IsNullOrWhiteSpace(emailAddress) && userGuid == null && String.IsNullOrWhiteSpace(userID))
				throw new ArgumentException("emailAddress, userGuid, or userID are required");

			// translate email into ID
			UsersEntity ue = new UsersEntity()
			{
				Email = emailAddress,
				UserGuid = userGuid,
				UserID = userID
			};

			AB_SelectUserReturnArgs r = ap_FrameworkViewModel.am_SelectUser(new AB_SelectUserInputArgs(ue));

			// The return code is a string, so it is compared with the enum member's name.
			if (r.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
			{
				ap_ErrorMessage = r.ap_Messages.Count == 0
					? Resources.DescriptionResource.ERROR_USER_ACCOUNT_LOOKUP
					: r.ap_Messages.First().Text;

				ap_ErrorLevel = ERRORLEVEL.FATAL;
				return null;
			}

			if (r.ap_OutputRecords.Count == 0)
			{
				// Cleared so that a message left by an earlier failed lookup does not show with a
				// not-found result.
				ap_ErrorMessage = null;
				ap_ErrorLevel = ERRORLEVEL.ERROR;
				return null;
			}

			var userEntity = r.ap_OutputRecords[0];

			if (userEntity == null || userEntity.UserGuid == null)
			{
				ap_ErrorMessage = null;
				ap_ErrorLevel = ERRORLEVEL.ERROR;
				return null;
			}

			return userEntity;
		}

		protected virtual bool am_IsSecurityAnswerValid(Guid? userGuid, string userSecurityAnswer)
		{
			AB_CanRecoverUserAccountReturnArgs r = ap_FrameworkViewModel.am_CanRecoverUserAccount(
				new AB_CanRecoverUserAccountInputArgs(null, null, userGuid, userSecurityAnswer));

			// False on any non-OK return code, even if the returned flag says the account is
			// recoverable.
			bool outcome = r.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && r.ap_IsRecoverable;
			return outcome;
		}

		#endregion
	}
}
