using System.ComponentModel.DataAnnotations;
using System.Linq;

//using NORSAVAN.AcceleratorMaintenanceEntities; (declared nowhere, nothing used from it)
//using NORSAVAN.AcceleratorShared.Attributes; (declared nowhere, nothing used from it)
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
//using OBMERA.Core.NORSAVAN.FrameworkEntity.EntityDataContracts; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.Shared;
using OBMERA.Core.MVC.Shared.Models;
using OBMERA.WF.NORSAVAN.ClientIntegration;
using OBMERA.WF.MVC.ClientIntegration;

namespace OBMERA.Core.MVC.AccountRegistration
{
    /// <summary>
    ///     Since UpdateUserIDModel is for the server, we use a different class for the Account area 
    ///     to demonstrate customization of the workflow/FSM architecture and to add workflow tracking
    /// </summary>
    [WF_WorkflowInstance("UpdateUser", "User fields updated for demo user {0}", "UserID",
                         ap_DefaultInitiator = "Web Request", ap_DefaultStatus = "Info")]
    public class AB_UpdateUserIDViewModel : WF_IWorkflowInstanceData
    {
        /// <summary>
        ///     UserID as Username
        /// </summary>
        [Display(Name = "USERNAME", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "UsernameRequired")]
        [WF_WorkflowField]
        public string UserID { get; set; }

        /// <summary>
        ///     E-mail address
        /// </summary>
        [Display(Name = "EMAIL", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailRequired")]
        [RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailAddressMustHaveErrorMessage")]
        [DataType(DataType.EmailAddress)]
        [StringLength(1024)]
        [WF_WorkflowField]
        public string Email { get; set; }

        /// <summary>
        ///     Confirm E-mail address - may have different capitalization
        /// </summary>
        [Display(Name = "CONFIRMEMAIL", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "ConfirmEmailRequired")]
        [Compare("Email", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailAddressMustMatchErrorMessage")]
        [DataType(DataType.EmailAddress)]
        public string ConfirmEmail { get; set; }

        /// <summary>
        ///     User First Name
        /// </summary>
        [Display(Name = "FIRSTNAME",  ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "FirstNameRequired")]
        [StringLength(128)]
        [WF_WorkflowField]
        public string FirstName { get; set; }

        /// <summary>
        ///     User Middle Name
        /// </summary>
        [Display(Name = "MIDDLENAME", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string MiddleName { get; set; }

        /// <summary>
        ///     User Last Name
        /// </summary>
        [Display(Name = "LASTNAME",  ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "LastNameRequired")]
        [StringLength(128)]
        [WF_WorkflowField]
        public string LastName { get; set; }

        /// <summary>
        ///     CompanyName
        /// </summary>
        [Display(Name = "COMPANY", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "CompanyNameRequired")]
        [StringLength(128)]
        [WF_WorkflowField]
        public string CompanyName { get; set; }

        /// <summary>
        ///     User Job Title
        /// </summary>
        [Display(Name = "JOBTITLE", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string JobTitle { get; set; }

        /// <summary>
        ///     User phone number
        /// </summary>
        /// <remarks>
        ///     No phone number format is enforced, since format
        ///     requirements increase failure to register
        /// </remarks>
        [Display(Name = "PHONE", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PhoneNumberRequired")]
        [DataType(DataType.PhoneNumber)]
        [StringLength(60)]
        [WF_WorkflowField]
        public string Phone { get; set; }

        /// <summary>
        ///     Address Line 1
        /// </summary>
        [Display(Name = "ADDRESSLINE1",  ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string AddressLine1 { get; set; }

        /// <summary>
        ///     Address Line 2
        /// </summary>
        [Display(Name = "ADDRESSLINE2", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string AddressLine2 { get; set; }

        /// <summary>
        ///     City
        /// </summary>
        [Display(Name = "CITY", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string City { get; set; }

        /// <summary>
        ///     State
        /// </summary>
        [Display(Name = "STATE",  ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string State { get; set; }

        /// <summary>
        ///     ZIP Code
        /// </summary>
        [Display(Name = "ZIPCODE",  ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string Zip { get; set; }

        /// <summary>
        ///     Country
        /// </summary>
        [Display(Name = "COUNTRY", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [WF_WorkflowField]
        public string Country { get; set; }

        /// <summary>
        ///     Update one User Entity with values from the View
        /// </summary>
        /// <param name="userID">
        ///     The user ID to update
        /// </param>
        /// <returns>
        ///     null - success
        ///     not null - error message
        /// </returns>
        public string am_UpdateUserEntity(string userID)
        { 
            string acctError;
            OBMERA.Core.MVC.Shared.AB_ERRORLEVEL acctErrorLevel;
            global::NORSAVAN.UsersDataEntity.UsersEntity l_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out acctError, out acctErrorLevel, userID: userID);
            
            // See if the Account has been loaded, otherwise this is not a Valid Maintenance Update
            if (l_UserEntity == null || acctErrorLevel != AB_ERRORLEVEL.OK)
            {
                new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Lookup Failure during User Update", acctError) { WebPage = "Account Settings" }.am_AddToWorkQueue();
                return acctError ?? Resources.DescriptionResource.AccountLookupFailed;
            }
            var fullName = l_UserEntity.FullName;
            var company = l_UserEntity.Company;
            l_UserEntity.am_AcceptChanges();
            l_UserEntity.UserID = UserID;
            l_UserEntity.Email = Email;
            l_UserEntity.FirstName = FirstName;
            l_UserEntity.MiddleName = MiddleName;
            l_UserEntity.LastName = LastName;
            l_UserEntity.Company = CompanyName;
            l_UserEntity.JobTitle = JobTitle;
            l_UserEntity.Phone = Phone;
            l_UserEntity.AddressLine1 = AddressLine1;
            l_UserEntity.AddressLine2 = AddressLine2;
            l_UserEntity.City = City;
            l_UserEntity.State = State;
            l_UserEntity.ZipCode = Zip;
            l_UserEntity.Country = Country;

            AB_UpdateUserReturnArgs l_Response;
            // If they changed their name or company, the description is rebuilt as well
            if (fullName != l_UserEntity.FullName || company != l_UserEntity.Company)
            {
                var fullNameAndCompany = "{0}";
                var fullNameWithCompany = "{0} at {1}";
                if (string.IsNullOrWhiteSpace(l_UserEntity.Company))
                {
                    l_UserEntity.Description = string.Format(fullNameAndCompany, l_UserEntity.FullName);
                }
                else
                {
                    l_UserEntity.Description = string.Format(fullNameWithCompany, l_UserEntity.FullName, l_UserEntity.Company);
                }
            }
            l_UserEntity.am_RecordAllChangedProperties();

            l_Response = OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel.am_UpdateUser(new AB_UpdateUserInputArgs(l_UserEntity));
            if (l_Response.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
                this.am_AddToWorkQueue();
                return null;
            }

            var l_ErrorString = string.Join("; ", l_Response.ap_Messages.Select(m => m.Text));
            if (string.IsNullOrEmpty(l_ErrorString)) l_ErrorString = Resources.DescriptionResource.AccountUpdateFailed;
            new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Update Failure during User Update", l_ErrorString) { WebPage = "Account Settings" }.am_AddToWorkQueue();
            return l_ErrorString ?? Resources.DescriptionResource.AccountUpdateFailed;
       }
    }

    /// <summary>
    ///     Since UpdatePasswordModel is for the server, we use a different class for the Account area
    ///     to demonstrate customization of the workflow/FSM architecture and to add workflow tracking
    /// </summary>
    [WF_WorkflowInstance("UpdatePassword", "Password updated for demo user {0}", "UserID",
                         ap_DefaultInitiator = "Web Request", ap_DefaultStatus = "Info")]
    public class AB_UpdatePasswordViewModel : WF_IWorkflowInstanceData
    {
        /// <summary>
        ///     UserID as Username
        /// </summary>
        [WF_WorkflowField]
        public string UserID { get; set; }

        /// <summary>
        ///     Current Password (for verification where required)
        /// </summary>
        [Display(Name = "CURRENTPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(256)]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "CurrentPasswordRequired")]
        [DataType(DataType.Password)]
        public string CurrentPassword { get; set; }

        /// <summary>
        ///     New Password for account
        /// </summary>
        [Display(Name = "NEWPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(256)]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "NewPasswordRequired")]
        [DataType(DataType.Password)]
        public string NewPassword { get; set; }

        /// <summary>
        ///     Confirmation of the new password
        /// </summary>
        [Display(Name = "CONFIRMPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [DataType(DataType.Password)]
        [Compare("NewPassword", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "PasswordsMustMatchErrorMessage")]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "ConfirmPasswordRequired")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        ///     Update one User Entity for Password changes from the View
        /// </summary>
        /// <param name="userID">
        ///     The user ID to update
        /// </param>
        /// <returns>
        ///     null - success
        ///     not null - error message
        /// </returns>
        public string am_UpdateUserEntity(string userID)
        {
            string acctError;
            OBMERA.Core.MVC.Shared.AB_ERRORLEVEL acctErrorLevel;
            global::NORSAVAN.UsersDataEntity.UsersEntity l_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out acctError, out acctErrorLevel, userID: userID);

            // See if the Account has been loaded, otherwise this is not a Valid Maintenance Update
            if (l_UserEntity == null || acctErrorLevel != AB_ERRORLEVEL.OK)
            {
                new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Lookup Failure during Password Update", acctError) { WebPage = "Account Settings" }.am_AddToWorkQueue();
                return acctError ?? Resources.DescriptionResource.AccountLookupFailed;
            }

            AB_ChangePasswordReturnArgs l_Response = OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel.am_ChangePassword(
                                   new AB_ChangePasswordInputArgs(
                                       AB_DataPropertyController.ap_SystemNumber,
                                       l_UserEntity.UserID,
                                       CurrentPassword,
                                       NewPassword
                                   ));
            if (l_Response.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
                this.am_AddToWorkQueue();
                return null;
            }

            var l_ErrorString = string.Join("; ", l_Response.ap_Messages.Select(m => m.Text));
            if (string.IsNullOrEmpty(l_ErrorString)) l_ErrorString = Resources.DescriptionResource.AccountUpdateFailed;
            new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Update Failure during Password Update", l_ErrorString) { WebPage = "Account Settings" }.am_AddToWorkQueue();
            return l_ErrorString ?? Resources.DescriptionResource.AccountUpdateFailed;
        }
    }

    /// <summary>
    ///     Since UpdateSecurityQandAModel is for the server, we use a different class for the Account area
    ///     to demonstrate customization of the workflow/FSM architecture and to add workflow tracking
    /// </summary>
    [WF_WorkflowInstance("UpdateSecurity", "Security Q&A updated for demo user {0}", "UserID",
                         ap_DefaultInitiator = "Web Request", ap_DefaultStatus = "Info")]
    public class AB_UpdateSecurityQandAViewModel : WF_IWorkflowInstanceData
    {
        /// <summary>
        ///     UserID as Username
        /// </summary>
        [WF_WorkflowField]
        public string UserID { get; set; }

        /// <summary>
        ///     Current Password (within limits)
        /// </summary>
        [Display(Name =  "CURRENTPASSWORD", ResourceType = typeof(Resources.DescriptionResource))]
        [StringLength(256)]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "CurrentPasswordRequired")]
        [DataType(DataType.Password)]
        public string CurrentPassword { get; set; }

        /// <summary>
        ///     User Security Question
        /// </summary>
        [Display(Name = "SECURITYQUESTION",  ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "SecurityQuestionRequired")]
        public string SecurityQuestion { get; set; }

        /// <summary>
        ///     User Security Question answer
        /// </summary>
        [Display(Name = "SECURITYANSWER",  ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "SecurityAnswerRequired")]
        public string SecurityAnswer { get; set; }

        /// <summary>
        ///     Update one User Entity for Security Q&A changes from the View
        /// </summary>
        /// <param name="userID">
        ///     The user ID to update
        /// </param>
        /// <returns>
        ///     null - success
        ///     not null - error message
        /// </returns>
        public string am_UpdateUserEntity(string userID)
        {
            string acctError;
            OBMERA.Core.MVC.Shared.AB_ERRORLEVEL acctErrorLevel;
            global::NORSAVAN.UsersDataEntity.UsersEntity l_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out acctError, out acctErrorLevel, userID: userID);


            // See if the Account has been loaded, otherwise this is not a Valid Maintenance Update
            if (l_UserEntity == null || acctErrorLevel != AB_ERRORLEVEL.OK)
            {
                new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Lookup Failure during Security Q&A Update", acctError) { WebPage = "Account Settings" }.am_AddToWorkQueue();
                return acctError ?? Resources.DescriptionResource.AccountLookupFailed;
            }

            // The current password must be the user's before the recovery question and answer change
            AB_ValidateUserReturnArgs l_Validation = OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel.am_ValidateUserAndGetSysEntity(
                                   new AB_ValidateUserInputArgs(AB_DataPropertyController.ap_SystemNumber, l_UserEntity.UserID, CurrentPassword) { ap_ClientType = "WEB" });
            if (l_Validation == null || l_Validation.ap_ReturnCode != AB_ReturnCodes.Success.ToString())
                return Resources.DescriptionResource.IncorrectUsernameOrPassword;

            /// --- wrap up the update
            l_UserEntity.am_AcceptChanges();
            l_UserEntity.UserSecurityQuestion = SecurityQuestion;
            l_UserEntity.UserSecurityAnswer = SecurityAnswer;

            l_UserEntity.am_RecordAllChangedProperties();
            AB_UpdateUserReturnArgs l_Response = OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_FrameworkHelper.ap_ViewModel.am_UpdateUser(new AB_UpdateUserInputArgs(l_UserEntity));
            if (l_Response.ap_ReturnCode == AB_ReturnCodes.Success.ToString())
            {
                this.am_AddToWorkQueue();
                return null;
            }

            var l_ErrorString = string.Join("; ", l_Response.ap_Messages.Select(m => m.Text));
            if (string.IsNullOrEmpty(l_ErrorString)) l_ErrorString = Resources.DescriptionResource.AccountUpdateFailed;
            new OBMERA.WF.MVC.ClientIntegration.AB_WebSiteError("Account Update Failure during Security Q&A Update", l_ErrorString) { WebPage = "Account Settings" }.am_AddToWorkQueue();
            return l_ErrorString ?? Resources.DescriptionResource.AccountUpdateFailed;
        }
    }


}
