/*
 * Reads and writes the database records behind SystemAppModEntity objects through the shared SQL
 * data access base class. A static constructor merges this class's data maps into one container,
 * and each instance hands that container to the base class when am_SetParentProperties is called.
 * Selects pass through am_OverRideView, which appends a fixed ORDER BY column list chosen by the
 * view code. Inserts fill in a missing SequenceNumber from the current highest value while holding
 * a class-wide lock. Updates force the active and enable flags unless the caller sends a bypass
 * marker, and batch inserts replace a null User with an empty string before delegating.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.SystemAppModDataMaps;
using NORSAVAN.SystemAppModDataEntity;

namespace NORSAVAN.SystemAppModDataAccessLayer
{
    /// <summary>
    /// SystemAppModDALForSQL is the data access object for the database table that supplies the records for
    /// the SystemAppModEntity objects
    /// Implements ISystemAppModDALServiceContract 
    /// and AB_IBusinessObjectDALBaseServiceContract of SystemAppModEntity
    /// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class SystemAppModDALForSQL : AB_BusinessObjectDALBaseForSQL<SystemAppModEntity>, ISystemAppModDALServiceContract
	{
		#region Fields
        /// <summary>
        /// Static map definitions shared by every instance; they are the only input merged into
        /// _DataMapContainer.
        /// </summary>
        protected static SystemAppModMaps _SystemAppModMaps = new SystemAppModMaps();
        /// <summary>
        /// Merged map container built once by the static constructor and assigned to each
        /// instance's base class in RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static, so a single lock object is shared by every instance of this class in the
        /// process; am_Insert uses it to keep the read of the highest SequenceNumber and the insert
        /// together.
        /// </summary>
        private static readonly object _SequenceNumberLock = new object();
        #endregion

		#region Constructors
		#endregion

		#region AB_BusinessObjectDALBase Overriden Methods

        private static void RG_StaticInitialize()
        {
            // Merges _SystemAppModMaps into the container that every instance reuses, so the merge
            // cost is paid once per type rather than per instance.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemAppModMaps, null);
        }

		/// <summary>
		/// Static Initializer
		/// Merges all the maps into a single static data map container object.
		/// </summary>
        static SystemAppModDALForSQL()
        {
            // The runtime runs a static constructor once, before the type is first used, so
            // _DataMapContainer is already set whenever am_SetParentProperties reads it.
            RG_StaticInitialize();
        }

        private void RG_SetParentProperties()
        {
            // Points the base class at the shared merged maps; the base class relies on this
            // container to translate between entity properties and database values.
            base.ap_DataMapContainer = _DataMapContainer;
        }

		/// <summary>
		/// Sets the data map container for the AB_BusinessObjectDALBase parent
		/// </summary>
		protected override void am_SetParentProperties()
		{
			// Delegates to the private helper, which is the only place the parent's map container
			// is assigned.
			RG_SetParentProperties();
		}

		/// <summary>
		/// Returns the connection parameters
		/// </summary>
		/// <returns>connection parameters</returns>
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			// Returns the base class's connection parameters unchanged; this class adds no
			// connection settings of its own.
			return base.am_SetDatabaseParms();
		}

		/// <summary>
		/// Overriden so that we can intercept OverRideView value and perform operations on the
		/// input arguments before we continue on.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			// Each case appends ORDER BY columns in call order, so the first column is the primary
			// sort key and each later one breaks ties. A view code that matches no case leaves the
			// query's ordering untouched.
			switch (inputArgs.ap_View)
			{
				//Select a record
				case "FWSM":
				// For "FWSM", results sort by SystemName, then ApplicationName, then User, then
				// DisplaySequence, all ascending. Names come from the entity's property
				// descriptors rather than from literals.
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNameProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNameProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.UserProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSM_FWMDAP":
				// "FWSM_FWMDAP" sorts on ActiveFlag first and places ApplicationNumber ahead of
				// SystemNumber; "FWSM_FWMD" below uses the same columns with those two swapped.
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSM_FWMD":
				// Same six columns as "FWSM_FWMDAP", but SystemNumber comes before
				// ApplicationNumber.
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV01":
				// From here on the column names are string literals, so each one has to match a
				// property name known to the data maps exactly.
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV02":
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV02B":
				// "FWSMV02B" adds the same six columns in the same order as "FWSMV02".
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV05":
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV06":
				// "FWSMV06" adds the same six columns in the same order as "FWSMV05".
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV07":
				// Unlike most views here, "FWSMV07" does not sort on ActiveFlag, and it leads with
				// ApplicationNumber.
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV08":
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV09":
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV10":
				// "FWSMV10" and "FWSMV11" are the only literal-name views that include
				// DisplaySequence, which they place before ModuleNumber and SequenceNumber.
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV11":
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
				case "FWSMV90":
				// "FWSMV90" orders by the create user and timestamp right after ActiveFlag, then
				// by the record's identifying numbers; "FWSMV91" below does the same without
				// CreateUser.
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
				
				//Select a record by searching for the following Keys.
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
				
				//Select a record by searching for the following Keys.
				case "FWSMV92":
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				// "FWSMV92" and "FWSMV93" mirror the create-audit views, but use the LastChange
				// user, date and time columns.
				inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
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
				
				//Select a record by searching for the following Keys.
				case "FWSMV94":
				inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
				// "FWSMV94" and "FWSMV95" mirror the same pattern with the ActiveChange audit
				// columns.
				inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("User", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
					break;
				
				//Select a record by searching for the following Keys.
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
				
				//Select a record by searching for the following Keys.
				case "FWSMV96":
				// "FWSMV96" is the only case with just two keys: last change date, then time.
				inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
				inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
					break;
				

			}
			// Returns the same object that was passed in, now carrying any added ordering.
			return inputArgs;
		}

		/// <summary>
		/// Overriden so that we can intercept the input entity before a database insert operation
		/// and assign the next SequenceNumber when none is set.
		/// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // This cast runs before the try block, so an input entity of another type throws an
            // InvalidCastException to the caller instead of coming back as an "ER" result.
            SystemAppModEntity theEntity = (SystemAppModEntity)InputArgs.ap_InputEntity;
            var queryHndlr = base.am_GetQueryHandler();
            // Builds a query on view "FWSM" that sorts SequenceNumber in descending order and is
            // limited to one record, so it returns only the row with the highest current
            // SequenceNumber.
            AB_Query testQuery = new AB_Query("FWSM", SqlOpperation.Select);
            testQuery.am_AddOrderBy(SystemAppModEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
            testQuery.ap_RecordLimt = 1;
            // Converts the query's property names to database values before it runs; the query is
            // built even when the entity already has a SequenceNumber and the query is never
            // executed.
            base.am_TranslateQueryPropertiesToDbValues(testQuery);
            try
            {
                // Holding the lock across both the maximum lookup and the base insert stops two
                // threads in this process from reading the same maximum and inserting the same
                // SequenceNumber.
                lock (_SequenceNumberLock)
                {
                // Only a null or zero SequenceNumber triggers assignment; any other value the
                // caller supplies is inserted as given.
                if (theEntity.SequenceNumber == null || theEntity.SequenceNumber == 0)
                {
                    // The result set is cast with "as" to a collection of SystemAppModEntity; with
                    // the record limit of 1, records[0] is the current highest row.
                    ObservableCollection<SystemAppModEntity> records = queryHndlr.am_ExecuteQuery(testQuery, ap_DataMaps, typeof(SystemAppModEntity)).ap_ResultSet as ObservableCollection<SystemAppModEntity>;
                    if (records.Count > 0)
                    {
                        // For example, if the highest stored SequenceNumber is 41, the new entity
                        // gets 42.
                        theEntity.SequenceNumber = records[0].SequenceNumber + 1;
                    }
                    else
                    {
                        // When the query returns no rows, numbering starts at 1.
                        theEntity.SequenceNumber = 1;
                    }
                }
                // The insert runs inside the lock, so the number chosen above is written before
                // another thread can read the maximum.
                var retVal = base.am_Insert(InputArgs);
                return retVal;
                }
            }
            catch (Exception e)
            {
                // Any exception inside the try, including one from the base insert, comes back as
                // an "ER" result carrying the exception message instead of being thrown. The lock
                // statement releases the lock on the way out.
                return new AB_InsertReturnArgs("ER", new List<AB_Message> { new AB_Message(e.Message) });
            }
        }

		/// <summary>
		/// Overriden so that we can intercept the Update operation and reset the active flag
		/// and the enable flags of the record.
		/// </summary>
		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
		{
			// The marker string "IGNORE_DAL_OVERRIDE_UPDATE_CODE" skips the flag resets below and
			// updates the entity exactly as the caller sent it.
			if (InputArgs.ap_MiscellaneousInput == "IGNORE_DAL_OVERRIDE_UPDATE_CODE") return base.am_Update(InputArgs);
			(InputArgs.ap_InputEntity as SystemAppModEntity).ActiveFlag="A";
			(InputArgs.ap_InputEntity as SystemAppModEntity).EnableForUniversalInterface=true;
			(InputArgs.ap_InputEntity as SystemAppModEntity).EnableForWeb=true;
			(InputArgs.ap_InputEntity as SystemAppModEntity).EnableForWindows=true;
			// Otherwise every update stores ActiveFlag "A" and sets EnableForUniversalInterface,
			// EnableForWeb and EnableForWindows to true, overwriting whatever values the caller
			// sent.
			return base.am_Update(InputArgs);
		}

		
        /// <summary>
        /// Normalizes each entity in the batch before the base batch insert runs.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            try
            {
                // The foreach casts each item to SystemAppModEntity. If the cast fails partway
                // through, the items before it have already been changed, and the exception is
                // only logged.
                foreach (SystemAppModEntity s in InputArgs.ap_InputCollection)
                    if (s.User == null)
                        s.User = "";
            }
            catch (Exception exc)
            {
                // Logs the full exception text under this class's runtime type name and the
                // current method's name at Error level; nothing is rethrown.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, exc.ToString());
            }
            // Runs whether or not the normalization loop finished, so the batch is always handed
            // to the base class.
            return base.am_BatchInsert(InputArgs);
        }

		#endregion

    }


}
