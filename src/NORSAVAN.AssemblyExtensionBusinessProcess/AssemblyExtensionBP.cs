/*
 * Assembly extension entities are served over WCF, and most request handling is left to the
 * framework base class. The am_SetParentProperties override names the DAL to use: a generated
 * service proxy reached through the named .svc endpoint, or the SQL DAL type used directly. When
 * an insert, update or delete succeeds, a last-changed marker is recorded through the init-setting
 * DAL.
 */
using System.ServiceModel;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.InitSettingDataAccessLayer;
using System.ServiceModel.Activation;

namespace NORSAVAN.AssemblyExtensionBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AssemblyExtensionBP : AB_FrameworkBusinessObjectProcessBase<AB_AssemblyExtensionEntity>, IAssemblyExtensionBPServiceContract
    {
        /// <summary>
        /// Full type name of the generated DAL proxy client, stored as a string in
        /// ap_ServiceDalTypeFullName rather than referenced as a type.
        /// </summary>
        const string RG_CodeDALLocation = "NORSAVAN.AssemblyExtensionBusinessProcess." +
                                      "ServiceProxy.AssemblyExtensionDALServiceContractClient"; 

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = RG_CodeDALLocation;
            ap_DirectAccessDalType = typeof(AssemblyExtensionDataAccessLayer.AssemblyExtensionDALForSQL);
            ap_SvcName = "AssemblyExtensionDAL.svc";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string RG_commandID = inputArgs.ap_CommandID;

            // Process chung như cũ.
            return base.am_ProcessRequest(inputArgs);
        }

        #region "Update DB Changed After Insert"
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            if (returnArgs.ap_IsSuccess)
            {   
                // A fresh SQL DAL instance records the change; the cast assumes the returned
                // object is an AB_UpdateReturnArgs.
                AB_UpdateReturnArgs lResult = (AB_UpdateReturnArgs)new InitSettingDALForSQL().am_UpdateLastChanged(inputArgs, "FWSM");
                // Null or empty message lists are skipped, so returnArgs.ap_Messages must already
                // be non-null when appending.
                if (lResult.ap_Messages != null && lResult.ap_Messages.Count > 0) returnArgs.ap_Messages.AddRange(lResult.ap_Messages);
            }
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            AB_InsertReturnArgs lResult = base.am_Insert(inputArgs);
            return lResult;
        }

        #endregion
    }    
}
