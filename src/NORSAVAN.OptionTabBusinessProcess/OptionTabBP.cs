/*
 * Handles option-tab entity requests as a WCF-compatible business process on a generic framework
 * base. A setup override fills inherited fields that say how to reach the data layer: a service
 * client by full type name, a direct SQL data class, a service file name and an override key.
 * Requests are routed by command ID, with one answered locally and the rest passed to the base.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.OptionTabDataAccessLayer;

namespace NORSAVAN.OptionTabBusinessProcess
{
    /// <summary>
    /// Business Policy class to manipulate OptionTab object.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionTabBP : AB_FrameworkBusinessObjectProcessBase<AB_OptionTabEntity>, IOptionTabBPServiceContract
    {
        private void RG_SetParentProperties()
        {
            //-------------------(DAL Specefic Setting)-----------------
            this.ap_ServiceDalTypeFullName = "NORSAVAN.OptionTabBusinessProcess.ServiceProxy.OptionTabDALServiceContractClient";
            // This is the direct-access data class, given as a Type rather than by name.
            this.ap_DirectAccessDalType = typeof(OptionTabDALForSQL);
            this.ap_SvcName = "OptionTabDAL.svc";
            //-------------------(DAL Specefic Setting)-----------------
        }

        protected override void am_SetParentProperties()
        {
            // The shared data-layer settings are applied first, then the override key.
            RG_SetParentProperties();

            //Service over ride property change on demand:
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }
        
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    // Returns "OK" at once with an empty message list and both remaining arguments
                    // null, without touching the data layer.
                    return new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>("OK", new List<AB_Message>(), null, null);



                default:
                    // Any other command ID, unknown ones included, goes to the base handler.
                    return base.am_ProcessRequest(InputArgs);
            }// END of switch.
        }
    }//END of class
}//END of NameSpace
