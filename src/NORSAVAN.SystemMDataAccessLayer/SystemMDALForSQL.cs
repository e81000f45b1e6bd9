/*
 * Stores a system entity's extra columns in table FWSW on top of a generic business-object data
 * access base, using either an iSeries (DB2) or a SQL Server connection as chosen by
 * ap_DataAccessLayerType. Insert and update let the base class do its own work first and only
 * touch FWSW when the base returns "OK", binding the entity values as named parameters. Permanent
 * delete runs a fixed cascade: the FWSW row, then linked system-application and application-module
 * rows, the base record, remarks, and option rows, with the option deletions only logged as
 * warnings on failure. Two request commands look up active systems for an application or a module
 * through other data access classes and copy each row into a system entity. A static data map
 * container is built once in the static constructor, shared by every instance, and handed to the
 * base through am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemMDataMaps;
using NORSAVAN.RemarkDataAccessLayer;
using IBM.Data.DB2.iSeries;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceModel.Activation;
using NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataController;
using System.Linq;
using System.Text;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;

namespace NORSAVAN.SystemMDataAccessLayer 
{
	/// <summary>
	/// The static fields below are shared by all instances, while the connection handler,
	/// connection parameters and DAL type used in every method are members inherited from the base
	/// class.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class SystemMDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_SystemEntity>, ISystemMDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_SystemEntity>
	{

		/// <summary>
		/// Built once by RG_StaticInitialize from the maps held in _SystemMMaps and shared by all
		/// instances; each instance points its own ap_DataMapContainer at this object.
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;
		/// <summary>
		/// Must be assigned before RG_StaticInitialize runs, because the merge reads it; the static
		/// constructor keeps that order.
		/// </summary>
		protected static SystemMMaps _SystemMMaps;
		/// <summary>
		/// Used only by _LogWarningIfError, so that problems in the cascading delete are recorded
		/// without failing the delete.
		/// </summary>
		private static AB_ILogger _Logger;

        /*=====================================================================
		 *  RG_StaticInitialize -- Regeneratable code. Do not modify.
		 *-------------------------------------------------------------------*/
		static void RG_StaticInitialize() 
		{
			// Merges this entity's maps into the container that the base class uses for its own
			// reads and writes.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemMMaps); 
		} 
                                         
        /*=====================================================================
		 *  RG_SetParentProperties -- Regeneratable code. Do not modify.
		 *-------------------------------------------------------------------*/
		void RG_SetParentProperties()
		{
			// Reached through am_SetParentProperties, so every instance uses the same merged
			// container rather than building its own.
			ap_DataMapContainer = _DataMapContainer;
		}

        /*=========================================================================
         *  am_OverRideView
         *-----------------------------------------------------------------------*/
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Adds sort orders for three view names; any other view, including a null name, passes
            // through with its query unchanged.
            switch (inputArgs.ap_View)
            {
                case "FWSYV05":
                    // Example: for FWSYV05 the query gains ORDER BY ActiveFlag then SystemName, so
                    // rows are grouped by flag and sorted by name within each group; FWSYV06 does
                    // the same with the description.
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemName", Sequence.Ascending);
                    break;
                case "FWSYV06":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemDescription", Sequence.Ascending);
                    break;
                case "FWSYV01":
                    // FWSYV01 sorts only by ActiveFlag, so any order within one flag value comes
                    // from whatever the query already holds.
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    break;
            }

            // The same input object is returned, with its query changed in place.
            return inputArgs;
        }

        /*=========================================================================
         *  Static constructor
         *-----------------------------------------------------------------------*/
        static SystemMDALForSQL()
        {
            // The maps and logger are created before RG_StaticInitialize, which needs the maps to
            // exist when it merges them.
            _SystemMMaps = new SystemMMaps();
            _Logger = AB_LoggerFactory.am_GetLogger();
            RG_StaticInitialize();
        }

        /*=========================================================================
         *  am_SetParentProperties
         *-----------------------------------------------------------------------*/
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /*=========================================================================
         *  am_SetDatabaseParms
         *-----------------------------------------------------------------------*/
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base class's connection parameters unchanged.
            return base.am_SetDatabaseParms();
        }

        /*=========================================================================
         *  am_Insert
         *-----------------------------------------------------------------------*/
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            #region ===== AddOn Base Insert =====
            // The base insert runs first; its output entity is what this method hands back on
            // success, so callers get the base's result rather than a re-read of FWSW.
            AB_InsertReturnArgs BaseInsRetArgs = base.am_Insert(InputArgs);

            // A base result other than "OK" is returned as it is, and no FWSW row is written.
            if (BaseInsRetArgs.ap_ReturnCode != "OK")
            {
                return BaseInsRetArgs;
            }
            #endregion

            #region ===== Prepare Insert Statement =====
            // FWSWSYNO receives the entity's SystemNumber, which ties the FWSW row to the system;
            // the parameter names here must match the ones bound in the try block.
            String sContNuPlRe = "INSERT INTO FWSW ("
                                    + "FWSW.FWSWSCTY" + ", " 
                                    + "FWSW.FWSWSWCM" + ", " 
                                    + "FWSW.FWSWIMGE" + ", " 
                                    + "FWSW.FWSWINCM" + ", " 
                                    + "FWSW.FWSWNVCM" + ", " 
                                    + "FWSW.FWSWSYNO"
                    + ") " + "VALUES (" 
                                + "@SecurityComponent, " 
                                + "@HelpAboutSplashComponent, " 
                                + "@ImageComponent, " 
                                + "@InitializationComponent, " 
                                + "@NavigatorComponent, " 
                                + "@SystemNumber"
                    + ")"; 
            #endregion


            #region ===== Connection and Command Object Setup =====
            DbConnection Cnn = null;
            DbCommand Cmd = null;

            //If TransactionObject is not null, then we are execute this within an Transaction Unit of Work and the Connection has already been opened.
            if (InputArgs.ap_TransactionObject != null)
            {
                // Inside a unit of work the caller's open connection is used, so this insert
                // commits or rolls back together with the caller's other statements.
                Cnn = InputArgs.ap_TransactionObject.ap_Connection;
            }
            else
            {
                // Without a transaction object, the connection comes from the shared SQL handler
                // and is opened and closed within this method.
                Cnn = ap_SQLHandler.ap_Connection;
            }
                        
            switch (ap_DataAccessLayerType)
            {
                // The connection is cast to the provider type named by ap_DataAccessLayerType, so
                // the handler or transaction must supply a connection of that same provider.
                case AB_DalType.iSeries: Cmd = new iDB2Command(sContNuPlRe , (iDB2Connection)Cnn); break;
                case AB_DalType.SQLServer: Cmd = new SqlCommand(sContNuPlRe, (SqlConnection)Cnn); break;
            }

            
            if (InputArgs.ap_TransactionObject != null)
            {
                // A command run on a connection that has a pending local transaction has to be
                // enlisted in that transaction, which is why the caller's transaction is attached
                // here.
                Cmd.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
            }
            #endregion

            try
            {
                // Each value is cast from ap_InputEntity, so the input entity must be an
                // AB_SystemEntity or a subclass of it.
                _AddParameter(Cmd, "@SecurityComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).SecurityComponent);
                _AddParameter(Cmd, "@HelpAboutSplashComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).HelpAboutSplashComponent);
                _AddParameter(Cmd, "@ImageComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).ImageComponent);
                _AddParameter(Cmd, "@InitializationComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).InitializationComponent);
                _AddParameter(Cmd, "@NavigatorComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).NavigatorComponent);
                _AddParameter(Cmd, "@SystemNumber", ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber);

                //Only open connection if not already Open. If TransactionObject is not null, then the connection will already be Open.
                if (Cnn.State != System.Data.ConnectionState.Open)
                {
                    Cnn.Open();
                }

                // An INSERT with one VALUES list writes a single row, so any count other than 1 is
                // reported as an error below.
                Int32 rowsAffected = Cmd.ExecuteNonQuery();

                //Only close connection if TransactionObject is null. If TransactionObject is not null, then it will be closed outside of this method.
                if (InputArgs.ap_TransactionObject == null)
                {
                    Cnn.Close();
                }

                List<AB_Message> Messages = new List<AB_Message>();

                // Example: 1 row gives "OK" with no messages; 2 rows give "ER" with "More than 1
                // Record Inserted"; 0 or a negative count gives "ER" with "0 Records Inserted".
                // Every branch keeps the base's output entity and DAL type.
                if (rowsAffected == 1) 
                {
                    AB_InsertReturnArgs<AB_SystemEntity> retArgs = new AB_InsertReturnArgs<AB_SystemEntity>("OK", Messages, (AB_SystemEntity)BaseInsRetArgs.ap_OutputEntity);
                    retArgs.ap_DataAccessLayerType = BaseInsRetArgs.ap_DataAccessLayerType;
                    return retArgs;
                }
                else if (rowsAffected > 1) 
                {
                    Messages.Add(new AB_Message("More than 1 Record Inserted", AB_MessageType.Error));
                    AB_InsertReturnArgs<AB_SystemEntity> retArgs = new AB_InsertReturnArgs<AB_SystemEntity>("ER", Messages, (AB_SystemEntity)BaseInsRetArgs.ap_OutputEntity);
                    retArgs.ap_DataAccessLayerType = BaseInsRetArgs.ap_DataAccessLayerType;
                    return retArgs;
                }
                else
                {
                    Messages.Add(new AB_Message("0 Records Inserted", AB_MessageType.Error));
                    AB_InsertReturnArgs<AB_SystemEntity> retArgs = new AB_InsertReturnArgs<AB_SystemEntity>("ER", Messages, (AB_SystemEntity)BaseInsRetArgs.ap_OutputEntity);
                    retArgs.ap_DataAccessLayerType = BaseInsRetArgs.ap_DataAccessLayerType;
                    return retArgs;
                }
            }
            catch (Exception ex)
            {
                // The error report carries the exception message and the SQL text, but not the
                // parameter values.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Insert", ex.Message + "\nQuery:\n" + sContNuPlRe);

                //Only close connection if TransactionObject is null. If TransactionObject is not null, then it will be closed outside of this method.
                if (InputArgs.ap_TransactionObject == null)
                {
                    // The null-conditional call covers the case where no connection was obtained.
                    Cnn?.Close();
                }

                // Pauses execution only when a debugger is attached; in normal runs this line does
                // nothing.
                if (Debugger.IsAttached) { Debugger.Break(); }

                List<AB_Message> Messages = new List<AB_Message>();
                Messages.Add(new AB_Message("0 Records Inserted", AB_MessageType.Error));
                // This result has neither the base output entity nor the DAL type, and the
                // exception is not rethrown, so callers learn of the failure only through the "ER"
                // return code.
                return new AB_InsertReturnArgs("ER", Messages);
            }
        }

        /*=========================================================================
         *  am_Update
         *-----------------------------------------------------------------------*/
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            #region ===== AddOn Base Update =====
            // Same gate as in am_Insert: FWSW is only updated after the base update returns "OK".
            AB_UpdateReturnArgs BaseUpdRetArgs = base.am_Update(InputArgs);

            if (BaseUpdRetArgs.ap_ReturnCode != "OK")
            {
                return BaseUpdRetArgs;
            }
            #endregion

            #region ===== Prepare Update Statement =====

            // SystemNumber appears only in the WHERE clause, so an update never changes the key
            // that links the FWSW row to its system.
            String sPlRe = "UPDATE FWSW "
                        + "SET FWSW.FWSWSCTY = @SecurityComponent, " 
                            + "FWSW.FWSWSWCM = @HelpAboutSplashComponent, " 
                            + "FWSW.FWSWIMGE = @ImageComponent, " 
                            + "FWSW.FWSWINCM = @InitializationComponent, " 
                            + "FWSW.FWSWNVCM = @NavigatorComponent " 
                    + "WHERE FWSW.FWSWSYNO = @SystemNumber"; 
            #endregion


            #region ===== Connection and Command Object Setup =====
            DbConnection Cnn = null;
            DbCommand Cmd = null;

            // Unlike am_Insert, this method always takes the shared handler's connection and does
            // not consult a transaction object.
            switch (ap_DataAccessLayerType)
            {
                case AB_DalType.iSeries:
                    Cnn = ap_SQLHandler.ap_Connection;
                    Cmd = new iDB2Command(sPlRe, (iDB2Connection)Cnn);
                    break;
                case AB_DalType.SQLServer:
                    Cnn = ap_SQLHandler.ap_Connection;
                    Cmd = new SqlCommand(sPlRe, (SqlConnection)Cnn);
                    break;
            }
            #endregion
            try
            {
                _AddParameter(Cmd, "@SecurityComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).SecurityComponent);
                _AddParameter(Cmd, "@HelpAboutSplashComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).HelpAboutSplashComponent);
                _AddParameter(Cmd, "@ImageComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).ImageComponent);
                _AddParameter(Cmd, "@InitializationComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).InitializationComponent);
                _AddParameter(Cmd, "@NavigatorComponent", ((AB_SystemEntity)InputArgs.ap_InputEntity).NavigatorComponent);
                _AddParameter(Cmd, "@SystemNumber", ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber);

                // The connection is opened only if needed and is closed right after the statement
                // runs.
                if (Cnn.State != System.Data.ConnectionState.Open) { Cnn.Open(); }
                Int32 rowsAffected = Cmd.ExecuteNonQuery();
                Cnn.Close();

                List<AB_Message> Messages = new List<AB_Message>();

                // The row count maps to results the same way as in am_Insert: exactly 1 gives
                // "OK", more than 1 or none gives "ER" with a message.
                if (rowsAffected == 1)
                {
                    return new AB_UpdateReturnArgs("OK", Messages);
                }
                else if (rowsAffected > 1)
                {
                    Messages.Add(new AB_Message("More than 1 Record Updated", AB_MessageType.Error));
                    return new AB_UpdateReturnArgs("ER", Messages);
                }
                else
                {
                    Messages.Add(new AB_Message("0 Records Updated", AB_MessageType.Error));
                    return new AB_UpdateReturnArgs("ER", Messages);
                }
            }
            catch (Exception ex)
            {
                // Unlike am_Insert, the exception is rethrown after it is reported and the
                // connection is closed.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Update", ex.Message + "\nQuery:\n" + sPlRe);
                Cnn?.Close();
                throw;
            }
        }

        /// <summary>
        /// Adds a parameter to the command; a null value is stored as an empty string.
        /// </summary>
        private static void _AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? String.Empty;
            cmd.Parameters.Add(parameter);
        }

        /*=========================================================================
         *  am_PermDeleteEntity
         *-----------------------------------------------------------------------*/
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // Read once and reused for the FWSW delete, the application lookup, the option
            // reference delete and the warning texts.
            var systemNumberToDelete = ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber;

            #region ===== Prepare Delete Statement =====

            StringBuilder permSb = new StringBuilder();

            if (systemNumberToDelete == 0)
            {
                permSb.AppendFormat("DELETE FROM FWSW");
            }
            else
            {
                // Example: SystemNumber 12 gives the statement DELETE FROM FWSW WHERE
                // FWSW.FWSWSYNO = 12.
                permSb.AppendFormat("DELETE FROM FWSW WHERE FWSW.FWSWSYNO = {0}", systemNumberToDelete);
            }
            #endregion


            #region ===== Connection and Command Object Setup =====
            DbConnection Cnn = null;
            DbCommand Cmd = null;

            switch (ap_DataAccessLayerType)
            {
                case AB_DalType.iSeries:
                    Cnn = ap_SQLHandler.ap_Connection;
                    Cmd = new iDB2Command(permSb.ToString(), (iDB2Connection)Cnn);
                    break;
                case AB_DalType.SQLServer:
                    Cnn = ap_SQLHandler.ap_Connection;
                    Cmd = new SqlCommand(permSb.ToString(), (SqlConnection)Cnn);
                    break;
            }
            #endregion

            try
            {
                // The FWSW row is deleted first, before any linked rows or the base record.
                if (Cnn.State != System.Data.ConnectionState.Open) { Cnn.Open(); }

                Int32 rowsAffected = Cmd.ExecuteNonQuery();
                Cnn.Close();

                List<AB_Message> Messages = new List<AB_Message>();

                // Zero deleted rows only adds a message and the cascade goes on; the method can
                // still end with "OK" and carry this message.
                if (rowsAffected == 0)
                {
                    Messages.Add(new AB_Message("0 Extension Records Deleted", AB_MessageType.Error));
                }

                // Each child data access object is given this instance's connection parameters so
                // that it works against the same database.
                SystemApplicationDALForSQL SystemApplicationDALx = new SystemApplicationDALForSQL();
                SystemApplicationDALx.am_ConnectionParmsManualOverride(ap_ConnectionParms, false);

                // get all the system applications for this system
                var systemApplicationEntityQuery = new SystemApplicationEntity
                {
                    SystemNumber = systemNumberToDelete
                };

                // Reads up to 999 FWSA rows whose system number matches, to be deleted one at a
                // time below.
                var systemApplicationSelectArgs = new AB_SelectInputArgs<SystemApplicationEntity>(
                    "FWSA",
                    AB_SearchMethods.Equals,
                    systemApplicationEntityQuery,
                    systemApplicationEntityQuery.am_BuildDefaultQuery(),
                    999,
                    false);

                // All matches are read before any of them is deleted, so the loop works over a
                // fixed set.
                var systemApplicationSelectReturnArgs = SystemApplicationDALx.am_Select(systemApplicationSelectArgs);

                // loop through and delete them
                foreach (SystemApplicationEntity systemApplication in systemApplicationSelectReturnArgs.ap_OutputRecords)
                {
                    var DeleteArgs = new AB_PermDeleteInputArgs<SystemApplicationEntity>(systemApplication, String.Empty, String.Empty, String.Empty);
                    SystemApplicationDALx.am_PermDeleteEntity(DeleteArgs);
                }

                var systemMApplicationModuleDal = new SystemAppModDALForSQL();
                systemMApplicationModuleDal.am_ConnectionParmsManualOverride(ap_ConnectionParms, false);

                // get all the system applications module assignments for this system
                var systemModuleEntityQuery = new SystemAppModEntity
                {
                    SystemNumber = ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber,
                };

                // Unlike the FWSA lookup, this query is built without foreign keys and uses the
                // entity's SystemNumber directly; it also reads at most 999 FWSM rows.
                var systemModuleSelectArgs = new AB_SelectInputArgs<SystemAppModEntity>(
                    "FWSM",
                    AB_SearchMethods.Equals,
                    systemModuleEntityQuery,
                    systemModuleEntityQuery.am_BuildDefaultQuery(AB_BuildQueryOptions.excludeForeignKeys),
                    999,
                    false);

                var systemAppModReturnArgs = systemMApplicationModuleDal.am_Select(systemModuleSelectArgs);

                // loop through and delete them
                foreach (SystemAppModEntity systemAppModule in systemAppModReturnArgs.ap_OutputRecords)
                {
                    var DeleteArgs = new AB_PermDeleteInputArgs<SystemAppModEntity>(systemAppModule, String.Empty, String.Empty, String.Empty);
                    systemMApplicationModuleDal.am_PermDeleteEntity(DeleteArgs);
                }

                #region AddOn Base Perm Delete (after the links are selected: SystemAppModMaps inner-join FWSY)
                // The base delete runs only after both sets of links have been read and removed; a
                // result other than "OK" returns at once, leaving remarks and option rows in
                // place.
                AB_PermDeleteReturnArgs BasePermDelRetArgs = base.am_PermDeleteEntity(InputArgs);

                if (BasePermDelRetArgs.ap_ReturnCode != "OK")
                {
                    return BasePermDelRetArgs;
                }
                #endregion

                // delete Remark
                StringBuilder RemarksPermSb = new StringBuilder();

                if (((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber >= 0)
                {
                    // FWBR remarks are matched by the system number as reference number together
                    // with the type 'SYSTEM'.
                    RemarksPermSb.AppendFormat("DELETE FROM FWBR WHERE FWBR.FWBRRFNO = {0} and FWBR.FWBRTYPE = 'SYSTEM'", ((AB_SystemEntity)InputArgs.ap_InputEntity).SystemNumber);
                }
                // Runs through the shared SQL handler, independent of Cnn, which was closed
                // earlier.
                ap_SQLHandler.am_ExecuteSql(RemarksPermSb.ToString());

                // check DataManagement Tool.
                if (InputArgs.ap_MiscellaneousInputParameters != null && InputArgs.ap_MiscellaneousInputParameters.ContainsKey("DATA_MANAGEMENT_TOOL"))
                {
                    // When the request carries the DATA_MANAGEMENT_TOOL key, the method returns
                    // here, so the FWRK remarks and both option-table deletions below are skipped.
                    return new AB_PermDeleteReturnArgs("OK", Messages);
                }
                else
                {
                    // Otherwise, remarks are found by the entity's unique name and key and deleted
                    // one by one.
                    RemarkDALForSQL RemarkDALx = new RemarkDALForSQL();
                    RemarkDALx.am_ConnectionParmsManualOverride(ap_ConnectionParms, false);

                    var remarkEntity = new RemarkEntity
                    {
                        FileObjectName = ((AB_SystemEntity)InputArgs.ap_InputEntity).ap_UniqueName,
                        FileObjectKey = ((AB_SystemEntity)InputArgs.ap_InputEntity).ap_UniqueKey
                    };

                    // Unlike the link lookups, this select has no practical row cap
                    // (int.MaxValue).
                    var remarkArgs = new AB_SelectInputArgs<RemarkEntity>("FWRK", AB_SearchMethods.Equals, remarkEntity, remarkEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.excludeForeignKeys), int.MaxValue, true);

                    foreach (RemarkEntity remarkRow in (RemarkDALx.am_Select(remarkArgs) as AB_SelectReturnArgs<RemarkEntity>).ap_OutputRecords)
                    {
                        var DeleteArgs = new AB_PermDeleteInputArgs<RemarkEntity>(remarkRow, String.Empty, String.Empty, String.Empty);
                        RemarkDALx.am_PermDeleteEntity(DeleteArgs);
                    }
                }


                // **** Delete also from the Option Reference table. ****
                var optionRefDeletionResult =
                    AB_DependencyInjector.am_GetBpInstance<AB_OptionRefEntity>()
                    .am_DeleteService(
                        new AB_PermDeleteInputArgs<AB_OptionRefEntity>(
                            new AB_OptionRefEntity()
                            {
                                ReferenceType = "System",
                                ReferenceKey = systemNumberToDelete
                            }, "", "", ""));
                // Option reference rows are removed through a business process obtained from the
                // dependency injector, matched by reference type "System" and the system number; a
                // failure is only logged, and the delete still returns "OK".
                _LogWarningIfError(optionRefDeletionResult, "am_PermDeleteEntity - Del Option Ref", "Error cascading delete of Option Reference records when deleting system " + systemNumberToDelete.ToString());


                // **** Delete also from the Option User Value table. ****
                var optionUserValueQuery = new AB_Query();
                // Option user values are selected by a query on the SystemID property rather than
                // by an entity key.
                optionUserValueQuery.am_AddWhereClause(AB_OptionUserValueEntity.SystemIDProperty.ap_PropertyName, "=", systemNumberToDelete);

                var optionUserValueDeletionResult =
                    AB_DependencyInjector.am_GetBpInstance<AB_OptionUserValueEntity>()
                    .am_DeleteService(
                        new AB_PermDeleteInputArgs<AB_OptionUserValueEntity>()
                        {
                            ap_Query = optionUserValueQuery
                        });
                // Handled the same way as the option reference delete: a failed result is logged
                // as a warning and does not change the outcome.
                _LogWarningIfError(optionUserValueDeletionResult, "am_PermDeleteEntity - Del Option User Value", "Error cascading delete of Option User Value records when deleting system " + systemNumberToDelete.ToString());


                // Messages may still contain the "0 Extension Records Deleted" error even though
                // the return code is "OK".
                return new AB_PermDeleteReturnArgs("OK", Messages);
            }
            catch (Exception ex)
            {
                // The report always shows the FWSW delete statement, even when the exception came
                // from a later step of the cascade.
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_PermDeleteEntity", ex.Message + "\nQuery:\n" + permSb.ToString());
                Cnn?.Close();
                throw;
            }
        }

        /// <summary>
        /// Lets log a warning if there was any error in the return args.  DO NOT throw
        /// an error though.
        /// </summary>
        /// <param name="retArgs"></param>
        /// <param name="Location"></param>
        /// <param name="Message"></param>
        private void _LogWarningIfError(AB_ReturnArgsBase retArgs, string Location, string Message)
        {
            // A null result is treated as a failure, the same as any return code other than "OK".
            if (retArgs == null || retArgs.ap_ReturnCode != "OK")
            {

                // Example: Message "Error X" with result messages "A" and "B" logs "Error XA; B";
                // the joined message texts are appended with no separator after Message.
                String logMessage = Message ?? String.Empty;

                if (retArgs?.ap_Messages != null)
                {
                    logMessage += String.Join("; ", retArgs.ap_Messages.Select(m => m.Text));
                }

                // Written at Warning level under the runtime type's full name; nothing is thrown,
                // so the caller continues.
                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Warning, Location, logMessage);
            }
        }

        /// <summary>
        /// The main entry point to handle a submitted request dynamically 
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Only two command IDs are handled here; every other ID, including unknown ones, goes
            // to the base class.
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
        /// In this case, the ap_InputXml is the application number to inquire on.
        /// </summary>
        /// <param name="inpArgs"></param>
        /// <returns></returns>

        public AB_ProcessRequestReturnArgs _GetSystemsforApplication(AB_ProcessRequestInputArgs inpArgs)
        {
            // Use a Specialized view, Active only, of a user's systems
            var systemApplicationDALX = new SystemApplicationDALForSQL();
            // ap_InputXML carries the application number as text, and am_ToInteger converts it;
            // ActiveFlag "A" limits the lookup to active rows.
            var systemApplicationEntity = new SystemApplicationEntity { ActiveFlag = "A", ApplicationNumber = inpArgs.ap_InputXML.am_ToInteger() };

            var query = new AB_Query();
            query.am_AddWhereClause(SystemApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", systemApplicationEntity.ActiveFlag);
            query.am_AddWhereClause(SystemApplicationEntity.ApplicationNumberProperty.ap_PropertyName, "=", systemApplicationEntity.ApplicationNumber);

            // Uses view FWSAV09 with up to 9999 rows; the where clause is built explicitly from
            // the entity's two values.
            var inputArgs = new AB_SelectInputArgs<SystemApplicationEntity>(
                "FWSAV09",
                AB_SearchMethods.Equals,
                systemApplicationEntity,
                query,
                9999);

            var returnArgs = systemApplicationDALX.am_Select(inputArgs) as AB_SelectReturnArgs<SystemApplicationEntity>;

            ObservableCollection<AB_SystemEntity> systemCollection = new ObservableCollection<AB_SystemEntity>();

            // Each record is copied into a new AB_SystemEntity by matching property names, so the
            // result holds system entities rather than link entities.
            foreach (SystemApplicationEntity sr in returnArgs.ap_RecordSet)
            {
                AB_SystemEntity system = sr.am_CopyPropertiesWithCommonNames(typeof(AB_SystemEntity)) as AB_SystemEntity;
                systemCollection.Add(system);
            }

            // The select's return code and messages pass through unchanged, so an empty match
            // gives an empty collection with the select's code.
            var targArgs = new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnArgs.ap_ReturnCode, returnArgs.ap_Messages, null, systemCollection);
            return targArgs;

        }
        /// <summary>
        /// In this case, the ap_InputXml is the module number to inquire on.
        /// </summary>
        /// <param name="inpArgs"></param>
        /// <returns></returns>

        public AB_ProcessRequestReturnArgs _GetSystemsforModule(AB_ProcessRequestInputArgs inpArgs)
        {
            // Use a Specialized view, Active only, of a user's systems
            var systemApplicationModuleDALX = new SystemAppModDALForSQL();
            // Same pattern as _GetSystemsforApplication, keyed on the module number parsed from
            // ap_InputXML and limited to active rows.
            var systemAppModEntity = new SystemAppModEntity { ActiveFlag = "A", ModuleNumber = inpArgs.ap_InputXML.am_ToInteger() };

            var query = new AB_Query();
            query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", systemAppModEntity.ActiveFlag);
            query.am_AddWhereClause(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, "=", systemAppModEntity.ModuleNumber);

            // Uses view FWSMV09 with up to 9999 rows and a where clause on the active flag and
            // module number.
            var inputArgs = new AB_SelectInputArgs<SystemAppModEntity>(
                "FWSMV09",
                AB_SearchMethods.Equals,
                systemAppModEntity,
                query,
                9999);

            var returnArgs = systemApplicationModuleDALX.am_Select(inputArgs) as AB_SelectReturnArgs<SystemAppModEntity>;

            var systemCollection = new ObservableCollection<AB_SystemEntity>();

            // Each module assignment row is copied by matching property names into a new
            // AB_SystemEntity.
            foreach (SystemAppModEntity sr in returnArgs.ap_RecordSet)
            {
                AB_SystemEntity system = sr.am_CopyPropertiesWithCommonNames(typeof(AB_SystemEntity)) as AB_SystemEntity;
                systemCollection.Add(system);
            }

            // As with the application lookup, the select's return code and messages are passed
            // through with the collection.
            var targArgs = new AB_ProcessRequestReturnArgs<AB_SystemEntity>(returnArgs.ap_ReturnCode, returnArgs.ap_Messages, null, systemCollection);
            return targArgs;

        }

    }
}
