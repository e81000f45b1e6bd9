/*
 * Runs security question entities through the shared framework business process base. It only
 * names the data access layer to use, either a service proxy with its service file or a SQL class
 * for direct access, and leaves request handling to the base.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SecurityQuestionDataAccessLayer;
using System;
using System.ServiceModel.Activation;

namespace NORSAVAN.SecurityQuestionBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SecurityQuestionBP : AB_FrameworkBusinessObjectProcessBase<AB_SecurityQuestionEntity>, ISecurityQuestionBPServiceContract
    {
        void RG_SetParentProperties()
        {
            // Given as a full type name string, unlike the direct-access type below.
            ap_ServiceDalTypeFullName = "NORSAVAN.SecurityQuestionBusinessProcess.ServiceProxy.SecurityQuestionDALServiceContractClient";
            ap_DirectAccessDalType = typeof(SecurityQuestionDALForSQL);
            ap_SvcName = "SecurityQuestionDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Left empty, so no extra setup is added here.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string a_CommandId = inputArgs.ap_CommandID;
            // Every request goes to the base implementation unchanged.
            return base.am_ProcessRequest(inputArgs);
        }
    }
}
