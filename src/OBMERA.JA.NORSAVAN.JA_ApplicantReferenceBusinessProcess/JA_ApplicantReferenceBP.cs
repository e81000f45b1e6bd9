/*
 * Handles applicant reference entities as a WCF business process that fills in the base class's
 * data access settings and hands every request command to the base class.
 */
namespace OBMERA.JA.NORSAVAN.JA_ApplicantReferenceBusinessProcess
{
    using System.ServiceModel;
    using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
    using OBMERA.Core.NORSAVAN.Base;
    using System.ServiceModel.Activation;
    using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataAccessLayer;

    /// <summary>
    /// Allowed lets the service run with or without ASP.NET compatibility mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_ApplicantReferenceBP : AB_FrameworkBusinessObjectProcessBase<JA_ApplicantReferenceEntity>, IJA_ApplicantReferenceBPServiceContract
    {
        #region "Override methods"

        private void RG_SetParentProperties()
        {
            // The proxy client is named by a string, while the direct-access SQL layer is given as
            // a Type.
            this.ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantReferenceBusinessProcess.ServiceProxy.JA_ApplicantReferenceDALServiceContractClient";
            ap_DirectAccessDalType = typeof(JA_ApplicantReferenceDALForSQL);
            ap_SvcName = "JA_ApplicantReferenceDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
        }



        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string methodName = inputArgs.ap_CommandID;
            // With only a default case, every command ID, null included, reaches the base
            // implementation unchanged.
            switch (methodName)
            {
                default:
                    return base.am_ProcessRequest(inputArgs);
            }

        }



        #endregion
    }
}
