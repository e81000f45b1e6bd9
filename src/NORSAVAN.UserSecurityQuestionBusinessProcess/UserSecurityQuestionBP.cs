/*
 * Handles user security question entities by giving the shared framework base the data access
 * layer details it needs, then passing process and select requests straight to that base. The
 * details are a service client type name, a service file name and a direct SQL access type.
 */
using NORSAVAN.UserSecurityQuestionDataAccessLayer;
using NORSAVAN.UserSecurityQuestionBusinessProcess.ServiceProxy;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserSecurityQuestionBusinessProcess
{
    /// <summary>
    /// Service(NORSAVAN_UserSecurityQuestionBusinessProcess.svc) used for defining the operations defined in the Services Facade layer.
    /// Implement the actual processing in this file
    /// </summary>
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class UserSecurityQuestionBP : AB_FrameworkBusinessObjectProcessBase<AB_UserSecurityQuestionEntity>, IUserSecurityQuestionBPServiceContract
    {
		#region Abstract_Function_Implementation

		private void RG_SetParentProperties()
        {
            // Only the full name of the service client type is stored, while the direct-access
            // layer is stored as a Type.
            base.ap_ServiceDalTypeFullName = typeof(UserSecurityQuestionDALServiceContractClient).FullName;
            base.ap_DirectAccessDalType = typeof(UserSecurityQuestionDALForSQL);
            base.ap_SvcName = @"UserSecurityQuestionDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The override only forwards to the private helper, which sets all three properties.
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {

        }

		#endregion

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            // No command IDs are handled here, so every request falls through to the base
            // implementation.
            switch (inputArgs.ap_CommandID)
            {
                default:
                    break;
            }

            return base.am_ProcessRequest(inputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // Selection adds nothing of its own and returns the base result unchanged.
            return base.am_Select(inputArgs);
        }

    }
}
