/*
 * Gives SQL data access for AB_QueryEntity records through the base DAL class. The static
 * constructor builds the query maps once and merges them into a static DataMapContainer. Each
 * instance then receives that shared container when the base class calls am_SetParentProperties.
 */
#region Using block

using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.QueryDataMaps;

#endregion

namespace NORSAVAN.QueryDataAccessLayer
{
    /// <summary>
    /// This class implements the interface NORSAVAN.QueryDataAccessLayer.IQueryDALServiceContract.
    /// </summary>
    [AspNetCompatibilityRequirements(
        RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class QueryDALForSQL :
        AB_BusinessObjectDALBaseForSQL<AB_QueryEntity>, IQueryDALServiceContract
    {
        //Constructors
        static QueryDALForSQL()
        {
            // QueryMaps has to be assigned first, because RG_StaticInitialize reads it when
            // merging.
            QueryMaps = new QueryMaps();
            RG_StaticInitialize();
        }

        public QueryDALForSQL()
        {
        }

        //Methods
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #region Generated Methods

        /// <summary>
        /// Returns the base class connection parameters unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Passes the fetch straight to the base implementation, which uses the instance's data map
        /// container.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs inputArgs)
        {
            return base.am_Fetch(inputArgs);
        }

        #endregion

        private static void RG_StaticInitialize()
        {
            // The merged result goes into a static field, so every instance shares one container
            // built once per type.
            DataMapContainer = am_MergeMaps(QueryMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Copies a reference to the shared static container into the instance property.
            ap_DataMapContainer = DataMapContainer;
        }

        private void _GetChildRecords(AB_FetchInputArgs inputArgs)
        {
        }
    }
}
