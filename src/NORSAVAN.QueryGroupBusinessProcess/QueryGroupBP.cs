/*
 * Business process for query group entities that gives its framework base class the means to reach
 * a data access layer: a service client type name, a direct SQL data access type and a service
 * file name. Requests go unchanged to the base implementation.
 */
using NORSAVAN.QueryGroupDataAccessLayer;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.QueryGroupBusinessProcess
{
    /// <summary>
    /// Allowed lets this WCF service run whether or not the host turns on ASP.NET compatibility
    /// mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class QueryGroupBP : AB_FrameworkBusinessObjectProcessBase<AB_QueryGroupEntity>, IQueryGroupBPServiceContract
    {
        #region Property region

        #endregion Property region

        #region Method region

        private void RG_SetParentProperties()
        {
            // Held as a string, so a misspelled type name is not caught by the compiler.
            ap_ServiceDalTypeFullName = "NORSAVAN.QueryGroupBusinessProcess.ServiceProxy.QueryGroupDALServiceContractClient";
            ap_DirectAccessDalType = typeof(QueryGroupDALForSQL);
            ap_SvcName = "QueryGroupDAL.svc";

        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {

        }


        /// <summary>
        /// AM_ProcessRequest() - Override of NORSAVAN Framework.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var ln_CommandID = inputArgs.ap_CommandID;

            // Every command, whatever its ID, is handled by the base class.
            return base.am_ProcessRequest(inputArgs);
        }

        #endregion Method region

    }

}
