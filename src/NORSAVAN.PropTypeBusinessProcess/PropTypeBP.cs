/*
 * Configures a framework business-process base for PropTypeEntity with a proxy DAL type name, a
 * direct-access SQL DAL type, a service file name and an override key. It also answers one command
 * ID itself and passes every other request to the base.
 */
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.PropTypeDataAccessLayer;



namespace NORSAVAN.PropTypeBusinessProcess
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PropTypeBP : AB_FrameworkBusinessObjectProcessBase<PropTypeEntity>, IPropTypeBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            base.ap_ServiceDalTypeFullName =
                "NORSAVAN.PropTypeBusinessProcess.ServiceProxy.PropTypeDALServiceContractClient";


            base.ap_DirectAccessDalType = typeof(PropTypeDALForSQL);

            
            base.ap_SvcName = "PropTypeDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();                       

            
            // Assigned here rather than in RG_SetParentProperties, so it is set only when
            // configuration goes through this override.
            base.ap_DALServiceOverrideKey = "A4DNDAL";
        }        
        /// <summary>
        /// Left empty, so no extra setup runs after the DAL object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }
        #region "user defined - Can Write custom code if required"
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {            
            switch (InputArgs.ap_CommandID)
            {                
                // Matched exactly and case-sensitively; the reply has status "OK", an empty
                // message list and null for the other two arguments.
                case "MyCommandID":
                    {
                        return new AB_ProcessRequestReturnArgs<PropTypeEntity>("OK",
                            new List<AB_Message>(),
                            null,
                            null
                            );
                    }                   
            }
            // Any other command ID, null included, goes to the base implementation.
            return base.am_ProcessRequest(InputArgs);
        }
        #endregion
    }
}
