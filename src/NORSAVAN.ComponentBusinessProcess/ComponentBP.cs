/*
 * Business process object for ComponentEntity that configures its framework base class with the
 * data-access types and service name it should use. Commands with the ID "MyCommandID" are
 * answered here; every other request, batch insert and delete is handled by the base
 * implementation. After any successful insert, update or delete, the "FWBR" last-changed setting
 * is updated, and any messages from that update are added to the original result.
 */
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ComponentDataAccessLayer;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.InitSettingDataAccessLayer;
using System.Collections.Generic;

namespace NORSAVAN.ComponentBusinessProcess
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode =
    System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComponentBP : OBMERA.Core.NORSAVAN.Base.AB_FrameworkBusinessObjectProcessBase<ComponentEntity>, IComponentBPServiceContract
    {

        #region Private Methods

        /// <summary>
        /// Gives the base class three ways to reach the data layer: a service proxy type name, a
        /// direct SQL DAL type, and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        { 
            this.ap_ServiceDalTypeFullName = "NORSAVAN.ComponentBusinessProcess.ServiceProxy.ComponentDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(ComponentDALForSQL);
            this.ap_SvcName = "ComponentDAL.svc";
        }
        #endregion
        #region Public Methods
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }
        protected override void am_OnDalObjectInitialized()
        {

        }

        #endregion
        /// <summary>
        /// Only "MyCommandID" is answered here, with "OK", an empty message list and null for the
        /// remaining arguments. Every other command ID falls through the switch to the base
        /// handler.
        /// </summary>
        public override OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs am_ProcessRequest(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs InputArgs)
        {
            string cmdkey = InputArgs.ap_CommandID;
            switch (cmdkey)
            {
                //Check for Your own request(CommandID) here. switch case added base.method() at default
                case "MyCommandID":
                    return new OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<ComponentEntity>("OK", new List<AB_Message>(), null, null);
                default:
                    break;
            }
            return base.am_ProcessRequest(InputArgs);
        }       

        /// <summary>
        /// Both this and am_Delete only pass their input to the base implementation.
        /// </summary>
        public override OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs am_BatchInsert(OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs InputArgs)
        { 
            return base.am_BatchInsert(InputArgs);
        }

        public override OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_Delete(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }

        protected override void am_AfterInsertUpdateDelete(OBMERA.Core.NORSAVAN.Base.AB_InputArgsBase inputArgs, OBMERA.Core.NORSAVAN.Base.AB_ReturnArgsBase returnArgs)
        {
            //Update Component's "CacheID=FWBR"
            if (returnArgs.ap_IsSuccess == true)
            {
                // A new InitSettingDALForSQL is created on each call. Because this runs only on
                // success, a failed write leaves the "FWBR" record unchanged.
                var result = new InitSettingDALForSQL().am_UpdateLastChanged(inputArgs, "FWBR");
                // Messages are appended to the caller's result, not put in its place. A null or
                // empty list adds nothing.
                if (result.ap_Messages != null && result.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(result.ap_Messages);
                }
            }
        }
    }
}
