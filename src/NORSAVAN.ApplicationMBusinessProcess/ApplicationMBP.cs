/*
 * Handles requests for application entities by setting up a data-access layer and, after any of
 * three specific commands succeeds, updating a last-changed record tagged "FWSA".
 * am_SetParentProperties supplies both a service-proxy type name and a direct SQL type, plus an
 * override key. am_ProcessRequest sends those three commands through the base and then calls
 * am_AfterInsertUpdateDelete, which adds any messages from that update to the caller's result. All
 * other commands go straight to the base.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.ApplicationMBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ApplicationMBP : AB_FrameworkBusinessObjectProcessBase<AB_ApplicationEntity>, IApplicationMBPServiceContract
    {
        void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "NORSAVAN.ApplicationMBusinessProcess.ServiceProxy.ApplicationMDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(NORSAVAN.ApplicationMDataAccessLayer.ApplicationMDALForSQL);
            ap_SvcName = "ApplicationMDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            // The override key is set after the shared settings from RG_SetParentProperties are
            // applied.
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
            
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // These three commands share one block. The base result is returned even when the
                // follow-up step adds messages to it.
                case "INSERT_FWSA":
                case "REMOVE_FWSA":
                case "MassUpdateFWSA":
                    {
                        var Results = base.am_ProcessRequest(InputArgs);
                        am_AfterInsertUpdateDelete(InputArgs, Results);
                        return Results;
                    }
            }
            return base.am_ProcessRequest(InputArgs);

        }
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // A failed result skips the last-changed update completely.
            if (returnArgs.ap_IsSuccess)
            {
                AB_UpdateReturnArgs insertRet = new InitSettingDataAccessLayer.InitSettingDALForSQL().am_UpdateLastChanged(inputArgs, "FWSA");
                // Messages are copied only when the update returned a non-empty list.
                if (insertRet.ap_Messages != null && insertRet.ap_Messages.Count > 0)
                    returnArgs.ap_Messages.AddRange(insertRet.ap_Messages);
            }
        }
    }

}
