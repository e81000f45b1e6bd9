/*
 * Supplies SQL-backed data access for component entities, sharing one merged map container that
 * the static constructor builds and each instance receives through am_SetParentProperties. Unlike
 * the service-agent variant, it sets only the map container and keeps the base connection
 * parameters. Before a view is queried, am_OverRideView appends ascending order-by columns chosen
 * by the view name.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ComponentDataMaps;
using NORSAVAN.ComponentDataAccessLayer;
using System.ServiceModel.Activation;

namespace NORSAVAN.ComponentDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComponentDALForSQL : AB_BusinessObjectDALBaseForSQL<ComponentEntity>, IComponentDALServiceContract
    {

        protected static AB_DataMapContainer _DataMapContainer;
        protected static ComponentMaps _ComponentMaps;

        private static void RG_StaticInitialize()
        {

            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ComponentMaps, null);
        }



        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }

        static ComponentDALForSQL()
        {
            // Assigned before RG_StaticInitialize so that the merge receives the maps rather than
            // null.
            _ComponentMaps = new ComponentMaps();
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Adds nothing to the base result, so the connection parameters come unchanged from the
        /// base class.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }


        /// <summary>
        /// This method is to override the order by clause for a view
        /// depending upon the business needs
        /// </summary>
        /// <param name="inputArgs">The input arguments</param>
        /// <returns>modified inputArgs</returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Views not listed here match no case, so the query is returned exactly as it was
            // passed in, with no ordering added.
            switch (inputArgs.ap_View)
            {
                case "FWCPV00":
                    inputArgs.ap_Query.am_AddOrderBy("ComponentID", Sequence.Asc);
                    break;
                case "FWCPV01":
                    inputArgs.ap_Query.am_AddOrderBy("ComponentName", Sequence.Asc);
                    break;
                case "FWCPV02":
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Asc);
                    break;
                case "FWCPV03":
                    inputArgs.ap_Query.am_AddOrderBy("ComponentReferenceName", Sequence.Asc);
                    break;
                // Columns are added in sequence, so rows sort by user first, and date and then
                // time break ties; two rows from the same user on the same date are ordered by
                // time.
                case "FWCPV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWCPV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Asc);
                    break;
                case "FWCPV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Asc);
                    break;
                case "FWCPV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Asc);
                    break;
            }

            // Returns the same object that was passed in, now carrying any added order-by columns.
            return inputArgs;
        }
    }
}
