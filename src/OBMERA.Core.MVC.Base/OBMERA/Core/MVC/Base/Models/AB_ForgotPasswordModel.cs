/*
 * Four-stage forgot-password wizard. Each stage number maps to a validation method name, and each
 * method calls am_SetNextStage only on success; otherwise it sets ap_ErrorMessage and
 * ap_ErrorLevel. Stage 0 looks up the user by ID and fills in the security question and user GUID.
 * Stage 1 checks the answer, generates a six-character reset code and calls the subclass's
 * am_SendRecoveryEmail. Stage 2 compares the code the user typed, stage 3 changes the password
 * through the framework view model, and 999 marks completion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;

using NORSAVAN.AcceleratorMaintenanceEntities;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.UsersDataEntity;
using Microsoft.CSharp;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Excluding GeneratedPasswordResetCode from binding means a posted form value cannot set it;
    /// only a correct security answer sets it.
    /// </summary>
    [Bind(Exclude = "GeneratedPasswordResetCode")]
    public abstract class AB_ForgotPasswordModel
        : AB_ForgotIDPWBase,
              IAB_StagedWizardModel
    {
        protected abstract void am_SendRecoveryEmail();

        public string ap_SessionKeyPrefix
        {
            get { return "AB_ForgotPassword."; }
        }
        public override Dictionary<int, string> ap_MethodForStage
        {
            get
            {
                // A new dictionary is built on every read. Keys 0 to 3 match the stage numbers on
                // the properties below, and 999 only signals success.
                return new Dictionary<int, string>()
                {
                    { 0, "am_ValidateUserID" },
                    { 1, "am_ValidateUserSecurityAnswer" },
                    { 2, "am_ValidatePasswordResetCode" },
                    { 3, "am_VerifyAndUpdateNewPassword" },
                    { 999, "NOT USED, INDICATES SUCCESS" },
                };
            }
        }

        [AB_StagedWizard(0)]
        [DisplayAttribute(Name = "USERID", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [RequiredAttribute(AllowEmptyStrings = false)]
        public string UserID { get; set; }

        [AB_StagedWizard(0)]
        [DisplayAttribute(Name = "USERSECURITYQUESTION", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        public string UserSecurityQuestion { get; set; }

        [AB_StagedWizard(0)]
        [RegularExpressionAttribute("^[^@ ]+@[^@ ]+\\.[^@ ]+$", ErrorMessageResourceName = "EMAIL_FORMAT", ErrorMessageResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        public string Email { get; set; }

        [AB_StagedWizard(1)]
        [DisplayAttribute(Name = "USERSECURITYANSWER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [RequiredAttribute(AllowEmptyStrings = false)]
        public string UserSecurityAnswer { get; set; }

        [AB_StagedWizard(1)]
        public string GeneratedPasswordResetCode { get; set; }

        [AB_StagedWizard(2)]
        [Display(Name = "FORGOT_PASSWORD_PASSWORD_RESET_CODE", ResourceType = typeof(Resources.DescriptionResource))]
        [RequiredAttribute(AllowEmptyStrings = false)]
        public string UserSuppliedCode { get; set; }

        /// <summary>
        /// Requires 8 to 1000 characters.
        /// </summary>
        [AB_StagedWizard(3)]
        [StringLengthAttribute(1000, MinimumLength = 8)]
        [DataTypeAttribute(DataType.Password)]
        [RequiredAttribute(AllowEmptyStrings = false)]
        public string Password { get; set; }

        public int PasswordStrength { get;  set; }

        [AB_StagedWizard(3)]
        [Display(Name="ConfirmPassword", ResourceType=typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.Password)]
        [System.Web.Mvc.Compare("Password", ErrorMessageResourceName = "PASSWORD_MUST_MATCH", ErrorMessageResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        public string ConfirmPassword { get; set; }
        
        [AB_StagedWizard(0)]
        public Guid? ap_UserGuid { get; set; }
        [AB_StagedWizard(0)]
        protected UsersEntity ap_UserEntity { get; set; }

        protected virtual void am_ValidateUserID()
        {
            if (am_IsUserIDValid())
            {
                this.am_SetNextStage(1);
            }
            else
            {
                // Keeps any message already set during the lookup and only falls back to the
                // generic "user ID incorrect" text.
                if (string.IsNullOrWhiteSpace(this.ap_ErrorMessage))
                {
                    this.ap_ErrorMessage = Resources.DescriptionResource.FORGOT_PASSWORD_USERID_INCORRECT;
                    this.ap_ErrorLevel = ERRORLEVEL.ERROR;
                }
            }
        }

        protected virtual void am_ValidateUserSecurityAnswer()
        {
            if (am_IsSecurityAnswerValid())
            {
                try
                {
                    // The email is sent before the stage advances, so if it throws the user stays
                    // on stage 1 and sees the exception message.
                    this.am_SendRecoveryEmail();

                    this.am_SetNextStage(2);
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

        protected virtual void am_ValidatePasswordResetCode()
        {
            if (am_IsPasswordResetCodeValid())
            {
                this.am_SetNextStage(3);
            }
            else
            {
                ap_ErrorMessage = Resources.DescriptionResource.FORGOT_PASSWORD_CODE_INCORRECT;
                ap_ErrorLevel = ERRORLEVEL.ERROR;
            }
        }

        protected virtual void am_VerifyAndUpdateNewPassword()
        {
            if (am_UpdatePassword())
            {
                this.am_SetNextStage(999);
                this.ap_ErrorLevel = ERRORLEVEL.SUCCESS; 
            }
            else
            {
                ap_ErrorMessage = Resources.DescriptionResource.FORGOT_PASSWORD_UPDATE_PASSWORD_FAILURE;
                ap_ErrorLevel = ERRORLEVEL.ERROR;
            }
        }

        protected virtual bool am_IsUserIDValid()
        {
            // A null entity means the user ID was not found. The question and GUID are copied only
            // when a user is found.
            ap_UserEntity = am_GetAcceleratorUserEntity(null, null, UserID);
            if (ap_UserEntity == null)
                return false;
            this.UserSecurityQuestion = ap_UserEntity.UserSecurityQuestion;
            this.ap_UserGuid = ap_UserEntity.UserGuid;

            return true;
        }

        protected virtual bool am_IsSecurityAnswerValid()
        {
            var isValid = base.am_IsSecurityAnswerValid(this.ap_UserGuid, this.UserSecurityAnswer);
            if (isValid)
            {
                // A code is generated only after a correct answer, so stage 2 has something to
                // compare against.
                this.GeneratedPasswordResetCode = _GenerateResetCode();
            }
            return isValid;
        }

        /// <summary>
        /// Builds six characters from the 36-symbol alphabet and redraws whenever a symbol equals
        /// the previous one, so "A7A3K9" can occur but "AA" never appears next to each other.
        /// </summary>
        private string _GenerateResetCode()
        {
            var strBldr = new StringBuilder();
            var generationAlphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int? lastCharIdx = null;
            using (var rand = RandomNumberGenerator.Create())
            {
                for (int count = 0; count < 6;count++)
                {
                    int charIdx;
                    do
                    {
                        charIdx = _NextRandomIndex(rand, generationAlphabet.Length);
                    } while (lastCharIdx.HasValue && lastCharIdx == charIdx);
                    strBldr.Append(generationAlphabet.Substring(charIdx, 1));
                    lastCharIdx = charIdx;
                }
            }

            return strBldr.ToString(); 
        }

        /// <summary>
        /// Rejection sampling keeps every index equally likely. For maxExclusive 36, uint.MaxValue
        /// % 36 is 3, so limit is 4294967292 (a multiple of 36), and only the top four values are
        /// redrawn.
        /// </summary>
        private static int _NextRandomIndex(RandomNumberGenerator rand, int maxExclusive)
        {
            var buffer = new byte[4];
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxExclusive);
            uint value;
            do
            {
                rand.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxExclusive);
        }

        protected virtual bool am_IsPasswordResetCodeValid()
        {
            // Trimmed, case-insensitive comparison: a typed "ab12cd " matches "AB12CD".
            var isValid = this.UserSuppliedCode.Trim().ToUpperInvariant() == this.GeneratedPasswordResetCode.Trim().ToUpperInvariant();
            return isValid;
        }

        protected virtual bool am_UpdatePassword()
        {
            // The system number comes from the SystemNumber app setting; a missing setting
            // converts to 0, and a non-numeric one throws.
            int systemNo = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SystemNumber"]);
            var returnArgs = ap_FrameworkViewModel.am_ChangePassword(new AB_ChangePasswordInputArgs(systemNo, UserID, UserSecurityAnswer, Password));
            // Success only when the return code string equals the name of AB_ReturnCodes.OK.
            var success = returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString();

            return success;
        }
    }
}
