using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionBP : AB_FrameworkBusinessObjectProcessBase<AB_OptionEntity>, IOptionBPServiceContract
    {
        #region Set parent properties

        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.OptionBusinessProcess.ServiceProxy.OptionDALServiceContractClient";
            ap_DirectAccessDalType = typeof (NORSAVAN.OptionDataAccessLayer.OptionDALForSQL);
            ap_SvcName = "OptionDAL.svc";
        }

        #endregion

        #region Standard implementations

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            //Specify key to which target DAL is mapped in the DAL key to type map in Dispatcher to use it in a multitenant environment
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Implementation of virtual method from AB_FrameworkBusinessObjectProcessBase
        /// Called after an instance of Direct/Remote Dispatcher/WCF Channel is initialized
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        #endregion

        #region Execution Methods

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AB_OptionEntity>("OK", new List<AB_Message>(), null, null);
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

		#endregion
    }
}
