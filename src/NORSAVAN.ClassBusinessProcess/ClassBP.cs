/*
 * Serves requests for ClassEntity. It gives the base class its data-access settings: a proxy type
 * name, a direct SQL DAL type, a service file name and an override key. It answers one command ID
 * itself and passes every other command to the base class.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassDataAccessLayer;

namespace NORSAVAN.ClassBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ClassBP : AB_FrameworkBusinessObjectProcessBase<ClassEntity>, IClassBPServiceContract
    {
        /// <summary>
        /// Sets only the three DAL location values; the override key is assigned separately in
        /// am_SetParentProperties.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.ClassBusinessProcess.ServiceProxy.ClassDALServiceContractClient";
            ap_DirectAccessDalType = typeof(ClassDALForSQL);
            ap_SvcName = "ClassDAL.svc";
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }
        protected override void am_OnDalObjectInitialized()
        {

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string responseStatusCode = "OK";
            string commandID = InputArgs.ap_CommandID;


            switch (commandID)
            {

                // Only this exact, case-sensitive command ID is answered here; any other ID falls
                // through the switch to the base handler.
                case "MyCommandID":
                    // Replies with status "OK", an empty message list and null for both remaining
                    // arguments.
                    return new AB_ProcessRequestReturnArgs<ClassEntity>(responseStatusCode, new List<AB_Message>(), null, null);

            }

            // pass the flow to the parent class to handle. (For the basic requests)

            return base.am_ProcessRequest(InputArgs);
        }
    }
}
