/*
 * Extends a generic SQL data access layer for application records so that each successful base
 * insert, update or permanent delete is followed by a matching statement on the FWAW table, which
 * holds the closed and open image values keyed by application number, run on either an IBM i or an
 * MS SQL connection. Selects for view FWAPMD attach module records found through the SystemAppMod
 * and ModuleM layers, while view FWAPV01SY is answered from SystemApplication records copied into
 * application entities. Process requests manage the system-application link through one lazily
 * created SystemApplicationDALForSQL that shares this layer's connection parameters. The static
 * constructor must build the maps before the container is merged, and am_SetParentProperties gives
 * that static container to each instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.ViewModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.ApplicationMDataMaps;
using System.Data;
using System.Data.Common;
using System.Collections.ObjectModel;
using IBM.Data.DB2.iSeries;

using NORSAVAN.ModuleMDataAccessLayer;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
namespace NORSAVAN.ApplicationMDataAccessLayer
{
    public partial class ApplicationMDALForSQL: AB_BusinessObjectDALBaseForSQL<AB_ApplicationEntity>, IApplicationMDALServiceContract
    {
        //Wire up properties in container
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static, so one map set is shared by every instance; it is read by RG_StaticInitialize
        /// when the merged container is built.
        /// </summary>
        protected static ApplicationMMaps _ApplicationMMaps;

        /// <summary>
        /// Runs once per type, before any instance exists, so every instance finds
        /// _DataMapContainer already filled.
        /// </summary>
        static ApplicationMDALForSQL()
        {
            _ApplicationMMaps = new ApplicationMMaps();
            // Must follow the map creation: RG_StaticInitialize merges _ApplicationMMaps into
            // _DataMapContainer, and a null map set at that moment would leave the container
            // without the application mappings.
            RG_StaticInitialize();
        }

        /// <summary>
        /// No instance setup happens here; the data map container reaches the instance through
        /// am_SetParentProperties.
        /// </summary>
        public ApplicationMDALForSQL()
        {
        }

		/// <summary>
		/// am_SetParentProperties method <para />
		///  <para />
		/// </summary>
		protected override void am_SetParentProperties()
        {
            // Copies the static merged container into the instance's ap_DataMapContainer, so every
            // instance works from the same mappings.
            RG_SetParentProperties();
        }

		/// <summary>
		/// am_SetDatabaseParms method <para />
		///  <para />
		/// </summary>
		/// <returns></returns>
		protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The base connection parameters are returned unchanged.
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();

            return connectionParms;
        }

        /// <summary>
        /// Adds one named parameter to a provider-neutral command, so the same code serves both the
        /// iDB2Command and the SqlCommand built by the callers.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            // Returns without adding anything when no command was built, as happens when the layer
            // type is neither IBM i nor MS SQL.
            if (command == null)
                return;
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as an empty string, so a missing image becomes '' in FWAW and
            // not a database NULL.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /*
         * Handles adding the application to the FWAW file
         */

		/// <summary>
		/// am_Insert method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // The base insert writes the application row first; the FWAW row is attempted only
            // when that insert returned "OK", otherwise its result is passed straight back.
            AB_InsertReturnArgs returnArguments = base.am_Insert(InputArgs);

            // Any code other than "OK", including "ER", stops the method before any FWAW work or
            // any INSERT_FWSA request.
            if (returnArguments.ap_ReturnCode != "OK")
            {
                return returnArguments;
            }
            StringBuilder queryString = new StringBuilder();

            queryString.Append("INSERT INTO FWAW (FWAW.FWAWTCIC, FWAW.FWAWTOIC, FWAW.FWAWAPNO)");
            // The two images go in as parameters, while the application number is formatted
            // straight into the SQL text; for number 42 the text ends with VALUES (@ClosedImage,
            // @OpenImage, 42).
            queryString.AppendFormat(" VALUES (@ClosedImage, @OpenImage, {0})",
                ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);
            string queryStringTrace = queryString.ToString();
            DbConnection dataBaseConnection = null;
            DbCommand dataBaseCommand = null;

            // With a caller transaction the statement runs on that transaction's connection, and
            // the caller keeps ownership of it; otherwise a new connection is opened with the
            // caller's user ID and password.
            if (InputArgs.ap_TransactionObject != null)
                dataBaseConnection = InputArgs.ap_TransactionObject.ap_Connection;
            else
                dataBaseConnection = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);

            // The command class follows the configured layer type; the MS SQL branch casts the
            // connection to SqlConnection, which SqlCommand requires.
            if (ap_DataAccessLayerType == AB_DalType.Sql_IBM_iSeries)
            {
                dataBaseCommand = new iDB2Command(queryString.ToString(), dataBaseConnection);
            }
            else if (ap_DataAccessLayerType == AB_DalType.Ms_Sql)
            {
                dataBaseCommand = new SqlCommand(queryString.ToString(), (SqlConnection)dataBaseConnection);
            }
            // Parameters are added after the command is built, with names matching the
            // placeholders in the statement text.
            AddParameter(dataBaseCommand, "@ClosedImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ClosedImage);
            AddParameter(dataBaseCommand, "@OpenImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).OpenImage);

            // Enlisting the command in the caller's transaction lets the FWAW insert commit or
            // roll back together with the base insert done on the same transaction.
            if (InputArgs.ap_TransactionObject != null)
                dataBaseCommand.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;

            try
            {
                // A connection taken from a transaction is usually already open, so Open is called
                // only when it is not.
                if (dataBaseConnection.State != ConnectionState.Open)
                {
                    dataBaseConnection.Open();
                }

                int NumberOfRowsInserted = dataBaseCommand.ExecuteNonQuery();
                // The command is disposed right after execution; the connection is closed only
                // when this method opened it, since closing a transaction's connection would end
                // the caller's unit of work.
                dataBaseCommand.Dispose();

                if (InputArgs.ap_TransactionObject == null)
                    dataBaseConnection.Close();

                List<AB_Message> OutMessages = new List<AB_Message>();

                // Exactly one inserted row gives "OK" and keeps the output entity from the base
                // insert, so generated values set there reach the caller; the messages list is
                // empty.
                if (NumberOfRowsInserted == 1)
                {
                    returnArguments =
                        new AB_InsertReturnArgs<AB_ApplicationEntity>("OK", OutMessages,
                            (AB_ApplicationEntity)returnArguments.ap_OutputEntity)
                        {
                            ap_DataAccessLayerType = returnArguments.ap_DataAccessLayerType
                        };
                }
                else if (NumberOfRowsInserted > 1)
                {
                    // More than one row, for example 2, is reported as a critical message with
                    // code "ER", still carrying the base output entity.
                    OutMessages.Add(new AB_Message("More than 1 Record Inserted", AB_Message.MessageType.Critical));
                    returnArguments = new AB_InsertReturnArgs<AB_ApplicationEntity>("ER", OutMessages,
                        (AB_ApplicationEntity)returnArguments.ap_OutputEntity)
                    {
                        ap_DataAccessLayerType = returnArguments.ap_DataAccessLayerType
                    };
                }
                else
                {
                    // Zero rows also gives "ER"; the application row from the base insert remains
                    // in place either way.
                    OutMessages.Add(new AB_Message("0 Records Inserted", AB_Message.MessageType.Critical));
                    returnArguments = new AB_InsertReturnArgs<AB_ApplicationEntity>("ER", OutMessages,
                        (AB_ApplicationEntity)returnArguments.ap_OutputEntity)
                    {
                        ap_DataAccessLayerType = returnArguments.ap_DataAccessLayerType
                    };
                }
            }
            catch (Exception exception)
            {
                // The error report includes the statement text, so the failing SQL can be seen in
                // the log.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Insert", exception.Message + "\nQuery:\n" + queryStringTrace);
                if (dataBaseCommand != null) dataBaseCommand.Dispose();
                if (InputArgs.ap_TransactionObject == null && dataBaseConnection != null) dataBaseConnection.Close();
                // Breaks into an attached debugger only; without one, execution continues to the
                // error result.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                List<AB_Message> OutMessages = new List<AB_Message>();
                OutMessages.Add(new AB_Message("0 Records Inserted", AB_Message.MessageType.Critical));
                // After an exception the result holds "ER" and one message, and no output entity
                // from the base insert.
                returnArguments = new AB_InsertReturnArgs("ER", OutMessages);
            }
            // The INSERT_FWSA follow-up runs after the FWAW step whatever its outcome, including
            // after an "ER" result or an exception.
            if (InputArgs.ap_MiscellaneousInput == "INSERT_FWSA")
            {
                ((AB_ApplicationEntity)InputArgs.ap_InputEntity).SequenceNumber =
                    ((AB_ApplicationEntity)InputArgs.ap_InputEntity).DisplaySequence;
                // Routes through am_ProcessRequest, whose INSERT_FWSA case copies the entity into
                // a SystemApplicationEntity and inserts it; the SequenceNumber set just before is
                // taken from DisplaySequence so the link row gets that value.
                AB_ProcessRequestReturnArgs prrArgs = am_ProcessRequest(
                    new AB_ProcessRequestInputArgs<AB_ApplicationEntity>(InputArgs.ap_MiscellaneousInput,
                        (AB_ApplicationEntity)InputArgs.ap_InputEntity, false, false, 0, 0));
                // An earlier "ER" is never overwritten; the FWSA result code replaces the current
                // one only while it is still "OK".
                if (returnArguments.ap_ReturnCode == "OK")
                    returnArguments.ap_ReturnCode = prrArgs.ap_ReturnCode;
                // Messages from both steps are merged; if the insert result had no list, the FWSA
                // list is used as it is.
                if (returnArguments.ap_Messages != null)
                    returnArguments.ap_Messages.AddRange(prrArgs.ap_Messages);
                else returnArguments.ap_Messages = prrArgs.ap_Messages;
            }
            return returnArguments;
        }

        /*
         * Handles updating the application images in the FWAW file
         */

		/// <summary>
		/// am_Update method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
		{
            // The base update runs first, and the FWAW update is attempted only when it returned
            // "OK".
            AB_UpdateReturnArgs returnArguments = base.am_Update(InputArgs);

            if (returnArguments.ap_ReturnCode != "OK")
            {
                return returnArguments;
            }

			StringBuilder queryString = new StringBuilder();
			queryString.Append("UPDATE FWAW SET FWAW.FWAWTCIC = @ClosedImage, ");
			queryString.Append("FWAW.FWAWTOIC = @OpenImage ");
            // Only the image columns change; the row is found by the application number formatted
            // into the WHERE text, for example WHERE FWAW.FWAWAPNO = 42.
            queryString.AppendFormat("WHERE FWAW.FWAWAPNO = {0}", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);
            string queryStringTrace = queryString.ToString();
            DbConnection dbConn = null;
            DbCommand dbCommand = null;

            // Unlike am_Insert, this path never uses a caller transaction: it always opens its own
            // connection and closes it afterwards.
            if (ap_DataAccessLayerType == AB_DalType.Sql_IBM_iSeries)
            {
                dbConn = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                dbCommand = new iDB2Command(queryString.ToString(), dbConn);
            }
            else if (ap_DataAccessLayerType == AB_DalType.Ms_Sql)
            {
                dbConn = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                dbCommand = new SqlCommand(queryString.ToString(), (SqlConnection)dbConn);
            }
            AddParameter(dbCommand, "@ClosedImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ClosedImage);
            AddParameter(dbCommand, "@OpenImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).OpenImage);
            
			try
			{
                // Opens the connection only when it is not already open.
                if (dbConn.State != ConnectionState.Open)
                {
                    dbConn.Open();
                }
                int rowsUpdated = dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                // The connection is closed because this method opened it.
                dbConn.Close();
                List<AB_Message> OutMessages = new List<AB_Message>();
                // A count of zero means no FWAW row exists for this application; the result is
                // then a new "ER" result with a critical message, and the base update's result is
                // dropped.
                if (rowsUpdated < 1)
                {
                    OutMessages.Add(new AB_Message("0 Records Updated", AB_Message.MessageType.Critical));
                    return new AB_UpdateReturnArgs("ER", OutMessages);
                }
                return returnArguments;
			}
			catch (Exception exception)
			{
				// The error is reported with the statement text and the command and connection are
				// released; the exception is then rethrown, so unlike insert and delete the caller
				// receives the exception and not an "ER" result.
				AB_DataPropertyController.am_ReportError(this.ToString(), "am_Update", exception.Message + "\nQuery:\n" + queryStringTrace);
                if (dbCommand != null) dbCommand.Dispose();
                if (dbConn != null) dbConn.Close();

                throw;
			}
		}

		/// <summary>
		/// am_PermDeleteEntity method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
		{
			// The base permanent delete runs first; FWAW rows are removed only when it returned
			// "OK".
			AB_PermDeleteReturnArgs returnArguments = base.am_PermDeleteEntity(InputArgs);
			if (returnArguments.ap_ReturnCode != "OK")
			{
				return returnArguments;
			}

			StringBuilder queryString = new StringBuilder();

			// When the entity's application number is 0 the statement has no WHERE clause, so
			// every FWAW row is deleted; any other number deletes only that application's row.
			if (((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber == 0)
			{
                queryString.AppendFormat("DELETE FROM FWAW");
			}
			else
			{
                queryString.AppendFormat("DELETE FROM FWAW WHERE FWAW.FWAWAPNO = {0}",
                    ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);
			}
            DbConnection dbConn = null;
            DbCommand dbCommand = null;

            // The delete opens its own connection for either layer type and takes no caller
            // transaction.
            if (ap_DataAccessLayerType == AB_DalType.Sql_IBM_iSeries)
            {
                dbConn = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                dbCommand = new iDB2Command(queryString.ToString(), dbConn);
            }
            else if (ap_DataAccessLayerType == AB_DalType.Ms_Sql)
            {
                dbConn = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                dbCommand = new SqlCommand(queryString.ToString(), (SqlConnection)dbConn);
            }
            
			try
			{
                if (dbConn.State != ConnectionState.Open)
                {
                    dbConn.Open();
                }
                int rowsDeleted = dbCommand.ExecuteNonQuery();
                dbCommand.Dispose();
                dbConn.Close();
                List<AB_Message> OutMessages = new List<AB_Message>();
                // Zero deleted rows, for example when no FWAW row existed for that number, gives
                // an "ER" result even though the base delete has already succeeded.
                if (rowsDeleted <= 0)
                {
                    OutMessages.Add(new AB_Message("0 Records Deleted", AB_Message.MessageType.Critical));
                    return new AB_PermDeleteReturnArgs("ER", OutMessages);
                }
                return returnArguments;
			}
			catch (Exception exception)
			{
				AB_DataPropertyController.am_ReportError(this.ToString(), "am_PermDeleteEntity", exception.Message + "\nQuery:\n" + queryString.ToString());
                if (dbCommand != null) dbCommand.Dispose();
                if (dbConn != null) dbConn.Close();
				if (Debugger.IsAttached)
					Debugger.Break();
				// Errors are returned, not rethrown: code "ER" with the exception text as the
				// single message.
				return new AB_PermDeleteReturnArgs("ER", new List<AB_Message>() { new AB_Message(exception.Message) });
			}
		}

        /// <summary>
        /// Created on first use so the SystemApplication layer inherits this instance's connection
        /// parameters as they stand at that moment; later calls reuse the same object.
        /// </summary>
        private SystemApplicationDALForSQL _SysAppDal
        {
            get
            {
                // The backing field is assigned before the override call, so the property read
                // inside the block returns the new object and does not create another.
                if (__SysAppDal == null)
                {
                    __SysAppDal = new SystemApplicationDALForSQL();
                    _SysAppDal.am_ConnectionParmsManualOverride(ap_ConnectionParms, false);
                }
                return __SysAppDal;
            }
        }
        private SystemApplicationDALForSQL __SysAppDal;

		/// <summary>
		/// am_Select method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // FWAPMD returns applications with their modules: each application from the base
            // select is enriched with the modules linked to it.
            if (InputArgs.ap_View == "FWAPMD")
            {
                AB_SelectReturnArgs<AB_ApplicationEntity> resultsApp = base.am_Select(InputArgs) as AB_SelectReturnArgs<AB_ApplicationEntity>;
                // A null result, a non-OK code or an empty record set is returned as it is, with
                // no module lookups.
                if (resultsApp == null || resultsApp.ap_ReturnCode != "OK" || resultsApp.ap_RecordSet.Count == 0)
                {
                    return resultsApp;
                }
                SystemAppModDALForSQL dalSysAppMod = new SystemAppModDALForSQL();
                ModuleMDALForSQL dalModM = new ModuleMDALForSQL();
                foreach (AB_ApplicationEntity app in resultsApp.ap_RecordSet)
                {
                    // The SystemAppMod search key pairs the application number with system number
                    // 90000000.
                    SystemAppModEntity qSysAppMod = new SystemAppModEntity
                    {
                        ApplicationNumber = app.ApplicationNumber,
                        SystemNumber = 90000000
                    };
                    // Uses the GreaterEqual search method on the FWSM view with at most 25 records
                    // per application.
                    AB_SelectInputArgs<SystemAppModEntity> inputSysAppMod = new AB_SelectInputArgs<SystemAppModEntity>(
                        "FWSM", AB_SearchMethods.GreaterEqual, qSysAppMod,
                        qSysAppMod.am_BuildDefaultQuery(), 25, true);

                    AB_SelectReturnArgs<SystemAppModEntity> resultsSysAppMod = dalSysAppMod.am_Select(inputSysAppMod) as AB_SelectReturnArgs<SystemAppModEntity>;

                    // An application whose SystemAppMod lookup fails or finds nothing keeps
                    // Modules unchanged and the loop moves on.
                    if (resultsSysAppMod == null || resultsSysAppMod.ap_ReturnCode != "OK" || resultsSysAppMod.ap_RecordSet.Count == 0)
                    {
                        continue;
                    }
                    foreach (SystemAppModEntity sysAppMod in resultsSysAppMod.ap_RecordSet)
                    {
                        // Link rows without a module number are skipped, since there is no key to
                        // look up.
                        if (!sysAppMod.ModuleNumber.HasValue)
                        {
                            continue;
                        }

                        //retrieve associated Module
                        AB_ModuleEntity qMod = new AB_ModuleEntity
                        {
                            ModuleNumber = sysAppMod.ModuleNumber.Value
                        };
                        AB_SelectInputArgs<AB_ModuleEntity> inputMod = new AB_SelectInputArgs<AB_ModuleEntity>(
                            "FWMD", AB_SearchMethods.GreaterEqual, qMod,
                            qMod.am_BuildDefaultQuery(), 25, true);

                        // Each module lookup uses GreaterEqual on FWMD with at most 25 records;
                        // only a null result or an empty record set is skipped, and the return
                        // code is not checked.
                        AB_SelectReturnArgs<AB_ModuleEntity> resultsMod = dalModM.am_Select(inputMod) as AB_SelectReturnArgs<AB_ModuleEntity>;
                        if (resultsMod != null && resultsMod.ap_RecordSet.Count > 0)
                        {
                            // The collection is created only on first need, so an application with
                            // no linked modules keeps a null Modules value.
                            if (app.Modules == null)
                            {
                                app.Modules = new ObservableCollection<AB_ModuleEntity>();
                            }
                            foreach (AB_ModuleEntity module in resultsMod.ap_RecordSet)
                            {
                                // Modules are appended, so anything already in the collection
                                // stays and repeated lookups can add the same module more than
                                // once.
                                app.Modules.Add(module);
                            }
                        }
                    }
                }

                return resultsApp;
            }
            else if (InputArgs.ap_View == "FWAPV01SY")
            {
                // FWAPV01SY is answered from the SystemApplication layer; the selection entity's
                // fields are copied into a SystemApplicationEntity used as the search key.
                AB_SelectInputArgs<AB_ApplicationEntity> apsInArgs = InputArgs as AB_SelectInputArgs<AB_ApplicationEntity>;

                SystemApplicationEntity sapEntity = new SystemApplicationEntity()
                {
                    SystemNumber = apsInArgs.EntityWithSelectionParams.SystemNumber,
                    ActiveFlag = apsInArgs.EntityWithSelectionParams.ActiveFlag,
                    User = apsInArgs.EntityWithSelectionParams.User,
                    DisplaySequence = apsInArgs.EntityWithSelectionParams.DisplaySequence,
                    ApplicationNumber = apsInArgs.EntityWithSelectionParams.ApplicationNumber,
                    SequenceNumber = apsInArgs.EntityWithSelectionParams.SequenceNumber,
                };

                // Keeps the caller's count mode: a count request becomes a Count operation,
                // anything else a Select.
                AB_Query searchQuery = new AB_Query(null,
                    apsInArgs.ap_Query.ap_Count ? SqlOpperation.Count : SqlOpperation.Select);

                searchQuery.ap_Count = apsInArgs.ap_Query.ap_Count;

                // Filters on the exact active flag and system number from the selection entity, so
                // only applications linked to that system with that flag are returned.
                searchQuery.am_AddWhereClause(SystemApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", apsInArgs.EntityWithSelectionParams.ActiveFlag);
                searchQuery.am_AddWhereClause(SystemApplicationEntity.SystemNumberProperty.ap_PropertyName, "=", apsInArgs.EntityWithSelectionParams.SystemNumber);

                // Passes the caller's method, maximum count, filter and module and application
                // numbers through unchanged, so paging behaves as it would for a direct select.
                AB_SelectReturnArgs<SystemApplicationEntity> results = _SysAppDal.am_Select(new AB_SelectInputArgs<SystemApplicationEntity>("FWSAV09", InputArgs.ap_Method, sapEntity, searchQuery, InputArgs.ap_MaxCount, InputArgs.ap_Filter, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<SystemApplicationEntity>;

                ObservableCollection<AB_ApplicationEntity> apps = new ObservableCollection<AB_ApplicationEntity>();

                // Each SystemApplication row is converted by copying properties with matching
                // names into a new application entity.
                foreach (SystemApplicationEntity sae in results.ap_RecordSet)
                {
                    apps.Add(sae.am_CopyPropertiesWithCommonNames(typeof(AB_ApplicationEntity)) as AB_ApplicationEntity);
                }

                // The new result carries over the record count, return code, paging position,
                // more-records flag, completion status, layer type and messages, so the caller
                // cannot tell the data came from another layer.
                AB_SelectReturnArgs<AB_ApplicationEntity> result = new AB_SelectReturnArgs<AB_ApplicationEntity>(
                    results.ap_RecordCount, results.ap_ReturnCode, results.ap_PreviousRecord,
                    results.ap_MoreRecords, results.ap_CompletionStatus, apps)
                { ap_DataAccessLayerType = results.ap_DataAccessLayerType, ap_Messages = results.ap_Messages};
                result.ap_MoreRecords = results.ap_MoreRecords;
                result.ap_ReturnInfo = results.ap_ReturnInfo;
                return result;

            }
            return base.am_Select(InputArgs);
        }

		/// <summary>
		/// am_ProcessRequest method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			// Commands not matched here fall through to the base implementation.
			switch (InputArgs.ap_CommandID)
			{
				case "Add_Application":
                    {
                        AB_ProcessRequestInputArgs<AB_ApplicationEntity> prrInArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ApplicationEntity>;

                        //Obtain the Sequence Number for system association.
                        SystemApplicationEntity sapEntity = new SystemApplicationEntity()
                        {
                            SystemNumber = prrInArgs.EntityToProcess.SystemNumber
                        };

                        // The default query for the system number is sorted by DisplaySequence in
                        // descending order and limited to 1 record, so the single row returned has
                        // the highest display sequence for that system.
                        AB_Query sapQuery = sapEntity.am_BuildDefaultQuery();
                        sapQuery.am_AddOrderBy(SystemApplicationEntity.DisplaySequenceProperty.ap_PropertyName,
                            Sequence.Desc);

                        AB_SelectInputArgs<SystemApplicationEntity> sapSelectInArgs = new AB_SelectInputArgs<SystemApplicationEntity>(
                            "FWSMV09", AB_SearchMethods.GreaterEqual, sapEntity, sapQuery,
                            1, true);
                        AB_SelectReturnArgs<SystemApplicationEntity> sapResults = (AB_SelectReturnArgs<SystemApplicationEntity>)_SysAppDal.am_Select(sapSelectInArgs);

                        Dictionary<string, AB_ProcessRequestReturnArg> args = new Dictionary<string, AB_ProcessRequestReturnArg>();

                        // With no rows the returned SequenceNumber is "0"; with display sequences
                        // 10, 20 and 30 it would be "30". The return code and messages come from
                        // the select.
                        if (sapResults.ap_RecordSet.Count == 0)
                        {
                            args.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "0"));
                        }
                        else
                        {
                            args.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", sapResults.ap_RecordSet[0].DisplaySequence.ToString()));
                        }

                        AB_ProcessRequestReturnArgs<AB_ApplicationEntity> prrArgs = new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(
                            sapResults.ap_ReturnCode, sapResults.ap_Messages, args);

                        return prrArgs;
                    }
                case "INSERT_FWSA":
                    // Inserts the system-application link for the given application; this is the
                    // path am_Insert takes for INSERT_FWSA.
                    return _InsertSystemApplicationRecord(InputArgs.ap_InputEntity as AB_ApplicationEntity);
                case "REMOVE_FWSA":
                    {
                        AB_ProcessRequestInputArgs<AB_ApplicationEntity> prrInArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ApplicationEntity>;

                        SystemApplicationEntity sapEntity = new SystemApplicationEntity()
                        {
                            ApplicationNumber = prrInArgs.EntityToProcess.ApplicationNumber,
                            SystemNumber = prrInArgs.EntityToProcess.SystemNumber,
                            SequenceNumber = prrInArgs.EntityToProcess.SequenceNumber
                        };

                        // Deletes the single link row identified by application, system and
                        // sequence number.
                        AB_PermDeleteReturnArgs prrArgs = _SysAppDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemApplicationEntity>(sapEntity, "", "", ""));

                        // Module rows are removed only when the link delete returned "OK" with no
                        // messages and both application and system numbers are above 0.
                        if (prrArgs.ap_ReturnCode == "OK" && prrArgs.ap_Messages.Count == 0)
                        {
                            //The system application record has been removed.  Now remove all the module records...
                            if (prrInArgs.EntityToProcess.ApplicationNumber > 0 && prrInArgs.EntityToProcess.SystemNumber > 0)
                            {//BR control that Application & system is passed
                                SystemAppModDALForSQL sysAppModDal = new SystemAppModDALForSQL();
                                SystemAppModEntity sysAppModEnt = new SystemAppModEntity
                                {
                                    ApplicationNumber = prrInArgs.EntityToProcess.ApplicationNumber,
                                    SystemNumber = prrInArgs.EntityToProcess.SystemNumber
                                };
                                // The NoKeys option builds the query without the key fields, and
                                // up to 9999 SystemAppMod rows for this application and system are
                                // read.
                                AB_Query sysAppModQueryNoKeys
                                    = sysAppModEnt.am_BuildDefaultQuery(AB_BuildQueryOptions.NoKeys);

                                AB_SelectInputArgs<SystemAppModEntity> sysAppModSelInArgs = new AB_SelectInputArgs<SystemAppModEntity>(
                                    "FWSM", AB_SearchMethods.GreaterEqual, sysAppModEnt,
                                    sysAppModQueryNoKeys, 9999, true);

                                AB_SelectReturnArgs<SystemAppModEntity> sysAppModResults =
                                    sysAppModDal.am_Select(sysAppModSelInArgs) as AB_SelectReturnArgs<SystemAppModEntity>;

                                if (sysAppModResults.ap_ReturnCode == "OK" && sysAppModResults.ap_RecordSet.Count > 0)
                                {
                                    foreach (SystemAppModEntity sysAppMod in sysAppModResults.ap_RecordSet)
                                    {
                                        // Each linked module row is deleted one by one; their
                                        // results are not collected.
                                        AB_PermDeleteReturnArgs prrSysAppModArgs = sysAppModDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemAppModEntity>(sysAppMod, "", "", ""));
                                    }
                                }
                            }
                        }

                        // The reported code and messages are those of the link delete alone,
                        // whatever happened to the module rows.
                        return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(
                            prrArgs.ap_ReturnCode, prrArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(),
                            new ObservableCollection<AB_ApplicationEntity>());
                    }
                case "MassUpdateFWSA":
                    // Rewrites display sequences for a list of existing system-application links.
                    return MassUpdateFWSA(InputArgs);
            }
            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Updates every entity in the list even after a failure; the result code is that of the
        /// last failing update, or "OK" when none failed, and all failure messages are gathered.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassUpdateFWSA(AB_ProcessRequestInputArgs inArgs)
        {
            // The collection must be a List of application entities; any other collection type
            // gives null here.
            List<AB_ApplicationEntity> apsToUpdate = inArgs.ap_InputEntityCollection as List<AB_ApplicationEntity>;
            string resultCode = "OK";
            List<AB_Message> messages = new List<AB_Message>();

            foreach (AB_ApplicationEntity ape in apsToUpdate)
            {
                SystemApplicationEntity sapEntity = new SystemApplicationEntity();
                sapEntity.SystemNumber = ape.SystemNumber;
                sapEntity.ApplicationNumber = ape.ApplicationNumber;
                sapEntity.SequenceNumber = ape.SequenceNumber;
                // The key fields are set before am_AcceptChanges and DisplaySequence after it;
                // this order separates the key values from the value being updated.
                sapEntity.am_AcceptChanges();

                sapEntity.DisplaySequence = ape.DisplaySequence;
                sapEntity.am_RecordAllChangedProperties();
                AB_UpdateReturnArgs ura = _SysAppDal.am_Update(new AB_UpdateInputArgs<SystemApplicationEntity>(sapEntity, "", "", ""));

                // For example, with three entities where only the second returns "ER", the first
                // and third are still updated and the result is "ER" with the second one's
                // messages.
                if (ura.ap_ReturnCode != "OK")
                {
                    resultCode = ura.ap_ReturnCode;
                    messages.AddRange(ura.ap_Messages);
                }
            }

            return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(
                resultCode, messages, new Dictionary<string, AB_ProcessRequestReturnArg>(),
                new ObservableCollection<AB_ApplicationEntity>());
        }

        /// <summary>
        /// Copies the properties with matching names from the application entity into a
        /// SystemApplicationEntity and inserts it through the shared SystemApplication layer.
        /// </summary>
        private AB_ProcessRequestReturnArgs _InsertSystemApplicationRecord(AB_ApplicationEntity inputEntity)
        {
            SystemApplicationEntity sapEntity = inputEntity.am_CopyPropertiesWithCommonNames(typeof(SystemApplicationEntity)) as SystemApplicationEntity;

            AB_InsertReturnArgs prrArgs = _SysAppDal.am_Insert(new AB_InsertInputArgs<SystemApplicationEntity>(sapEntity, "", "", ""));

            // Only the insert's code and messages are passed back, with an empty argument
            // dictionary and an empty entity collection.
            return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(
                prrArgs.ap_ReturnCode, prrArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(),
                new ObservableCollection<AB_ApplicationEntity>());
        }

		/// <summary>
		/// am_BatchInsert method <para />
		///  <para />
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
		{
			try
			{
				// Each entity with a null User gets an empty string before the base batch insert
				// runs.
				foreach (AB_ApplicationEntity entity in InputArgs.ap_InputCollection)
				{
					if (entity.User == null)
						entity.User = string.Empty;
				}
			}
			catch (Exception exception) {
				// A failure while preparing the entities is only logged; the batch insert still
				// runs with whatever entities were changed before the failure.
				AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name,
				AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name,
				exception.ToString());
			}
			return base.am_BatchInsert(InputArgs);
		}
    }
}
