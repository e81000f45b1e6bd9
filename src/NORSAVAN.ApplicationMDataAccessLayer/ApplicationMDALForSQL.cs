/*
 * Adds application-specific behaviour on top of the base SQL data-access class. Per-view sort
 * orders and filters are applied to application queries. After each successful base insert, update
 * or delete, a paired FWAW row holding the application's closed and open images is written,
 * rewritten or removed. Work on system links goes through a SystemApplicationDALForSQL that is
 * created on first use and shares this instance's connection parameters. An insert marked
 * INSERT_FWSA chains into am_ProcessRequest, which also looks up sequences, removes links and
 * resequences them. Every direct SQL command is built for an iDB2 or SqlClient connection, chosen
 * by ap_DataAccessLayerType.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ApplicationMDataMaps;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemApplicationDataEntity;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.ModuleMDataAccessLayer;
using IBM.Data.DB2.iSeries;

namespace NORSAVAN.ApplicationMDataAccessLayer
{
    /// <summary>
    /// Allowed lets the service run whether or not ASP.NET compatibility mode is switched on in the
    /// WCF host.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ApplicationMDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ApplicationEntity>, IApplicationMDALServiceContract
    {

        #region STATIC CONSTRUCTORS
        /// <summary>
        /// Shared by every instance: filled once by the static constructor, then handed to each
        /// instance in RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this map object
        /// already exists when RG_StaticInitialize merges it.
        /// </summary>
        protected static ApplicationMMaps _ApplicationMMaps = new ApplicationMMaps();// Must set this first or you will get invalid container error
        #endregion

        #region STATIC SETUP METHODS

        /// <summary>
        /// Runs once before the class is first used, so the merged container is ready before any
        /// instance setup reads it.
        /// </summary>
        static ApplicationMDALForSQL()
        {
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_ApplicationMMaps);
        }

        #endregion

        #region INSTANCE SETUP METHODS
        /// <summary>
        /// The base class calls this during instance setup; every instance then points at the one
        /// shared static container instead of merging the maps again.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Returns the base connection parameters unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }
        #endregion

        #region OVERRIDES


        #region POST VIEW MANIPULATOR
        /// <summary>
        /// Applied to every view query. It turns on DISTINCT and then appends ORDER BY columns by
        /// view name. Each order-by call adds to the list, so the first one added is the primary
        /// sort. For example, FWAPV09 sorts by active flag, then description, then number. Only
        /// FWAPV10 adds a filter, keeping rows whose active flag is "A". An unlisted view name gets
        /// DISTINCT and no extra ordering.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            inputArgs.ap_Query.ap_Distinct = true;

            switch (inputArgs.ap_View)
            {
                case "FWAPV01SY":
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ActiveFlagProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationNumberProperty, Sequence.Ascending);
                    break;
                case "FWAPV10":
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationNameProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationNumberProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddWhereClause(AB_ApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
                    break;
                case "FWAPV09":
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ActiveFlagProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationDescriptionProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationNumberProperty, Sequence.Ascending);
                    break;
                case "FWAPV01":
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ActiveFlagProperty, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ApplicationEntity.ApplicationNumberProperty, Sequence.Ascending);
                    break;
            }

            return inputArgs;
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Inserts the application through the base class first, and only on OK adds the FWAW row
        /// keyed by application number. The command joins the caller's transaction when one is
        /// given; otherwise it uses its own connection and closes it. The row count sets the
        /// result: exactly 1 keeps OK with the base output entity, while 0 or more than 1 gives ER
        /// with a message.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs returnArgs = base.am_Insert(InputArgs);

            // When the base insert fails, the method returns at once, so no FWAW row is written
            // for an application that was not stored.
            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            StringBuilder applicationInsert = new StringBuilder();
            applicationInsert.Append("INSERT INTO FWAW (FWAW.FWAWTCIC, FWAW.FWAWTOIC, FWAW.FWAWAPNO)");
            // The images are bound as parameters further down, but the number is written into the
            // text. For example, application 42 gives VALUES (@ClosedImage, @OpenImage, 42).
            applicationInsert.AppendFormat(" VALUES (@ClosedImage, @OpenImage, {0})",
                                   ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);

            string ApplicationInsertQuery = applicationInsert.ToString();

            DbConnection connection = null;
            DbCommand cmd = null;

            // With a transaction object, the FWAW insert uses that connection, and the transaction
            // is attached to the command below. This places it in the same unit of work as the
            // base insert.
            if (InputArgs.ap_TransactionObject != null)
            {
                connection = (DbConnection)InputArgs.ap_TransactionObject.ap_Connection;
            }
            else
            {
                connection = ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
            }

            // The DALTAVO_Integrator type uses the IBM i provider's iDB2Command, and SQLServer uses
            // SqlCommand. The connection is cast to the matching provider type.
            if (this.ap_DataAccessLayerType == AB_DalType.DALTAVO_Integrator)
            {
                cmd = new iDB2Command(applicationInsert.ToString(), (iDB2Connection)connection);

            }
            else if (this.ap_DataAccessLayerType == AB_DalType.SQLServer)
            {
                cmd = new System.Data.SqlClient.SqlCommand(applicationInsert.ToString(), (System.Data.SqlClient.SqlConnection)connection);
            }

            if (InputArgs.ap_TransactionObject != null)
            {
                cmd.Transaction = ((DbTransaction)InputArgs.ap_TransactionObject.ap_Transaction);
            }

            try
            {
                AddParameter(cmd, "@ClosedImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ClosedImage);
                AddParameter(cmd, "@OpenImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).OpenImage);

                // A connection taken from a transaction may already be open, so Open is called
                // only when it is not.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                int recordsInserted = cmd.ExecuteNonQuery();
                cmd.Dispose();

                // Closes only a connection this method got for itself. A transaction's connection
                // belongs to the caller and stays open for its commit or rollback.
                if(InputArgs.ap_TransactionObject == null)
                {
                    connection.Close();
                }

                List<AB_Message> txMsg = new List<AB_Message>();

                // On success, the result is rebuilt as the generic form, carrying over the base
                // output entity and the data-access-layer type.
                if (recordsInserted == 1)
                {
                    returnArgs = new AB_InsertReturnArgs<AB_ApplicationEntity>("OK", txMsg, (AB_ApplicationEntity)returnArgs.ap_OutputEntity) { ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType };
                }
                else if (recordsInserted > 1)
                {
                    txMsg.Add(new AB_Message("More than 1 Record Inserted", AB_MessageType.Error));

                    returnArgs = new AB_InsertReturnArgs<AB_ApplicationEntity>("ER", txMsg, (AB_ApplicationEntity)returnArgs.ap_OutputEntity) { ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType };
                }
                else
                {

                    txMsg.Add(new AB_Message("0 Records Inserted", AB_MessageType.Error));

                    returnArgs = new AB_InsertReturnArgs<AB_ApplicationEntity>("ER", txMsg, (AB_ApplicationEntity)returnArgs.ap_OutputEntity) { ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType };
                }

            }
            catch (Exception ex)
            {
                // The message includes the SQL text to aid diagnosis. The method then breaks into
                // an attached debugger and returns ER without an output entity, whatever the base
                // insert produced.
                AB_DataPropertyController.am_ReportError(this.ToString(),"am_Insert",ex.Message + "\nQuery:\n" + ApplicationInsertQuery);
                if (cmd != null) { cmd.Dispose(); }
                if (InputArgs.ap_TransactionObject == null && connection != null) { connection.Close(); }
                if (System.Diagnostics.Debugger.IsAttached) { System.Diagnostics.Debugger.Break(); }

                List<AB_Message> txMsg = new List<AB_Message>();
                txMsg.Add(new AB_Message("0 Records Inserted", AB_MessageType.Error));

                returnArgs = new AB_InsertReturnArgs("ER", txMsg);
            }

            // With the INSERT_FWSA marker, the application is also linked to its system. First
            // DisplaySequence is copied into SequenceNumber, because the link insert copies
            // properties by name.
            if(InputArgs.ap_MiscellaneousInput == "INSERT_FWSA")
            {
                ((AB_ApplicationEntity)InputArgs.ap_InputEntity).SequenceNumber = ((AB_ApplicationEntity)InputArgs.ap_InputEntity).DisplaySequence;

                AB_ProcessRequestReturnArgs insertProcessReq = am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ApplicationEntity>(InputArgs.ap_MiscellaneousInput, (AB_ApplicationEntity)InputArgs.ap_InputEntity, false, false));

                // The link step's return code replaces the current one when that is OK. Its messages are appended
                // to the existing list, or become the list when there is none.
                if (returnArgs.ap_ReturnCode == "OK")
                {
                    returnArgs.ap_ReturnCode = insertProcessReq.ap_ReturnCode;
                }

                if (returnArgs.ap_Messages != null)
                {
                    returnArgs.ap_Messages.AddRange(insertProcessReq.ap_Messages);
                }
                else
                {
                    returnArgs.ap_Messages = insertProcessReq.ap_Messages;
                }
            }

           
            return returnArgs;
        }    
        #endregion

        #region UPDATE
        /// <summary>
        /// Updates the application through the base class, then rewrites both images of the FWAW
        /// row with the same application number. Unlike am_Insert, it always connects and closes on
        /// its own and does not use a transaction object. One or more changed rows keep the base
        /// result. Zero rows give ER. Exceptions are reported and then rethrown.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            AB_UpdateReturnArgs returnArgs = base.am_Update(InputArgs);

            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            StringBuilder applicationUpdate = new StringBuilder();

            applicationUpdate.Append("UPDATE FWAW SET FWAW.FWAWTCIC = @ClosedImage, ");
            applicationUpdate.Append("FWAW.FWAWTOIC = @OpenImage ");

            applicationUpdate.AppendFormat("WHERE FWAW.FWAWAPNO = {0}", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);

            string ApplicationInsertQuery = applicationUpdate.ToString();


            DbConnection connection = null;
            DbCommand cmd = null;

            if (this.ap_DataAccessLayerType == AB_DalType.DALTAVO_Integrator)
            {
                connection = this.ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                cmd = new iDB2Command(applicationUpdate.ToString(), (iDB2Connection)connection);

            }
            else if(this.ap_DataAccessLayerType == AB_DalType.SQLServer)
            {
                connection = this.ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                cmd = new System.Data.SqlClient.SqlCommand(applicationUpdate.ToString(), (System.Data.SqlClient.SqlConnection)connection);
            }

            try
            {
                AddParameter(cmd, "@ClosedImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ClosedImage);
                AddParameter(cmd, "@OpenImage", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).OpenImage);

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                int ChangedRecordCount = cmd.ExecuteNonQuery();
                cmd.Dispose();
                connection.Close();

                List<AB_Message> txMsg = new List<AB_Message>();

                // Zero rows means no FWAW row carries this number. The base update has already run
                // by then, yet the caller receives ER with only this message.
                if (ChangedRecordCount >= 1)
                {
                    return returnArgs; 
                }
                else
                {

                    txMsg.Add(new AB_Message("0 Records Updated", AB_MessageType.Error));

                    return new AB_UpdateReturnArgs("ER", txMsg);
                }

            }
            catch (Exception ex)
            {
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Update", ex.Message + "\nQuery:\n" + ApplicationInsertQuery);
                if (cmd != null) { cmd.Dispose(); }
                if (connection != null) { connection.Close(); }
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        #endregion

        #region DELETE
        /// <summary>
        /// Deletes the application through the base class, then removes its FWAW row. Zero affected
        /// rows give ER. Exceptions are reported and returned as ER with the exception message, not
        /// rethrown.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            AB_PermDeleteReturnArgs returnArgs = base.am_PermDeleteEntity(InputArgs);

            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }


            StringBuilder removeSecQuery = new StringBuilder();
            // Application number 0 builds a DELETE with no WHERE clause, which removes every FWAW
            // row. Any other number removes only that application's row.
            if (((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber == 0)
            {
                removeSecQuery.AppendFormat("DELETE FROM FWAW");
            }
            else
            {
                removeSecQuery.AppendFormat("DELETE FROM FWAW WHERE FWAW.FWAWAPNO = {0}", ((AB_ApplicationEntity)InputArgs.ap_InputEntity).ApplicationNumber);
            }
            
            DbConnection connection = null;
            DbCommand cmd = null;

            if (this.ap_DataAccessLayerType == AB_DalType.DALTAVO_Integrator)
            {
                connection = this.ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                cmd = new iDB2Command(removeSecQuery.ToString(), (iDB2Connection)connection);
            }
            else if (this.ap_DataAccessLayerType == AB_DalType.SQLServer)
            {
                connection = this.ap_SQLHandler.am_Connect(InputArgs.ap_UserID, InputArgs.ap_Password);
                cmd = new System.Data.SqlClient.SqlCommand(removeSecQuery.ToString(), (System.Data.SqlClient.SqlConnection)connection);
            }

            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                int affRows = cmd.ExecuteNonQuery();
                cmd.Dispose();
                connection.Close();

                List<AB_Message> txMsg = new List<AB_Message>();

                if (affRows > 0)
                {
                    return returnArgs;
                }
                else
                {
                    txMsg.Add(new AB_Message("0 Records Deleted", AB_MessageType.Error));

                    return new AB_PermDeleteReturnArgs("ER", txMsg);
                }

            }
            catch (Exception ex)
            {
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_PermDeleteEntity", ex.Message + "\nQuery:\n" + removeSecQuery.ToString());
                if (cmd != null) { cmd.Dispose(); }
                if (connection != null) { connection.Close(); }
                if (System.Diagnostics.Debugger.IsAttached) { System.Diagnostics.Debugger.Break(); }
                return new AB_PermDeleteReturnArgs("ER", new List<AB_Message>() { new AB_Message(ex.Message)});
            }
        }
        #endregion

        #region SELECT
        #region OVERRIDE
        /// <summary>
        /// Backing field for _SysAppDal. The link DAL is built on first access and given this
        /// instance's connection parameters, so link queries run against the same database.
        /// </summary>
        SystemApplicationDALForSQL __SysAppDal;
        SystemApplicationDALForSQL _SysAppDal { get { if (__SysAppDal == null) { __SysAppDal = new SystemApplicationDALForSQL();__SysAppDal.am_ConnectionParmsManualOverride(ap_ConnectionParms, false); } return __SysAppDal; } }
        /// <summary>
        /// FWAPMD returns applications with their modules attached. FWAPV01SY returns
        /// system-application link rows reshaped as application entities. Every other view goes
        /// straight to the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            if (InputArgs.ap_View == "FWAPMD")
            {
                AB_SelectReturnArgs<AB_ApplicationEntity> appSelectResult = base.am_Select(InputArgs) as AB_SelectReturnArgs<AB_ApplicationEntity>;

                // A null, failed or empty application result is returned as it is, and no child
                // lookups are made.
                if (appSelectResult == null || appSelectResult.ap_ReturnCode != "OK" || appSelectResult.ap_RecordSet.Count == 0)
                {
                    return appSelectResult;
                }

                // These two DALs get no connection override, unlike _SysAppDal.
                SystemAppModDALForSQL systemAppModDAO = new SystemAppModDALForSQL();
                ModuleMDALForSQL moduleMDao = new ModuleMDALForSQL();

                foreach (AB_ApplicationEntity application in appSelectResult.ap_RecordSet)
                {
                    // Each application's module links are searched under the fixed system number
                    // 90000000, reading at most 25 link rows per application.
                    SystemAppModEntity sysAppMChildQueryEntity = new SystemAppModEntity()
                    {
                        ApplicationNumber = application.ApplicationNumber,
                        SystemNumber = 90000000
                    };

                    AB_SelectInputArgs<SystemAppModEntity> selectChildRecords = new AB_SelectInputArgs<SystemAppModEntity>("FWSM", AB_SearchMethods.GenericSearch, sysAppMChildQueryEntity, sysAppMChildQueryEntity.am_BuildDefaultQuery(), 25, true);
                    AB_SelectReturnArgs<SystemAppModEntity> childReturnArgs = systemAppModDAO.am_Select(selectChildRecords) as AB_SelectReturnArgs<SystemAppModEntity>;

                    if (childReturnArgs != null && childReturnArgs.ap_ReturnCode == "OK" && childReturnArgs.ap_RecordSet.Count > 0)
                    {
                        foreach (SystemAppModEntity item in childReturnArgs.ap_RecordSet)
                        {
                            // Links without a module number are skipped. Each module found is
                            // appended to application.Modules, which is created at the first
                            // match. An application with no matches keeps Modules as it was.
                            if (item.ModuleNumber.HasValue)
                            {
                                AB_ModuleEntity ModuleForeignTable = new AB_ModuleEntity();
                                ModuleForeignTable.ModuleNumber = item.ModuleNumber.Value;
                                AB_SelectInputArgs<AB_ModuleEntity> ModuleSelectArgs = new AB_SelectInputArgs<AB_ModuleEntity>("FWMD", AB_SearchMethods.GenericSearch, ModuleForeignTable, ModuleForeignTable.am_BuildDefaultQuery(), 25, true);
                                AB_SelectReturnArgs<AB_ModuleEntity> ModuleSecSelectResult = moduleMDao.am_Select(ModuleSelectArgs) as AB_SelectReturnArgs<AB_ModuleEntity>;

                                if (ModuleSecSelectResult != null && ModuleSecSelectResult.ap_RecordSet.Count > 0)
                                {
                                    if (application.Modules == null) { application.Modules = new System.Collections.ObjectModel.ObservableCollection<AB_ModuleEntity>(); }
                                    foreach (var resultEntity in ModuleSecSelectResult.ap_RecordSet)
                                    {
                                        application.Modules.Add(resultEntity);
                                    }
                                }
                            }

                        }
                    }

                }

                return appSelectResult;
            }
            else if (InputArgs.ap_View == "FWAPV01SY")
            {
                // The incoming args must be the generic application form. Its selection entity
                // supplies the system number, active flag, user, sequences and application number
                // for the link query entity.
                AB_SelectInputArgs<AB_ApplicationEntity> PassInArgs = InputArgs as AB_SelectInputArgs<AB_ApplicationEntity>;

                SystemApplicationEntity AppQueryEntity = new SystemApplicationEntity()
                {
                    SystemNumber = PassInArgs.EntityWithSelectionParams.SystemNumber,
                    ActiveFlag = PassInArgs.EntityWithSelectionParams.ActiveFlag,
                    User = PassInArgs.EntityWithSelectionParams.User,
                    DisplaySequence = PassInArgs.EntityWithSelectionParams.DisplaySequence,
                    ApplicationNumber = PassInArgs.EntityWithSelectionParams.ApplicationNumber,
                    SequenceNumber = PassInArgs.EntityWithSelectionParams.SequenceNumber
                };

                // The operation is SELECTCOUNT when the caller asked only for a count. The two
                // where clauses limit link rows to the given active flag and system number.
                AB_Query QueryObject = new AB_Query(null, PassInArgs.ap_Query.ap_Count == false ? SqlOpperation.SELECT : SqlOpperation.SELECTCOUNT);


                QueryObject.ap_Count = PassInArgs.ap_Query.ap_Count;
                QueryObject.am_AddWhereClause(SystemApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", PassInArgs.EntityWithSelectionParams.ActiveFlag);
                QueryObject.am_AddWhereClause(SystemApplicationEntity.SystemNumberProperty.ap_PropertyName, "=", PassInArgs.EntityWithSelectionParams.SystemNumber);

                // Runs under view FWSAV09 and passes on the caller's search method, maximum count,
                // filter, module number and application number.
                AB_SelectReturnArgs<SystemApplicationEntity> AppSelectResult = _SysAppDal.am_Select(new AB_SelectInputArgs<SystemApplicationEntity>("FWSAV09", InputArgs.ap_Method, AppQueryEntity, QueryObject, InputArgs.ap_MaxCount, InputArgs.ap_Filter, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<SystemApplicationEntity>;

                ObservableCollection<AB_ApplicationEntity> RtnCollection = new ObservableCollection<AB_ApplicationEntity>();

                // Each link row is copied into a new application entity by matching property
                // names. The counts, paging flags, messages and status come from the link result
                // unchanged.
                foreach (SystemApplicationEntity AppEntity in AppSelectResult.ap_RecordSet)
                {
                    RtnCollection.Add(AppEntity.am_CopyPropertiesWithCommonNames(typeof(AB_ApplicationEntity)) as AB_ApplicationEntity);
                }

                AB_SelectReturnArgs<AB_ApplicationEntity> RtnResults = new AB_SelectReturnArgs<AB_ApplicationEntity>(AppSelectResult.ap_RecordCount, AppSelectResult.ap_ReturnCode, AppSelectResult.ap_PreviousRecord, AppSelectResult.ap_MoreRecords, AppSelectResult.ap_CompletionStatus, RtnCollection) { ap_DataAccessLayerType = AppSelectResult.ap_DataAccessLayerType, ap_Messages = AppSelectResult.ap_Messages, ap_MoreRecords = AppSelectResult.ap_MoreRecords, ap_ReturnInfo = AppSelectResult.ap_ReturnInfo };
                return RtnResults;
            }
            return base.am_Select(InputArgs);
        }
        #endregion

        #endregion
               

        #region PROCESS REQUESTS
        /// <summary>
        /// Handles custom commands by CommandID. Any other ID goes to the base handler.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string CommandID = InputArgs.ap_CommandID;

            switch (CommandID)
            {
                // Finds the highest DisplaySequence among the given system's links. Sorting
                // descending with a maximum count of 1 reads only the top row. For example,
                // sequences 10, 20 and 30 return "30" under the key SequenceNumber.
                case "Add_Application":
                    {
                        var inArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ApplicationEntity>;

                        SystemApplicationEntity _entityQuery = new SystemApplicationEntity()
                        {
                            SystemNumber = inArgs.EntityToProcess.SystemNumber,
                        };

                        AB_Query _queryForSequence = _entityQuery.am_BuildDefaultQuery();
                        _queryForSequence.am_AddOrderBy(SystemApplicationEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Descending);

                        AB_SelectInputArgs<SystemApplicationEntity> selectInArgs = new AB_SelectInputArgs<SystemApplicationEntity>("FWSMV09", AB_SearchMethods.GenericSearch, _entityQuery, _queryForSequence, 1, true);

                        var selectResult = (AB_SelectReturnArgs<SystemApplicationEntity>)_SysAppDal.am_Select(selectInArgs);

                        Dictionary<string, AB_ProcessRequestReturnArg> returnValues = new Dictionary<string, AB_ProcessRequestReturnArg>();

                        // A system with no links returns "0". The return code and messages come
                        // from the select.
                        if (selectResult.ap_RecordSet.Count == 0)
                        {
                            returnValues.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "0"));
                        }
                        else
                        {
                            returnValues.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", selectResult.ap_RecordSet[0].DisplaySequence.ToString()));
                        }

                        return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(selectResult.ap_ReturnCode, selectResult.ap_Messages, returnValues, null);
                    }

                // Reached from am_Insert with the INSERT_FWSA marker, and also callable directly.
                case "INSERT_FWSA":
                        return _InsertSystemApplicationRecord(InputArgs.ap_InputEntity as AB_ApplicationEntity);

                // Deletes one system-application link, identified by application, system and
                // sequence numbers.
                case "REMOVE_FWSA":
                    var remInArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ApplicationEntity>;

                    SystemApplicationEntity _entityToDelete = new SystemApplicationEntity()
                    {
                        ApplicationNumber = remInArgs.EntityToProcess.ApplicationNumber,
                        SystemNumber = remInArgs.EntityToProcess.SystemNumber,
                        SequenceNumber = remInArgs.EntityToProcess.SequenceNumber
                    };

                    AB_PermDeleteReturnArgs deleteResult = _SysAppDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemApplicationEntity>(_entityToDelete));

                    // Module links are removed only when the link delete returned OK with no
                    // messages and both the application and system numbers are positive.
                    if(deleteResult.ap_ReturnCode == "OK" && deleteResult.ap_Messages.Count == 0 && remInArgs.EntityToProcess.ApplicationNumber > 0 && remInArgs.EntityToProcess.SystemNumber >0)
                    {
                        SystemAppModDALForSQL systemAppModDAO = new SystemAppModDALForSQL();

                        SystemAppModEntity modGenRec = new SystemAppModEntity()
                        {
                            ApplicationNumber = remInArgs.EntityToProcess.ApplicationNumber,
                            SystemNumber = remInArgs.EntityToProcess.SystemNumber                            
                        };

                        // Reads up to 9999 module links with a full select, then deletes each one.
                        // The results of those child deletes do not change the returned code or
                        // messages.
                        AB_SelectInputArgs<SystemAppModEntity> selectChildRecords = new AB_SelectInputArgs<SystemAppModEntity>("FWSM", AB_SearchMethods.GenericSearch, modGenRec, modGenRec.am_BuildDefaultQuery(AB_BuildQueryOptions.FullSelect), 9999, true);
                        AB_SelectReturnArgs<SystemAppModEntity> childReturnArgs = systemAppModDAO.am_Select(selectChildRecords) as AB_SelectReturnArgs<SystemAppModEntity>;

                        if (childReturnArgs != null && childReturnArgs.ap_ReturnCode == "OK" && childReturnArgs.ap_RecordSet.Count > 0)
                        {
                            foreach (var modRecord in childReturnArgs.ap_RecordSet)
                            {
                                systemAppModDAO.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemAppModEntity>(modRecord));
                            }
                        }

                    }

                    return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(deleteResult.ap_ReturnCode, deleteResult.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ApplicationEntity>());


                case "MassUpdateFWSA":
                    return MassUpdateFWSA(InputArgs);
            }

            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Rewrites DisplaySequence on each link in the input collection, which must be a List of
        /// application entities. Each row is updated on its own, and a failure does not stop the
        /// loop. The last failing code is returned, along with every failure message collected.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassUpdateFWSA(AB_ProcessRequestInputArgs inArgs)
        {
            List<AB_ApplicationEntity> entities = inArgs.ap_InputEntityCollection as List<AB_ApplicationEntity>;
            string ReturnCode = "OK";
            List<AB_Message> AllMessages = new List<AB_Message>();

            foreach (AB_ApplicationEntity entity in entities)
            {
                SystemApplicationEntity sysAppEntity = new SystemApplicationEntity();
                sysAppEntity.SystemNumber = entity.SystemNumber;
                sysAppEntity.ApplicationNumber = entity.ApplicationNumber;
                sysAppEntity.SequenceNumber = entity.SequenceNumber;
                // The key fields are set before am_AcceptChanges and DisplaySequence after it.
                // This leaves DisplaySequence as the one property changed when
                // am_RecordAllChangedProperties runs.
                sysAppEntity.am_AcceptChanges();
                sysAppEntity.DisplaySequence = entity.DisplaySequence;
                sysAppEntity.am_RecordAllChangedProperties();

                AB_UpdateReturnArgs mUpdateResult = _SysAppDal.am_Update(new AB_UpdateInputArgs<SystemApplicationEntity>(sysAppEntity));

                if (mUpdateResult.ap_ReturnCode != "OK")
                {
                    ReturnCode = mUpdateResult.ap_ReturnCode;
                    AllMessages.AddRange(mUpdateResult.ap_Messages);
                }
            }

            return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(ReturnCode, AllMessages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ApplicationEntity>());
        }

        /// <summary>
        /// Copies same-named properties from the application into a new link entity. SystemNumber,
        /// ApplicationNumber and SequenceNumber come from the application, with SequenceNumber
        /// already set by am_Insert.
        /// </summary>
        private AB_ProcessRequestReturnArgs _InsertSystemApplicationRecord(AB_ApplicationEntity inputEntity)
        {
            SystemApplicationEntity _sysAppEntity = inputEntity.am_CopyPropertiesWithCommonNames(typeof(SystemApplicationEntity)) as SystemApplicationEntity;
            
            AB_InsertReturnArgs InsertResult = _SysAppDal.am_Insert(new AB_InsertInputArgs<SystemApplicationEntity>(_sysAppEntity));

            // Returns the link insert's code and messages, with an empty value dictionary and an
            // empty collection.
            return new AB_ProcessRequestReturnArgs<AB_ApplicationEntity>(InsertResult.ap_ReturnCode, InsertResult.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ApplicationEntity>());
        }
        #endregion

        #region BATCH INSERT
        /// <summary>
        /// Replaces a null User with an empty string on each entity before passing the batch to the
        /// base insert.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            try
            {
                foreach (AB_ApplicationEntity entity in InputArgs.ap_InputCollection)
                {
                    if (entity.User == null)
                    {
                        entity.User = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while scanning is logged, and the base batch insert still runs
                // afterwards.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ERROR, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString());
            }

            return base.am_BatchInsert(InputArgs);
        }
        #endregion

        #endregion

        #region HELPERS
        /// <summary>
        /// The parameter is created from the command, so it matches the provider for both iDB2 and
        /// SqlClient. A null value is stored as an empty string, not as a database null.
        /// </summary>
        private static void AddParameter(DbCommand command, string parameterName, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }
        #endregion
    }
}
