/*
 * Supplies the data-access framework with the event log's data maps, a sort order for the FWJE
 * view, and a hand-written insert. The static constructor builds one map container from
 * EventLogMaps, and each instance points the base class at it through am_SetParentProperties.
 * am_OverRideView adds ORDER BY terms when the requested view is FWJE. am_Insert skips the generic
 * map-driven insert: it branches on ap_DataAccessLayerType, runs a parameterized INSERT into FWJE
 * through either a SQL Server or a DB2 for i command, and turns any exception into an "ER" result
 * instead of throwing.
 */
namespace NORSAVAN.EventLogDataAccessLayer
{
    #region system usings
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Data.SqlClient;
    using System.Data.Common;
	using IBM.Data.DB2.iSeries;
    #endregion system usings

    #region application namespace usings
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.DataController;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	using NORSAVAN.EventLogDataMaps;
    #endregion application namespace usings
    /// <summary>
    /// Data Access Layer for Entity Class, AB_EventLogEntity. 
    /// </summary>
    /// <remarks>The generic methods use the Data Map defined in EventLogMaps.
    /// Inserts are written directly to the FWJE table without logging.
    /// </remarks>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class EventLogDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_EventLogEntity>, IEventLogDALServiceContract
    {

        #region private static fields and RG_StaticInitialize
        // The container for the maps used for this entity class.
        protected static AB_DataMapContainer _DataMapContainer;

		// The Data Maps defined in EventLogMaps.
		protected static EventLogMaps _EventLogMaps;


		/// <summary>
		/// The merge reads _EventLogMaps, so this must run after that field is assigned; the static
		/// constructor keeps that order.
		/// </summary>
		private static void RG_StaticInitialize()
        {
            // Merges this class's maps into the static container; no other maps are merged.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_EventLogMaps, null);
        }
        #endregion private static fields
        

        #region private instance field and RG_SetParentProperties
        /// <summary>
        /// Sets the parent's Data Map container to the static copy of this class.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // The static constructor has already filled _DataMapContainer, because the runtime
            // runs it before any instance is created.
            ap_DataMapContainer = _DataMapContainer;
        }
        #endregion private instance field


        /// <summary>
        /// AM_OverrideView -finds and sorts events.
        /// </summary>
        /// <param name="inputArgs">contains all the ORDER BY stuff, Predicate conditions, and other Querification.</param>
        /// <returns>modidified AB_SelectInputArgs</returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // The view name is matched exactly and case-sensitively, so any other view, or a null
            // view, passes through with no ordering added.
            switch (inputArgs.ap_View)
            {

                case "FWJE":
                    // Newest events come first, sorted by create timestamp descending. For
                    // example, timestamps 10:05 and 10:01 return the 10:05 row first.
                    inputArgs.ap_Query.am_AddOrderBy(AB_EventLogEntity.CreateTimestampProperty.ap_PropertyName,
                        Sequence.Descending);
                    // EventID ascending breaks ties between rows with the same timestamp, so IDs 7
                    // and 3 at one instant return 3 first. The name is a literal string, so
                    // renaming the EventID property would not update this sort term.
                    inputArgs.ap_Query.am_AddOrderBy("EventID",
                        Sequence.Ascending);
                    break;
            }
            // The same args object is returned after being changed in place.
            return inputArgs;
        }

		#region DAL Constructors, am_SetParentProperties, am_InsertWithoutLogging, am_SetDatabaseParms
        /// <summary>
        /// Static constructor of EventLogDALForSQL. Instantiates the Data Maps and builds the
        /// static Data Map container shared by all instances.
        /// </summary>
        static EventLogDALForSQL()
        {
            // Instantiate the maps.
            _EventLogMaps = new EventLogMaps();

            // Once the Maps are instantiated, then create the static DataMapContainer 
            RG_StaticInitialize();
        }


        /// <summary>
        /// A required ovverride from the parent that sets the references to the
        /// single instance, static copy of the DataMaps in this class.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }


        /// <summary>
        /// Returns the connection parameters of the base class.
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The base parameters are returned unchanged.
            AB_ConnectionParms zz_cp = base.am_SetDatabaseParms();

            return zz_cp;

        }
        #endregion DAL Constructors

        /// <summary>
        /// Writes one event row directly to FWJE and picks the SQL dialect from
        /// ap_DataAccessLayerType. For a type other than MSSQL or DB2, nothing is written and the
        /// result stays "OK".
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs zz_rt = new AB_InsertReturnArgs<AB_EventLogEntity>();
            // The result stays "OK" unless an exception replaces it in the catch below.
            zz_rt.ap_ReturnCode = "OK";

            try
            {
                if (ap_DataAccessLayerType == AB_DalType.MSSQL)
                {
                    // The cast uses "as", so an input entity of another type arrives as null. The
                    // helper then throws on its first property read, and the catch turns that into
                    // "ER".
                    _MSSQLInsertWithoutLogging(InputArgs.ap_InputEntity as AB_EventLogEntity, InputArgs.ap_UserID, InputArgs.ap_Password);
                }
                else if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    _DB2InsertWithoutLogging(InputArgs.ap_InputEntity as AB_EventLogEntity, InputArgs.ap_UserID, InputArgs.ap_Password);
                }
                else if (ap_DataAccessLayerType == AB_DalType.HOST_InMemory)
                {
                    // possible, but not implemented.
                }
            }
            catch (System.Exception Ex)
            {
                // Only the exception's Message text is passed on, as a single AB_Message with code
                // "ER".
                zz_rt = new AB_InsertReturnArgs<AB_EventLogEntity>("ER", new List<AB_Message> { new AB_Message(Ex.Message) });
            }
            return zz_rt;
        }

        private void _MSSQLInsertWithoutLogging(AB_EventLogEntity entityToInsert, string userName, string password)
        {
            DbConnection con = ap_SQLHandler.am_Connect(userName, password); // the interpreter's own connection: not disposed here
            {
                // The statement names fourteen columns and fourteen @ markers in matching order,
                // so each column added here needs a matching AddWithValue below. If am_Connect
                // returns something other than a SqlConnection, the cast yields null and
                // ExecuteNonQuery throws, which am_Insert reports as "ER".
                using (SqlCommand cmd = new SqlCommand(@"INSERT INTO FWJE (FWJEID ,FWJEJLUSID ,FWJEJLJBNO ,FWJEJLJBNM ,FWJEJLONDT ,FWJEJLONTM ,FWJEMD ,FWJELVL ,FWJELOC ,FWJEMSG ,FWJEEID ,FWJECAT ,FWJECRUS ,FWJECRDT)  VAlUES (@FWJEID ,@FWJEJLUSID ,@FWJEJLJBNO ,@FWJEJLJBNM ,@FWJEJLONDT ,@FWJEJLONTM ,@FWJEMD ,@FWJELVL ,@FWJELOC ,@FWJEMSG ,@FWJEEID ,@FWJECAT ,@FWJECRUS ,@FWJECRDT)", con as SqlConnection))
                {
                    // The names are given without "@"; SqlClient adds the prefix when it binds
                    // them to the @ markers in the statement.
                    cmd.Parameters.AddWithValue("FWJEID", entityToInsert.EventID);
                    cmd.Parameters.AddWithValue("FWJEJLUSID", entityToInsert.JobUserID);
                    cmd.Parameters.AddWithValue("FWJEJLJBNO", entityToInsert.JobNumber);
                    cmd.Parameters.AddWithValue("FWJEJLJBNM", entityToInsert.JobName);
                    cmd.Parameters.AddWithValue("FWJEJLONDT", entityToInsert.JobDate);
                    cmd.Parameters.AddWithValue("FWJEJLONTM", entityToInsert.JobTime);
                    cmd.Parameters.AddWithValue("FWJEMD", entityToInsert.Module);
                    cmd.Parameters.AddWithValue("FWJELVL", entityToInsert.SeverityLevel);
                    cmd.Parameters.AddWithValue("FWJELOC", entityToInsert.Location);
                    cmd.Parameters.AddWithValue("FWJEMSG", entityToInsert.Message);
                    cmd.Parameters.AddWithValue("FWJEEID", entityToInsert.EventViewerID);
                    cmd.Parameters.AddWithValue("FWJECAT", entityToInsert.EventCategory);
                    cmd.Parameters.AddWithValue("FWJECRUS", entityToInsert.CreateUser);
                    cmd.Parameters.AddWithValue("FWJECRDT", entityToInsert.CreateTimestamp);
                    // AddWithValue keeps a C# null as it is, and SqlClient treats a null-valued
                    // parameter as not supplied. Each null is therefore replaced with DBNull so
                    // that the column receives SQL NULL.
                    foreach (SqlParameter parm in cmd.Parameters)
                    {
                        if (parm.Value == null)
                        {
                            parm.Value = System.DBNull.Value;
                        }
                    }
                    // No transaction is opened here; the statement runs on the connection returned
                    // by am_Connect.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void _DB2InsertWithoutLogging(AB_EventLogEntity entityToInsert, string userName, string password)
        {
            // Unlike the SQL Server path, this connection is disposed when the insert finishes.
            using (DbConnection con = ap_SQLHandler.am_Connect(userName, password))
            {
                // The statement text is the same as in the SQL Server insert, so both dialects
                // write the same fourteen columns, and changes must be made to both.
                using (iDB2Command cmd = new iDB2Command(@"INSERT INTO FWJE (FWJEID ,FWJEJLUSID ,FWJEJLJBNO ,FWJEJLJBNM ,FWJEJLONDT ,FWJEJLONTM ,FWJEMD ,FWJELVL ,FWJELOC ,FWJEMSG ,FWJEEID ,FWJECAT ,FWJECRUS ,FWJECRDT)  VAlUES (@FWJEID ,@FWJEJLUSID ,@FWJEJLJBNO ,@FWJEJLJBNM ,@FWJEJLONDT ,@FWJEJLONTM ,@FWJEMD ,@FWJELVL ,@FWJELOC ,@FWJEMSG ,@FWJEEID ,@FWJECAT ,@FWJECRUS ,@FWJECRDT)", con as iDB2Connection))
                {
                    // Each ?? compiles only because the property is a reference or nullable type.
                    // A null is turned into DBNull before the parameter is created.
                    cmd.Parameters.AddWithValue("FWJEID", entityToInsert.EventID ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEJLUSID", entityToInsert.JobUserID ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEJLJBNO", entityToInsert.JobNumber ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEJLJBNM", entityToInsert.JobName ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEJLONDT", entityToInsert.JobDate ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEJLONTM", entityToInsert.JobTime ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEMD", entityToInsert.Module ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJELVL", entityToInsert.SeverityLevel ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJELOC", entityToInsert.Location ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEMSG", entityToInsert.Message ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJEEID", entityToInsert.EventViewerID ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJECAT", entityToInsert.EventCategory ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJECRUS", entityToInsert.CreateUser ?? Convert.DBNull);
                    cmd.Parameters.AddWithValue("FWJECRDT", entityToInsert.CreateTimestamp ?? Convert.DBNull);
                    foreach (iDB2Parameter parm in cmd.Parameters)
                    {
                        if (parm.Value == null)
                        {
                            parm.Value = System.DBNull.Value;
                        }
                    }
                    // When this call or the connect throws, the exception travels up to am_Insert.
                    cmd.ExecuteNonQuery();
                }
            }
        }

    }
}
