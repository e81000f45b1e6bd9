/*
 * Runs a two-stage Forgot ID wizard. Stage 0 looks up the user by email and keeps their security
 * question, ID and GUID on the model. Stage 1 checks the answer against that GUID, then has the
 * subclass send the recovery email and moves to stage 999 on success. ap_MethodForStage maps each
 * stage number to the name of the method that handles it. Failures are reported through
 * ap_ErrorMessage and ap_ErrorLevel.
 */
using System;
using System.Collections.Generic;
using NORSAVAN.AcceleratorShared;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using System.ComponentModel.DataAnnotations;


namespace OBMERA.Core.MVC.Base.Models
{
    using Properties = global::NORSAVAN.AcceleratorShared.Properties;

    /// <summary>
    /// Application-layer-implemented base class for Forgot ID views
    /// </summary>
    public abstract class AB_ForgotIDModel : AB_ForgotIDPWBase, IAB_StagedWizardModel
    {
        /// <summary>
        /// Called only once the security answer is valid; any exception it throws is caught by the
        /// caller and shown as an error message.
        /// </summary>
        protected abstract void am_SendRecoveryEmail();

        public string ap_SessionKeyPrefix { get { return "AB_ForgotID."; } }

        public override Dictionary<Int32, string> ap_MethodForStage
        {
            get
            {
                // A new dictionary is built on every read. Stage 999 has no method; it marks the
                // finished wizard.
                return new Dictionary<Int32, string>
                {
                    {0, "am_ValidateEmail"},
                    {1, "am_ValidateUserSecurityAnswer"},
                    {999, "NOT USED; INDICATES SUCCESS"}
                };
            }
        }



        [AB_StagedWizard(0), RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceName = "EMAIL_FORMAT", ErrorMessageResourceType = typeof(Properties.DescriptionResource)), Display(Name = "EMAIL", ResourceType = typeof(Properties.DescriptionResource)), DataType(DataType.EmailAddress), Required(AllowEmptyStrings = false)]
        public string Email { get; set; }

        /// <summary>
        /// Filled by am_IsEmailValid during stage 0 rather than entered by the user.
        /// </summary>
        [AB_StagedWizard(0)]
        public string ap_UserID { get; set; }

        [AB_StagedWizard(0), Display(Name = "USERSECURITYQUESTION", ResourceType = typeof(Properties.DescriptionResource))]
        public string UserSecurityQuestion { get; set; }

        [AB_StagedWizard(1), Display(Name = "USERSECURITYANSWER", ResourceType = typeof(Properties.DescriptionResource)), Required(AllowEmptyStrings = false)]
        public string UserSecurityAnswer { get; set; }

        /// <summary>
        /// Set at stage 0 and needed by the stage 1 answer check; it stays null if the email lookup
        /// never succeeded.
        /// </summary>
        [AB_StagedWizard(0)]
        public Guid? ap_UserGuid { get; set; }

        protected virtual void am_ValidateEmail()
        {
            if (am_IsEmailValid())
                this.am_SetNextStage(1);
            else
            {
                // A message that is already set is kept, so the generic email text only fills an
                // empty one.
                if (String.IsNullOrWhiteSpace(ap_ErrorMessage))
                {
                    ap_ErrorMessage = Resources.DescriptionResource.FORGOT_ID_EMAIL_INCORRECT;
                    ap_ErrorLevel = ERRORLEVEL.ERROR;
                }
            }
        }


        protected virtual void am_ValidateUserSecurityAnswer()
        {
            if (am_IsSecurityAnswerValid())
            {
                try
                {
                    am_SendRecoveryEmail();
                    // Stage 999 and SUCCESS are reached only if the send returns without throwing.
                    this.am_SetNextStage(999);
                    ap_ErrorLevel = ERRORLEVEL.SUCCESS;
                }
                catch (Exception e)
                {
                    ap_ErrorLevel = ERRORLEVEL.ERROR;
                    ap_ErrorMessage = "Failed to send recovery email: " + e.Message;
                }
            }
            else
            {
                ap_ErrorMessage = Resources.DescriptionResource.FORGOT_ID_PASSWORD_ANSWER_INCORRECT;
                ap_ErrorLevel = ERRORLEVEL.ERROR;
            }
        }


        protected virtual bool am_IsEmailValid()
        {
            // Pseudo-authentication to check Email
            global::NORSAVAN.UsersDataEntity.UsersEntity user = am_GetAcceleratorUserEntity(Email, null, null);
            // When no user is found, the stored question, ID and GUID keep their earlier values.
            if (user == null)
                return false;

            // Store user values
            UserSecurityQuestion = user.UserSecurityQuestion;
            ap_UserID = user.UserID;
            ap_UserGuid = user.UserGuid;
            return true;
        }

        protected virtual bool am_IsSecurityAnswerValid()
        {
            bool isValid = am_IsSecurityAnswerValid(ap_UserGuid, UserSecurityAnswer);

            return isValid;
        }

    }
}
