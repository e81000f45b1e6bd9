/*
 * Checks a username and password against the framework for the system number set in app settings.
 * It returns an AB_ValidationResults that holds either an error list or the validated user and its
 * credentials. An optional caller-supplied check runs only after the primary check passes, and its
 * result replaces the default success result.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public class AB_Validation
    {
        public static AB_ValidationResults am_ValidateUser(string fwUsername, string fwPassword,
            AB_ValidateUserInputArgs.AuthTypes authTypes, 
            Func<object, AB_ValidationResults> secondaryValidation = null, object svArgs = null)
        {
            // Convert.ToInt32 gives 0 when the setting is absent (null) and throws FormatException
            // if it is not numeric.
            int systemNumber = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SystemNumber"]);
            var user = new AB_ValidatedUser(systemNumber, fwUsername, fwPassword, authTypes);

            if (!user.ap_IsValidated)
            {
                // Uses the user's own error message if there is one, and falls back to the generic
                // wrong-credentials text only when it is null.
                string err = user.ap_ErrorMessage ?? Resources.DescriptionResource.IncorrectUsernameOrPassword;
                return new AB_ValidationResults()
                {
                    isValidated = false,
                    Errors = new List<string>()
                 {
                    err
                 }
                };
            }
            // The secondary result is returned unchanged, so User, UserID and UserPassword are
            // only set if that delegate sets them.
            if (secondaryValidation != null)
                return secondaryValidation(svArgs);

            return new AB_ValidationResults()
            {
                User = user,
                isValidated = true,
                Errors = new List<string>(),
                UserID = fwUsername,
                UserPassword = fwPassword
            };
        }

        /// <summary>
        /// Asks a new framework view model to validate the user under the configured system number,
        /// trying only the given auth types.
        /// </summary>
        private static AB_ValidateUserReturnArgs _frameworkValidateUser(AB_ValidateUserInputArgs.AuthTypes authTypes, string username = "", string password = "")
        {
            AB_FrameworkViewModel fwVM = new AB_FrameworkViewModel();
            AB_ValidateUserReturnArgs result = 
                fwVM.am_ValidateUserAndGetSysEntity(new AB_ValidateUserInputArgs(
                    Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SystemNumber"]),
                    username,password)
                    {
                        TryAuthTypes = authTypes
                    });
            return result;
        }
    }
}
