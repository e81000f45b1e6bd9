/*
 * Configures a generic framework business process for the applicant experience entity by giving
 * its base class three ways to reach the data access layer: a service proxy type name, a direct
 * SQL data access type and a service file name. Requests arrive through am_ProcessRequest and are
 * handled entirely by the base implementation.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataAccessLayer;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using System;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceBusinessProcess
{
    /// <summary>
    /// Allowed lets the WCF service run whether or not the host turns on ASP.NET compatibility
    /// mode.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class JA_ApplicantExperienceBP : AB_FrameworkBusinessObjectProcessBase<JA_ApplicantExperienceEntity>
                                                          , IJA_ApplicantExperienceBPServiceContract
    {
        #region Business Object Process Related Functions.........

        /// <summary>
        /// The base class obtains these settings through the am_SetParentProperties override below.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // The proxy is named by its full type name as a string rather than by typeof.
            ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_ApplicantExperienceBusinessProcess.ServiceProxy.JA_ApplicantExperienceDALServiceContractClient";
            ap_DirectAccessDalType = typeof(JA_ApplicantExperienceDALForSQL);
            ap_SvcName = "JA_ApplicantExperienceDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// This method will be Called after Initialziing the object
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// This is Single Entry point [Interface Method] for all the CRUD Operations
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var ll_CommandID = inputArgs.ap_CommandID;

            // Every command ID goes to the base handler unchanged.
            return base.am_ProcessRequest(inputArgs);
        }

        #endregion Business Object Process Related Functions.........
    }
}
