/*
 * Connects a SQL data-access service for static web content entities to its data maps. The static
 * constructor builds the maps once and merges them into a shared container, and each instance
 * passes that container to its base class when the base asks for parent properties.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.StaticWebContentDataMaps;

namespace NORSAVAN.StaticWebContentDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class StaticWebContentDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_StaticWebContentEntity>, IStaticWebContentDALServiceContract
    {
        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = DataMapContainer;
        }

        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(StaticWebContentMaps, (List<AB_DataMaps>)null);
        }

        static StaticWebContentDALForSQL()
        {
            // Must run before RG_StaticInitialize, which reads StaticWebContentMaps to build the
            // merged container.
            StaticWebContentMaps = new StaticWebContentMaps();
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing; the connection parameters come from the base class.
            return base.am_SetDatabaseParms();
        }
    }
}
