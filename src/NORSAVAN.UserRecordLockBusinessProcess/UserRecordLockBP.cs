/*
 * Handles user record lock requests through a service contract, with most processing inherited
 * from a generic framework base for AB_UserRecordLockEntity. The am_SetParentProperties override
 * tells the base which data access layer to use, by proxy client type name, direct SQL type and
 * service file name, and am_ProcessRequest answers one command ID itself.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserRecordLockBusinessProcess
{
[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserRecordLockBP : AB_FrameworkBusinessObjectProcessBase<AB_UserRecordLockEntity>, IUserRecordLockBPServiceContract
    {
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.UserRecordLockBusinessProcess.ServiceProxy.UserRecordLockDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.UserRecordLockDataAccessLayer.UserRecordLockDALForSQL);
            ap_SvcName = "UserRecordLockDAL.svc";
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
            string iv_CommandID = InputArgs.ap_CommandID;

            // The match is exact and case-sensitive; every other ID, null included, goes to the
            // base handler.
            if (iv_CommandID == "MyCommandID")
            {
                // Answers "OK" with an empty message list and does no entity work.
                return new AB_ProcessRequestReturnArgs<AB_UserRecordLockEntity>("OK", new List<AB_Message>(), null, null);
            }
            else
            {
                //If Command ID is not handled in this method, call base method so that all standard Command IDs are handled.
                return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
