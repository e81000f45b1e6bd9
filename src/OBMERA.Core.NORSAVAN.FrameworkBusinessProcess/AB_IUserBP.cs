/*
 * Declares the WCF contract for user records. It inherits the base process contract closed over
 * AB_UserEntity and adds account operations: checking a username and email, adding a user, and
 * username or password recovery.
 */
using System;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    [ServiceContract]
    public interface AB_IUserBP : AB_IBusinessObjectProcessBaseServiceContract<AB_UserEntity>
    {
        #region Custom Methods
        [OperationContract]
        String am_CheckUserAndEmail(String Username, String EmailAddress);

        [OperationContract]
        String am_AddUser(AB_UserEntity UserEntity);

        /// <summary>
        /// Eleven loose parameters map to message parts by name and order, so callers must match
        /// both; SecurityQuestionID is a non-nullable int and always carries a value.
        /// </summary>
        [OperationContract]
        AB_ProcessRequestReturnArgs<AB_UserEntity> am_SendForgotPasswordOrUsernameEmailWS(String UserAlphaID, String UserEmail, String UserDOB, int SecurityQuestionID, String SecurityQuestionAnswer, String OriginatingEmail, String WebSiteName, String OriginatorName, String Subject, String UserName, String Password);

        [OperationContract]
        AB_ProcessRequestReturnArgs<AB_UserEntity> CheckEmailOkAndGetRandomSecurityQuestionWS(String UserEmail, String UserName, String Password);
        #endregion Custom methods
    }
}
