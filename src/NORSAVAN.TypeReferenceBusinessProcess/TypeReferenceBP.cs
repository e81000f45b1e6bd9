/*
 * Sets up a generic business-process base for TypeReferenceEntity with where its data-access layer
 * lives: a service proxy type name, a direct SQL class and a service file name, plus an override
 * key. Requests are sent by command ID, with one ID answered here and all others passed to the
 * base.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceDataAccessLayer;

namespace NORSAVAN.TypeReferenceBusinessProcess
{
    /// <summary>
    /// Lets the WCF service run under ASP.NET compatibility when the host enables it, without
    /// requiring it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class TypeReferenceBP : AB_FrameworkBusinessObjectProcessBase<NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity>
                                                            , ITypeReferenceBPServiceContract
                                                            , AB_IBusinessObjectProcessBaseServiceContract<NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity>
    {
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.TypeReferenceBusinessProcess.ServiceProxy.TypeReferenceDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.TypeReferenceDataAccessLayer.TypeReferenceDALForSQL);
            ap_SvcName = "TypeReferenceDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string commandID = InputArgs.ap_CommandID;

            switch (commandID)
            {
                // Answers "OK" with an empty message list and null for the last two arguments,
                // without touching any entity.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<NORSAVAN.TypeReferenceDataEntity.TypeReferenceEntity>("OK", new List<AB_Message>(), null, null);
                default:
                    // Every other ID, including null, goes to the base handler.
                    return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
