using NORSAVAN.EnvironmentSettingsDataEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.EnvironmentSettingsDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class EnvironmentSettingsDALForSQL : AB_BusinessObjectDALBaseForSQL<EnvironmentSettingsEntity>, IEnvironmentSettingsDALServiceContract 
    {
        #region "Static Class Members"
        protected static AB_DataMapContainer _DataMapContainer; //This data map container will contain all mappings for everything. It will be shared for all instances of this DAL. 

        protected static NORSAVAN.EnvironmentSettingsDataMaps.EnvironmentSettingsMaps _EnvironmentSettingsMaps; //DataMaps for this DAL

        static private void RG_StaticInitialize()
        {
            //Merge the DataMaps one time.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_EnvironmentSettingsMaps, null);

        } //Member RG_StaticInitialize
        #endregion

        private void RG_SetParentProperties()
        {
            //Very important to set the correct data map. 
            ap_DataMapContainer = _DataMapContainer;

        } //Method RG_SetParentProperties()


        //Override OverRideView to order by the environment variable name.

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWEN":
                    inputArgs.ap_Query.am_AddOrderBy("EnvironmentVariableName", Sequence.Ascending);
                    break;

                default:
                    break;
            }

            return inputArgs;

        } //Member am_OverRideView

        static EnvironmentSettingsDALForSQL() 
        {
            _EnvironmentSettingsMaps = new NORSAVAN.EnvironmentSettingsDataMaps.EnvironmentSettingsMaps();

            RG_StaticInitialize();

        } //Static constructor

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties(); //Set the data map container.

        } //Method am_SetParentProperties

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms RR_ConnectionParms = base.am_SetDatabaseParms();


            return RR_ConnectionParms;
        } //Member am_SetDatabaseParms

    } //Class EnvironmentSettingsDALForSQL : AB_BusinessObjectDALBaseForSQL
} //Namespace
