/*
 * Configures a business-process object for MExtEntity records by naming its data-access layer,
 * both as a service proxy type with its .svc name and as a direct SQL type, and answers request
 * commands, short-circuiting one command ID and passing the rest to the base class.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;


using NORSAVAN.MExtDataAccessLayer;
using NORSAVAN.MExtDataEntity;

namespace NORSAVAN.MExtBusinessProcess
{
    #region << Class: MExtBP >>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class MExtBP : AB_FrameworkBusinessObjectProcessBase<MExtEntity>, IMExtBPServiceContract
    {
        #region << Converted properties, methods >>
        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "NORSAVAN.MExtBusinessProcess.ServiceProxy.MExtDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(MExtDALForSQL);
            this.ap_SvcName = "MExtDAL.svc";
        }
        /// <summary>
        /// Applies the shared data-access settings first, then adds the override key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }
        protected override void am_OnDalObjectInitialized()
        {

        }
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string xtReturnCode = InputArgs.ap_CommandID;
            // Only this exact, case-sensitive command ID returns an OK result with an empty
            // message list without reaching the base handler.
            if (xtReturnCode == "MyCommandID")
                return new AB_ProcessRequestReturnArgs<MExtEntity>("OK", new List<AB_Message>(), null, null);

            // Every other command ID, including null, is handled by the base class.
            return base.am_ProcessRequest(InputArgs);
        }
        #endregion << Converted properties, methods >>
    }
    #endregion << Class: MExtBP >>
}
