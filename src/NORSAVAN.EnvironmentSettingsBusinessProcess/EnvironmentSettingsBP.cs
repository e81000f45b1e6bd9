using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.EnvironmentSettingsDataEntity;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.EnvironmentSettingsDataAccessLayer;

namespace NORSAVAN.EnvironmentSettingsBusinessProcess
{
[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class EnvironmentSettingsBP : AB_FrameworkBusinessObjectProcessBase<EnvironmentSettingsEntity>, IEnvironmentSettingsBPServiceContract 
    {
        #region constructor, interface methods and overrides

        private void RG_SetParentProperties()
        {
            this.ap_ServiceDalTypeFullName = "NORSAVAN.EnvironmentSettingsBusinessProcess.ServiceProxy.EnvironmentSettingsDALServiceContractClient";
            this.ap_DirectAccessDalType = typeof(NORSAVAN.EnvironmentSettingsDataAccessLayer.EnvironmentSettingsDALForSQL);
            this.ap_SvcName = "EnvironmentSettingsDAL.svc";


        }
        protected override void am_SetParentProperties()
        {
            
            RG_SetParentProperties();

            this.ap_DALServiceOverrideKey = "A4DNDAL";
        }


        //**********************
        //In case you want to do additional initialization code on the DALs e.g. to use a specific DB connection in the Sotware Package
        //**********************
        protected override void am_OnDalObjectInitialized()
        {
        }


        #endregion

        #region business process methods

        #endregion

        /// <summary>
        /// Can be used to the the default process request flow vor individual commands
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string sCommandID = InputArgs.ap_CommandID;

            //*******************
            //With the switch operator you can use this method to implement a specific method for individual CommandIDs
            //*******************
            switch (sCommandID)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<EnvironmentSettingsEntity>("OK", new List<AB_Message> { }, null, null);

                default:
                    //*******************
                    //Use default process request flow, otherwise
                    //the default processes request flow will be terminated and the individual SQL will called
                    //*******************
                    return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
