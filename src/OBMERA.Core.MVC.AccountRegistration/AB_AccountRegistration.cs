/*
 * Runs self-service account registration and forgotten-password recovery as staged web form
 * models. A static helper picks an email sender from app settings, looks up a single user record
 * through the framework view model and checks security answers, and both models call it.
 * Registration has two stages: stage 0 takes profile data, records the request's IP, agent and
 * referrer, and emails a generated code; stage 1 splits the name and address into user-record
 * fields and registers the account. Recovery has three stages: find the account and show its
 * security question, check the answer and email a code, then change the password. Each stage
 * reports through ap_ErrorMessage and ap_ErrorLevel, moves ap_StageNumber forward only on success,
 * and sets it to null when the flow is finished.
 */
namespace OBMERA.Core.MVC.AccountRegistration
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    using OBMERA.Core.NORSAVAN.SMTP;
    using OBMERA.Core.MVC.Shared;
    using OBMERA.Core.MVC.Shared.Infrastructure;
    using OBMERA.Core.MVC.Shared.Models;
    using OBMERA.WF.NORSAVAN.ClientIntegration;
    using global::NORSAVAN.UsersDataEntity;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Configuration;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using USAddress;

    /// <summary>
    /// Stateless helpers shared by both models below: choosing the email sender, looking up one
    /// user record, and checking a security answer through the framework view model.
    /// </summary>
    public static class AB_AccountRegistration
    {
        /// <summary>
        /// Reads the Registration.EmailService app setting on every access and returns a new sender
        /// each time. "SMTP" and "Mandrill" are the only accepted values, matched case-sensitively.
        /// A missing setting (null) or any other value throws InvalidOperationException, so a bad
        /// setting shows up only when a stage first sends mail.
        /// </summary>
        public static AB_IRegistrationEmailService ap_RegistrationEmailService
        {
            get
            {
                string mode = ConfigurationManager.AppSettings["Registration.EmailService"];
                switch (mode)
                {
                    case "SMTP":
                        return new AB_SmtpRegistrationEmailService();
                    case "Mandrill":
                        return new AB_MandrillRegistrationEmailService();                        
                    default:
                        throw new InvalidOperationException("Config setting Registraion.EmailService = "
                            + mode
                            + " is not valid.");
                }
            }
        }

        /// <summary>
        /// Looks up one user by any mix of email, GUID or user ID, all copied into a query entity;
        /// at least one must be supplied or ArgumentException is thrown. Results come back through
        /// the out parameters: Critical when the lookup call itself fails, Error when no record or
        /// a null first record comes back, and Info with a null message on success. When several
        /// records match, only the first is returned.
        /// </summary>
        public static UsersEntity am_GetAcceleratorUserEntity(out string errorMessage,
            out AB_ERRORLEVEL errorLevel,
            string emailAddress = null, Guid? userGuid = null, string userID = null)
        {
            if (String.IsNullOrWhiteSpace(emailAddress) && !userGuid.HasValue && String.IsNullOrWhiteSpace(userID))
            {
                throw new ArgumentException("emailAddress, userGuid, or userID are required");
            }

            UsersEntity UserEntity = new UsersEntity()
            {
                Email = emailAddress,
                UserGuid = userGuid,
                UserID = userID
            };


            AB_SelectUserReturnArgs ReturnArgs = AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel
                .am_SelectUser(new AB_SelectUserInputArgs(UserEntity, true));

            if (ReturnArgs.ap_ReturnCode != AB_ReturnCodes.Success.ToString())
            {
                // Prefers the first message the lookup returned and falls back to the generic
                // lookup-failure text when the message list is empty.
                errorMessage = ReturnArgs.ap_Messages.Count == 0 ? Resources.DescriptionResource.ERROR_USER_ACCOUNT_LOOKUP : ReturnArgs.ap_Messages.First().Text;
                errorLevel = AB_ERRORLEVEL.Critical;
                return null;
            }

            if (ReturnArgs.ap_OutputRecords.Count == 0)
            {
                // No users found.
                errorMessage = Resources.DescriptionResource.AccountNotFound;
                errorLevel = AB_ERRORLEVEL.Error;
                return null;
            }

            UsersEntity user = ReturnArgs.ap_OutputRecords[0];
            if (user == null)
            {
                errorMessage = Resources.DescriptionResource.ThisAccountCannotBeRecovered;
                errorLevel = AB_ERRORLEVEL.Error;
                return null;
            }

            errorMessage = null; errorLevel = AB_ERRORLEVEL.Info;
            return user;
        }

        /// <summary>
        /// Returns true only when the recovery check succeeds and also reports the account as
        /// recoverable; a failed call and a wrong answer both yield false.
        /// </summary>
        public static bool am_IsSecurityAnswerValid(string userID, string userSecurityAnswer)
        {
            // Only the user ID and the answer are supplied; the first and third arguments are
            // passed as null.
            AB_CanRecoverUserAccountReturnArgs ret = AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel
                .am_CanRecoverUserAccount(new AB_CanRecoverUserAccountInputArgs(null, userID, null,
                    userSecurityAnswer));

            return ret.ap_ReturnCode == AB_ReturnCodes.Success.ToString() && ret.ap_IsRecoverable;
        }
    }

    /// <summary>
    /// Registers the model as a workflow instance named Registration; the {0} in the description
    /// template is paired with the UserID property named after it.
    /// </summary>
    [WF_WorkflowInstance(
    "Registration",
    "Registration for demo user {0}",
    "UserID",
    ap_DefaultInitiator = "Web Request",
    ap_DefaultStatus = "Info")]
    public class AB_AccountRegistrationModel : AB_RegistrationModel, WF_IWorkflowInstanceData
    {
        /// <summary>
        /// Uses the runtime type's assembly, so a subclass declared in another assembly reports
        /// that assembly's title. When no AssemblyTitle attribute is present, it falls back to the
        /// assembly's simple name. The value is handed to the email sender in both stages.
        /// </summary>
        public virtual string ap_ApplicationName
        {
            get
            {
                // Default to the assembly name.

                var assembly = GetType().Assembly;

                var attribute =
                    assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute)).FirstOrDefault() as AssemblyTitleAttribute;

                return (attribute != null) ? attribute.Title : assembly.GetName().Name;
            }
        }

        /// <summary>
        /// Pairs each stage number with the name of a stage method below. A new dictionary is built
        /// on every read, and the names must stay in step with ProcessStage_0 and ProcessStage_1 if
        /// those are renamed.
        /// </summary>
        public override Dictionary<int, string> ap_MethodForStage
        {
            get { return new Dictionary<int, string> { { 0, "ProcessStage_0" }, { 1, "ProcessStage_1" }}; }
        }
        /// <summary>
        /// AB_StageNumber(0) groups this field and the ones through MailingAddress with the first
        /// form, whose data ProcessStage_0 acts on; the stage-1 fields begin at the registration
        /// code.
        /// </summary>
        [AB_StageNumber(0)]
        [Display(Name = "USERNAME", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "UsernameRequired")]
        [StringLength(128)]
        [WF_WorkflowField()]
        public override string UserID { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "FULLNAME", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource),
            ErrorMessageResourceName = "FullNameRequired")]
        [StringLength(128)]
        [WF_WorkflowField()]
        public string FullName { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "COMPANYNAME", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource),
            ErrorMessageResourceName = "CompanyNameRequired")]
        [StringLength(128)]
        [WF_WorkflowField()]
        public string CompanyName { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "JOBTITLE", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField()]
        public string JobTitle { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "PHONE", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PhoneNumberRequired")]
        [StringLength(60), DataType(DataType.PhoneNumber)]
        [WF_WorkflowField()]
        public string Phone { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "EMAIL", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailRequired")]
        [StringLength(1024)]
        [RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailAddressMustHaveErrorMessage")] //This may not be RFC822-pure, but it's much easier to use than the full version.
        [DataType(DataType.EmailAddress)]
        [WF_WorkflowField()]
        public string Email { get; set; }

        /// <summary>
        /// Must equal Email exactly; unlike Email, it carries no WF_WorkflowField attribute.
        /// </summary>
        [AB_StageNumber(0)]
        [Display(Name = "CONFIRMEMAIL", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "ConfirmEmailRequired")]
        [Compare("Email", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailAddressMustMatchErrorMessage")]
        [DataType(DataType.EmailAddress)]
        public string ConfirmEmail { get; set; }

        [AB_StageNumber(0)]
        [Display(Name = "WEBSITE", ResourceType = typeof(Resources.DescriptionResource))]
        [DataType(DataType.Url)]
        [WF_WorkflowField()]
        public string Website { get; set; }

        /// <summary>
        /// Free text capped at 256 characters; ProcessStage_1 tries to split it into street, city,
        /// state and ZIP, or else into two 128-character address lines.
        /// </summary>
        [AB_StageNumber(0)]
        [Display(Name = "MAILINGADDRESS", ResourceType = typeof(Resources.DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [StringLength(256)]
        [WF_WorkflowField()]
        public string MailingAddress { get; set; }

        /// <summary>
        /// Stage-1 fields belong to the second form, shown after the verification email; this one
        /// holds the code the user types back.
        /// </summary>
        [AB_StageNumber(1)]
        [Display(Name = "REGISTRATIONCODE", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource),
         ErrorMessageResourceName = "RegistrationCodeRequired")]
        public override string ap_UserSuppliedCode { get; set; }

        [AB_StageNumber(1)]
        [Display(Name = "NEWPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(256)]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "NewPasswordRequired")]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [AB_StageNumber(1)]
        [Display(Name = "CONFIRMPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [DataType(DataType.Password)]
        [Compare("Password", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PasswordsMustMatchErrorMessage")]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "ConfirmPasswordRequired")]
        public string ConfirmPassword { get; set; }

        [AB_StageNumber(1)]
        [Display(Name = "SECURITYQUESTION", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "SecurityQuestionRequired")]
        public string SecurityQuestion { get; set; }

        [AB_StageNumber(1)]
        [Display(Name = "SECURITYANSWER", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "SecurityAnswerRequired")]
        public string SecurityAnswer { get; set; }

        /// <summary>
        /// Settable only within this assembly; ProcessStage_0 fills these three from the current
        /// HTTP request.
        /// </summary>
        [WF_WorkflowField()]
        public string BrowserIP { get; internal set; }
        [WF_WorkflowField()]
        public string UserAgent { get; internal set; }
        [WF_WorkflowField()]
        public string Referer { get; internal set; }

        // Stage methods.

        public void ProcessStage_0()
        {
            // Needs a live HttpContext, because the request fields below are read from
            // HttpContext.Current. The code is generated first so that it is on the model when the
            // verification email is built.
            ap_GeneratedCode = AB_FrameworkHelper.ap_FrameworkHelper.am_GenerateSimpleCode();

            // Save the web information that is available the first time through.

            this.BrowserIP = System.Web.HttpContext.Current.Request.UserHostAddress;
            this.UserAgent = System.Web.HttpContext.Current.Request.UserAgent;
            // A request with no referrer is stored as an empty string rather than null.
            this.Referer = (System.Web.HttpContext.Current.Request.UrlReferrer == null) ? "" : System.Web.HttpContext.Current.Request.UrlReferrer.OriginalString;

            // Confirm the generated code.

            this.ap_StageNumber = 1;
            // Stage 1 and a clear status are set before the send, so the email sender sees the
            // model already in its next state; a non-null return from the sender is its error
            // text.
            ap_ErrorLevel = AB_ERRORLEVEL.Info;
            ap_ErrorMessage = null;

            String errorMessage = AB_AccountRegistration.ap_RegistrationEmailService.am_SendVerificationEmail(this,
                this.ap_ApplicationName);
            if (errorMessage != null)
            {                
                // Undoes the advance: the code is discarded and the stage returns to 0, so the
                // user stays on the first form with the sender's error.
                ap_GeneratedCode = null; ap_StageNumber = 0; ap_ErrorMessage = errorMessage; ap_ErrorLevel = AB_ERRORLEVEL.Error;
            }
        }

        public void ProcessStage_1()
        {
            // Create the user account.
            int groupID;
            // The group ID must parse as an integer from the Registration.UserGroupID setting. A
            // missing or non-numeric value stops here with the stage number unchanged and no
            // account created.
            if (!int.TryParse(ConfigurationManager.AppSettings["Registration.UserGroupID"], out groupID))
            {
                ap_ErrorMessage = "Registration.UserGroupID is not configured properly"; ap_ErrorLevel = AB_ERRORLEVEL.Error;
                return;
            }

            // FirstName is first set to the whole full name; when the name parser succeeds, the
            // parsed parts below overwrite it.
            var UserEntity = new UsersEntity()
            {
                UserID = this.UserID,
                Password = this.Password,
                FirstName = this.FullName, // Parse this into first, middle, and last.
                Email = this.Email,
                Phone = this.Phone,
                JobTitle = this.JobTitle,
                Company = this.CompanyName,
                UserSecurityQuestion = this.SecurityQuestion,
                UserSecurityAnswer = this.SecurityAnswer,
                GroupUserUserGroupID = groupID,
                IsActive = true
            };
            // Parse fullname
            NameParser.HumanName hn = new NameParser.HumanName(this.FullName);

            // Translate names to FirstName, MiddleName, Last Name.
            if (hn.IsUnparsable)
            {
                // When the name can't be parsed, the full text stays in FirstName and the middle
                // and last names remain unset.
                UserEntity.FirstName = this.FullName;                
            }
            else
            {
                UserEntity.FirstName = hn.First;
                UserEntity.MiddleName = hn.Middle;
                UserEntity.LastName = hn.Last;
            }

            

            // A null address leaves every address field unset, but an empty string still goes to
            // the parser.
            if (MailingAddress != null)
            {
                // Translate MailingAddress to AddressLine1, AddressLine2, City, State, ZipCode.
                USAddress.AddressParser ap = new USAddress.AddressParser();
                AddressParseResult apr = ap.ParseAddress(MailingAddress);
                // When the parser finds no structured address, the raw text is cut into
                // 128-character lines. For example, a 200-character address gives AddressLine1
                // from characters 0–127 and AddressLine2 from the remaining 72. Since the field is
                // capped at 256 characters, the two lines hold all of it.
                if (apr == null){
                    // possibly a P.O. Box address - 
                    UserEntity.AddressLine1 = MailingAddress.Substring(0, Math.Min(MailingAddress.Length, 128));
                    if (MailingAddress.Length > 128){
                        UserEntity.AddressLine2 = MailingAddress.Substring(128, Math.Min(MailingAddress.Length - 128, 128));
                    }
                }else{
                    // A parsed address leaves AddressLine2 unset; only the street line, city,
                    // state and ZIP are copied.
                    UserEntity.AddressLine1 = apr.StreetLine;
                    UserEntity.City = apr.City;
                    UserEntity.State = apr.State;                    
                    UserEntity.ZipCode = apr.Zip;
                }                
            }

            // The two boolean arguments are passed as false and true. On failure, every returned
            // message is joined with "; " and the stage number is left unchanged.
            AB_RegisterUserReturnArgs ReturnArgs = AB_FrameworkHelper.ap_FrameworkHelper.am_RegisterUser(UserEntity, false, true);

            if (ReturnArgs.ap_ReturnCode != AB_ReturnCodes.Success.ToString())
            {
                ap_ErrorMessage = String.Join("; ", ReturnArgs.ap_Messages.Select(m => m.Text));
                ap_ErrorLevel = AB_ERRORLEVEL.Error;
                return;
            }

                     
            // Add a record for this to the work queue.
            this.am_AddToWorkQueue();

            // Email an administrator that the registration is ready.
            AB_AccountRegistration.ap_RegistrationEmailService.am_SendConfirmationEmail(this,
                this.ap_ApplicationName);

            // The stage number is set to null only after the work-queue record and the
            // administrator email, which marks the registration as complete instead of pointing to
            // another stage.
            ap_ErrorLevel = AB_ERRORLEVEL.Info;
            ap_ErrorMessage = null;
            ap_StageNumber = null;
        }
    }

    /// <summary>
    /// Registers the recovery flow as a ForgotPassword workflow instance, with the {0} in the
    /// description paired with UserID.
    /// </summary>
    [WF_WorkflowInstance(
    "ForgotPassword",
    "Password Recovery for demo user {0}",
    "UserID",
    ap_DefaultInitiator = "Web Request",
    ap_DefaultStatus = "Info")]
    public class AB_AccountForgotPasswordModel : AB_ForgotPasswordModel, WF_IWorkflowInstanceData
    {
        /// <summary>
        /// Same assembly-title lookup as in the registration model; the result is passed to the
        /// recovery email sender.
        /// </summary>
        public virtual string ap_ApplicationName
        {
            get
            {
                // Default to the assembly name.

                var assembly = GetType().Assembly;

                var attribute =
                    assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute)).FirstOrDefault() as AssemblyTitleAttribute;

                return (attribute != null) ? attribute.Title : assembly.GetName().Name;
            }
        }
        /// <summary>
        /// Three stages: find the account, check the security answer and send a code, then set the
        /// new password.
        /// </summary>
        public override Dictionary<int, string> ap_MethodForStage
        {
            get { return new Dictionary<int, string> { { 0, "ProcessStage_0" }, { 1, "ProcessStage_1" }, { 2, "ProcessStage_2" } }; }
        }

        #region Stage 0
        [AB_StageNumber(0)]
        [Display(Name = "USERNAME", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(AllowEmptyStrings = false, ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "UsernameRequired")]
        public string UserID { get; set; }
        #endregion

        #region Stage 1
        /// <summary>
        /// Carries no stage number and is read-only; ProcessStage_0 fills it from the found account
        /// so the second form can show it.
        /// </summary>
        [Display(Name = "USERSECURITYQUESTION", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_ReadOnly()]
        public string UserSecurityQuestion { get; set; }

        [AB_StageNumber(1)]
        [Display(Name = "USERSECURITYANSWER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [Required(AllowEmptyStrings = false, ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "SecurityAnswerRequired")]
        public string UserSecurityAnswer { get; set; }
        #endregion

        #region Stage 2
        [AB_StageNumber(2)]
        [Display(Name = "PASSWORDRECOVERYCODE", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PasswordRecoveryCodeRequired")]
        public override string ap_UserSuppliedCode { get; set; }

        [AB_StageNumber(2)]
        [Display(Name = "NEWPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(256)]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "NewPasswordRequired")]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [AB_StageNumber(2)]
        [Display(Name = "CONFIRMPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [DataType(DataType.Password)]
        [Compare("Password", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PasswordsMustMatchErrorMessage")]
        public string ConfirmPassword { get; set; }
        #endregion

        [WF_WorkflowField()]
        public string BrowserIP { get; internal set; }
        [WF_WorkflowField()]
        public string UserAgent { get; internal set; }
        [WF_WorkflowField()]
        public string Referer { get; internal set; }

        /// <summary>
        /// Holds the account found in stage 0 across later stages. ProcessStage_1 reads its UserID,
        /// so the model must still carry this entity when stage 1 runs, or a NullReferenceException
        /// follows.
        /// </summary>
        public UsersEntity ap_UserEntity { get; set; }

        // Stage methods.
        
        #region Stage 0
        /// <summary>
        /// The first stage looks up the user account and shows its security question.
        /// </summary>
        public void ProcessStage_0()
        {
            // Save the web information that is available the first time through.

            this.BrowserIP = System.Web.HttpContext.Current.Request.UserHostAddress;
            this.UserAgent = System.Web.HttpContext.Current.Request.UserAgent;
            // Request details come from HttpContext.Current, which must be present; a missing
            // referrer becomes an empty string.
            this.Referer = (System.Web.HttpContext.Current.Request.UrlReferrer == null) ? "" : System.Web.HttpContext.Current.Request.UrlReferrer.OriginalString;

            string errorMessage;
            AB_ERRORLEVEL errorLevel;

            // Looks up by user ID only, with email and GUID passed as null. The helper's message
            // and level are copied straight to the model, so a successful lookup clears any
            // earlier error.
            ap_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out errorMessage,
                out errorLevel, null, null, UserID);
            
            this.ap_ErrorMessage = errorMessage;
            this.ap_ErrorLevel = errorLevel;

            if (ap_UserEntity != null)
            {
                UserSecurityQuestion = ap_UserEntity.UserSecurityQuestion;
                // Moves to stage 1 only when an account was found; otherwise the stage number
                // stays as it is, along with the helper's error.
                ap_StageNumber = 1;
            }
        }
        #endregion

        #region Stage 1
        /// <summary>
        /// The second stage checks the security answer and emails a password recovery code to the account's
        /// email address.
        /// </summary>
        public void ProcessStage_1()
        {
            // Checks the answer against the ID stored on the stage-0 account. A wrong answer
            // leaves the stage at 1 with the incorrect-answer message.
            if (!AB_AccountRegistration.am_IsSecurityAnswerValid(ap_UserEntity.UserID, UserSecurityAnswer))
            {
                ap_ErrorLevel = AB_ERRORLEVEL.Error;
                ap_ErrorMessage = Resources.DescriptionResource.FORGOT_ID_PASSWORD_ANSWER_INCORRECT;
                return;
            }

            // As in registration, the code and the next stage are set before sending so the
            // recovery email carries them; a send failure below rolls both back to stage 1.
            ap_GeneratedCode = AB_FrameworkHelper.ap_FrameworkHelper.am_GenerateSimpleCode();
            ap_StageNumber = 2; ap_ErrorLevel = AB_ERRORLEVEL.Info;
            ap_ErrorMessage = null;

            string errMessage = AB_AccountRegistration.ap_RegistrationEmailService.am_SendPasswordRecoveryEmail(this,
                this.ap_ApplicationName);

            if (errMessage != null)
            {
                ap_GeneratedCode = null; ap_StageNumber = 1;
                ap_ErrorLevel = AB_ERRORLEVEL.Error; ap_ErrorMessage = errMessage;
            }
        }
        #endregion

        #region Stage 2
        /// <summary>
        /// In the third and final stage, the user sets their new password.
        /// </summary>
        public void ProcessStage_2()
        {
            // Passes the system number with the user ID, the answer kept from stage 1 and the new
            // password, so the answer field must still hold its stage-1 value.
            var ReturnArgs = AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel.am_ChangePassword(new AB_ChangePasswordInputArgs(AB_FrameworkHelper.ap_FrameworkHelper.ap_SystemEntity.SystemNumber
                , UserID, UserSecurityAnswer, Password));

            if (ReturnArgs.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
                // Log this completion
                ap_StageNumber = null;ap_ErrorLevel = AB_ERRORLEVEL.Info;ap_ErrorMessage = null;
                // The work-queue entry is added only after a successful password change.
                this.am_AddToWorkQueue();

                return;
            }

            // Shows the first returned message; when there are none, it shows "Password change
            // failed: " followed by the return code. The stage stays at 2.
            ap_ErrorLevel = AB_ERRORLEVEL.Error; ap_ErrorMessage = ReturnArgs.ap_Messages.Any() ? ReturnArgs.ap_Messages.First().Text : "Password change failed: " + ReturnArgs.ap_ReturnCode;
        }
        #endregion
    }
}
