/*
 * Handles System records by adding work around the generic base DAL. After the base insert or
 * update returns "OK", it writes six component columns to the FWSW table through a command built
 * for the configured provider, either IBM i or SQL Server. A permanent delete goes on to remove
 * FWSW rows, system-application links, system-module links, remarks, option references and option
 * user values. A static constructor builds one shared data map container, and each instance adopts
 * it when the base asks for parent properties. Select ordering is adjusted by view name, and two
 * process-request commands return active systems linked to an application or a module.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkDataAccessLayer;
using NORSAVAN.RemarkDataEntity;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.SystemMDataMaps;
using IBM.Data.DB2.iSeries;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel.Activation;
using System.Text;

namespace NORSAVAN.SystemMDataAccessLayer
{
    /// <summary>
    /// CRUD class for processing System records.
    /// </summary>

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemMDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_SystemEntity>, ISystemMDALServiceContract

    {
        #region Initialize

        //----------------------------------
        // Static Elements of Service
        //----------------------------------
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Map definitions for this entity, merged once in the static constructor into
        /// _DataMapContainer.
        /// </summary>
        protected static SystemMMaps _SystemMMaps = new SystemMMaps();
        private static AB_ILogger _Logger;
        /// <summary>
        /// Runs once, before the first use of the type. It gets the logger first and then builds
        /// the shared map container that every instance reuses.
        /// </summary>
        static SystemMDALForSQL()
        {
            _Logger = AB_LoggerFactory.am_GetLogger();

            RG_StaticInitialize();
        }
        private static void RG_StaticInitialize()
        {
            // Builds the container once. All instances then share this single object through
            // RG_SetParentProperties rather than rebuilding maps per instance.
            _DataMapContainer = am_MergeMaps(_SystemMMaps, null);



        }
        private void RG_SetParentProperties()
        {
            // Points the instance at the static container, so every SystemMDALForSQL instance
            // resolves fields through the same maps.
            ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Adds ORDER BY columns based on the requested view name and leaves the query unchanged
        /// for any other view. The order of am_AddOrderBy calls sets sort priority: for FWSYV05,
        /// rows sort by ActiveFlag first, and SystemName only breaks ties within the same flag.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWSYV05":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Assending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemName", Sequence.Assending);
                    break;

                case "FWSYV06":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Assending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemDescription", Sequence.Assending);
                    break;

                case "FWSYV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Assending);
                    break;

            }

            return inputArgs;
        }

        #endregion

        #region Parent Properties

        protected override void am_SetParentProperties()
        {
            //
            // configure the derived properties for the AB parents
            //
            RG_SetParentProperties();
        }

        #endregion

        /// <summary>
        /// Returns the base connection parameters unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms retVal = base.am_SetDatabaseParms();

            return retVal;
        }



        /// <summary>
        /// The base insert runs first, and its output entity is carried into the result. Only when
        /// it returns "OK" is the matching FWSW extension row inserted, using the same
        /// SystemNumber. The result is "OK" only if exactly one extension row was written.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs retVal = base.am_Insert(InputArgs);

            if (retVal.ap_ReturnCode != "OK")
            {
                return retVal;
            }

            String sqlString = "INSERT INTO FWSW (FWSW.FWSWSCTY, FWSW.FWSWSWCM, FWSW.FWSWIMGE, FWSW.FWSWINCM, FWSW.FWSWNVCM, FWSW.FWSWSYNO) " +
                    "VALUES (@SecurityComponent, @HelpAboutSplashComponent, @ImageComponent, @InitializationComponent, @NavigatorComponent, @SystemNumber)";

            // When the caller passes a transaction, its connection is used so the extension insert
            // commits or rolls back with that transaction. Otherwise the handler's own connection
            // is used.
            var conn = InputArgs.ap_TransactionObject != null ? InputArgs.ap_TransactionObject.ap_Connection : base.ap_SQLHandler.ap_Connection;

            DbCommand insertCommand = null;
            // The command class must match the connection's provider, which is why the connection
            // is cast to iDB2Connection or SqlConnection in each branch.
            if (ap_DataAccessLayerType == AB_DalType.IBMiClassic)
            {
                insertCommand = new iDB2Command(sqlString, (iDB2Connection)conn);
            }
            else if (ap_DataAccessLayerType == AB_DalType.SqlServer)
            {
                insertCommand = new SqlCommand(sqlString, (SqlConnection)conn);
            }
            // A command on a connection with an open local transaction must have its Transaction
            // set; SqlClient, for example, throws if it is missing.
            if (InputArgs.ap_TransactionObject != null)
                insertCommand.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                _AddSystemParameters(insertCommand, (AB_SystemEntity)InputArgs.ap_InputEntity);

                int insertRecordCount = insertCommand.ExecuteNonQuery();

                // The connection is closed only when this method owns it. A caller's transaction
                // connection stays open so the caller can commit or roll back.
                if (InputArgs.ap_TransactionObject == null)
                    conn.Close();

                var logList = new List<AB_Message>();

                // The affected-row count decides the result. For example, 1 gives "OK", 2 gives
                // "ER" with "More than 1 Record Inserted", and 0 gives "ER" with "0 Records
                // Inserted"; both error cases still carry the base output entity.
                if (insertRecordCount == 1)
                {
                    return new AB_InsertReturnArgs<AB_SystemEntity>("OK", logList, (AB_SystemEntity)retVal.ap_OutputEntity) { ap_DataAccessLayerType = retVal.ap_DataAccessLayerType };
                }
                else if (insertRecordCount > 1)
                {
                    logList.Add(new AB_Message("More than 1 Record Inserted"));
                    return new AB_InsertReturnArgs<AB_SystemEntity>("ER", logList, (AB_SystemEntity)retVal.ap_OutputEntity) { ap_DataAccessLayerType = retVal.ap_DataAccessLayerType };
                }
                else
                {
                    logList.Add(new AB_Message("0 Records Inserted"));
                    return new AB_InsertReturnArgs<AB_SystemEntity>("ER", logList, (AB_SystemEntity)retVal.ap_OutputEntity) { ap_DataAccessLayerType = retVal.ap_DataAccessLayerType };
                }
            }
            catch (Exception ex)
            {
                // Reports the message together with the SQL text. The exception is not rethrown:
                // the method returns "ER" with no output entity, and pauses first only when a
                // debugger is attached.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Insert", ex.Message + "\nQuery:\n" + sqlString);

                if (InputArgs.ap_TransactionObject == null)
                    conn?.Close();

                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }

                var logList = new List<AB_Message>();
                logList.Add(new AB_Message("0 Records Inserted"));
                return new AB_InsertReturnArgs("ER", logList);
            }
            finally
            {
                // The command is disposed on every path, including early returns from inside the
                // try block.
                insertCommand?.Dispose();
            }

        }

        /// <summary>
        /// The base update runs first, then the FWSW component columns are updated for the row
        /// whose FWSWSYNO equals the entity's SystemNumber. This method always uses the handler's
        /// connection and opens and closes it itself.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {

            AB_UpdateReturnArgs retVal = base.am_Update(InputArgs);

            if (retVal.ap_ReturnCode != "OK")
            {
                return retVal;
            }

            String sqlString = "UPDATE FWSW SET FWSW.FWSWSCTY = @SecurityComponent, " +
                                               "FWSW.FWSWSWCM = @HelpAboutSplashComponent, " +
                                               "FWSW.FWSWIMGE = @ImageComponent, " +
                                               "FWSW.FWSWINCM = @InitializationComponent, " +
                                               "FWSW.FWSWNVCM = @NavigatorComponent" +
                                         " WHERE FWSW.FWSWSYNO = @SystemNumber";

            DbConnection conn = null;
            DbCommand updateCommand = null;

            if (ap_DataAccessLayerType == AB_DalType.IBMiClassic)
            {
                conn = base.ap_SQLHandler.ap_Connection;
                updateCommand = new iDB2Command(sqlString, (iDB2Connection)conn);
            }
            else if (ap_DataAccessLayerType == AB_DalType.SqlServer)
            {
                conn = base.ap_SQLHandler.ap_Connection;
                updateCommand = new SqlCommand(sqlString, (SqlConnection)conn);
            }

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                _AddSystemParameters(updateCommand, (AB_SystemEntity)InputArgs.ap_InputEntity);

                // SystemNumber feeds the WHERE clause here, so the row count reflects how many
                // FWSW rows carry that number.
                int updateRecordCount = updateCommand.ExecuteNonQuery();

                conn.Close();

                var logList = new List<AB_Message>();

                // For example, a count of 1 gives "OK", 2 gives "ER" with "More than 1 Record
                // Updated", and 0, when no FWSW row exists for that system, gives "ER" with "0
                // Records Updated".
                if (updateRecordCount == 1)
                {
                    return new AB_UpdateReturnArgs("OK", logList);
                }
                else if (updateRecordCount > 1)
                {
                    logList.Add(new AB_Message("More than 1 Record Updated"));
                    return new AB_UpdateReturnArgs("ER", logList);
                }
                else
                {
                    logList.Add(new AB_Message("0 Records Updated"));
                    return new AB_UpdateReturnArgs("ER", logList);
                }
            }
            catch (Exception ex)
            {
                // After reporting and closing, the exception is rethrown, unlike am_Insert, which
                // converts failures into an "ER" result.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Update", ex.Message + "\nQuery:\n" + sqlString);
                conn?.Close();

                throw;
            }
            finally
            {
                updateCommand?.Dispose();
            }
        }

        /// <summary>
        /// The parameter names match the placeholders in both the insert and update SQL, so one
        /// helper serves both commands. SystemNumber is a column value on insert and the key on
        /// update.
        /// </summary>
        private static void _AddSystemParameters(DbCommand command, AB_SystemEntity entity)
        {
            _AddParameter(command, "@SecurityComponent", entity.SecurityComponent);
            _AddParameter(command, "@HelpAboutSplashComponent", entity.HelpAboutSplashComponent);
            _AddParameter(command, "@ImageComponent", entity.ImageComponent);
            _AddParameter(command, "@InitializationComponent", entity.InitializationComponent);
            _AddParameter(command, "@NavigatorComponent", entity.NavigatorComponent);
            _AddParameter(command, "@SystemNumber", entity.SystemNumber);
        }

        /// <summary>
        /// Creates the parameter through the command itself so it matches the provider type. Its
        /// type is inferred from the value.
        /// </summary>
        private static void _AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null component becomes an empty string, so a null SecurityComponent is stored as
            // '' rather than as a database null.
            parameter.Value = value ?? String.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// This method will remove all Security Module Systems records associated with this System record.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // The key is read from the input entity and kept before the base delete runs, and it
            // drives every delete that follows.
            int id2Delete = ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber;

            AB_PermDeleteReturnArgs retVal = base.am_PermDeleteEntity(InputArgs);

            if (retVal.ap_ReturnCode != "OK")
            {
                return retVal;
            }

            StringBuilder sqlStringBld = new StringBuilder();

            // A SystemNumber of 0 produces "DELETE FROM FWSW" with no WHERE clause, which removes
            // every FWSW row. A value of 42 produces "DELETE FROM FWSW WHERE FWSW.FWSWSYNO = 42".
            if (id2Delete == 0)
            {
                sqlStringBld.AppendFormat("DELETE FROM FWSW");
            }
            else
            {
                sqlStringBld.AppendFormat("DELETE FROM FWSW WHERE FWSW.FWSWSYNO = {0}", id2Delete);
            }

            DbConnection conn = null;
            DbCommand deleteCommand = null;

            if (ap_DataAccessLayerType == AB_DalType.IBMiClassic)
            {
                conn = base.ap_SQLHandler.ap_Connection;
                deleteCommand = new iDB2Command(sqlStringBld.ToString(), (iDB2Connection)conn);
            }
            else if (ap_DataAccessLayerType == AB_DalType.SqlServer)
            {
                conn = base.ap_SQLHandler.ap_Connection;
                deleteCommand = new SqlCommand(sqlStringBld.ToString(), (SqlConnection)conn);
            }

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // Finding no FWSW row is not an error: a message is recorded and the delete
                // continues.
                int updateRecordCount = deleteCommand.ExecuteNonQuery();

                conn.Close();

                var logList = new List<AB_Message>();

                if (updateRecordCount == 0)
                {
                    logList.Add(new AB_Message("0 Extension Records Deleted"));
                }

                //
                // Delete Application Systems for this Security System
                //
                SystemApplicationDALForSQL systemAppDal = new SystemApplicationDALForSQL();

                // The child DAL receives this DAL's connection parameters so the delete reaches
                // the same database.
                systemAppDal.am_ConnectionParmsManualOverride(base.ap_ConnectionParms, false);

                // The select entity carries only the system number being deleted. Each matching
                // FWSA record is then permanently deleted through the child DAL.
                SystemApplicationEntity selaEntity = new SystemApplicationEntity() { SystemNumber = id2Delete };

                AB_SelectInputArgs<SystemApplicationEntity> selectInputArgs = new AB_SelectInputArgs<SystemApplicationEntity>("FWSA", AB_SearchMethods.BeginWith, selaEntity,

                                                                                            selaEntity.am_BuildDefaultQuery());

                AB_SelectReturnArgs sarRetvals = systemAppDal.am_Select(selectInputArgs);

                foreach (SystemApplicationEntity item in sarRetvals.ap_OutputRecords)
                {
                    AB_PermDeleteInputArgs<SystemApplicationEntity> pdEntity = new AB_PermDeleteInputArgs<SystemApplicationEntity>(item, "", "", "");

                    // Per-record results are not checked, so a failed child delete does not stop
                    // the loop or change this method's result.
                    AB_PermDeleteReturnArgs permDeleteRetvals = systemAppDal.am_PermDeleteEntity(pdEntity);
                }

                //
                // Delete System Module records for this application system
                //
                SystemAppModDALForSQL systemAppModDal = new SystemAppModDALForSQL();

                systemAppModDal.am_ConnectionParmsManualOverride(base.ap_ConnectionParms, false);

                SystemAppModEntity selEntity = new SystemAppModEntity() { SystemNumber = ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber };

                // This query is built with BypassCpHandling, unlike the FWSA query above. The
                // SystemNumber comes from the input entity, the same value as id2Delete.
                AB_SelectInputArgs<SystemAppModEntity> selectInputArgsModule = new AB_SelectInputArgs<SystemAppModEntity>("FWSM", AB_SearchMethods.BeginWith, selEntity,

                                                                                    selEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.BypassCpHandling));

                AB_SelectReturnArgs sarRetvalsModule = systemAppModDal.am_Select(selectInputArgsModule);

                foreach (SystemAppModEntity item in sarRetvalsModule.ap_OutputRecords)
                {
                    AB_PermDeleteInputArgs<SystemAppModEntity> pdmEntity = new AB_PermDeleteInputArgs<SystemAppModEntity>(item, "", "", "");

                    AB_PermDeleteReturnArgs permDeleteRetvalsModule = systemAppModDal.am_PermDeleteEntity(pdmEntity);
                }

                StringBuilder sqlStringRemarks = new StringBuilder();

                // Removes FWBR rows of type 'SYSTEM' that refer to this system number.
                if (((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber >= 0)
                {
                    sqlStringRemarks.AppendFormat("DELETE FROM FWBR WHERE FWBR.FWBRRFNO = {0} and FWBR.FWBRTYPE = 'SYSTEM'", ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber);
                }

                // Runs through this DAL's own SQL handler rather than a separate connection.
                ap_SQLHandler.am_ExecuteSql(sqlStringRemarks.ToString());

                // When the key DATA_MANAGEMENT_TOOL is present, whatever its value, the method
                // returns here. It skips the remark entity, option reference and option user value
                // deletes.
                if (InputArgs.ap_MiscellaneousInputParameters != null && InputArgs.ap_MiscellaneousInputParameters.ContainsKey("DATA_MANAGEMENT_TOOL"))
                {
                    return new AB_PermDeleteReturnArgs("OK", logList);
                }

                var remarkDal = new RemarkDALForSQL();

                remarkDal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms, false);

                // Remarks are matched by the system entity's unique name and key, not by the
                // system number.
                var remarkSel = new RemarkEntity()
                {
                    FileObjectName = ((AB_SystemEntity)InputArgs.ap_InputEntity).ap_UniqueName,
                    FileObjectKey = ((AB_SystemEntity)InputArgs.ap_InputEntity).ap_UniqueKey
                };

                // The select result is cast to the generic return type so each record can be
                // handed back as a RemarkEntity.
                var remarkSelInpArgs = new AB_SelectInputArgs<RemarkEntity>("FWRK", AB_SearchMethods.BeginWith, remarkSel, 
                                                                        remarkSel.am_BuildDefaultQuery(AB_BuildQueryOptions.BypassCpHandling), Int32.MaxValue, true);

                var remarkSelRetargs = remarkDal.am_Select(remarkSelInpArgs) as AB_SelectReturnArgs<RemarkEntity>;

                foreach (var item in remarkSelRetargs.ap_OutputRecords)
                {
                    var pdi = new AB_PermDeleteInputArgs<RemarkEntity>(item, "", "", "");
                    var pdo = remarkDal.am_PermDeleteEntity(pdi);
                }

                // Option references are deleted through an instance resolved by dependency
                // injection. A failure is logged as a warning only, and the method still returns
                // "OK".
                var optRef = AB_DependencyInjector.am_GetBpInstance<AB_OptionRefEntity>();

                var oref = new AB_PermDeleteInputArgs<AB_OptionRefEntity>(new AB_OptionRefEntity() { ReferenceType = "System", ReferenceKey = id2Delete }, "", "", "");

                var commentArgs = optRef.am_DeleteService(oref);

                _LogWarningIfError(commentArgs, "am_PermDeleteEntity - Del Option Ref", $"Error cascading delete of Option Reference records when deleting system {id2Delete}");

                var optValue = AB_DependencyInjector.am_GetBpInstance<AB_OptionUserValueEntity>();

                var ouq = new AB_Query();
                // Option user values are removed by a where clause on the SystemID property rather
                // than by loading each record.
                ouq.am_AddWhereClause(AB_OptionUserValueEntity.SystemIDProperty.ap_PropertyName, "=", id2Delete);
                var ouv = new AB_PermDeleteInputArgs<AB_OptionUserValueEntity>() { ap_Query = ouq };
                var optValArgs = optValue.am_DeleteService(ouv);

                _LogWarningIfError(optValArgs, "am_PermDeleteEntity - Del Option User Value", $"Error cascading delete of Option User Value records when deleting system {id2Delete}");

                return new AB_PermDeleteReturnArgs("OK", logList);
            }
            catch (Exception ex)
            {
                // The error report always includes the FWSW delete SQL, even when the exception
                // comes from a later cascade step. The exception is then rethrown.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_PermDeleteEntity", ex.Message + "\nQuery:\n" + sqlStringBld.ToString());
                conn?.Close();

                throw;
            }

        }

        /// <summary>
        /// Writes a warning when the result is null or not "OK". The result's message texts are
        /// joined with "; " and appended right after Message. For example, Message "X" with
        /// messages "a" and "b" logs "Xa; b".
        /// </summary>
        private void _LogWarningIfError(AB_ReturnArgsBase retArgs, string Location, string Message)
        {
            if (retArgs == null || retArgs.ap_ReturnCode != "OK")
            {
                string msgExtra = Message ?? String.Empty;
                if (retArgs != null && retArgs.ap_Messages != null)
                    msgExtra += String.Join("; ", retArgs.ap_Messages.Select(m => m.Text));
                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Warn, Location, msgExtra);
            }
        }

        /// <summary>
        /// Dispatches the two command IDs handled here and passes every other command to the base.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "GetSystemsforApplication":
                    return _GetSystemsforApplication(InputArgs);
                case "GetSystemsforModule":
                    return _GetSystemsforModule(InputArgs);
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        /// <summary>
        /// The input XML is converted to an application number. The method selects up to 9999
        /// active ("A") rows from view FWSAV09 for that application and copies each into an
        /// AB_SystemEntity. It returns the select's return code and messages with the copied
        /// collection.
        /// </summary>
        public AB_ProcessRequestReturnArgs _GetSystemsforApplication(AB_ProcessRequestInputArgs inpArgs)
        {
            var dal = new NORSAVAN.SystemApplicationDataAccessLayer.SystemApplicationDALForSQL();
            var sae = new NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity()
            {
                ActiveFlag = "A",
                ApplicationNumber = inpArgs.ap_InputXML.am_ToInteger()
            };

            var sar = new AB_Query();

            // The where clauses use the entity's mapped property names, so the filter follows the
            // data map rather than raw column names.
            sar.am_AddWhereClause(SystemApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", sae.ActiveFlag);
            sar.am_AddWhereClause(SystemApplicationEntity.ApplicationNumberProperty.ap_PropertyName, "=", sae.ApplicationNumber);

            var selArr = dal.am_Select(new AB_SelectInputArgs<SystemApplicationEntity>("FWSAV09", AB_SearchMethods.BeginWith, sae, sar, 9999)) as AB_SelectReturnArgs<SystemApplicationEntity>;

            var outCol = new System.Collections.ObjectModel.ObservableCollection<AB_SystemEntity>();
            foreach (var item in selArr.ap_RecordSet)
            {
                // Only properties whose names match on both types are copied. Any others stay at
                // their AB_SystemEntity defaults.
                outCol.Add(item.am_CopyPropertiesWithCommonNames(typeof(AB_SystemEntity)) as AB_SystemEntity);
            }

            var selRet = new AB_ProcessRequestReturnArgs<AB_SystemEntity>(selArr.ap_ReturnCode, selArr.ap_Messages, null, outCol);

            return selRet;
        }

        /// <summary>
        /// Works like _GetSystemsforApplication, but filters active rows in view FWSMV09 by module
        /// number taken from the input XML.
        /// </summary>
        public AB_ProcessRequestReturnArgs _GetSystemsforModule(AB_ProcessRequestInputArgs inpArgs)
        {
            var dal = new NORSAVAN.SystemAppModDataAccessLayer.SystemAppModDALForSQL();
            var sae = new NORSAVAN.SystemAppModDataEntity.SystemAppModEntity()
            {
                ActiveFlag = "A",
                ModuleNumber = inpArgs.ap_InputXML.am_ToInteger()
            };

            var sar = new AB_Query();

            sar.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", sae.ActiveFlag);
            sar.am_AddWhereClause(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, "=", sae.ModuleNumber);

            var selArr = dal.am_Select(new AB_SelectInputArgs<SystemAppModEntity>("FWSMV09", AB_SearchMethods.BeginWith, sae, sar, 9999)) as AB_SelectReturnArgs<SystemAppModEntity>;

            var outCol = new System.Collections.ObjectModel.ObservableCollection<AB_SystemEntity>();
            foreach (var item in selArr.ap_RecordSet)
            {
                // Each SystemAppModEntity row is copied into an AB_SystemEntity by matching
                // property names.
                outCol.Add(item.am_CopyPropertiesWithCommonNames(typeof(AB_SystemEntity)) as AB_SystemEntity);
            }

            var selRet = new AB_ProcessRequestReturnArgs<AB_SystemEntity>(selArr.ap_ReturnCode, selArr.ap_Messages, null, outCol);

            return selRet;
        }
    }
}
