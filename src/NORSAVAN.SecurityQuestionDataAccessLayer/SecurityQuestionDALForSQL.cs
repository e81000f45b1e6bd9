/*
 * Data access for security question entities on SQL: the static constructor builds the question
 * maps once and merges them into a shared static container, which each instance passes to its base
 * class.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SecurityQuestionDataMaps;

namespace NORSAVAN.SecurityQuestionDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class SecurityQuestionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_SecurityQuestionEntity>, ISecurityQuestionDALServiceContract
    {
        static SecurityQuestionDALForSQL()
        {
            // The maps must exist before the merge below reads them.
            SecurityQuestionMaps = new SecurityQuestionMaps();

            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(SecurityQuestionMaps, null);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            // The static constructor always runs before any instance member, so the container is
            // already filled here.
            base.ap_DataMapContainer = DataMapContainer;
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection settings unchanged.
            return base.am_SetDatabaseParms();
        }
    }
}
