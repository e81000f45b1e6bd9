/*
 * Saves event-log entities as rows of table FWJE, using either a SQL Server or a DB2 for i command
 * depending on the layer's configured DAL type, and adds a fixed sort order to selects from the
 * FWJE view. The static constructor builds the event-log maps once and merges them into a
 * container shared by every instance, and am_SetParentProperties hands that container to the base
 * class. am_Insert sends each insert to one of two private helpers and turns any exception into an
 * "ER" result. Each helper opens its own connection with the caller's credentials, runs one INSERT
 * and disposes the connection.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using IBM.Data.DB2.iSeries;
using NORSAVAN.EventLogDataMaps;

namespace NORSAVAN.EventLogDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class EventLogDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_EventLogEntity>, IEventLogDALServiceContract
    {
        /// <summary>
        /// Shared by all instances; it is assigned once in the static constructor and only read
        /// afterwards.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static EventLogMaps _EventLogMaps;

        static EventLogDALForSQL()
        {
            // _EventLogMaps must be created before RG_StaticInitialize runs, because the merge
            // reads it; in the reverse order null would be merged.
            _EventLogMaps = new EventLogMaps();
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            // Points this instance at the static merged container, so instances do not each build
            // their own maps.
            RG_SetParentProperties();
        }
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Passes the base result through unchanged.
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Only the "FWJE" view is changed; any other view name returns the same inputArgs
        /// untouched.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string viewName = inputArgs.ap_View;
            switch (viewName)
            {
                case "FWJE":
                    {
                        // Two sort keys are added to the query in order: CreateTimestamp
                        // descending, then the literal column name "EventID" ascending.
                        inputArgs.ap_Query.am_AddOrderBy(AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName, Sequence.Descending);
                        inputArgs.ap_Query.am_AddOrderBy("EventID", Sequence.Ascending);
                        break;
                    }
                default:
                    break;
            }
            return inputArgs;
        }
        private static void RG_StaticInitialize()
        {
            // Passing a null list means the container holds only the event-log maps.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_EventLogMaps, (List<AB_DataMaps>)null);
        }
        private void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Starts as "OK" and stays "OK" when the DAL type matches neither case, since the
            // default branch writes nothing.
            AB_InsertReturnArgs returnArgs = new AB_InsertReturnArgs() { ap_ReturnCode = "OK" };
            try
            {
                switch ((AB_DalType)this.ap_DataAccessLayerType)
                {
                    case AB_DalType.MSSQL:
                        // The `as` cast yields null when the input entity is not an
                        // AB_EventLogEntity; the helper's first property read then throws, and the
                        // catch below reports that as "ER".
                        _MSSQLInsertWithoutLogging(InputArgs.ap_InputEntity as AB_EventLogEntity, InputArgs.ap_UserID, InputArgs.ap_Password);
                        break;
                    case AB_DalType.DB2:
                        _DB2InsertWithoutLogging(InputArgs.ap_InputEntity as AB_EventLogEntity, InputArgs.ap_UserID, InputArgs.ap_Password);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The result carries only the exception message; the exception is not rethrown.
                returnArgs = new AB_InsertReturnArgs("ER", new List<AB_Message>() { new AB_Message(ex.Message) });

            }
            return returnArgs;
        }

        private void _MSSQLInsertWithoutLogging(AB_EventLogEntity entityToInsert, string userName, string password)
        {
            // For the MSSQL type, am_Connect must return a SqlConnection, because the `as` cast
            // below gives the command a null connection otherwise.
            using (DbConnection connection = this.ap_SQLHandler.am_Connect(userName, password))
            {
                using (SqlCommand command = new SqlCommand("INSERT INTO FWJE (FWJEID ,FWJEJLUSID ,FWJEJLJBNO ,FWJEJLJBNM ,FWJEJLONDT ,FWJEJLONTM ,FWJEMD ,FWJELVL ,FWJELOC ,FWJEMSG ,FWJEEID ,FWJECAT ,FWJECRUS ,FWJECRDT) " +
                    @" VAlUES (@FWJEID ,@FWJEJLUSID ,@FWJEJLJBNO ,@FWJEJLJBNM ,@FWJEJLONDT ,@FWJEJLONTM ,@FWJEMD ,@FWJELVL ,@FWJELOC ,@FWJEMSG ,@FWJEEID ,@FWJECAT ,@FWJECRUS ,@FWJECRDT)", connection as SqlConnection
                ))
                {
                    command.Parameters.AddWithValue("FWJEID", entityToInsert.EventID);
                    command.Parameters.AddWithValue("FWJEJLUSID", entityToInsert.JobUserID);
                    command.Parameters.AddWithValue("FWJEJLJBNO", entityToInsert.JobNumber);
                    command.Parameters.AddWithValue("FWJEJLJBNM", entityToInsert.JobName);
                    command.Parameters.AddWithValue("FWJEJLONDT", entityToInsert.JobDate);
                    command.Parameters.AddWithValue("FWJEJLONTM", entityToInsert.JobTime);
                    command.Parameters.AddWithValue("FWJEMD", entityToInsert.Module);
                    command.Parameters.AddWithValue("FWJELVL", entityToInsert.SeverityLevel);
                    command.Parameters.AddWithValue("FWJELOC", entityToInsert.Location);
                    command.Parameters.AddWithValue("FWJEMSG", entityToInsert.Message);
                    command.Parameters.AddWithValue("FWJEEID", entityToInsert.EventViewerID);
                    command.Parameters.AddWithValue("FWJECAT", entityToInsert.EventCategory);
                    command.Parameters.AddWithValue("FWJECRUS", entityToInsert.CreateUser);
                    command.Parameters.AddWithValue("FWJECRDT", entityToInsert.CreateTimestamp);
                    // SqlClient treats a parameter whose Value is null as not supplied and fails
                    // the command, so each null is swapped for DBNull.Value before execution.
                    foreach (SqlParameter param in command.Parameters)
                    {
                        if (param.Value == null)
                        {
                            param.Value = DBNull.Value;
                        }
                    }
                    // Inserts a single row; the affected-row count is ignored, and any database
                    // error goes up to am_Insert.
                    command.ExecuteNonQuery();
                }
            }
        }

        private void _DB2InsertWithoutLogging(AB_EventLogEntity entityToInsert, string userName, string password)
        {
            // Uses the same credentials passed into am_Insert; for the DB2 type the handler's
            // connection must be an iDB2Connection for the cast below.
            using (DbConnection connection = this.ap_SQLHandler.am_Connect(userName, password))
            {
                using (iDB2Command command = new iDB2Command(@"INSERT INTO FWJE (FWJEID ,FWJEJLUSID ,FWJEJLJBNO ,FWJEJLJBNM ,FWJEJLONDT ,FWJEJLONTM ,FWJEMD ,FWJELVL ,FWJELOC ,FWJEMSG ,FWJEEID ,FWJECAT ,FWJECRUS ,FWJECRDT) " +
                    @" VAlUES (@FWJEID ,@FWJEJLUSID ,@FWJEJLJBNO ,@FWJEJLJBNM ,@FWJEJLONDT ,@FWJEJLONTM ,@FWJEMD ,@FWJELVL ,@FWJELOC ,@FWJEMSG ,@FWJEEID ,@FWJECAT ,@FWJECRUS ,@FWJECRDT)", connection as iDB2Connection
                ))
                {
                    // The (object) cast lets ?? combine the property's own type with DBNull.Value,
                    // so a null property is stored as a database null.
                    command.Parameters.AddWithValue("FWJEID", (object)entityToInsert.EventID ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEJLUSID", (object)entityToInsert.JobUserID ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEJLJBNO", (object)entityToInsert.JobNumber ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEJLJBNM", (object)entityToInsert.JobName ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEJLONDT", (object)entityToInsert.JobDate ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEJLONTM", (object)entityToInsert.JobTime ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEMD", (object)entityToInsert.Module ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJELVL", (object)entityToInsert.SeverityLevel ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJELOC", (object)entityToInsert.Location ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEMSG", (object)entityToInsert.Message ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJEEID", (object)entityToInsert.EventViewerID ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJECAT", (object)entityToInsert.EventCategory ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJECRUS", (object)entityToInsert.CreateUser ?? DBNull.Value);
                    command.Parameters.AddWithValue("FWJECRDT", (object)entityToInsert.CreateTimestamp ?? DBNull.Value);
                    foreach (iDB2Parameter param in command.Parameters)
                    {
                        if (param.Value == null)
                        {
                            param.Value = DBNull.Value;
                        }
                    }
                    // Runs the single INSERT; exceptions are not caught here and become the "ER"
                    // result in am_Insert.
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
