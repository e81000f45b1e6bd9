/*
 * Provides SQL data access for query group entities and can run as a service with ASP.NET
 * compatibility. The static constructor builds the query group maps once and merges them into a
 * shared static container. Each instance then copies that container into its base-class property
 * when the base calls am_SetParentProperties.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.QueryGroupDataMaps;

namespace NORSAVAN.QueryGroupDataAccessLayer
{
  // <summary>
  // Business Object Data Access Layer for querygroup (SQL version).
  // </summary>
  [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
  public partial class QueryGroupDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_QueryGroupEntity>, IQueryGroupDALServiceContract
  {
    private static void RG_StaticInitialize()
    {
      DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(QueryGroupMaps, null);
    }

    private void RG_SetParentProperties()
    {
      ap_DataMapContainer = DataMapContainer;
    }

    /// <summary>
    /// QueryGroupMaps must be assigned before RG_StaticInitialize runs, because the merge reads it.
    /// </summary>
    static QueryGroupDALForSQL()
    {
      QueryGroupMaps = new QueryGroupMaps();
      RG_StaticInitialize();
    }

    /// <summary>
    /// All instances point at the one container built by the static constructor.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      RG_SetParentProperties();
    }

    // <summary>
    // Setup your Connection Properties here
    // </summary>
    protected override AB_ConnectionParms am_SetDatabaseParms()
    {
      // Uses the base connection settings unchanged.
      return base.am_SetDatabaseParms();
    }
  }
}
