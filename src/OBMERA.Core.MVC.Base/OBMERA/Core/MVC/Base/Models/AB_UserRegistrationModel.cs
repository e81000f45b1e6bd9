/*
 * A registration form model whose properties carry validation and display attributes, with labels
 * and error texts taken from the resource class. am_RegisterUser copies the form fields into a new
 * user entity, adds the defaults that derived classes may override, and gives the am_PreRegister
 * hook a chance to change or reject it. It then checks that a system number is configured and
 * calls the framework view model's am_RegisterUser with the admin user ID from config. The
 * returned messages fill the error properties, and on an OK return code am_PostRegister decides
 * the final result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using UsersEntity = global::NORSAVAN.UsersDataEntity.UsersEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System.Configuration;
using NORSAVAN.AcceleratorShared;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.MVC.Base.Models
{
    using Properties = global::NORSAVAN.AcceleratorShared.Properties;

    public class AB_UserRegistrationModel
    {

        /// <summary>
        /// Created on first use by ap_ViewModel and reused for every later registration call on
        /// this instance.
        /// </summary>
        AB_FrameworkViewModel _fvm;
        /// <summary>
        /// Caches for config lookups; ap_WebAdminUserID and ap_SystemNumber read the config again
        /// only while these hold no usable value.
        /// </summary>
        string _webAdminUserID;
        int? _systemNumber;

        /// <summary>
        /// Overridable defaults. The first three are copied into the new user entity, and
        /// ap_DefaultAddAllAccess is passed to the registration input args.
        /// </summary>
        protected virtual string ap_DefaultUserType { get { return ""; } }
        protected virtual int? ap_DefaultGroupID { get { return null; } }
        protected virtual bool ap_DefaultIsActive { get { return true; } }
        protected virtual bool ap_DefaultAddAllAccess { get { return false; } }
        /// <summary>
        /// The post-registration routing values are never set in this class; only derived types can
        /// set them, through the protected setter.
        /// </summary>
        public virtual string ap_PostRegistrationAction { get; protected set; }
        public virtual string ap_PostRegistrationController { get; protected set; }
        public virtual object ap_PostRegistrationRouteValues { get; protected set; }


        [Display(Name = "USERID", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string UserID { get; set; }

        [Display(Name = "PASSWORD", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.Password)]
        public virtual string Password { get; set; }

        /// <summary>
        /// Compare fails model validation when this differs from Password, and the
        /// PASSWORD_MUST_MATCH resource text is shown.
        /// </summary>
        [Display(Name = "ConfirmPassword", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.Password)]
        [Compare("Password", ErrorMessageResourceName = "PASSWORD_MUST_MATCH", ErrorMessageResourceType = typeof(Properties.DescriptionResource))]
        public virtual string ConfirmPassword { get; set; }

        [Display(Name = "FIRSTNAME", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string FirstName { get; set; }

        [Display(Name = "MIDDLENAME", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string MiddleName { get; set; }

        [Display(Name = "LASTNAME", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string LastName { get; set; }

        [Display(Name = "DESCRIPTION", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string Description { get; set; }

        [RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceName = "EMAIL_FORMAT", ErrorMessageResourceType = typeof(Properties.DescriptionResource))]
        [Display(Name = "EMAIL", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.EmailAddress)]
        public virtual string Email { get; set; }

        [Display(Name = "ConfirmEmail", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.EmailAddress)]
        [Compare("Email", ErrorMessageResourceName = "EMAIL_MUST_MATCH", ErrorMessageResourceType = typeof(Properties.DescriptionResource))]
        public virtual string ConfirmEmail { get; set; }

        [Display(Name = "PHONE", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.PhoneNumber)]
        public virtual string Phone { get; set; }

        [Display(Name = "JOBTITLE", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string JobTitle { get; set; }

        [Display(Name = "COMPANY", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string Company { get; set; }

        [Display(Name = "DATEOFBIRTH", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual DateTime? DateOfBirth { get; set; }


        [Display(Name = "ADDRESSLINE1", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string AddressLine1 { get; set; }

        [Display(Name = "ADDRESSLINE2", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string AddressLine2 { get; set; }

        [Display(Name = "CITY", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string City { get; set; }

        [Display(Name = "STATE", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string State { get; set; }

        [Display(Name = "ZIPCODE", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string ZipCode { get; set; }

        [Display(Name = "COUNTRY", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string Country { get; set; }

        [Display(Name = "FAX", ResourceType = typeof(Properties.DescriptionResource))]
        [DataTypeAttribute(DataType.PhoneNumber)]
        public virtual string Fax { get; set; }


        [Display(Name = "USERSECURITYQUESTION", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string UserSecurityQuestion { get; set; }

        [Display(Name = "USERSECURITYANSWER", ResourceType = typeof(Properties.DescriptionResource))]
        public virtual string UserSecurityAnswer { get; set; }

        /// <summary>
        /// Same Compare rule as the password and email confirmations, but checked against
        /// UserSecurityAnswer.
        /// </summary>
        [Display(Name = "ConfirmUserSecurityAnswer", ResourceType = typeof(Properties.DescriptionResource))]
        [Compare("UserSecurityAnswer", ErrorMessageResourceName = "USER_SECURITY_ANSWER_MUST_MATCH", ErrorMessageResourceType = typeof(Properties.DescriptionResource))]
        public virtual string ConfirmUserSecurityAnswer { get; set; }



        protected AB_FrameworkViewModel ap_ViewModel
        {
            get
            {
                if (_fvm == null) _fvm = new AB_FrameworkViewModel();
                return _fvm;
            }
        }

        protected string ap_WebAdminUserID
        {
            get
            {
                // A missing key falls back to "webadmin". A key that is present but empty is kept,
                // because ?? only replaces null, so the same value is read again on each access.
                if (string.IsNullOrWhiteSpace(_webAdminUserID)) _webAdminUserID = ConfigurationManager.AppSettings["UserRegistration.AdminUser"] ?? "webadmin";
                return _webAdminUserID;
            }
        }

        protected int? ap_SystemNumber
        {
            get
            {
                // If the setting is missing or can't be parsed, the field stays null and the
                // config is read again on the next access. For example, "12" gives 12, while "abc"
                // gives null.
                if (!_systemNumber.HasValue)
                {
                    int sysnum;
                    if (System.Int32.TryParse(ConfigurationManager.AppSettings["SystemNumber"], out sysnum))
                    {
                        _systemNumber = sysnum;
                    }
                }
                return _systemNumber;
            }
        }


        /// <summary>
        /// Outputs of am_RegisterUser; ap_ErrorMessage holds the text of the first message in
        /// ap_ErrorMessageList.
        /// </summary>
        public string ap_ErrorMessage { get; set; }
        public ERRORLEVEL ap_ErrorLevel { get; set; }
        public List<AB_Message> ap_ErrorMessageList { get; set; }



        public bool am_RegisterUser()
        {

            // Cleared first so that a message from an earlier call doesn't survive, and so the
            // default pre-registration message below can apply.
            ap_ErrorMessage = null;


            var user = new UsersEntity()
            {
                UserID = UserID,
                PasswordEncrypted = Password,
                FirstName = FirstName,
                MiddleName = MiddleName,
                LastName = LastName,
                Description = Description,
                Email = Email,
                Phone = Phone,
                JobTitle = JobTitle,
                Company = Company,
                DateofBirth = DateOfBirth,
                AddressLine1 = AddressLine1,
                AddressLine2 = AddressLine2,
                City = City,
                State = State,
                ZipCode = ZipCode,
                Country = Country,
                Fax = Fax,
                UserSecurityQuestion = UserSecurityQuestion,
                UserSecurityAnswer = UserSecurityAnswer,
                UserType = ap_DefaultUserType,
                GroupUserUserGroupID = ap_DefaultGroupID,
                IsActive = ap_DefaultIsActive
            };

            // The hook may replace or change the user through ref, or veto the registration. A
            // veto that leaves no message gets the USERPREREGISTRATIONFAILURE resource text.
            if (!am_PreRegister(ref user))
            {
                if (String.IsNullOrWhiteSpace(ap_ErrorMessage)) ap_ErrorMessage = Resources.DescriptionResource.USERPREREGISTRATIONFAILURE;
                return false;
            }

            // Checked after am_PreRegister, so the hook runs even when the system number isn't
            // configured.
            if (!ap_SystemNumber.HasValue)
            {
                ap_ErrorMessage = "SystemNumber not configured";
                return false;
            }

            // The registration runs as the configured admin user, with client type "WEB".
            AB_RegisterUserInputArgs inargs = new AB_RegisterUserInputArgs(ap_SystemNumber.Value, user, ap_DefaultAddAllAccess)
            {
                ap_UserID = ap_WebAdminUserID,
                ap_ClientType = "WEB",
            };
            var results = ap_ViewModel.am_RegisterUser(inargs);

            // A null message list becomes an empty one. The first message, if any, becomes
            // ap_ErrorMessage even when the return code is OK.
            ap_ErrorMessageList = results.ap_Messages ?? (new List<AB_Message>());
            ap_ErrorMessage = ap_ErrorMessageList.Count == 0 ? null : ap_ErrorMessageList.First().Text;

            // The return code is a string, so it is compared against the name of the OK enum
            // member.
            if (results.ap_ReturnCode != OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.OK.ToString()) return false;

            // The hook gets the entity returned by the service, not the local user, and its result
            // becomes the method's result.
            return am_PostRegister(results.ap_UsersEntity);


        }
        /// <summary>
        /// Default allows every registration unchanged; derived classes override it to adjust or
        /// reject the user.
        /// </summary>
        protected virtual bool am_PreRegister(ref UsersEntity newUser)
        {
            return true;
        }

        /// <summary>
        /// Default reports success; overrides can do follow-up work and return false to report
        /// failure.
        /// </summary>
        protected virtual bool am_PostRegister(UsersEntity newUser)
        {
            return true;
        }

    }
}
