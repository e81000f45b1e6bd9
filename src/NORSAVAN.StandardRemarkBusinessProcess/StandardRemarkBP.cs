/*
 * Configures a business process for StandardRemarkEntity by giving its base class a WCF proxy type
 * name, a direct SQL data-access type and a service file name. It answers one command itself and
 * passes every other command to the base.
 */
namespace NORSAVAN.StandardRemarkBusinessProcess
{
    using System.Collections.Generic;

    using NORSAVAN.StandardRemarkDataAccessLayer;
    using NORSAVAN.StandardRemarkDataEntity;

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
	
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class StandardRemarkBP : AB_FrameworkBusinessObjectProcessBase<StandardRemarkEntity>, IStandardRemarkBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            // Given as a full type name string, while the direct-access DAL below is a real type
            // reference.
            ap_ServiceDalTypeFullName = "NORSAVAN.StandardRemarkBusinessProcess.ServiceProxy.StandardRemarkDALServiceContractClient";
            ap_DirectAccessDalType = typeof(StandardRemarkDALForSQL);
            ap_SvcName = "StandardRemarkDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Left empty, so nothing extra runs once the DAL object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // The string match is case-sensitive; the reply carries "OK", an empty message
                // list and two null arguments.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<StandardRemarkEntity>("OK", new List<AB_Message>(), null, null);
                default:
                    break;
            }
            // Every other command ID, including a null one or one differing only in case, reaches
            // the base handling.
            return base.am_ProcessRequest(InputArgs);
        }
    }
}
