/*
 * Configures a business process for view column entities by naming the data access layer it uses,
 * either a service proxy or a direct SQL class. It also handles one custom command and otherwise
 * defers to the base class. After a successful insert, update or delete, it records a last-changed
 * update and passes on any messages that update returns.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ViewColumnsDataAccessLayer;
using System.Collections.Generic;
using System.ServiceModel.Activation;

namespace NORSAVAN.ViewColumnsBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewColumnsBP : AB_FrameworkBusinessObjectProcessBase<AB_ViewColumnEntity>, IViewColumnsBPServiceContract
    {
        #region Parent Properties

        /// <summary>
        /// Names the proxy client type for service access, the SQL class for direct access, and the
        /// service endpoint file.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.ViewColumnsBusinessProcess.ServiceProxy.ViewColumnsDALServiceContractClient";
            ap_DirectAccessDalType = typeof(ViewColumnsDALForSQL);
            ap_SvcName = "ViewColumnsDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        #endregion

        #region ME & SPBP Add Methods

        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Override to add custom command.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Only "MyCommandID" is handled here; it does no work and returns "OK" with an empty
            // message list, and every other command goes to the base class.
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AB_ViewColumnEntity>("OK", new List<AB_Message>());
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            //update ma ini file
            if (returnArgs.ap_IsSuccess)
            {
                // Messages from this update are appended to the caller's result; a null or empty
                // list adds nothing.
                var updatereturn = new InitSettingDataAccessLayer.InitSettingDALForSQL().am_UpdateLastChanged(inputArgs, "FWSV");
                if (updatereturn.ap_Messages != null && updatereturn.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(updatereturn.ap_Messages);
                }
            }
        }

        #endregion
    }
}
