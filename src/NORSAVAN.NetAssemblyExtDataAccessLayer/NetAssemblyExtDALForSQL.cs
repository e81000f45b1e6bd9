/*
 * Provides the SQL data access for NetAssemblyExtEntity by subclassing the generic SQL base class
 * and exposing INetAssemblyExtDALServiceContract. The static constructor builds one
 * NetAssemblyExtMaps instance and merges it into one static data map container that every instance
 * of the class shares. Each instance receives that container through am_SetParentProperties.
 * am_OverRideView appends an ascending sort order to the query, chosen by the requested view name.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.NetAssemblyExtDataEntity;

using NORSAVAN.NetAssemblyExtDataMaps;

namespace NORSAVAN.NetAssemblyExtDataAccessLayer
{
    /// <summary>
    /// Loads the Entity data sources and inherits IBusinessObjectDALBaseServiceContract data transactions.
    /// </summary>
    /// <seealso cref="NORSAVAN.NetAssemblyExtDataEntity.NetAssemblyExtEntity" />
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectDALBaseServiceContract" />
    /// <seealso cref="OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL" />
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class NetAssemblyExtDALForSQL : AB_BusinessObjectDALBaseForSQL<NetAssemblyExtEntity>, INetAssemblyExtDALServiceContract
    {
        /// <summary>
        /// The data map container for all DAL connections
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// The field and relationship maps for the entity
        /// </summary>
        protected static NetAssemblyExtMaps _NetAssemblyExtMaps;

        /// <summary>
        /// Initializes static members of the <see cref="NetAssemblyExtDALForSQL"/> class.
        /// </summary>
        static NetAssemblyExtDALForSQL()
        {

            // The maps must exist before RG_StaticInitialize runs, because the merge reads
            // _NetAssemblyExtMaps; if the two lines were swapped, the merge would receive null.
            _NetAssemblyExtMaps = new NetAssemblyExtMaps();

            RG_StaticInitialize();

        }


        /// <summary>
        /// Merges the maps into the data map container.
        /// </summary>
        private static void RG_StaticInitialize()
        {

            // The static constructor runs this once per application domain, so the merged
            // container is built once and reused by every instance.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_NetAssemblyExtMaps, null);

        }



        /// <summary>
        /// Sets the parent properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Delegates to RG_SetParentProperties so that the base class gets the shared static
            // container rather than a container built for each instance.
            RG_SetParentProperties();
        }

        /// <summary>
        /// Sets the data map container on the parent.
        /// </summary>
        void RG_SetParentProperties()
        {

            // Every instance points at the same container object, so a change made to it through
            // one instance is seen by all of them.
            this.ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Sets the database parms.
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Nothing is changed here; the base connection parameters are returned as they are.
            AB_ConnectionParms ConnectionParms = base.am_SetDatabaseParms();

            return ConnectionParms;
        }


        /// <summary>
        /// Overrides the selects.
        /// </summary>
        /// <param name="inputArgs">The input arguments.</param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {

            // The view name is matched by exact, case-sensitive string comparison. For example,
            // "FWASV91" adds CreateDate, CreateTime, ReferenceID and ReferenceType, in that order
            // and all ascending, to the query that is already in inputArgs.
            switch (inputArgs.ap_View)
            {
                // "FWAS" is the same string that NetAssemblyExtMaps sets as the primary table.
                // Every view below ends with ReferenceID then ReferenceType except FWASV01, which
                // ends with AssemblyName.
                case ("FWAS"):
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    break;
                case ("FWASV01"):
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("AssemblyName", Sequence.Ascending);
                    break;
                case ("FWASV90"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    break;
                case ("FWASV91"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    break;
                case ("FWASV92"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    break;
                case ("FWASV93"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceType", Sequence.Ascending);
                    break;
                // An unmatched view name, or a null one, falls through here, and inputArgs comes
                // back with no sort order added.
                default:
                    break;
            }
            // The same object that was passed in is returned after being changed in place, not a
            // copy.
            return inputArgs;
        }

    }
}
