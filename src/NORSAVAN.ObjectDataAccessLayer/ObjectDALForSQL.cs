/*
 * Provides the SQL-backed data access class for ObjectEntity records, exposed through
 * IObjectDALServiceContract. The static constructor builds one ObjectMaps instance and merges it
 * into a data map container shared by every instance, and the am_SetParentProperties override
 * hands that container to each instance. Select requests are adjusted by view name, which appends
 * ascending sort columns to the query.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.ObjectDataMaps;

namespace NORSAVAN.ObjectDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ObjectDALForSQL : AB_BusinessObjectDALBaseForSQL<ObjectEntity>, IObjectDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static ObjectMaps _ObjectMaps;
        
        // This is called by the static constructor
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_ObjectMaps);
        }

        // This is called by am_SetParentProperties
        private void RG_SetParentProperties()
        {
            // Every instance points at the one merged container built once in the static
            // constructor.
            ap_DataMapContainer = _DataMapContainer;
        }        
        // Override the view selection to control the order by list of each view
        protected override OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // View names are matched exactly; any view not listed here gets no added ordering and
            // passes through unchanged.
            switch (inputArgs.ap_View)
            {
                case "FWOJV00":
                    inputArgs.ap_Query.am_AddOrderBy("ObjectID", Sequence.Ascending);
                    break;
                case "FWOJV01":
                    inputArgs.ap_Query.am_AddOrderBy("ObjectName", Sequence.Ascending);
                    break;
                case "FWOJV02":
                    inputArgs.ap_Query.am_AddOrderBy("ObjectDescription", Sequence.Ascending);
                    break;
                case "FWOJV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    // Columns are added in priority order, so for FWOJV90 rows sort by user first,
                    // then by date and time within each user.
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWOJV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWOJV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                case "FWOJV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
            }
            // The same argument object is returned after being changed in place.
            return inputArgs;
        }

        /// <summary>
        /// Static constructor where the data maps are created and merged
        /// </summary>
        static ObjectDALForSQL()
        {
            // _ObjectMaps must be assigned before RG_StaticInitialize, because the merge reads it;
            // reversing these two lines would merge a null map set.
            _ObjectMaps = new ObjectMaps();
            RG_StaticInitialize();
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing over the base connection parameters.
            return base.am_SetDatabaseParms();
        }
    }

}
