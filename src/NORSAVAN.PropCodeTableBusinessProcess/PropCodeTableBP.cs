using System.Collections.Generic;
using System.ServiceModel.Activation;
using System.Diagnostics.Contracts;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableDataAccessLayer;

namespace NORSAVAN.PropCodeTableBusinessProcess
{
    /// <summary>
    /// Business process for the PropCodeTable entity. It configures the data access layer
    /// used by the framework and handles custom process requests.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PropCodeTableBP : AB_FrameworkBusinessObjectProcessBase<PropCodeTableEntity>, IPropCodeTableBPServiceContract
    {
        #region NORSAVAN.PropCodeTable Overrides
        private void RG_SetParentProperties()
        {
            #region Set Member Properties

            ap_ServiceDalTypeFullName = "NORSAVAN.PropCodeTableBusinessProcess.ServiceProxy.PropCodeTableDALServiceContractClient";
            ap_DirectAccessDalType = typeof(PropCodeTableDALForSQL);

            ap_SvcName = "PropCodeTableDAL.svc";

            #endregion
        }

        /// <summary>
        /// Sets the properties the framework needs to locate the data access layer.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Called once the data access object has been initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {

        } 

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string ls_command = InputArgs.ap_CommandID;

            switch (ls_command)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<PropCodeTableEntity>("OK", new List<AB_Message>(), null, null);
            }

            return base.am_ProcessRequest(InputArgs);
        }
        #endregion
    }
}
