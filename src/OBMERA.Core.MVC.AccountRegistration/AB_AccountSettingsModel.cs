using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.UsersDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
//using OBMERA.Core.NORSAVAN.FrameworkEntity.EntityDataContracts; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.Shared;

namespace OBMERA.Core.MVC.AccountRegistration
{
    /// <summary>
    ///     Account Settings model holding the user account and the update panes
    /// </summary>
    public class AB_AccountSettingsModel
    {
        /// <summary>
        ///     Looks up the provided user in the Account database
        /// </summary>
        public UsersEntity ap_UserEntity { get; private set; }

        /// <summary>
        ///     Error encountered loading the account, if any
        /// </summary>
        /// <remarks>
        ///     Checked by the View to determine whether to display the Account Update form 
        /// </remarks>
        public string ap_AccountLookupErrorMessage { get; private set; }

        /// <summary>
        ///     Error level for the Account lookup, if any
        /// </summary>
        /// <remarks>
        ///     Checked by the View to determine whether to display the Account Update form 
        /// </remarks>
        public OBMERA.Core.MVC.Shared.AB_ERRORLEVEL ap_AccountLookupErrorLevel { get; private set; }

        /// <summary>
        /// Loads the user account and initializes the update panes
        /// </summary>
        /// <remarks>
        /// The three areas of the Account Settings are segregated so that they can be updated
        /// independently
        /// </remarks>
        public AB_AccountSettingsModel(string userID)
        {
            string acctError;
            OBMERA.Core.MVC.Shared.AB_ERRORLEVEL acctErrorLevel;
            ap_UserEntity = AB_AccountRegistration.am_GetAcceleratorUserEntity(out acctError, out acctErrorLevel, userID: userID);

            ap_AccountLookupErrorMessage = acctError;
            ap_AccountLookupErrorLevel = acctErrorLevel;

            // If the Account has been loaded 
            if (ap_UserEntity != null)
            {
                ap_UpdateUserIDModel = new AB_UpdateUserIDViewModel
                {
                    UserID = ap_UserEntity.UserID,
                    Email = ap_UserEntity.Email,
                    ConfirmEmail = ap_UserEntity.Email,
                    FirstName = ap_UserEntity.FirstName,
                    MiddleName = ap_UserEntity.MiddleName,
                    LastName = ap_UserEntity.LastName,
                    CompanyName = ap_UserEntity.Company,
                    JobTitle = ap_UserEntity.JobTitle,
                    Phone = ap_UserEntity.Phone,
                    AddressLine1 = ap_UserEntity.AddressLine1,
                    AddressLine2 = ap_UserEntity.AddressLine2,
                    City = ap_UserEntity.City,
                    State = ap_UserEntity.State,
                    Zip = ap_UserEntity.ZipCode,
                    Country = ap_UserEntity.Country
                };

                ap_UpdatePasswordModel = new AB_UpdatePasswordViewModel {};
                ap_UpdateSecurityQandAModel = new AB_UpdateSecurityQandAViewModel
                {
                    SecurityQuestion = ap_UserEntity.UserSecurityQuestion
                };
            }
        }
        /// <summary>
        ///     Update of Account Settings through pane #1
        /// </summary>
        public AB_UpdateUserIDViewModel ap_UpdateUserIDModel { get; set; }

        /// <summary>
        ///     Update of Account Settings through pane #2
        /// </summary>
        public AB_UpdatePasswordViewModel ap_UpdatePasswordModel { get; set; }

        /// <summary>
        ///     Update of Account Settings through pane #3
        /// </summary>
        public AB_UpdateSecurityQandAViewModel ap_UpdateSecurityQandAModel { get; set; }
    }
}
