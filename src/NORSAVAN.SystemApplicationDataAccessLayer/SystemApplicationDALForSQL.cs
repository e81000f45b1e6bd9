/*
 * Provides SQL data access for SystemApplicationEntity records on top of the shared SQL base
 * class. A static constructor merges SystemApplicationMaps into one container, and each instance
 * attaches that container to the base class through am_SetParentProperties. am_OverRideView maps
 * each known view code to a fixed list of ascending sort keys. Writes are adjusted before the base
 * class runs them. am_Insert fills in a missing sequence number from the highest existing one.
 * am_Update forces the active and enable flags on. am_BatchInsert turns null users into empty
 * strings.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemApplicationDataMaps;

namespace NORSAVAN.SystemApplicationDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemApplicationDALForSQL : AB_BusinessObjectDALBaseForSQL<SystemApplicationEntity>, ISystemApplicationDALServiceContract
    {

        #region Fields
        /// <summary>
        /// Built once by the static constructor and shared by all instances. Instances receive it
        /// only through RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static SystemApplicationMaps _SystemApplicationMaps = new SystemApplicationMaps();
        #endregion Fields

        #region Private Methods
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemApplicationMaps);
        }

        private void RG_SetParentProperties()
        {
            // Assigns the shared static container rather than a per-instance copy, so all
            // instances read the same merged maps.
            this.ap_DataMapContainer = _DataMapContainer;
        }
        #endregion Private Methods

        #region Constructor
        static SystemApplicationDALForSQL()
        {
            RG_StaticInitialize();
        }
        #endregion Constructor

        #region PublicMethods
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Returns inputArgs itself and never calls base.am_OverRideView, so base view handling
        /// does not run for this entity. Each case appends ascending order-by keys, and the first
        /// key added is the primary sort.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // Base view: system, then application, then user, then sequence, with no
                // ActiveFlag grouping.
                case "FWSA":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV01":
                    {
                        // The FWSAV views usually lead with ActiveFlag, so rows are grouped by
                        // active state before the business keys.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV02":
                    {
                        // Application comes before user and system, so rows for one application
                        // stay together across systems.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV03":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        // Like FWSAV01, but user is sorted ahead of application.
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV04":
                    {
                        // FWSAV04, FWSAV05, FWSAV06 and FWSAV08 produce the same order:
                        // ActiveFlag, system, user, sequence, then application last.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV05":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV06":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV07":
                    {
                        // Same key order as FWSAV02 without the leading ActiveFlag, so active and
                        // inactive rows are mixed.
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV08":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV09":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        // DisplaySequence replaces User as the third key, ordering applications
                        // within a system by display position.
                        inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV10":
                    {
                        // Same order as FWSAV04 minus ActiveFlag.
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV90":
                    {
                        // ACTIVE_FLAG,CREATE_USER, CREATE_DATE, CREATE_TIME, SYSTEM_NUMBER,APPLICATION_NUMBER,SYSTEM_USER, SEQUENCE_NUMBER.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // CreateUser precedes the creation date and time, so records are grouped
                        // by creator and then ordered by when they were created.
                        inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV91":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // Same as FWSAV90 without CreateUser: ordering is by creation date and
                        // time across all creators.
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV92":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // Last-change counterpart of FWSAV90: grouped by the last user to change
                        // the row, then by change date and time.
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV93":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // Same as FWSAV92 without the user key.
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV94":
                    {
                        // ACTIVE_FLAG,ACTIVE_CHANGE_USER, ACTIVE_CHANGE_DATE, ACTIVE_CHANGE_TIME, SYSTEM_NUMBER, APPLICATION_NUMBER,SYSTEM_USER, SEQUENCE_NUMBER.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // Active-change counterpart of FWSAV90, keyed on who last changed the
                        // active state and when.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV95":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                        // Same as FWSAV94 without ActiveChangeUser.
                        inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV96":
                    {
                        // The only timestamp view without ActiveFlag: rows are ordered purely by
                        // last change date and time.
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                case "FWSAV99":
                    {
                        // SystemFlag is the primary key here in place of ActiveFlag.
                        inputArgs.ap_Query.am_AddOrderBy("SystemFlag", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                        break;
                    }
                // Unknown or null view codes add no ordering and leave the query as supplied.
                default:
                    break;
            }
            return inputArgs;
        }
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            var returnValue = base.am_SetDatabaseParms();
            return returnValue;
        }
        /// <summary>
        /// Builds the lookup query before the try. A failure while building or translating it
        /// reaches the caller, rather than becoming an "ER" result.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            SystemApplicationEntity entity = (SystemApplicationEntity)InputArgs.ap_InputEntity;
            IAB_QueryHandler _handler = this.am_GetQueryHandler();
            // Reads the FWSA view with no where clause. Sorted descending on SequenceNumber with a
            // one-row limit, it returns the row with the highest sequence number in the whole
            // view.
            AB_Query query = new AB_Query("FWSA", SqlOpperation.SELECT);
            // Order by Sequence Number descending. Just get the top record.
            query.am_AddOrderBy(SystemApplicationEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
            query.ap_RecordLimt = 1;
            // Converts the query's property names to database values. This must happen before the
            // query runs.
            this.am_TranslateQueryPropertiesToDbValues(query);
            try
            {
                // Only a null or zero sequence number triggers the lookup. Any other value
                // supplied by the caller is kept as is.
                if (entity.SequenceNumber == null || entity.SequenceNumber == 0)
                {
                    // The lookup runs on each qualifying insert, and nothing here serializes two
                    // inserts that read the same maximum.
                    AB_QueryReturnArgs result = _handler.am_ExecuteQuery(query, this.ap_DataMaps, typeof(SystemApplicationEntity));
                    // If the result set is not this collection type, list is null and the Count
                    // check throws. That exception is caught below and returned as an "ER" result.
                    ObservableCollection<SystemApplicationEntity> list = result.ap_ResultSet as ObservableCollection<SystemApplicationEntity>;
                    // Example: if the top row has SequenceNumber 7, the new entity gets 8. If the
                    // view is empty, it gets 1. If the top row's number is null, the new entity
                    // stays null.
                    if (list.Count > 0)
                    {
                        // see if there is an existing sequence number; if so, increment by one.
                        entity.SequenceNumber = (list[0].SequenceNumber == null) ? null : list[0].SequenceNumber + 1;
                    }
                    else
                    {
                        // No existing sequence number; start with 1.
                        entity.SequenceNumber = 1;
                    }
                }

                // Call the Base insert method.
                return base.am_Insert(InputArgs);
            }
            catch (Exception e)
            {
                // Failures from the lookup or from base.am_Insert are not rethrown. They come back
                // as a result with status "ER" and the exception message as its only message.
                List<AB_Message> messages = new List<AB_Message>();
                messages.Add(new AB_Message(e.Message));
                return new AB_InsertReturnArgs("ER", messages);
            }
        }

        /// <summary>
        /// The input entity must be a SystemApplicationEntity. Otherwise the "as" casts yield null
        /// and the first assignment throws, and nothing here catches it. Each update forces
        /// ActiveFlag "A" and all three enable flags to true, whatever the caller sent.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update( AB_UpdateInputArgs InputArgs )
        {
            // Mark the record as active.
            ( InputArgs.ap_InputEntity as SystemApplicationEntity ).ActiveFlag = "A";

            // Mark Enable flag for interface to true
            ( InputArgs.ap_InputEntity as SystemApplicationEntity ).EnableForUniversalInterface = true;

            // Mark Enable flag for web to true
            ( InputArgs.ap_InputEntity as SystemApplicationEntity ).EnableForWeb = true;

            // Mark Enable flag for windows to true
            ( InputArgs.ap_InputEntity as SystemApplicationEntity ).EnableForWindows = true;

            // Call the base to update.
            return base.am_Update( InputArgs );
        }
        /// <summary>
        /// Normalizes each item in place before delegating, so the base batch insert never sees a
        /// null User.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            try
            {

                // The foreach casts each element to SystemApplicationEntity, so an element of
                // another type throws here. Items before it have already been normalized.
                foreach (SystemApplicationEntity item in InputArgs.ap_InputCollection)
                {
                    // Only null is replaced. Existing user values, including empty strings, pass
                    // through unchanged.
                    if (item.User == null)
                    {
                        item.User = string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                // Logs the full exception text and swallows it, so the base batch insert still
                // runs on the partly normalized collection.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.ERROR, MethodBase.GetCurrentMethod().Name, ex.ToString());

            }
            // Returns the base result directly. Any failure inside the base call reaches the
            // caller.
            return base.am_BatchInsert(InputArgs);
        }
        #endregion
    }
}
