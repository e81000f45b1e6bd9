/*
 * Reads and writes module records and keeps their companion rows in step: a module insert or
 * update also writes its FWMW row and its module explorer row. A permanent delete clears FWMW,
 * FWAS, FWSM, module explorer and net assembly rows before the base class removes the module row
 * itself. Several select views and most process requests go to a lazily created
 * SystemAppModDALForSQL, whose FWSM rows are copied into AB_ModuleEntity objects by matching
 * property names. Hand-built statements use an iSeries DB2 or SQL Server command chosen from
 * ap_DataAccessLayerType, and join the caller's transaction when one is supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;
using IBM.Data.DB2.iSeries;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ModuleMDataMaps;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using NORSAVAN.SBInterfaceDataAccessLayer;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.NetAssemblyExtDataAccessLayer;
using NORSAVAN.NetAssemblyExtDataEntity;
using NORSAVAN.ModuleWindowsExtDataAccessLayer;
using NORSAVAN.ModuleWindowsExtDataEntity;

namespace NORSAVAN.ModuleMDataAccessLayer
{
    /// <summary>
    /// Lets this data access class run as a WCF service in ASP.NET compatibility mode without
    /// requiring that mode, so the same class can be hosted either way.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleMDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ModuleEntity>, IModuleMDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ModuleEntity>
    {
        #region Static Constructor

        ///<summary>
		///Instantiates all maps and container for this database 
		///</summary>
		protected static AB_DataMapContainer _DataMapContainer;

		/// <summary>
		/// Holds the map set for this module table. It is built once in the static constructor and
		/// is only read afterwards, through the merged container.
		/// </summary>
		protected static ModuleMMaps _ModuleMMaps;

        /// <summary>
        /// Merges the module maps into the one container shared by every instance. It must run
        /// after _ModuleMMaps is assigned, because it reads that field; the static constructor
        /// keeps that order.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Only this module's maps are merged here, with no second map set passed, so the
            // container describes this table alone.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)_ModuleMMaps, null);
        }

        /// <summary>
        /// Runs once per process, before any instance is made or any static member is used, so
        /// every instance sees the same merged container.
        /// </summary>
        static ModuleMDALForSQL()
        {
            // Must come before RG_StaticInitialize, which would otherwise merge a null map set.
            _ModuleMMaps = new ModuleMMaps();

            RG_StaticInitialize();
        }
        #endregion
          
        #region Methods


        /// <summary>
        /// Points this instance at the shared static container. Every instance gets the same
        /// object, so a change made to the container through one instance is seen by all of them.
        /// </summary>
        void RG_SetParentProperties()
        {
            this.ap_DataMapContainer = _DataMapContainer;
		}

		/// <summary>
		/// The base class calls this hook to learn which data maps to use, and it is answered with
		/// the static container.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

        /// <summary>
        /// This method sets the parent class's AB_ConnectionParms object.  For a subclass implementation, the developer need not override
        /// this method if the parent is a framework class
        /// </summary>
        /// <returns></returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing to the base behaviour. It is kept as a place where connection settings
            // for this table could be changed.
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Overriden  
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // For the listed views, sort keys are appended to the query the caller sent. The
            // object is changed in place and the same reference is returned. ActiveFlag always
            // sorts first, then a name or description where one applies, and ModuleNumber last, so
            // rows with equal names still come back in a fixed order. Any other view passes
            // through unchanged.
            switch (inputArgs.ap_View)
            {
                // FWMDV01SY and FWMDV01 sort the same way: by ActiveFlag, then ModuleNumber.
                case "FWMDV01SY":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Asc);
                        break;
                    }
                case "FWMDV10": //by module name
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleName", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Asc);
                        break;
                    }
                // Sorts by description. ModuleNumber breaks ties between modules that share a
                // description.
                case "FWMDV09":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleDescription", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Asc);
                        break;
                    }
                case "FWMDV01":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Asc);
                        break;
                    }
                // Sorts the same way as FWMDV10, by ActiveFlag, ModuleName, then ModuleNumber.
                case "FWMDV01SY_QUERY":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleName", Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Asc);
                        break;
                    }
            }
            // A view that matched none of the cases is returned exactly as it came in.
            return inputArgs;
        }
        /// <summary>
        /// Overriden  
        /// </summary>
        /// <param name="FetchInputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            // Adds nothing to the base fetch.
            return base.am_Fetch(FetchInputArgs);
        }

        /// <summary>
        /// Shared by the hand-built FWMW and FWSM statements to bind text values as parameters
        /// instead of writing them into the SQL. When the layer type matched no provider, the
        /// command is null and the call does nothing. A null value is stored as an empty string, so
        /// a module with no Image writes "" rather than a database null.
        /// </summary>
        private static void _AddStringParameter(System.Data.Common.DbCommand command, string name, string value)
        {
            if (command == null)
            {
                return;
            }
            System.Data.Common.DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Overriden to insert into the _FWMW the image and command id
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // The module row is written by the base class first. FWMW and module explorer rows are
            // added only after that insert reports "OK"; any other code is returned at once and
            // nothing else is written.
            AB_InsertReturnArgs returnArgs = base.am_Insert(InputArgs);
            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            // The entity is cast directly, so this override expects an AB_ModuleEntity as input.
            AB_ModuleEntity inEntity = (AB_ModuleEntity)InputArgs.ap_InputEntity;
            StringBuilder sb = new StringBuilder();
            // Image and command id are bound as parameters. The numeric module number is written
            // into the statement text.
            sb.Append(@"INSERT INTO FWMW (FWMW.FWMWSMIC, FWMW.FWMWCMID, FWMW.FWMWMDNO)");
            sb.AppendFormat(@" VALUES (@Image, @CommandID, {0})", inEntity.ModuleNumber);
            string sql = sb.ToString();
            System.Data.Common.DbCommand dbcommand = null;
            // The command type follows the configured layer type. For any other type no command is
            // made, and both parameter calls below do nothing.
            if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
            {
                dbcommand = new iDB2Command(sql);
            }
            else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
            {
                dbcommand = new System.Data.SqlClient.SqlCommand(sql);
            }
            _AddStringParameter(dbcommand, "@Image", inEntity.Image);
            _AddStringParameter(dbcommand, "@CommandID", inEntity.DefaultCommandID);
            System.Data.Common.DbConnection connection = null;

            //Connect to the database
            if (InputArgs.ap_TransactionObject != null)
            {
                connection = InputArgs.ap_TransactionObject.ap_Connection;
                if (dbcommand != null)
                {
                    dbcommand.Connection = connection;
                    dbcommand.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                }
            }
            else
            {
                connection = this.ap_SQLHandler.ap_Connection;
                if (dbcommand != null)
                {
                    dbcommand.Connection = connection;
                }
            }

            //Excute the statement
            try
            {
                // The connection may already be open, for example when it belongs to a caller's
                // transaction, so it is opened only when needed.
                if (connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();

                }
                int numberOfRowsAffected = dbcommand.ExecuteNonQuery();

                // A command with no transaction used this object's own connection, so it is
                // disposed and the connection closed straight away. Inside a caller's transaction
                // both are left alone so the caller can still commit.
                if (dbcommand.Transaction == null)
                {
                    dbcommand.Dispose();
                    connection.Close();
                }
                List<AB_Message> messages = new List<AB_Message>(); ;
                // The module explorer row is only added when the FWMW insert wrote at least one
                // row and the caller set InsertModuleExplorers.
                if (numberOfRowsAffected >= 1)
                {
                    if (inEntity.InsertModuleExplorers)
                    {
                        ModuleExplorerDALForSQL fwmedal = new ModuleExplorerDALForSQL();
                        // The description is written back onto the caller's entity as well as onto
                        // the explorer row. Example: a DefaultCommandID of "USERCONTROL" gives
                        // "User Control"; any other id, including null, gives "Search".
                        if (inEntity.DefaultCommandID == "USERCONTROL")
                        {
                            inEntity.ModuleExplorerDescription = "User Control";
                        }
                        else
                        {
                            inEntity.ModuleExplorerDescription = "Search";
                        }

                        // The explorer row copies the module's command id into both its command id
                        // and its name, and is always created active.
                        AB_ModuleExplorerEntity _ModuleExplorerEntity = new AB_ModuleExplorerEntity()
                        {
                            ModuleExplorerCommandID = inEntity.DefaultCommandID,
                            ModuleNumber = inEntity.ModuleNumber,
                            ModuleExplorerName = inEntity.DefaultCommandID,
                            ModuleExplorerDescription = inEntity.ModuleExplorerDescription,
                            ExplorerComponent = inEntity.ExplorerComponent,
                            ExplorerBarComponent = inEntity.ExplorerBarComponent,
                            ContentWindowComponent = inEntity.ContentWindowComponent,
                            WAMName = inEntity.WAMName,
                            WebroutineName = inEntity.WebroutineName,
                            AllowFilter = inEntity.AllowFilter,
                            AllowPositionTo = inEntity.AllowPositionTo,
                            SearchDefault = inEntity.SearchDefault,
                            Path = inEntity.Path,
                            ModuleExplorerExtension = inEntity.ModuleExplorerExtension,
                            ActiveFlag = "A",
                            SystemFlag = inEntity.SystemFlag
                        };

                        try
                        {
                            //Insert Module Explorer
                            AB_InsertInputArgs<AB_ModuleExplorerEntity> insertIPArgs = new AB_InsertInputArgs<AB_ModuleExplorerEntity>(_ModuleExplorerEntity, "", "", "");
                            // The explorer args are initialized from the incoming args, so they
                            // carry over whatever context those args hold.
                            insertIPArgs.am_InitializeWith(InputArgs);

                            AB_InsertReturnArgs op = fwmedal.am_Insert(insertIPArgs);
                            AB_ReturnArgsBase addPermissionRecord = new AB_ReturnArgsBase(op.ap_ReturnCode, op.ap_Messages);
                            // Fails when the explorer insert returns a non-OK code, and also when
                            // it returns OK but with any messages. Its messages are passed back
                            // and the INSERT_FWAM step below is skipped.
                            if (addPermissionRecord.ap_ReturnCode != AB_Constants.OK || addPermissionRecord.ap_Messages.Count > 0)
                            {
                                foreach (AB_Message item in addPermissionRecord.ap_Messages)
                                {
                                    messages.Add(item);
                                }


                                return new AB_InsertReturnArgs("ER", messages);
                            }
                        }
                        catch (Exception)
                        {
                            AB_DataPropertyController.am_ReportError(this.ToString(),"Module Explorer insert failed","Attempt to insert FWME Failed");
                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                            messages.Add(new AB_Message("Module Explorer insert failed", Severity.Error));
                            return new AB_InsertReturnArgs(AB_Constants.ERROR, messages);
                        }
                        //end insert Module Explorer
                    }
                }
                // The row count is checked after the explorer step, so with two FWMW rows written
                // the explorer row is still added before the result is replaced with an error. A
                // count of exactly 1 leaves the base result in place.
                if (numberOfRowsAffected > 1)
                {
                    messages.Add(new AB_Message("More than 1 Record Inserted", Severity.Error));
                    returnArgs = new AB_InsertReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR, messages, (AB_ModuleEntity)InputArgs.ap_InputEntity);
                }
                else if (numberOfRowsAffected == 0)
                {
                    messages.Add(new AB_Message("0 Records Inserted", Severity.Error));
                    returnArgs = new AB_InsertReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR, messages, (AB_ModuleEntity)InputArgs.ap_InputEntity);
                }
            }
            catch (Exception e)
            {
                //something went wrong with insert fwmw Insert, not awesome
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Insert", e.Message + "\nQuery:\n" + sql);
                if (InputArgs.ap_TransactionObject == null)
                {
                    if (dbcommand != null)
                    {
                        dbcommand.Dispose();
                    }
                    connection.Close();
                }
                return new AB_InsertReturnArgs(AB_Constants.ERROR, new List<AB_Message> { new AB_Message(e.Message, Severity.Error) });
            }

            //if we are coming in from ADD FWAM
            if (InputArgs.ap_MiscellaneousInput == "INSERT_FWAM")
            {
                AB_ModuleEntity inputEntityToAdd = InputArgs.ap_InputEntity as AB_ModuleEntity;
                // DisplaySequence is copied into SequenceNumber before the entity is handed on, so
                // the new FWSM row's sequence matches its display position.
                inputEntityToAdd.SequenceNumber = inputEntityToAdd.DisplaySequence;
                // The request carries the same INSERT_FWAM text, matching the INSERT_FWAM case of
                // am_ProcessRequest, with the flags and counts set to false and zero.
                AB_ProcessRequestInputArgs<AB_ModuleEntity> irgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(InputArgs.ap_MiscellaneousInput, inputEntityToAdd,
                    false, false, 0, 0);
                irgs.am_InitializeWith(InputArgs);
                AB_ProcessRequestReturnArgs result = this.am_ProcessRequest(irgs);
                if (returnArgs.ap_ReturnCode == AB_Constants.OK) { returnArgs.ap_ReturnCode = result.ap_ReturnCode; }
                // The request's messages are added to any existing list; when there is none, the
                // request's list is used directly.
                if (returnArgs.ap_Messages != null)
                {
                    returnArgs.ap_Messages.AddRange(result.ap_Messages);
                }
                else
                {
                    returnArgs.ap_Messages = result.ap_Messages;
                }
            }

            return returnArgs;
        }

        /// <summary>
        /// Overriden to update the _FWMW image and command id
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // The module row is updated by the base class first. FWMW and module explorer are only
            // touched after it returns OK.
            AB_UpdateReturnArgs updateRetrunargs = base.am_Update(InputArgs);
            if (updateRetrunargs.ap_ReturnCode != AB_Constants.OK)
            {
                return updateRetrunargs;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(@"UPDATE FWMW SET FWMW.FWMWSMIC = @Image, ");
            sb.Append(@"FWMW.FWMWCMID = @CommandID ");
            // FWMW rows are found by module number alone, so every FWMW row for that module gets
            // the new image and command id.
            sb.AppendFormat(@"WHERE FWMW.FWMWMDNO = {0}", ((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleNumber);
            string sql = sb.ToString();
            System.Data.Common.DbCommand dbcommand = null;
            if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
            {
                dbcommand = new iDB2Command(sb.ToString());
            }
            else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
            {
                dbcommand = new System.Data.SqlClient.SqlCommand(sb.ToString());
            }
            _AddStringParameter(dbcommand, "@Image", ((AB_ModuleEntity)InputArgs.ap_InputEntity).Image);
            _AddStringParameter(dbcommand, "@CommandID", ((AB_ModuleEntity)InputArgs.ap_InputEntity).DefaultCommandID);
            System.Data.Common.DbConnection connection = null;

            //Connect to the database
            if (InputArgs.ap_TransactionObject != null)
            {
                connection = InputArgs.ap_TransactionObject.ap_Connection;
                if (dbcommand != null)
                {
                    dbcommand.Connection = connection;
                    dbcommand.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                }
            }
            else
            {
                connection = this.ap_SQLHandler.ap_Connection;
                if (dbcommand != null)
                {
                    dbcommand.Connection = connection;
                }
            }

            //Excute the statement
            try
            {
                if (connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();

                }
                int numberOfRowsAffected = dbcommand.ExecuteNonQuery();

                // Disposes the command and closes the connection only when no caller transaction
                // is involved.
                if (dbcommand.Transaction == null)
                {
                    dbcommand.Dispose();
                    connection.Close();
                };
                List<AB_Message> messages = new List<AB_Message>();
                // Unlike insert, the explorer row is updated whenever any FWMW row matched, with
                // no InsertModuleExplorers check. Its description comes from the entity as it is,
                // not from the USERCONTROL rule used on insert.
                if (numberOfRowsAffected >= 1)
                {
                    //Update ModuleExplorerRecord
                    ModuleExplorerDALForSQL fwmedal = new ModuleExplorerDALForSQL();

                    AB_ModuleExplorerEntity _ModuleExplorerEntity = new AB_ModuleExplorerEntity()
                    {
                        ModuleExplorerCommandID = ((AB_ModuleEntity)InputArgs.ap_InputEntity).DefaultCommandID,
                        ModuleNumber = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleNumber,
                        ModuleExplorerName = ((AB_ModuleEntity)InputArgs.ap_InputEntity).DefaultCommandID,
                        ModuleExplorerDescription = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleExplorerDescription,
                        ExplorerComponent = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ExplorerComponent,
                        ExplorerBarComponent = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ExplorerBarComponent,
                        ContentWindowComponent = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ContentWindowComponent,
                        WAMName = ((AB_ModuleEntity)InputArgs.ap_InputEntity).WAMName,
                        WebroutineName = ((AB_ModuleEntity)InputArgs.ap_InputEntity).WebroutineName,
                        AllowFilter = ((AB_ModuleEntity)InputArgs.ap_InputEntity).AllowFilter,
                        AllowPositionTo = ((AB_ModuleEntity)InputArgs.ap_InputEntity).AllowPositionTo,
                        SearchDefault = ((AB_ModuleEntity)InputArgs.ap_InputEntity).SearchDefault,
                        Path = ((AB_ModuleEntity)InputArgs.ap_InputEntity).Path,
                        ModuleExplorerExtension = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleExplorerExtension,
                        ActiveFlag = "A",
                        SystemFlag = ((AB_ModuleEntity)InputArgs.ap_InputEntity).SystemFlag
                    };

                    try
                    {
                        //Update Module Explorer
                        AB_UpdateInputArgs<AB_ModuleExplorerEntity> updateIPArgs = new AB_UpdateInputArgs<AB_ModuleExplorerEntity>(_ModuleExplorerEntity, "", "", "");
                        // The explorer update args are initialized from the incoming args in the
                        // same way as on insert.
                        updateIPArgs.am_InitializeWith(InputArgs);

                        AB_UpdateReturnArgs op = fwmedal.am_Update(updateIPArgs);
                        AB_ReturnArgsBase returnArgsBase = new AB_ReturnArgsBase(op.ap_ReturnCode, op.ap_Messages);
                        // As on insert, either a non-OK code or any returned message counts as
                        // failure, and the explorer messages are passed back.
                        if (returnArgsBase.ap_ReturnCode != AB_Constants.OK || returnArgsBase.ap_Messages.Count > 0)
                        {
                            messages.AddRange(returnArgsBase.ap_Messages);

                            return new AB_UpdateReturnArgs(AB_Constants.ERROR, messages);
                        }
                    }
                    catch (Exception)
                    {
                        AB_DataPropertyController.am_ReportError(this.ToString(),"Module Explorer update failed","Attempt to update FWME Failed");
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                        messages.Add(new AB_Message("Module Explorer update failed", Severity.Error));
                        return new AB_UpdateReturnArgs(AB_Constants.ERROR, messages);
                    }
                    //end update Module Explorer
                }
                else
                {
                    // No FWMW row for the module means the module has no matching row there, and
                    // this is returned as an error even though the base update already succeeded.
                    messages.Add(new AB_Message("0 Records Updated", Severity.Error));
                    return new AB_UpdateReturnArgs(AB_Constants.ERROR, messages);
                }
            }
            catch (Exception e)
            {
                //something went wrong with insert Update, not amazing
                AB_DataPropertyController.am_ReportError(this.ToString(), "am_Update", e.Message + "\nQuery:\n" + sql);
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
                return new AB_UpdateReturnArgs(AB_Constants.ERROR, new List<AB_Message> { new AB_Message(e.Message, Severity.Error) });
            }

            // On full success the caller gets the base class's update result, not a result built
            // here.
            return updateRetrunargs;
        }

        /// <summary>
        /// Overriden to delete _FWMW records
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            //if not attempting to delete with a module entity, just use the base type permdelete
            if (InputArgs.ap_InputEntity == null)
            {
                InputArgs.am_SetInputEntity(new AB_ModuleEntity());
                return base.am_PermDeleteEntity(InputArgs);
            }

            AB_ModuleEntity moduleEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;
            StringBuilder sb = new StringBuilder();
            StringBuilder sb1 = new StringBuilder();

            //if module number is 0, clear the table
            if (((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleNumber == 0)
            {
                sb.AppendFormat(@"DELETE FROM FWMW");
                sb1.AppendFormat(@"DELETE FROM FWAS");
            }
            else
            {
                sb.AppendFormat(@"DELETE FROM FWMW WHERE FWMW.FWMWMDNO = {0}", moduleEntity.ModuleNumber);
                // FWAS rows are matched by FWASRFID against the module number.
                sb1.AppendFormat(@"DELETE FROM FWAS WHERE FWAS.FWASRFID = {0}", moduleEntity.ModuleNumber);
            }
            var dbCommandFwmw = default(System.Data.Common.DbCommand);
            System.Data.Common.DbCommand dbCommandFwas = default(System.Data.Common.DbCommand);

            if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
            {
                dbCommandFwmw = new iDB2Command(sb.ToString());
                dbCommandFwas = new iDB2Command(sb1.ToString());
            }
            else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
            {
                dbCommandFwmw = new System.Data.SqlClient.SqlCommand(sb.ToString());
                dbCommandFwas = new System.Data.SqlClient.SqlCommand(sb1.ToString());
            }

            System.Data.Common.DbConnection connection = null;

            //Connect to the database
            if (InputArgs.ap_TransactionObject != null)
            {
                connection = InputArgs.ap_TransactionObject.ap_Connection;
                dbCommandFwmw.Connection = connection;
                dbCommandFwas.Connection = connection;
                dbCommandFwmw.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                dbCommandFwas.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
            }
            else
            {
                connection = this.ap_SQLHandler.ap_Connection;
                dbCommandFwmw.Connection = connection;
                dbCommandFwas.Connection = connection;
            }

            // The connection is opened outside the try, so a failure to open goes straight to the
            // caller and no later step runs.
            if (connection.State != System.Data.ConnectionState.Open)
            {
                connection.Open();
            }

            // FWMW is deleted before FWAS. An exception from either one reaches the caller after
            // the finally block, so the FWSM, explorer, net assembly and module deletes that
            // follow do not run.
            try
            {
                //Excute the statements
                dbCommandFwmw.ExecuteNonQuery();
                dbCommandFwas.ExecuteNonQuery();
            }
            finally
            {
                // The commands and connection are released only when this object owns the
                // connection.
                if (InputArgs.ap_TransactionObject == null)
                {
                    dbCommandFwmw.Dispose();
                    dbCommandFwas.Dispose();
                    connection.Close();
                }
            }

            try
            {
                List<AB_Message> messages = new List<AB_Message>(); ;

                //_FWSM
                if (_sbidal == null)
                {
                    _sbidal = new SBInterfaceDALForSQL();
                    _sbidal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
                }
                AB_Query query = new AB_Query();
                // FWSM rows are selected for deletion by module number through a query, not
                // through a key entity.
                query.am_AddWhereClause(AB_StandardBaseInterfaceEntity.ModuleNumberProperty.ap_PropertyName, "=", moduleEntity.ModuleNumber);
                // For this one module number, only FWSM rows whose SystemFlag is "F" are deleted;
                // other rows for it are kept.
                if (moduleEntity.ModuleNumber == 90000103)
                {
                    query.am_AddWhereClause(AB_StandardBaseInterfaceEntity.SystemFlagProperty.ap_PropertyName, "=", "F");

                }
                AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity> sbipermdel =
                    new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity> { ap_Query = query, ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters };
                sbipermdel.am_InitializeWith(InputArgs);
                // The FWSM delete result is not checked. Only an exception from it is handled, by
                // the catch below.
                AB_PermDeleteReturnArgs op = _sbidal.am_PermDeleteEntity(sbipermdel);

                //ModuleExplorer
                if (_fwmedal == null)
                {
                    _fwmedal = new ModuleExplorerDALForSQL();
                    _fwmedal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
                }

                AB_PermDeleteInputArgs<AB_ModuleExplorerEntity> _ModuleExplorerEntity = new AB_PermDeleteInputArgs<AB_ModuleExplorerEntity>(new AB_ModuleExplorerEntity { ModuleNumber = ((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleNumber }, "", "", "");
                _ModuleExplorerEntity.ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters;
                _ModuleExplorerEntity.am_InitializeWith(InputArgs);

                // The explorer delete is given a key entity holding only the module number,
                // together with the caller's miscellaneous parameters.
                AB_PermDeleteReturnArgs opF = _fwmedal.am_PermDeleteEntity(_ModuleExplorerEntity);
                AB_ReturnArgsBase fwmeReturn = new AB_ReturnArgsBase(opF.ap_ReturnCode, opF.ap_Messages);
                // An explorer delete failure is written to the log only. The method carries on,
                // and the failure does not change the result it returns.
                if (opF == null || fwmeReturn.ap_ReturnCode != AB_Constants.OK)
                {
                    foreach (AB_Message item in fwmeReturn.ap_Messages)
                    {
                        messages.Add(item);
                    }
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, string.Join(" ", fwmeReturn.ap_Messages.Select(m => m.Text)));
                }
            }
            catch (Exception e)
            {
                AB_DataPropertyController.am_ReportError(this.ToString(),"am_PermDeleteEntity",e.Message + "\nQuery:\n" + sb.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            //delete from net
            if (_netdal == null)
            {
                _netdal = new NetAssemblyExtDALForSQL();
                _netdal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
            }

            NetAssemblyExtEntity netassemblyentity = new NetAssemblyExtEntity();
            AB_ModuleEntity ModuleEntity = (AB_ModuleEntity)InputArgs.ap_InputEntity;
            // Net assembly extension rows are tied to the module by ReferenceID equal to the
            // module number and ReferenceType "MODULE".
            netassemblyentity.ReferenceID = ModuleEntity.ModuleNumber;
            netassemblyentity.ReferenceType = "MODULE";

            AB_PermDeleteInputArgs<NetAssemblyExtEntity> netArgs = new AB_PermDeleteInputArgs<NetAssemblyExtEntity>(netassemblyentity, "", "", "");

            netArgs.am_InitializeWith(InputArgs);

            AB_PermDeleteReturnArgs permNET = _netdal.am_PermDeleteEntity(netArgs);
            // A failed net assembly delete is only logged, and its messages are joined with ", "
            // into one log entry.
            if (permNET.ap_ReturnCode != AB_Constants.OK)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name,
                    string.Join(", ", permNET.ap_Messages.Select(m => m.Text)));
            }

            // The module row itself goes last, after its dependent rows. Its result is the only
            // one the caller sees, apart from an exception from the FWMW and FWAS step.
            return base.am_PermDeleteEntity(InputArgs);
        }

        /// <summary>
        /// Backing field for _SysAppModDal. It stays null until first use.
        /// </summary>
        private SystemAppModDALForSQL __SysAppModDal;
        /// <summary>
        /// Lazily creates the system-application-module data access object that every FWSM select,
        /// insert, update and delete here goes through. Connection parameters are copied once, at
        /// creation, so a later change to this object's parameters does not reach it.
        /// </summary>
        private SystemAppModDALForSQL _SysAppModDal
        {
            get
            {
                if (__SysAppModDal == null)
                {
                    __SysAppModDal = new SystemAppModDALForSQL();
                    __SysAppModDal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
                }
                return __SysAppModDal;
            }
        }

        /// <summary>
        /// Helpers created on first use in am_PermDeleteEntity and then reused for the life of this
        /// instance.
        /// </summary>
        private NetAssemblyExtDALForSQL _netdal;
        private ModuleExplorerDALForSQL _fwmedal;
        private SBInterfaceDALForSQL _sbidal;

        /// <summary>
        /// Over ridden to modify the select
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Only these seven views are answered from FWSM. Any other view uses the base select
            // on the module table.
            if (!(new[] { "FWMDV01SY", "FWMDV01AP", "FWMDV01SYAP", "FWMDV01SYMOD", "FWMDV01SY_QUERY", "FWMDV01MD", "FWSM_FWMD_LVL" }.Contains(InputArgs.ap_View)))
            {
                return base.am_Select(InputArgs);
            }

            // The cast uses as, so these views need an AB_SelectInputArgs<AB_ModuleEntity>; any
            // other args type leaves this null and the next statement throws.
            AB_SelectInputArgs<AB_ModuleEntity> selectInputArgs = InputArgs as AB_SelectInputArgs<AB_ModuleEntity>;

            // The selection entity copies the fields FWSM shares with modules. The where clauses
            // below are what filter the rows.
            SystemAppModEntity systemAppModEntity = new SystemAppModEntity()
            {
                ActiveFlag = selectInputArgs.EntityWithSelectionParams.ActiveFlag,
                SystemNumber = selectInputArgs.EntityWithSelectionParams.SystemNumber,
                ApplicationNumber = selectInputArgs.EntityWithSelectionParams.ApplicationNumber,
                DisplaySequence = selectInputArgs.EntityWithSelectionParams.DisplaySequence,
                ModuleNumber = selectInputArgs.EntityWithSelectionParams.ModuleNumber,
                SequenceNumber = selectInputArgs.EntityWithSelectionParams.SequenceNumber,
                SystemName = selectInputArgs.EntityWithSelectionParams.SystemName,
                ApplicationName = selectInputArgs.EntityWithSelectionParams.ApplicationName,
                ParentModuleNumber = selectInputArgs.EntityWithSelectionParams.ParentModuleNumber,
                User = selectInputArgs.EntityWithSelectionParams.User
            };

            // A count request becomes a COUNT query; anything else becomes SELECT DISTINCT, which
            // removes duplicate FWSM rows from the result.
            AB_Query query = new AB_Query(null, selectInputArgs.ap_Query.ap_Count ? SqlOpperation.COUNT : SqlOpperation.SELECTDISTINCT);
            query.ap_Count = selectInputArgs.ap_Query.ap_Count;

            string viewToUse;

            if (InputArgs.ap_View == "FWMDV01SY")
            {
                // Each view adds its own filters, and all of them read from viewToUse "FWSM".
                // Example: FWMDV01SYMOD with system 3, module 12 and flag "A" filters on
                // SystemNumber 3, ModuleNumber 12 and ActiveFlag "A".
                query.am_AddWhereClause(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.SystemNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SY_QUERY")
            {
                query.am_AddWhereClause(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.SystemNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                // The query variant keeps only rows that are enabled for query.
                query.am_AddWhereClause(SystemAppModEntity.EnableForQueryProperty.ap_PropertyName, "=", true);
                viewToUse = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SYMOD")
            {
                query.am_AddWhereClause(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.SystemNumber);
                query.am_AddWhereClause(SystemAppModEntity.ModuleNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ModuleNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SYAP")
            {
                query.am_AddWhereClause(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.SystemNumber);
                query.am_AddWhereClause(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ApplicationNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }
            else if (InputArgs.ap_View == "FWSM_FWMD_LVL")
            {
                query.am_AddWhereClause(SystemAppModEntity.SystemNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.SystemNumber);
                // An application number of 0 means no application filter, so every application in
                // the system is returned.
                if (selectInputArgs.EntityWithSelectionParams.ApplicationNumber != 0)
                {
                    query.am_AddWhereClause(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ApplicationNumber);
                }
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01MD")
            {
                // Selects child modules by parent module number instead of by system.
                query.am_AddWhereClause(SystemAppModEntity.ParentModuleNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ParentModuleNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }
            else
            {
                // Only FWMDV01AP reaches this branch, because every other listed view is matched
                // above. It filters on application number and active flag.
                query.am_AddWhereClause(SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ApplicationNumber);
                query.am_AddWhereClause(SystemAppModEntity.ActiveFlagProperty.ap_PropertyName, "=", selectInputArgs.EntityWithSelectionParams.ActiveFlag);
                viewToUse = "FWSM";
            }

            // The caller's search method, maximum count and filter are passed through unchanged.
            AB_SelectInputArgs<SystemAppModEntity> selectParam = new AB_SelectInputArgs<SystemAppModEntity>(viewToUse,
                selectInputArgs.ap_Method, systemAppModEntity, query, selectInputArgs.ap_MaxCount, selectInputArgs.ap_Filter);

            // The FWSM select args are initialized from the caller's args, so they carry over
            // whatever context those args hold.
            selectParam.am_InitializeWith(InputArgs);

            AB_SelectReturnArgs<SystemAppModEntity> returnArgs = _SysAppModDal.am_Select(selectParam) as AB_SelectReturnArgs<SystemAppModEntity>;

            ObservableCollection<AB_ModuleEntity> EntityCollection = new ObservableCollection<AB_ModuleEntity>();
            // Each FWSM row becomes a module entity by copying the properties whose names match.
            // Properties that exist only on AB_ModuleEntity keep their defaults.
            foreach (SystemAppModEntity entity in returnArgs.ap_RecordSet)
            {
                EntityCollection.Add(entity.am_CopyPropertiesWithCommonNames(typeof(AB_ModuleEntity)) as AB_ModuleEntity);
            }

            // The record count, paging flags, completion status, messages and return info all come
            // from the FWSM select, so the caller sees them as if the module table had been read.
            return new AB_SelectReturnArgs<AB_ModuleEntity>(returnArgs.ap_RecordCount, returnArgs.ap_ReturnCode,
                returnArgs.ap_PreviousRecord, returnArgs.ap_MoreRecords, returnArgs.ap_CompletionStatus, EntityCollection)
            {
                ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType,
                ap_Messages = returnArgs.ap_Messages,
                ap_ReturnInfo = returnArgs.ap_ReturnInfo
            };
        }

        /// <summary>
        /// Sends each command id to its own handler. Most handlers read or write FWSM through
        /// _SysAppModDal, and unknown ids fall through to the base class. Most branches cast with
        /// as, so they expect an AB_ProcessRequestInputArgs&lt;AB_ModuleEntity&gt; or a
        /// List&lt;AB_ModuleEntity&gt; collection.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string commandID = InputArgs.ap_CommandID;

            switch (commandID) // switch to better handle multiple requests coming in
            {
                case "Add_ModuleToApplication":
                    {
                        AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        AB_Query query;
                        AB_SelectInputArgs<SystemAppModEntity> systemAppInputArgs;
                        AB_SelectReturnArgs<SystemAppModEntity> selectReturnArgs;
                        Dictionary<string, AB_ProcessRequestReturnArg> returnDictionary = new Dictionary<string, AB_ProcessRequestReturnArg>();
                        SystemAppModEntity systemAppModEntity = new SystemAppModEntity
                        {
                            SystemNumber = inputArgs.EntityToProcess.SystemNumber,
                            ApplicationNumber = inputArgs.EntityToProcess.ApplicationNumber
                        };

                        // Finds the highest display sequence for the system and application: the
                        // query sorts descending, is limited to one row, and uses view FWSMV09.
                        // Example: existing sequences 10, 30 and 20 return "30".
                        query = systemAppModEntity.am_BuildDefaultQuery();
                        query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Desc);
                        query.ap_RecordLimt = 1;
                        systemAppInputArgs = new AB_SelectInputArgs<SystemAppModEntity>("FWSMV09", SearchMethods.BeginsWith, systemAppModEntity, query, 1);

                        selectReturnArgs = this._SysAppModDal.am_Select(systemAppInputArgs) as AB_SelectReturnArgs<SystemAppModEntity>;

                        // With no module yet in the application, the value returned is "5". The
                        // Add_Module path returns "0" in the same case.
                        if (selectReturnArgs.ap_RecordSet.Count == 0)
                        {
                            returnDictionary.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "5"));
                        }
                        else
                        {
                            returnDictionary.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", selectReturnArgs.ap_RecordSet[0].DisplaySequence.ToString()));
                        }

                        // The sequence is sent back in the return dictionary under
                        // "SequenceNumber", with no entity collection.
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(selectReturnArgs.ap_ReturnCode,
                            selectReturnArgs.ap_Messages, returnDictionary, null);
                    }
                case "Add_Module":
                    {
                        AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        return _GetLastSequence(inputArgs.EntityToProcess);
                    }

                // Adds each module to its system and application through FWSM and keeps going
                // after a failure. The last failing code wins and all failure messages are
                // collected. Example: three modules where the second returns ER give ER with its
                // messages, and the third is still inserted.
                case "Add_Modules":
                    {
                        List<AB_ModuleEntity> Entities = InputArgs.ap_InputEntityCollection as List<AB_ModuleEntity>;

                        string ReturnCode = AB_Constants.OK;
                        List<AB_Message> messList = new List<AB_Message>();
                        foreach (var item in Entities)
                        {
                            var results =this._AddModuleToSystemApp(item);
                            if (results.ap_ReturnCode != AB_Constants.OK)
                            {
                                ReturnCode = results.ap_ReturnCode;
                                messList.AddRange(results.ap_Messages);
                            }
                        }

                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(ReturnCode,
                            messList, new Dictionary<string, AB_ProcessRequestReturnArg>(),new ObservableCollection<AB_ModuleEntity>());
                    }
                case "INSERT_FWAM":
                    {
                        // Builds the FWSM row by copying properties with matching names, marks it
                        // new so the insert treats it as a new record, and copies ShowInNavigator
                        // into the field the FWSM row uses for the application.
                        SystemAppModEntity systemAppMod = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(SystemAppModEntity)) as SystemAppModEntity;
                        systemAppMod.ap_RecordMode = AB_RecordMode.New;
                        systemAppMod.ShowInNavigatorForApp = systemAppMod.ShowInNavigator;

                        AB_InsertInputArgs<SystemAppModEntity> insertArgs = new AB_InsertInputArgs<SystemAppModEntity>(systemAppMod, "", "", "");
                        // The insert args are initialized from the request, so they carry the
                        // context am_Insert passed in its INSERT_FWAM request.
                        insertArgs.am_InitializeWith(InputArgs);

                        AB_InsertReturnArgs returnArgs = _SysAppModDal.am_Insert(insertArgs);

                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(returnArgs.ap_ReturnCode,
                            returnArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());

                    }
                case "REMOVE_FWSM":
                    {
                        AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        // Deletes the one FWSM row given by system, application, user, module and
                        // sequence. These delete args are not initialized from the incoming args.
                        SystemAppModEntity systemAppModEntity = new SystemAppModEntity
                        {
                            SystemNumber = inputArgs.EntityToProcess.SystemNumber,
                            ApplicationNumber = inputArgs.EntityToProcess.ApplicationNumber,
                            User = inputArgs.EntityToProcess.User,
                            ModuleNumber = inputArgs.EntityToProcess.ModuleNumber,
                            SequenceNumber = inputArgs.EntityToProcess.SequenceNumber,
                        };

                        AB_PermDeleteReturnArgs returnArgs =
                            _SysAppModDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemAppModEntity>(systemAppModEntity, "", "", ""));

                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(returnArgs.ap_ReturnCode,
                            returnArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "EnableModule_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        // Sets FWSMSHNV to "Y" for enable or "N" for disable. The result is OK
                        // only when exactly one FWSM row was changed, and otherwise ERROR with a
                        // generic message.
                        if (_UpdateFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, true/*true for available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "DisableModule_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, false /*false for in available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "UPDATE_SEQUENCE":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        // Writes the entity's DisplaySequence to the matching FWSM row. The
                        // boolean passed in does not change what is written.
                        if (_UpdateFWSMSeq(inputArgs.ap_InputEntity as AB_ModuleEntity, false))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "EnableforWindows_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        // Same pattern as enable and disable, but sets FWSMENWN.
                        if (_UpdateEnableforWindowsFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, true/*true for available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "DisableforWindows_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWindowsFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, false /*false for in available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "EnableforWeb_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        // Same pattern again, setting FWSMENW3.
                        if (_UpdateEnableforWebFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, true/*true for available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "DisableforWeb_FWSM":
                    {
                        var inputArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWebFWSM(inputArgs.ap_InputEntity as AB_ModuleEntity, false /*false for in available*/))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR,
                            new List<AB_Message> { new AB_Message("Could not Update Record") }
                            , new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
                    }

                case "GetModulesForApp":
                    {

                        return _GetModulesForApp(InputArgs);
                    }

                case "GetModuleNumersForSystemAndApp":
                    {
                        // The miscellaneous input must be "system|application", for example
                        // "12|34".
                        return _GetModuleNumersForSystemAndApp(InputArgs.ap_MiscellaneousInput);
                    }

                case "MassUpdateFWSM":
                    {
                        return MassUpdateFWSM(InputArgs);
                    }

                default:
                    return base.am_ProcessRequest(InputArgs);

            }
        }

        /// <summary>
        /// Updates display sequence and navigator visibility on many FWSM rows, one update each.
        /// Failures do not stop the loop; the last failing code and all messages are returned. The
        /// collection is cast with as, so it must be a List&lt;AB_ModuleEntity&gt;.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassUpdateFWSM(AB_ProcessRequestInputArgs inArgs)
        {
            List<AB_ModuleEntity> modsToAdd = inArgs.ap_InputEntityCollection as List<AB_ModuleEntity>;

            string returnCode = AB_Constants.OK;
            List<AB_Message> Messages = new List<AB_Message>();
            foreach (var item in modsToAdd)
            {
                SystemAppModEntity app = new SystemAppModEntity()
                {
                    SystemNumber = item.SystemNumber,
                    ApplicationNumber = item.ApplicationNumber,
                    ModuleNumber = item.ModuleNumber,
                    SequenceNumber = item.SequenceNumber,
                };
                // The key fields are set before am_AcceptChanges and the two updated fields after
                // it, followed by am_RecordAllChangedProperties. Moving an assignment to the other
                // side of the accept call changes which values the update treats as changed.
                app.am_AcceptChanges();
                app.DisplaySequence = item.DisplaySequence;
                app.ShowInNavigatorForApp = item.ShowInNavigatorForApp;
                app.am_RecordAllChangedProperties();


                // Each update runs with fresh args that are not initialized from the incoming
                // request.
                AB_UpdateReturnArgs updReturnArgs = _SysAppModDal.am_Update(new AB_UpdateInputArgs<SystemAppModEntity>(app, "", "", ""));
                if (updReturnArgs.ap_ReturnCode != AB_Constants.OK)
                {
                    returnCode = updReturnArgs.ap_ReturnCode;
                    Messages.AddRange(updReturnArgs.ap_Messages);
                }
            }
            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(returnCode, Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());
        }

        private AB_ProcessRequestReturnArgs<AB_ModuleEntity> _GetModuleNumersForSystemAndApp(string sysApp)
        {
         
            // Text without "|" makes splt[1] throw, and a non-numeric part makes int.Parse throw.
            // Neither is caught here.
            var splt = sysApp.Split('|');
            int sysNumber = int.Parse(splt[0]);
            int appNumber = int.Parse(splt[1]);

            SystemAppModEntity systemAppMod = new SystemAppModEntity { SystemNumber = sysNumber, ApplicationNumber = appNumber };
            // int.MaxValue as the maximum count means every FWSM row for the system and
            // application is read.
            AB_SelectInputArgs<SystemAppModEntity> selectInputArgs = new AB_SelectInputArgs<SystemAppModEntity>("FWSM", SearchMethods.BeginsWith, systemAppMod, systemAppMod.am_BuildDefaultQuery(), int.MaxValue);
            var retArgs = _SysAppModDal.am_Select(selectInputArgs) as AB_SelectReturnArgs<SystemAppModEntity>;

            AB_ProcessRequestReturnArgs<AB_ModuleEntity> retB = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, new List<AB_Message>(),
                                new Dictionary<string, AB_ProcessRequestReturnArg>(), null);
            // Module numbers go into the return info as text keys, assigned through the indexer,
            // so repeats collapse. Example: rows for modules 7, 7 and 9 give keys "7" and "9". No
            // entity collection is returned.
            foreach (var systemApp in retArgs.ap_RecordSet)
            {
                retB.ap_ReturnInfo[systemApp.ModuleNumber.ToString()] = new AB_ProcessRequestReturnArg(systemApp.ModuleNumber.ToString(),null);
            }
            return retB;
        }

        /// <summary>
        /// Returns the highest display sequence for the entity's system and application, or "0"
        /// when there is none, under the key "SequenceNumber". It works like
        /// Add_ModuleToApplication but uses view FWSMV02.
        /// </summary>
        private AB_ProcessRequestReturnArgs _GetLastSequence(AB_ModuleEntity inputEntity)
        {
            SystemAppModEntity systemAppMod = new SystemAppModEntity
            {
                SystemNumber = inputEntity.SystemNumber,
                ApplicationNumber = inputEntity.ApplicationNumber,
            };

            AB_Query query = systemAppMod.am_BuildDefaultQuery();
            query.am_AddOrderBy(SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Desc);
            query.ap_RecordLimt = 1;
            AB_SelectInputArgs<SystemAppModEntity> selectInputArgs = new AB_SelectInputArgs<SystemAppModEntity>("FWSMV02", SearchMethods.BeginsWith, systemAppMod, query, 1);

            AB_SelectReturnArgs<SystemAppModEntity> selectReturnArgs = this._SysAppModDal.am_Select(selectInputArgs) as AB_SelectReturnArgs<SystemAppModEntity>;

            Dictionary<string, AB_ProcessRequestReturnArg> returnDictionary = new Dictionary<string, AB_ProcessRequestReturnArg>();
            if (selectReturnArgs.ap_RecordSet.Count == 0)
            {
                returnDictionary.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "0"));
            }
            else
            {
                returnDictionary.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", selectReturnArgs.ap_RecordSet[0].DisplaySequence.ToString()));
            }

            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(selectReturnArgs.ap_ReturnCode,
                selectReturnArgs.ap_Messages, returnDictionary, null);
        }

        /// <summary>
        /// Sets FWSMDPSQ on one FWSM row after first checking through _SysAppModDal that a matching
        /// row exists. Returns true only when exactly one row changed, so no match, several
        /// matches, a failed select or an exception all give false. It always uses this object's
        /// own connection, never a caller's transaction.
        /// </summary>
        public bool _UpdateFWSMSeq(AB_ModuleEntity EntityToProcess, bool? AppVisibility)
        {
            int sequence = EntityToProcess.DisplaySequence;

            SystemAppModEntity systemAppModEntity = new SystemAppModEntity
            {
                SystemNumber = EntityToProcess.SystemNumber,
                ApplicationNumber = EntityToProcess.ApplicationNumber,
                User = EntityToProcess.User,
                ModuleNumber = EntityToProcess.ModuleNumber
            };

            AB_SelectInputArgs<SystemAppModEntity> selectInputs = new AB_SelectInputArgs<SystemAppModEntity>(
                "FWSM", SearchMethods.BeginsWith, systemAppModEntity, systemAppModEntity.am_BuildDefaultQuery(), 1, false);
            AB_SelectReturnArgs selectReturnArgs = _SysAppModDal.am_Select(selectInputs);

            // A failed select, or one that finds no row, returns false without running the update.
            if (selectReturnArgs.ap_ReturnCode == AB_Constants.OK && selectReturnArgs.ap_OutputRecords.Count > 0)
            {
                SystemAppModEntity sysAppEntity = selectReturnArgs.ap_OutputRecords[0] as SystemAppModEntity;

                StringBuilder sb = new StringBuilder();
                sb.Append(@"UPDATE FWSM");
                sb.AppendFormat(@" SET FWSMDPSQ = {0}", sequence);
                // The numeric keys are written into the SQL text and the user is bound as @User. A
                // null user is bound as "" by _AddStringParameter, so it matches only a blank
                // FWSMUS.
                sb.AppendFormat(@" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                      new object[] { EntityToProcess.SystemNumber, EntityToProcess.ApplicationNumber, EntityToProcess.ModuleNumber });
                string sql = sb.ToString();
                System.Data.Common.DbConnection dbConnection = default(System.Data.Common.DbConnection);
                System.Data.Common.DbCommand dbCommand = default(System.Data.Common.DbCommand);

                if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new iDB2Command(sb.ToString(), dbConnection);
                }
                else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new System.Data.SqlClient.SqlCommand(sb.ToString(), (System.Data.SqlClient.SqlConnection)dbConnection);
                }
                _AddStringParameter(dbCommand, "@User", EntityToProcess.User);
                try
                {
                    if (dbConnection.State != System.Data.ConnectionState.Open)
                    {
                        dbConnection.Open();
                    }

                    int numberOfRowsAffected = dbCommand.ExecuteNonQuery();

                    // Both the success path and the catch dispose the command and close the
                    // connection.
                    dbCommand.Dispose();
                    dbConnection.Close();

                    List<AB_Message> Messages = new List<AB_Message>();
                    // Example: if two rows matched and both were updated, the count is 2 and the
                    // method still returns false.
                    if (numberOfRowsAffected == 1)
                    {
                        return true;
                    }
                }
                catch
                {
                    if (dbCommand != null)
                    {
                        dbCommand.Dispose();
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Close();
                    }
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Works like _UpdateFWSMSeq, but sets the navigator visibility flag FWSMSHNV. Only true
        /// gives "Y"; both false and null give "N". The select also matches on sequence number,
        /// while the update's WHERE clause does not.
        /// </summary>
        public bool _UpdateFWSM(AB_ModuleEntity EntityToProcess, bool? AppVisibility)
        {
            SystemAppModEntity systemAppModEntity = new SystemAppModEntity
            {
                SystemNumber = EntityToProcess.SystemNumber,
                ApplicationNumber = EntityToProcess.ApplicationNumber,
                User = EntityToProcess.User,
                ModuleNumber = EntityToProcess.ModuleNumber,
                SequenceNumber = EntityToProcess.SequenceNumber
            };

            AB_SelectInputArgs<SystemAppModEntity> selectInputs = new AB_SelectInputArgs<SystemAppModEntity>(
                "FWSM", SearchMethods.BeginsWith, systemAppModEntity, systemAppModEntity.am_BuildDefaultQuery(), 1, false);
            AB_SelectReturnArgs selectReturnArgs = _SysAppModDal.am_Select(selectInputs);

            if (selectReturnArgs.ap_ReturnCode == AB_Constants.OK && selectReturnArgs.ap_OutputRecords.Count > 0)
            {
                SystemAppModEntity sysAppEntity = selectReturnArgs.ap_OutputRecords[0] as SystemAppModEntity;

                StringBuilder sb = new StringBuilder();
                sb.Append(@"UPDATE FWSM");
                if (AppVisibility == true)
                {
                    sb.AppendFormat(@" SET FWSMSHNV = '{0}'", "Y");
                }
                else
                {
                    sb.AppendFormat(@" SET FWSMSHNV = '{0}'", "N");
                }

                // A null user is replaced with "" on the caller's entity itself, so the caller
                // sees the change after the call.
                if (EntityToProcess.User == null)
                {
                    EntityToProcess.User = "";
                }
                sb.AppendFormat(@" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                      new object[] { EntityToProcess.SystemNumber, EntityToProcess.ApplicationNumber, EntityToProcess.ModuleNumber });
                string sql = sb.ToString();
                System.Data.Common.DbConnection dbConnection = default(System.Data.Common.DbConnection);
                System.Data.Common.DbCommand dbCommand = default(System.Data.Common.DbCommand);

                if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new iDB2Command(sb.ToString(), dbConnection);
                }
                else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new System.Data.SqlClient.SqlCommand(sb.ToString(), (System.Data.SqlClient.SqlConnection)dbConnection);
                }
                _AddStringParameter(dbCommand, "@User", EntityToProcess.User);
                try
                {
                    if (dbConnection.State != System.Data.ConnectionState.Open)
                    {
                        dbConnection.Open();
                    }

                    int numberOfRowsAffected = dbCommand.ExecuteNonQuery();

                    dbCommand.Dispose();
                    dbConnection.Close();

                    List<AB_Message> Messages = new List<AB_Message>();
                    // Success means exactly one changed row; any other count falls through to
                    // false.
                    if (numberOfRowsAffected == 1)
                    {
                        return true;
                    }
                }
                catch
                {
                    if (dbCommand != null)
                    {
                        dbCommand.Dispose();
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Close();
                    }
                    return false;
                }

            }
            return false;
        }
        /// <summary>
        /// Same steps as _UpdateFWSM, for the Windows flag FWSMENWN. Only true writes "Y"; false
        /// and null write "N".
        /// </summary>
        public bool _UpdateEnableforWindowsFWSM(AB_ModuleEntity EntityToProcess, bool? _Enabled)
        {
            SystemAppModEntity systemAppModEntity = new SystemAppModEntity
            {
                SystemNumber = EntityToProcess.SystemNumber,
                ApplicationNumber = EntityToProcess.ApplicationNumber,
                User = EntityToProcess.User,
                ModuleNumber = EntityToProcess.ModuleNumber,
                SequenceNumber = EntityToProcess.SequenceNumber
            };

            AB_SelectInputArgs<SystemAppModEntity> selectInputs = new AB_SelectInputArgs<SystemAppModEntity>(
                "FWSM", SearchMethods.BeginsWith, systemAppModEntity, systemAppModEntity.am_BuildDefaultQuery(), 1, false);
            AB_SelectReturnArgs selectReturnArgs = _SysAppModDal.am_Select(selectInputs);

            if (selectReturnArgs.ap_ReturnCode == AB_Constants.OK && selectReturnArgs.ap_OutputRecords.Count > 0)
            {
                SystemAppModEntity sysAppEntity = selectReturnArgs.ap_OutputRecords[0] as SystemAppModEntity;

                StringBuilder sb = new StringBuilder();
                sb.Append(@"UPDATE FWSM");
                if (_Enabled == true)
                {
                    sb.AppendFormat(@" SET FWSMENWN = '{0}'", "Y");
                }
                else
                {
                    sb.AppendFormat(@" SET FWSMENWN = '{0}'", "N");
                }

                // As in _UpdateFWSM, a null user is set to "" on the caller's entity.
                if (EntityToProcess.User == null)
                {
                    EntityToProcess.User = "";
                }
                sb.AppendFormat(@" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                      new object[] { EntityToProcess.SystemNumber, EntityToProcess.ApplicationNumber, EntityToProcess.ModuleNumber });
                string sql = sb.ToString();
                System.Data.Common.DbConnection dbConnection = default(System.Data.Common.DbConnection);
                System.Data.Common.DbCommand dbCommand = default(System.Data.Common.DbCommand);

                if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new iDB2Command(sb.ToString(), dbConnection);
                }
                else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new System.Data.SqlClient.SqlCommand(sb.ToString(), (System.Data.SqlClient.SqlConnection)dbConnection);
                }
                _AddStringParameter(dbCommand, "@User", EntityToProcess.User);
                try
                {
                    if (dbConnection.State != System.Data.ConnectionState.Open)
                    {
                        dbConnection.Open();
                    }

                    int numberOfRowsAffected = dbCommand.ExecuteNonQuery();

                    dbCommand.Dispose();
                    dbConnection.Close();

                    List<AB_Message> Messages = new List<AB_Message>();
                    if (numberOfRowsAffected == 1)
                    {
                        return true;
                    }
                }
                catch
                {
                    if (dbCommand != null)
                    {
                        dbCommand.Dispose();
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Close();
                    }
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Same steps as _UpdateFWSM, for the web flag FWSMENW3. Only true writes "Y"; false and
        /// null write "N".
        /// </summary>
        public bool _UpdateEnableforWebFWSM(AB_ModuleEntity EntityToProcess, bool? _Enabled)
        {

            SystemAppModEntity systemAppModEntity = new SystemAppModEntity
            {
                SystemNumber = EntityToProcess.SystemNumber,
                ApplicationNumber = EntityToProcess.ApplicationNumber,
                User = EntityToProcess.User,
                ModuleNumber = EntityToProcess.ModuleNumber,
                SequenceNumber = EntityToProcess.SequenceNumber
            };

            AB_SelectInputArgs<SystemAppModEntity> selectInputs = new AB_SelectInputArgs<SystemAppModEntity>(
                "FWSM", SearchMethods.BeginsWith, systemAppModEntity, systemAppModEntity.am_BuildDefaultQuery(), 1, false);
            AB_SelectReturnArgs selectReturnArgs = _SysAppModDal.am_Select(selectInputs);

            if (selectReturnArgs.ap_ReturnCode == AB_Constants.OK && selectReturnArgs.ap_OutputRecords.Count > 0)
            {
                SystemAppModEntity sysAppEntity = selectReturnArgs.ap_OutputRecords[0] as SystemAppModEntity;

                StringBuilder sb = new StringBuilder();
                sb.Append(@"UPDATE FWSM");
                if (_Enabled == true)
                {
                    sb.AppendFormat(@" SET FWSMENW3 = '{0}'", "Y");
                }
                else
                {
                    sb.AppendFormat(@" SET FWSMENW3 = '{0}'", "N");
                }

                // As in _UpdateFWSM, a null user is set to "" on the caller's entity.
                if (EntityToProcess.User == null)
                {
                    EntityToProcess.User = "";
                }
                sb.AppendFormat(@" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                      new object[] { EntityToProcess.SystemNumber, EntityToProcess.ApplicationNumber, EntityToProcess.ModuleNumber });
                string sql = sb.ToString();
                System.Data.Common.DbConnection dbConnection = default(System.Data.Common.DbConnection);
                System.Data.Common.DbCommand dbCommand = default(System.Data.Common.DbCommand);

                if (this.ap_DataAccessLayerType == AB_DalType.iSeriesDb2)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new iDB2Command(sb.ToString(), dbConnection);
                }
                else if (this.ap_DataAccessLayerType == AB_DalType.Sql)
                {
                    dbConnection = this.ap_SQLHandler.ap_Connection;
                    dbCommand = new System.Data.SqlClient.SqlCommand(sb.ToString(), (System.Data.SqlClient.SqlConnection)dbConnection);
                }
                _AddStringParameter(dbCommand, "@User", EntityToProcess.User);
                try
                {
                    if (dbConnection.State != System.Data.ConnectionState.Open)
                    {
                        dbConnection.Open();
                    }

                    int numberOfRowsAffected = dbCommand.ExecuteNonQuery();

                    dbCommand.Dispose();
                    dbConnection.Close();

                    List<AB_Message> Messages = new List<AB_Message>();
                    if (numberOfRowsAffected == 1)
                    {
                        return true;
                    }
                }
                catch
                {
                    if (dbCommand != null)
                    {
                        dbCommand.Dispose();
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Close();
                    }
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Inserts one FWSM row made by copying the module's properties with matching names, and
        /// marks it new. The insert args are not initialized from any request. The insert's code
        /// and messages are wrapped in a process request result.
        /// </summary>
        private AB_ProcessRequestReturnArgs _AddModuleToSystemApp(AB_ModuleEntity inEntity)
        {
            SystemAppModEntity systemAppMod =
                    inEntity.am_CopyPropertiesWithCommonNames(typeof(SystemAppModEntity)) as SystemAppModEntity;
            systemAppMod.ap_RecordMode = AB_RecordMode.New;

            AB_InsertReturnArgs returnArgs = _SysAppModDal.am_Insert(new AB_InsertInputArgs<SystemAppModEntity>(systemAppMod, "", "", ""));

            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(returnArgs.ap_ReturnCode,
                returnArgs.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleEntity>());

        }
        /// <summary>
        /// Lists the distinct modules in an application. FWSM rows are read through view
        /// "GetModulesForApp" with no limit, converted by name matching, and reduced to one entity
        /// per module number.
        /// </summary>
        private AB_ProcessRequestReturnArgs _GetModulesForApp(AB_ProcessRequestInputArgs inputArgs)
        {
            Dictionary<int, AB_ModuleEntity> dict = new Dictionary<int, AB_ModuleEntity>();

            var inputArgsCasted = inputArgs.ap_InputEntity as AB_ModuleEntity;

            SystemAppModEntity systemAppModEntity = new SystemAppModEntity()
            {
                ApplicationNumber = inputArgsCasted.ApplicationNumber
            };

            AB_Query query = systemAppModEntity.am_BuildDefaultQuery();

            AB_SelectInputArgs<SystemAppModEntity> selectInputArgs = new AB_SelectInputArgs<SystemAppModEntity>(
                "GetModulesForApp",
                SearchMethods.BeginsWith,
                systemAppModEntity, query,
                int.MaxValue, false
                );
            


            AB_SelectReturnArgs returnArgs = _SysAppModDal.am_Select(selectInputArgs);

            if (returnArgs.ap_ReturnCode == AB_Constants.OK)
            {
                if (returnArgs.ap_OutputRecords.Count > 0)
                {
                    // The records are cast to ObservableCollection<SystemAppModEntity>, so the
                    // FWSM select must return that collection type.
                    foreach (SystemAppModEntity item in returnArgs.ap_OutputRecords as ObservableCollection<SystemAppModEntity>)
                    {
                        AB_ModuleEntity entityToAdd = item.am_CopyPropertiesWithCommonNames(typeof(AB_ModuleEntity)) as AB_ModuleEntity;

                        // The first row seen for a module number is kept and later rows for it are
                        // skipped. Example: rows for modules 4, 4 and 6 give two entities, and the
                        // first row for 4 is the one kept.
                        if (!dict.Keys.Contains(entityToAdd.ModuleNumber))
                        { dict.Add(entityToAdd.ModuleNumber, entityToAdd); }
                    }
                }
                return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.OK, returnArgs.ap_Messages,
                  null, dict.Values.am_ToObservable<AB_ModuleEntity>());
            }
            // On a failed select the result is ERROR with the select's messages and an empty
            // collection.
            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(AB_Constants.ERROR, returnArgs.ap_Messages
               , null, dict.Values.am_ToObservable<AB_ModuleEntity>());
        }


        /// <summary>
        /// Inserts modules in a batch through the base class, then writes their Windows extension
        /// rows in a second batch. The second batch runs even when the base result is an error. It
        /// is skipped when the args are not module args or RecordsPerBatch is 1 or less.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs inputArgs)
        {
            AB_BatchInsertReturnArgs result = base.am_BatchInsert(inputArgs);

            AB_BatchInsertInputArgs<AB_ModuleEntity> moduleArgs = inputArgs as AB_BatchInsertInputArgs<AB_ModuleEntity>;

            if (moduleArgs != null && moduleArgs.ap_RecordsPerBatch > 1)
            {
                try
                {
                    // Each extension row carries only the module's Image, DefaultCommandID and
                    // ModuleNumber, in the same order as the modules.
                    AB_BatchInsertInputArgs<ModuleWindowsExtEntity> args = new AB_BatchInsertInputArgs<ModuleWindowsExtEntity>(moduleArgs.EntitiesToInsert.Select(x => new ModuleWindowsExtEntity()
                    {
                        Image = x.Image,
                        DefaultCommandID = x.DefaultCommandID,
                        ModuleNumber = x.ModuleNumber
                    }).am_ToObservable(), "", "", "");

                    args.am_InitializeWith(inputArgs);
                    // The extension batch uses the same batch size as the module batch.
                    args.ap_RecordsPerBatch = moduleArgs.ap_RecordsPerBatch;

                    ModuleWindowsExtDALForSQL _ModuleWindowsExtDal = new ModuleWindowsExtDALForSQL();

                    // The extension helper is created per call and given this object's connection
                    // parameters.
                    _ModuleWindowsExtDal.am_ConnectionParmsManualOverride(this.ap_ConnectionParms, true);

                    AB_BatchInsertReturnArgs result2 = _ModuleWindowsExtDal.am_BatchInsert(args);
                    // A failed extension batch adds its messages to the module result and replaces
                    // its code, even if the module batch itself succeeded.
                    if (!result2.ap_IsSuccess)
                    {
                        result.ap_Messages.AddRange(result2.ap_Messages);
                        result.ap_ReturnCode = result2.ap_ReturnCode;
                    }
                }
                catch (Exception e)
                {
					AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.ToString());
                    result.ap_ReturnCode = AB_Constants.ERROR;
                    result.ap_Messages.Add(new AB_Message(e.Message));

                }
            }
            return result;
        }

        /// <summary>
        /// Deletes modules one at a time through am_PermDeleteEntity, so each one gets the full
        /// cascade of dependent deletes. Each item is handled on its own and a failure does not
        /// stop the rest. Example: items A, B and C where B throws give deletes for A and C, and an
        /// ERROR result holding B's message.
        /// </summary>
        public override AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs)
        {
            AB_BatchPermDeleteReturnArgs batchReturnArgs = new AB_BatchPermDeleteReturnArgs("OK", new List<AB_Message>());
            foreach (AB_ModuleEntity item in InputArgs.ap_InputCollection)
            {
                try
                {
                    // The single delete args get the batch's user, password, security token and
                    // miscellaneous parameters, and nothing else from the batch args.
                    AB_PermDeleteInputArgs<AB_ModuleEntity> singleArgs = new AB_PermDeleteInputArgs<AB_ModuleEntity>(item, InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_SecurityToken);
                    singleArgs.ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters;

                    AB_PermDeleteReturnArgs returnArgs = am_PermDeleteEntity(singleArgs);

                    // Any non-OK single result marks the whole batch ERROR and adds that item's
                    // messages.
                    if (returnArgs.ap_ReturnCode != AB_Constants.OK)
                    {
                        batchReturnArgs.ap_ReturnCode = AB_Constants.ERROR;
                        batchReturnArgs.ap_Messages.AddRange(returnArgs.ap_Messages);
                    }
                }
                catch (Exception e)
                {
                    batchReturnArgs.ap_ReturnCode = AB_Constants.ERROR;
                    batchReturnArgs.ap_Messages.Add(new AB_Message(e.Message));
					AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, e.ToString());
                }
            }

            return batchReturnArgs;
        }

        #endregion
    }
}
