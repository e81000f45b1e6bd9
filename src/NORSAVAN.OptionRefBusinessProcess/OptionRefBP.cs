/*
 * Exposes option-reference business processing as a service, handling one command itself and
 * passing every other command to the base business-object process. The private helper names the
 * data access layer three ways: a service client type name, a direct SQL access type and a service
 * file name. The override method then adds an override key. Requests are dispatched by their
 * command ID.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefDataAccessLayer;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.OptionRefBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionRefBP : AB_FrameworkBusinessObjectProcessBase<AB_OptionRefEntity>, IOptionRefBPServiceContract
    {
        #region Business Process define the calling method for DAS
        /// <summary>
        /// 設定資料存取層
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.OptionRefBusinessProcess.ServiceProxy.OptionRefDALServiceContractClient";
            ap_DirectAccessDalType = typeof(OptionRefDALForSQL);
            ap_SvcName = "OptionRefDAL.svc";
        }

        /// <summary>
        /// 設定相關參數
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Data access settings are filled first, then the override key is set.
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        #endregion
        #region Business Process method to process the command.

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Gets the CommandID.
            string strCommandID = InputArgs.ap_CommandID;
            // Only "MyCommandID" is handled here; any other ID, null included, falls through to
            // the base implementation.
            switch (strCommandID)
            {
                //做自主的命令
                case "MyCommandID":
                    // Answers with status OK, an empty message list and null for both remaining
                    // arguments, without calling the data access layer.
                    return new AB_ProcessRequestReturnArgs<AB_OptionRefEntity>(
                        "OK", new List<AB_Message>(), null, null);

            }
            return base.am_ProcessRequest(InputArgs);
        }

        #endregion
    }
}
