/*
 * Supplies SQL-backed data access for PropCodeValueEntity records by configuring the inherited SQL
 * base class rather than writing queries itself. The static constructor merges the
 * property-code-value maps into one shared map container for the type, and each instance picks
 * that container up through its am_SetParentProperties override. Before a select, am_OverRideView
 * reads the view code from the input arguments and appends ascending sort keys, and for one view a
 * filter, to the query, then returns the same arguments. Connection parameters are taken unchanged
 * from the base class.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.PropCodeValueDataEntity;
using System.ServiceModel.Activation;

namespace NORSAVAN.PropCodeValueDataAccessLayer
{
    /// <summary>
    /// Implementation of the business object data access layer contract
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PropCodeValueDALForSQL : AB_BusinessObjectDALBaseForSQL<PropCodeValueDataEntity.PropCodeValueEntity>
                     , IPropCodeValueDALServiceContract
                     , AB_IBusinessObjectDALBaseServiceContract<PropCodeValueDataEntity.PropCodeValueEntity>
    {
        #region Instance Variables
        /// <summary>
        /// Shared by every instance; it stays null until the static constructor runs
        /// RG_StaticInitialize and assigns the merged container.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// C# runs static field initializers before the static constructor body, so this map set
        /// already exists when RG_StaticInitialize passes it to am_MergeMaps.
        /// </summary>
        protected static PropCodeValueDataMaps.PropCodeValueMaps _PropCodeValueMaps = new PropCodeValueDataMaps.PropCodeValueMaps();
        #endregion //Instance Variables


        #region Instance  Methods

        /// <summary>
        /// Performs static initialization of this class instance - initializes Map Container.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Merges only this entity's maps, passing null as the second argument.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_PropCodeValueMaps, null);
        }

        /// <summary>
        /// Performs migration of static properties from specific class into parent instance properties upon request.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Copies the shared static container reference into the inherited instance property,
            // so all instances point at the same container.
            ap_DataMapContainer = _DataMapContainer;
        }


        #endregion //Instance Methods


        #region Overrides


        /// <summary>
        /// Called at the start of the select to allow view specific overrides
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // View codes are matched as exact, case-sensitive strings; a null or unlisted view
            // reaches the default branch and leaves the query untouched.
            switch (inputArgs.ap_View)
            {
                // Single-key views sort by one column ascending, for example FWPVV01 sorts by
                // Value.
                case ("FWPVV00"):
                    inputArgs.ap_Query.am_AddOrderBy("PropertyCodeValueID", Sequence.Ascending);
                    break;
                case ("FWPVV01"):
                    inputArgs.ap_Query.am_AddOrderBy("Value", Sequence.Ascending);
                    break;
                case ("FWPVV02"):
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
                    break;
                case ("FWPVV03"):
                    inputArgs.ap_Query.am_AddOrderBy("CodeUC", Sequence.Ascending);
                    break;
                // Multi-key views add their columns in the order written; here PropertyCodeTableID
                // is added first, then Value.
                case ("FWPVV09"):
                    inputArgs.ap_Query.am_AddOrderBy("PropertyCodeTableID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("Value", Sequence.Ascending);
                    break;
                case ("FWPVV11"):
                    inputArgs.ap_Query.am_AddOrderBy("Active", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("Value", Sequence.Ascending);
                    break;
                case ("FWPVV13"):
                    inputArgs.ap_Query.am_AddOrderBy("Active", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
                    break;
                case ("FWPVV15"):
                    inputArgs.ap_Query.am_AddOrderBy("Active", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CodeUC", Sequence.Ascending);
                    break;
                // The audit views add user, date and time columns in that sequence, while FWPVV91
                // and FWPVV93 drop the user column and add only date then time.
                case ("FWPVV90"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case ("FWPVV91"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case ("FWPVV92"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                case ("FWPVV93"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                // Unlike the other views, this one takes its column names from the entity's
                // property descriptors and also adds a where clause requiring Active to equal
                // true, so it filters rows as well as ordering them.
                case ("FWPVV17_FWPB"):
                    inputArgs.ap_Query.am_AddOrderBy(PropCodeValueEntity.DefaultDisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(PropCodeValueEntity.ValueProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddWhereClause(PropCodeValueEntity.ActiveProperty.ap_PropertyName, "=", true);
                    break;
                default:
                    break;
            }

            // Returns the same object it received, now changed in place, rather than a copy.
            return inputArgs;
        }

        /// <summary>
        /// static initializer for DAL class
        /// </summary>
        static PropCodeValueDALForSQL()
        {
            // Placing the call in the static constructor means the map container is built once per
            // type, before the first instance or static member use.
            RG_StaticInitialize();
        }

        /// <summary>
        /// Performs migration of static properties from specific class into parent instance properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Delegates to the private helper, which only sets the data map container.
            RG_SetParentProperties();
        }

        /// <summary>
        /// Performs an override for the default Dalbase SQL paramters for the connection
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // call the default function for the basesettings.
            return base.am_SetDatabaseParms();
        }

        #endregion //Overrides

    }
}
