using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

using NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
//using OBMERA.Core.NORSAVAN.FrameworkEntity.EntityDataContracts; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.Shared.Models;
using OBMERA.Core.MVC.Shared;
using OBMERA.Core.MVC.Shared.Infrastructure;

using OBMERA.WF.NORSAVAN.ClientIntegration;

namespace OBMERA.Core.MVC.AccountRegistration
{
    /// <summary>
    ///     Since ForgotIDModel is for the server , we use a different class for the Account area 
    ///     to demonstrate customization of the workflow/FSM architecture and to add workflow tracking
    /// </summary>
    [WF_WorkflowInstance("ForgotID", "ID Recovery for demo user email {0}", "Email",
                         ap_DefaultInitiator = "Web Request", ap_DefaultStatus = "Info")]
    public class AB_AccountForgotIDModel : AB_ForgotIDModel, WF_IWorkflowInstanceData
    {
        /// <summary>
        ///     The name of the Application for email tracking purposes
        /// </summary>
        /// <remarks>Defaults to executing Assembly Title </remarks>
        public virtual String ap_ApplicationName
        {
            get
            {
                var l_WebAssembly = GetType().Assembly;
                var l_AssemblyTitleAttribute = l_WebAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute)).FirstOrDefault() as AssemblyTitleAttribute;
                return l_AssemblyTitleAttribute != null ? l_AssemblyTitleAttribute.Title : l_WebAssembly.GetName().Name;

            }
        }

        /// <summary>
        ///     Gets the method to execute for each controller Stage Number
        /// </summary>
        public override Dictionary<Int32, String> ap_MethodForStage
        {
            get
            {
                return new Dictionary<Int32, String>
                {
                    {0, "ProcessStage_0"},
                    {1, "ProcessStage_1"},
                };
            }

        }
        #region ID Recovery workflow Stage 0

        /// <summary>
        ///     Email for ID Recovery lookup
        /// </summary>
        [AB_StageNumber(0)]
        [Display(Name = "EMAIL", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailRequired")]
        [StringLength(1024)]
        [RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "EmailAddressMustHaveErrorMessage")]
        [DataType(DataType.EmailAddress)]
        [WF_WorkflowField]
        new public String Email { get; set; }

        /// <summary>
        ///     Recovery code supplied by the user
        /// </summary>
        [AB_StageNumber(1)]
        [Display(Name = "USERNAMERECOVERYCODE", ResourceType = typeof(Resources.DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(Resources.DescriptionResource), ErrorMessageResourceName = "UsernameRecoveryCodeRequired")]
        public override String ap_UserSuppliedCode { get; set; }

        /// <summary>
        ///     The User's Ip address
        /// </summary>
        [WF_WorkflowField]
        public String BrowserIP { get; internal set; }

        /// <summary>
        ///     The user's user agent
        /// </summary>
        [WF_WorkflowField]
        public String UserAgent { get; internal set; }

        /// <summary>
        ///     The referring UrL
        /// </summary>
        [WF_WorkflowField]
        public String Referer { get; internal set; }
        /// <summary>
        ///     The found userEntity
        /// </summary>
        public UsersEntity ap_UserEntity { get; set; }

        /// <summary>
        ///     Performs stage 0 processing for ID Recovery
        /// </summary>
        /// <remarks>
        ///     Execution steps:
        ///         1. Request and account for the ID Recovery e-mail address
        /// </remarks>
        public void ProcessStage_0()
        {
            /// --- Set the anti-hacking fields
            BrowserIP = System.Web.HttpContext.Current.Request.UserHostAddress;
            UserAgent = System.Web.HttpContext.Current.Request.UserAgent;
            Referer = System.Web.HttpContext.Current.Request.UrlReferrer == null ? "" : System.Web.HttpContext.Current.Request.UrlReferrer.OriginalString;

            /// --- Determine if the user email exists
            string                                                  l_ErrorInfo;
            OBMERA.Core.MVC.Shared.AB_ERRORLEVEL                      l_ErrorLevel;

            ap_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out l_ErrorInfo, out l_ErrorLevel, emailAddress: Email);

            ap_ErrorMessage = l_ErrorInfo;
            ap_ErrorLevel   = l_ErrorLevel;
            if (ap_UserEntity == null)
            {
                return;
            }

            /// --- Move to next stage
            ap_GeneratedCode    = OBMERA.Core.MVC.Shared.AB_FrameworkHelper.ap_FrameworkHelper.am_GenerateSimpleCode();
            ap_StageNumber      = 1;
            ap_ErrorLevel       = AB_ERRORLEVEL.OK;
            ap_ErrorMessage     = null;

            var emailError = AB_AccountRegistration.ap_RegistrationEmailService.am_SendUserIDRecoveryEmail(this, ap_ApplicationName);
            if (emailError != null)
            {
                /// --- Revert to prior stage
                ap_GeneratedCode = null;
                ap_StageNumber  = 0;
                ap_ErrorLevel   = AB_ERRORLEVEL.CRITICAL_ERROR;
                ap_ErrorMessage = emailError;
            }
        }

        #endregion
        #region ID Recovery workflow Stage 1

        /// <summary>
        ///     Performs stage 1 processing for ID Recovery
        /// </summary>
        /// <remarks>
        ///     Execution steps
        ///         1. Wrap up workflow instance processing
        /// </remarks>
        public void ProcessStage_1()
        {
            /// --- Wrap up instance tracking
            ap_StageNumber = null;
            ap_ErrorLevel = AB_ERRORLEVEL.OK;
            ap_ErrorMessage = null;

            this.am_AddToWorkQueue();
        }

        #endregion
    }
}
