/*
 * Reads and writes SystemAppModEntity records in SQL by overriding hooks of a framework base
 * class. A static constructor builds one data-map container from the entity maps, and each
 * instance hands that container to the base class when am_SetParentProperties runs. Reads go
 * through am_OverRideView, which adds a fixed ascending sort order picked by the view code. An
 * insert fills in a missing SequenceNumber from the current highest one while holding a static
 * lock. Updates force the active and enable flags unless a bypass marker is passed, and batch
 * inserts turn a null User into an empty string before every write is handed to the base
 * implementation.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.SystemAppModDataMaps;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel.Activation;


namespace NORSAVAN.SystemAppModDataAccessLayer
{
    /// <summary>
    /// Allowed lets the service run whether or not the host turns on ASP.NET compatibility mode; it
    /// permits that mode but does not require it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemAppModDALForSQL : AB_BusinessObjectDALBaseForSQL<SystemAppModEntity>, ISystemAppModDALServiceContract
    {
        #region Declarations

        /// <summary>
        /// Shared by every instance and built once in RG_StaticInitialize; instances only copy the
        /// reference into ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Must exist before RG_StaticInitialize runs, because the merge reads it.
        /// </summary>
        protected static SystemAppModMaps _SystemAppModMaps; 
        /// <summary>
        /// Serialises the read-highest-then-insert step in am_Insert across threads of this process
        /// only; other processes writing the same table are not covered by this lock.
        /// </summary>
        private static readonly object _SequenceNumberLock = new object();
        #endregion

        #region StaticConstructor
               /// <summary>
               /// Runs once, before the type is first used. Creating the maps has to come before
               /// the merge call, or the merge would get a null map set.
               /// </summary>
               static SystemAppModDALForSQL()
        {
            _SystemAppModMaps = new SystemAppModMaps();
            RG_StaticInitialize();
        }
        #endregion

        #region StaticInitialize
               private static void RG_StaticInitialize()
        {
            // Builds the one container that every instance of this DAL reuses.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemAppModMaps, null);
        }
        #endregion

        #region SetParentProperties
        private void RG_SetParentProperties()
        {
            // Gives the base class this type's static container, so each instance shares the maps
            // built once in the static constructor.
            ap_DataMapContainer = _DataMapContainer;
        }
        #endregion

        #region am_SetParentProperties
        /// <summary>
        /// Base-class hook; it only forwards to RG_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion

        #region OverRideViewPart1
        /// <summary>
        /// Adds ORDER BY columns to the query for the given view code and returns the same, now
        /// changed, inputArgs object. Columns are added in order, so the first one is the primary
        /// sort key and each later one only breaks ties. For example, under FWSMV09 two rows with
        /// SystemNumber 3 are ordered by ApplicationNumber, then ModuleNumber, then User, then
        /// SequenceNumber. An unknown or null view code falls through to default, and the query is
        /// left as it came.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // These cases take column names from the entity's property constants, so renaming
                // a property carries over here. The later cases use plain strings and would not
                // follow a rename.
                case "FWSM":
                    // User-defined Code Start VWR-512

                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNameProperty.ap_PropertyName, Sequence.Ascending);
                    // Ties on system name are broken by application name, then user, then display
                    // sequence.
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNameProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.UserProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);


                    // User-defined Code End VWR-512 

                    break;
                // Same columns as FWSM_FWMD below, but ApplicationNumber sorts ahead of
                // SystemNumber here.
                case "FWSM_FWMDAP":
                    // User-defined Code Start VWR-513

                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Ascending);


                    // User-defined Code End VWR-513 

                    break;
                // Groups by ActiveFlag first, then SystemNumber before ApplicationNumber, with
                // DisplaySequence ahead of ModuleNumber.
                case "FWSM_FWMD":
                    // User-defined Code Start VWR-514

                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Ascending);


                    // User-defined Code End VWR-514 

                    break;
                // From here on the column names are string literals. They must match the entity
                // property names exactly, since they are passed in the same form that
                // ap_PropertyName supplies above.
                case "FWSMV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // FWSMV02 and FWSMV02B add identical sort orders: ModuleNumber leads after
                // ActiveFlag.
                case "FWSMV02":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                case "FWSMV02B":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // FWSMV05 and FWSMV06 are identical. SequenceNumber sorts ahead of
                // ApplicationNumber and ModuleNumber here, unlike the other views.
                case "FWSMV05":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWSMV06":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // No ActiveFlag key, so active and inactive rows are mixed and sorted first by
                // ApplicationNumber.
                case "FWSMV07":
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // ModuleNumber is the primary key, with no ActiveFlag grouping.
                case "FWSMV08":
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Pure key order, System then Application then Module, then User and
                // SequenceNumber, with no ActiveFlag grouping.
                case "FWSMV09":
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // FWSMV10 and FWSMV11 differ only in whether SystemNumber or ApplicationNumber
                // comes first after User; both put DisplaySequence before ModuleNumber.
                case "FWSMV10":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                case "FWSMV11":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Sorts by creator, then creation date and time, inside each ActiveFlag group.
                case "FWSMV90":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Like FWSMV90 but without CreateUser, so rows sort by creation date and time
                // regardless of who created them.
                case "FWSMV91":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // FWSMV92 and FWSMV93 mirror FWSMV90 and FWSMV91, using the last-change fields
                // instead of the create fields.
                case "FWSMV92":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                case "FWSMV93":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // FWSMV94 and FWSMV95 follow the same pattern with the ActiveChange fields.
                case "FWSMV94":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                case "FWSMV95":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Only two keys, so rows with the same LastChangeDate and LastChangeTime get no
                // further ordering from this method.
                case "FWSMV96":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    break;
                default:
                    break;
            }
            // The caller gets back the same instance it passed in.
            return inputArgs;
        }
        #endregion OverRideViewPart1
        /// <summary>
        /// Inserts one record. When SequenceNumber is unset, the method first reads the highest
        /// existing one. The direct cast sits outside the try, so an input entity of another type
        /// throws instead of coming back as "ER".
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
                          SystemAppModEntity Entity = (SystemAppModEntity)InputArgs.ap_InputEntity;

                // User-defined Code Start VWR-519

                IAB_QueryHandler QueryHandler = am_GetQueryHandler();
            // Reads through the FWSM view, sorted by SequenceNumber in descending order and
            // limited to one record, so the only row returned is the one with the highest
            // SequenceNumber. No filter is added, so that maximum is taken over every row the view
            // returns.
            AB_Query Qry = new AB_Query("FWSM", SqlOpperation.Read);
            Qry.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
            Qry.ap_RecordLimt = 1;
            // Turns the property names in the query into database column names before it runs.
            am_TranslateQueryPropertiesToDbValues(Qry);
            try
            {
                // The lock covers the check, the read of the highest number and the base insert,
                // so two threads in this process cannot both read 41 and both write 42.
                lock (_SequenceNumberLock)
                {
                // Both 0 and null count as "not assigned". Any other value the caller sends is
                // kept as given.
                if (Entity.SequenceNumber == 0 || Entity.SequenceNumber == null)
                {
                    // The query runs only on this path; records that come with their own number
                    // skip the read.
                    AB_QueryReturnArgs QueryResultArgs = QueryHandler.am_ExecuteQuery(Qry, ap_DataMaps, typeof(NORSAVAN.SystemAppModDataEntity.SystemAppModEntity));
                    // Uses an as cast, so CheckColl is null if the result set is of another
                    // collection type.
                    ObservableCollection<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity> CheckColl = QueryResultArgs.ap_ResultSet as ObservableCollection<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity>;

                    if (CheckColl.Count > 0)
                    {
                        // Example: if the highest stored SequenceNumber is 41, the new record gets
                        // 42.
                        Entity.SequenceNumber = CheckColl[0].SequenceNumber + 1;
                    }
                    else
                    {
                        // An empty result set means no records yet, so numbering starts at 1.
                        Entity.SequenceNumber = 1;
                    }
                    // The insert runs while the lock is still held, so the number just taken is
                    // written before another thread can read the maximum.
                    return base.am_Insert(InputArgs);
                }
                else
                {
                    // A caller-supplied SequenceNumber goes straight to the base insert. Nothing
                    // here checks it for uniqueness.
                    return base.am_Insert(InputArgs);
                }
                }

            }
            catch (Exception innerEx)
            {
                // Any exception from the read or the base insert is turned into a returned result
                // rather than rethrown. The caller sees only the exception's message.
                var errs = new List<AB_Message>();
                errs.Add(new AB_Message(innerEx.Message));
                // Status "ER" plus the message list is how the failure reaches the caller.
                return new AB_InsertReturnArgs("ER", errs);
            }
            // User-defined Code End VWR-519
        }

        #region am_Update
                /// <summary>
                /// Forces ActiveFlag to "A" and turns all three Enable flags on before every
                /// update, whatever values the caller sent, unless the bypass marker is present.
                /// </summary>
                public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // An exact, case-sensitive match on this marker sends the update to the base unchanged
            // and skips the forced values.
            if (InputArgs.ap_MiscellaneousInput == "IGNORE_DAL_OVERRIDE_UPDATE_CODE")
            {
                return base.am_Update(InputArgs);
            }
                          (InputArgs.ap_InputEntity as SystemAppModEntity).ActiveFlag = "A";
                (InputArgs.ap_InputEntity as SystemAppModEntity).EnableForUniversalInterface = true;
                (InputArgs.ap_InputEntity as SystemAppModEntity).EnableForWeb = true;
                (InputArgs.ap_InputEntity as SystemAppModEntity).EnableForWindows = true;
                // The changed entity is what the base update writes.
                return base.am_Update(InputArgs);
        }
        #endregion am_Update

        /// <summary>
        /// Replaces a null User with an empty string on each entity, then hands the whole
        /// collection to the base batch insert. No SequenceNumber is assigned on this path.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            try
            {
                // The foreach casts each element to SystemAppModEntity. An element of another type
                // throws, and the catch below handles it.
                foreach (SystemAppModEntity Entity in InputArgs.ap_InputCollection)
                {
                    // Only null is replaced; an existing empty or whitespace User is left as it
                    // is.
                    if (Entity.User == null)
                    {
                        Entity.User = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged under this class and method name and then swallowed. The
                // base batch insert still runs, so entities before the failing one have already
                // been changed and those after it have not.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
            }
            // Runs whether or not the loop above completed.
            return base.am_BatchInsert(InputArgs);
        }
        /// <summary>
        /// Returns the base connection settings unchanged; this override is the place to adjust
        /// them for this DAL.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms parms = base.am_SetDatabaseParms();
            return parms;
        }



    }

}
