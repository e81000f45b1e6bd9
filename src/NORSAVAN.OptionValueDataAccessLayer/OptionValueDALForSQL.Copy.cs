/*
 * Provides SQL data access for option value entities on top of a generic business-object DAL base.
 * A static constructor builds one shared map set and merges it into a shared data map container.
 * Each instance hands that container to its base class when the base asks for parent properties.
 * Select requests get an ORDER BY chosen from the view code. A custom "GetSequenceNumber" command
 * is routed through the request dispatcher to a select that returns an option's values, highest
 * display sequence first.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorMaintenanceEntities;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionValueDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
    /// <summary>
    /// Data Access Layer for OptionValue Entity
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionValueDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionValueEntity>, IOptionValueDALServiceContract 
    {
        #region Static Intialization

        /// <summary>
        /// Contains the maps that are going to be used in this instance
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// Contains an instance of the OptionValue DataMaps for sharing across all instances
        /// </summary>
        protected static NORSAVAN.OptionValueDataMaps.OptionValueMaps _OptionValueMaps;

        /// <summary>
        /// Static initializer
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // The merged container is kept in a static field, so it is built once per process and
            // shared by every instance.
            _DataMapContainer = am_MergeMaps(_OptionValueMaps, null);
        }

        #endregion

       #region Constructors


        /// <summary>
        /// Static constructor to initialize static props
        /// </summary>
        static OptionValueDALForSQL()
        {
            // The maps must exist before RG_StaticInitialize runs, because the merge reads
            // _OptionValueMaps; swapping these two steps would merge a null map set.
            _OptionValueMaps = new NORSAVAN.OptionValueDataMaps.OptionValueMaps();

            RG_StaticInitialize();
        }

        #endregion

        #region ParentOverrides

        /// <summary>
        /// Sets the props on the Parent
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Every instance gets the same static container object rather than its own copy of the
            // maps.
            this.ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Routes the base class's parent-property hook to the private setter, which supplies the
        /// data map container to the base.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion

        #region DAL Overrides

        /// <summary>
        /// Overrides the sort order that SQL server selects the records from the database.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // The view code picks the sort columns, all ascending, and columns are appended in the
            // order listed, so the first is the primary key; for example "FWOVV05" sorts by
            // OptionID, then DisplaySequence, then ValueUC. Any unlisted view, including null,
            // falls to the default and sorts by DisplaySequence only.
            switch (inputArgs.ap_View)
            {
                case "FWOVV00":
                    inputArgs.ap_Query.am_AddOrderBy("OptionValueID", Sequence.Ascending);
                    break;
                case "FWOVV01":
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;
                case "FWOVV02":
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
                    break;
                case "FWOVV03":
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;
                case "FWOVV04":
                    inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
                    break;
                case "FWOVV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWOVV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case "FWOVV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    break;
                case "FWOVV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    break;
                case "FWOVV05":
                    inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;
                default:
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    break;
            }

            // The same args object is returned, now carrying the added ORDER BY columns.
            return inputArgs;
        }

        /// <summary>
        /// Sets the DB connection properties
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The base parameters are returned unchanged; this override adds nothing of its own.
            AB_ConnectionParms dbConnectionParms = base.am_SetDatabaseParms();

            return dbConnectionParms;
        }

        /// <summary>
        /// Acts as a catch all for any non-standard processing
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Only "GetSequenceNumber" is handled here; every other command ID is passed to the
            // base implementation.
            switch (InputArgs.ap_CommandID)
            {

                case "GetSequenceNumber":
                    // The input is cast to the typed args because the handler reads
                    // EntityToProcess from it.
                    return RG_GetSequenceNumber(InputArgs as AB_ProcessRequestInputArgs<AB_OptionValueEntity>);
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        #endregion
        #region Custom

        /// <summary>
        /// Get the Next Sequence Number for the Option Value
        /// </summary>
        private AB_ProcessRequestReturnArgs RG_GetSequenceNumber(AB_ProcessRequestInputArgs<AB_OptionValueEntity> inputArgs)
        {
            // Only OptionID is copied from the request, so the query built from this entity
            // carries that option and nothing else from the incoming entity.
            AB_OptionValueEntity optionValueEntity = new AB_OptionValueEntity()
            {
                 OptionID = inputArgs.EntityToProcess.OptionID
            };

            AB_Query queryOptionValues = optionValueEntity.am_BuildDefaultQuery();
            
// Sorting descending on DisplaySequence puts the largest value first; for values with sequences
// 10, 20 and 30 the first row returned has 30.
queryOptionValues.am_AddOrderBy(AB_OptionValueEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Descending);

// The incoming user ID is carried into the select so it runs under the caller's identity.
AB_SelectInputArgs<AB_OptionValueEntity> selectInputargs = new AB_SelectInputArgs<AB_OptionValueEntity>("GetSequenceNumber", AB_SearchMethods.GenericKey, optionValueEntity, queryOptionValues, 1, true)
            {
                ap_UserID = inputArgs.ap_UserID
            };

            AB_SelectReturnArgs<AB_OptionValueEntity> optionValuesResults = this.am_Select(selectInputargs) as AB_SelectReturnArgs<AB_OptionValueEntity>;

            // The return code and messages pass straight through, and the rows found become the
            // output records; no single processed entity is returned, so the null stands in its
            // place.
            return new AB_ProcessRequestReturnArgs<AB_OptionValueEntity>(optionValuesResults.ap_ReturnCode, optionValuesResults.ap_Messages, null,
                                                optionValuesResults.ap_OutputRecords);
        }
        #endregion
    }
}
