/*
 * Configures a data access class for user group entities on top of a shared base class. The static
 * constructor builds the entity's map set once and merges it into one static container. Each
 * instance, when the base calls the override, receives that container along with an XML record
 * name and a service agent type name.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserGroupsDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserGroupsDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<UserGroupsEntity>, IUserGroupsDALServiceContract
    {
        // Maintains the in-memory map for the entity.
        protected static AB_DataMapContainer _DataMapContainer;

        // The complete set of maps for the entity.
        protected static UserGroupsMaps _UserGroupsMaps;

        // Constructor
        static UserGroupsDALForDALTAVO()
        {
            // This must run before RG_StaticInitialize, because the merge reads _UserGroupsMaps
            // and would otherwise receive null.
            _UserGroupsMaps = new UserGroupsMaps();

            RG_StaticInitialize();
   
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
   
        }

        // Deal with building/merging of the in-memory map
        private static void RG_StaticInitialize()
        {
            // This runs once per type, so every instance shares the merged container.
            _DataMapContainer = UserGroupsDALForDALTAVO.am_MergeMaps(_UserGroupsMaps, null);
   
        }

        // Configuration
        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "UserGroupRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // This hands each instance the static container rather than building its own.
            ap_DataMapContainer = _DataMapContainer;
   
       }
   
    }
}
