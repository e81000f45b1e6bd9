/*
 * Serves as the SQL data access class for group-user entities, built on a generic business-object
 * base and exposed through the group-users service contract interface. A static constructor
 * creates the group-user maps once and merges them into one shared map container. Each instance
 * copies that container into the inherited ap_DataMapContainer through the am_SetParentProperties
 * override. am_OverRideView turns a view code in the select arguments into ORDER BY columns on the
 * query. Connection parameters come straight from the base class.
 */
#region namespace Libraries (using Libraries)

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web.Services.Description;

#endregion
namespace NORSAVAN.GroupUsersDataAccessLayer
{
    /// <summary>
    /// With Allowed mode, the WCF service runs whether or not ASP.NET compatibility is switched on
    /// for the host.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class GroupUsersDALForSQL : AB_BusinessObjectDALBaseForSQL<GroupUsersDataEntity.GroupUsersEntity>, GroupUsersDataAccessLayer.IGroupUsersDALServiceContract
    {
        #region RG for Non Remote-Enabled Properties
        /// <summary>
        /// Static, so every instance shares one container; it is filled once by RG_StaticInitialize
        /// and only read after that.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// Must be set before RG_StaticInitialize runs, because the merge reads it.
        /// </summary>
        protected static NORSAVAN.GroupUsersDataMaps.GroupUsersMaps _GroupUsersMaps;

        /// <summary>
        /// Runs once per AppDomain, before the first use of the class. The maps are created first
        /// so that am_MergeMaps does not get a null _GroupUsersMaps.
        /// </summary>
        static GroupUsersDALForSQL()
        {
            _GroupUsersMaps = new NORSAVAN.GroupUsersDataMaps.GroupUsersMaps();
            RG_StaticInitialize();
        }
		
        private static void RG_StaticInitialize()
        {
            // The second argument is null, so the group-user maps are the only maps passed to the
            // merge.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)_GroupUsersMaps, null);
        }
        #endregion

        #region RG Do for Non Remote-Enabled Properties
        /// <summary>
        /// Instances do not build maps of their own; they point the inherited property at the
        /// shared static container.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }        
        #endregion

        #region Virtual Methods Implementation
        #region DoOverRideView virtual method

        /// <summary>
        /// Adds ORDER BY columns to inputArgs.ap_Query in place and hands back the same object. The
        /// view match is an exact, case-sensitive string comparison. There is no default case, so
        /// an unknown or null view leaves the query unsorted by this method. In most cases the code
        /// appends GroupID, UserID and ClassID after the columns named in the case comment, as
        /// tie-breakers.
        /// </summary>
        protected override OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs am_OverRideView(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // Sorted by: GroupID asc, UserID asc, ClassID asc.
                case "FWGU":
                    // Call order sets sort priority, so the first call is the primary key. For
                    // example, rows (GroupID G2, UserID U1) and (G1, U2) put G1 first here, but U1
                    // first under FWGUV01.
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: UserID asc, GroupID asc, ClassID asc.
                case "FWGUV01":
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: ClassID asc, GroupID asc, UserID asc.
                case "FWGUV02":
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: UserID asc, ClassID asc, PrioritySequence asc.
                case "FWGUV03":
                    // The comment lists three columns, but the code also adds GroupID as a fourth
                    // key, after PrioritySequence.
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("PrioritySequence", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: CreateUser asc, CreateDate asc, CreateTime asc.
                case "FWGUV90":
                    // Adds six keys. Rows with the same CreateUser, CreateDate and CreateTime are
                    // still ordered by GroupID, then UserID, then ClassID.
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: CreateDate asc, CreateTime asc.
                case "FWGUV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: LastChangeUser asc, LastChangeDate asc, LastChangeTime asc.
                case "FWGUV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: LastChangeDate asc, LastChangeTime asc.
                case "FWGUV93":
                    // FWGUV93 and FWGUV96 produce the same ordering, so a change to one case does
                    // not affect the other.
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: LastChangeDate asc, LastChangeTime asc.
                case "FWGUV96":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
                // Sorted by: SystemFlag asc.
                case "FWGUV99":
                    // SystemFlag is the only key named in the comment; the three identifying
                    // columns after it order rows that share a flag value.
                    inputArgs.ap_Query.am_AddOrderBy("SystemFlag", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("GroupID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ClassID", OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
                    break;
            }

            // Returns the same instance that was passed in, now holding the added sort columns.
            return inputArgs;
        }

        #endregion
        #endregion

        #region DM Implement inherited and virtual methods
        #region DoSetParentProperties override
        protected override void am_SetParentProperties()
        {
            // The work is in RG_SetParentProperties, which assigns the shared static map
            // container.
            RG_SetParentProperties();
        }
        #endregion
        #region DoSetDatabaseParms override
        protected override OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms am_SetDatabaseParms()
        {
            // Passes the base connection parameters through unchanged; a different database setup
            // for this entity would be returned here.
            return base.am_SetDatabaseParms();
        }
        #endregion
        #endregion       
    }
}
