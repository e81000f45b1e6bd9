/*
 * Stores module records (AB_ModuleEntity) through a generic base DAL on either DB2 or SQL Server,
 * and adds extra work around the base calls. After a base insert or update it writes a companion
 * FWMW row keyed by module number, and then an FWME module explorer record. A delete first clears
 * rows in FWMW, FWAS, the standard base interface DAL, the module explorer DAL and the .NET
 * assembly extension DAL, and only then calls the base delete. A fixed set of views and command
 * IDs is routed to a lazily created SystemAppMod DAL working on FWSM, and its records are copied
 * into module entities. Raw commands use iDB2Command or SqlCommand based on
 * ap_DataAccessLayerType. They join the caller's transaction when one is given; otherwise they use
 * the handler's connection and close it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reflection;

using IBM.Data.DB2.iSeries;
using System.Text;

using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController ;
using NORSAVAN.NetAssemblyExtDataAccessLayer;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using System.Data.SqlClient;
using NORSAVAN.NetAssemblyExtDataEntity;
using System.ServiceModel ;
using System.ServiceModel.Activation;
using System.Linq;

namespace NORSAVAN.ModuleMDataAccessLayer
{
    /// <summary>
    /// Allowed lets the WCF service run whether or not the host turns on ASP.NET compatibility
    /// mode, because it neither requires nor rejects that mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)] 
    public class ModuleMDALForSQL: AB_BusinessObjectDALBaseForSQL<AB_ModuleEntity>, IModuleMDALServiceContract
    {
        
        #region STATIC CONSTRUCTOR
        
        /// <summary>
        /// One merged map container for the whole class. It is built once in the static
        /// constructor, and every instance reuses the same object through RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Source maps for the merge. The static constructor must assign this before
        /// RG_StaticInitialize runs, because the merge reads it.
        /// </summary>
        protected static NORSAVAN.ModuleMDataMaps.ModuleMMaps _ModuleMMaps ;
        /// <summary>
        /// Runs once per AppDomain before first use of the class. The order of its two steps
        /// matters: the maps are created first, then merged into _DataMapContainer.
        /// </summary>
        static ModuleMDALForSQL()
        {
            _ModuleMMaps = new NORSAVAN.ModuleMDataMaps.ModuleMMaps();
            RG_StaticInitialize();
        }

        
        #endregion

        private static void RG_StaticInitialize()
        {
            // am_MergeMaps combines these module maps with whatever the base layer supplies. The
            // result is shared by every instance.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleMMaps);
        }
        private void RG_SetParentProperties()
        {
            // Points the instance at the shared static container instead of building maps per
            // instance.
            ap_DataMapContainer = _DataMapContainer;
        }
        
        /// <summary>
        /// This field and the next two are helper DALs used only by am_PermDeleteEntity. Each is
        /// created on the first delete and then reused, and each copies ap_ConnectionParms as they
        /// stood at that moment.
        /// </summary>
        private NetAssemblyExtDALForSQL _netdal;
        private ModuleExplorerDALForSQL _fwmedal;
        private SBInterfaceDataAccessLayer.SBInterfaceDALForSQL _sbidal;
        /// <summary>
        /// Hook that the base class calls so the instance picks up the shared data maps.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        /// <summary>
        /// Returns the base connection parameters unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms ConnectionParms = base.am_SetDatabaseParms();
            return ConnectionParms;
        }
        /// <summary>
        /// Adds a view-specific sort order to the query before the base select runs. Views not
        /// listed here pass through with no added ordering. For example, "FWMDV10" sorts by
        /// ActiveFlag, then ModuleName, then ModuleNumber.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {

                // FWMDV01SY and FWMDV01 use the same two keys. The _QUERY variant below also puts
                // ModuleName between them.
                case "FWMDV01SY":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.asc);
                    break;
                
                case "FWMDV10":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleName", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.asc);
                    break;
                case "FWMDV09":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleDescription", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.asc);
                    break;
                case "FWMDV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.asc);
                    break;
                case "FWMDV01SY_QUERY":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleName", Sequence.asc);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.asc);
                    break;
            }
            return inputArgs;
        } // end method am_OverRideView
        #region OVERRIDDEN BASE FETCH METHODS
        
        /// <summary>
        /// Fetch adds nothing; it only delegates to the base.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            return base.am_Fetch(FetchInputArgs);
        }
        
        /// <summary>
        /// Inserts the module through the base, then adds an FWMW row carrying Image and
        /// DefaultCommandID for the same module number. It optionally creates a module explorer,
        /// and can then run the INSERT_FWAM request to link the module into FWSM.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            var ret = base.am_Insert(InputArgs);
            // Stops before touching FWMW when the base insert failed, so no FWMW row is written
            // without its module row.
            if (ret.ap_ReturnCode != "OK")
            {
                return ret;
            }
            // The module number is formatted into the SQL text, while image and command ID go in
            // as parameters. For example, ModuleNumber 1234 gives "VALUES (@Image, @CommandID,
            // 1234)".
            var entity = InputArgs.ap_InputEntity as AB_ModuleEntity;
            var queryString = new StringBuilder();
            queryString.Append("INSERT INTO FWMW (FWMW.FWMWSMIC, FWMW.FWMWCMID, FWMW.FWMWMDNO)");
            queryString.AppendFormat(" VALUES (@Image, @CommandID, {0})", entity.ModuleNumber);
            string s = queryString.ToString();
            DbCommand icmd = null;
            // Any other DAL type leaves icmd null. _AddParameter then skips it, and the
            // ExecuteNonQuery call inside the try throws, which the outer catch returns as "ER".
            if (ap_DataAccessLayerType == AB_DalType.DB2)
            {
                icmd = new iDB2Command(s);
            }
            else if (ap_DataAccessLayerType == AB_DalType.SQL)
            {
                icmd = new SqlCommand(s);
            }
            _AddParameter(icmd, "@Image", entity.Image);
            _AddParameter(icmd, "@CommandID", entity.DefaultCommandID);
            DbConnection iconn = null;
            // With a transaction object, the FWMW insert runs on the caller's connection and
            // transaction, so it commits or rolls back together with the base insert. Without one,
            // it uses the handler's own connection.
            if (InputArgs.ap_TransactionObject != null)
            {
                iconn = InputArgs.ap_TransactionObject.ap_Connection;
                if (icmd != null)
                {
                    icmd.Connection = iconn;
                    icmd.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                }
            }
            else
            {
                iconn = ap_SQLHandler.ap_Connection;
                if (icmd != null) icmd.Connection = iconn;
            }
            try
            {
                // The connection may already be open when it is shared with a transaction or with
                // earlier work, so it is opened only when needed.
                if (iconn.State != ConnectionState.Open)
                {
                    iconn.Open();
                }
                int iret = icmd.ExecuteNonQuery();

                // A null Transaction means this method owns the connection and must close it. A
                // transaction's connection stays open for the caller.
                if (icmd.Transaction == null)
                {
                    icmd.Dispose();
                    iconn.Close();
                }
                var messages = new List<AB_Message>();
                // The explorer step needs at least one FWMW row inserted and InsertModuleExplorers
                // set on the entity. When the flag is off, no FWME record is created.
                if (iret >= 1)
                {
                    if (entity.InsertModuleExplorers)
                    {
                        var meDal = new ModuleExplorerDALForSQL();
                        // default to User Control and Search
                        if (entity.DefaultCommandID == "USERCONTROL")
                        {
                            entity.ModuleExplorerDescription = "User Control";
                        }
                        else
                        {
                            entity.ModuleExplorerDescription = "Search";
                        }

                        // The explorer takes its command ID and its name from DefaultCommandID,
                        // takes most display fields from the module, and is inserted with
                        // ActiveFlag "A".
                        var me = new AB_ModuleExplorerEntity
                        {
                            ModuleExplorerCommandID = entity.DefaultCommandID
                            , ModuleNumber = entity.ModuleNumber
                            , ModuleExplorerName = entity.DefaultCommandID
                            , ModuleExplorerDescription = entity.ModuleExplorerDescription
                            , ExplorerComponent = entity.ExplorerComponent
                            , ExplorerBarComponent = entity.ExplorerBarComponent
                            , ContentWindowComponent = entity.ContentWindowComponent
                            , WAMName = entity.WAMName
                            , WebroutineName = entity.WebroutineName
                            , AllowFilter = entity.AllowFilter
                            , AllowPositionTo = entity.AllowPositionTo
                            , SearchDefault = entity.SearchDefault
                            , Path = entity.Path
                            , ModuleExplorerExtension = entity.ModuleExplorerExtension
                            , ActiveFlag = "A"
                            , SystemFlag = entity.SystemFlag
                        };
                        
                        try
                        {
                            var meArgs = new AB_InsertInputArgs<AB_ModuleExplorerEntity>(me);
                            meArgs.am_InitializeWith(InputArgs);
                            var meRet = meDal.am_Insert(meArgs);
                            var meRetStuff = new AB_ReturnArgsBase(meRet.ap_ReturnCode, meRet.ap_Messages);
                            // Any returned message counts as a failure, even when the code is
                            // "OK". The module and FWMW rows already written remain unless the
                            // caller's transaction is rolled back.
                            if (meRetStuff.ap_ReturnCode != "OK" || meRetStuff.ap_Messages.Count > 0)
                            {
                                foreach (AB_Message ab_Message in meRetStuff.ap_Messages)
                                { messages.Add(ab_Message); }

                                return new AB_InsertReturnArgs("ER", messages);
                            }
                        }
                        catch (Exception e)
                        {
                            // The explorer failure is reported with a fixed text. The debugger
                            // break happens only when one is attached; the caller gets "ER" with a
                            // generic message.
                            AB_DataPropertyController.am_ReportError(ToString(), "Module Explorer insert failed", "Attempt to insert FWME Failed");
                            if (Debugger.IsAttached) { Debugger.Break(); }
                            messages.Add(new AB_Message("Module Explorer insert failed", AB_MessageType.Error));
                            return new AB_InsertReturnArgs("ER", messages);
                        }
                    }
                }
                // The row count is checked after the explorer step. A count of 2 therefore still
                // creates the explorer, but the result becomes "ER" with "More than 1 Record
                // Inserted".
                if (iret > 1)
                {
                    messages.Add(new AB_Message("More than 1 Record Inserted", AB_MessageType.Error));

                    ret = new AB_InsertReturnArgs<AB_ModuleEntity>("ER", messages, entity);
                }
                else if (iret == 0)
                {
                    messages.Add(new AB_Message("0 Records Inserted", AB_MessageType.Error));
                    ret = new AB_InsertReturnArgs<AB_ModuleEntity>("ER", messages, entity);
                }

            }
            catch (Exception e)
            {
                // The report includes the failing SQL text. The command and connection are
                // released only when no caller transaction owns them.
                AB_DataPropertyController.am_ReportError(ToString(), "am_Insert", e.Message + "\nQuery:\n" + s);
                if (InputArgs.ap_TransactionObject == null)
                {
                    if (icmd != null) icmd.Dispose();
                    if (iconn != null) iconn.Close();
                }
                return new AB_InsertReturnArgs("ER", new List<AB_Message> { new AB_Message(e.Message, AB_MessageType.Error) });
            }
            // With miscellaneous input "INSERT_FWAM", the module is also inserted into FWSM
            // through am_ProcessRequest. SequenceNumber is copied from DisplaySequence first
            // because the FWSM record is built from properties with common names.
            if (   InputArgs.ap_MiscellaneousInput == "INSERT_FWAM") 
            {
                var mEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;
                mEntity.SequenceNumber = mEntity.DisplaySequence;

                var mArgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(InputArgs.ap_MiscellaneousInput
                    , mEntity, false, false, 0 ,0 );
                mArgs.am_InitializeWith(InputArgs);
                var mRet = am_ProcessRequest(mArgs);
                // An "OK" result takes the FWSM return code, but an existing "ER" is never raised
                // back to "OK". Messages from both steps are merged; if ret had no list, it takes
                // the FWSM list.
                if (ret.ap_ReturnCode == "OK") { ret.ap_ReturnCode = mRet.ap_ReturnCode; }
                if (ret.ap_Messages != null)
                {
                    ret.ap_Messages.AddRange(mRet.ap_Messages);
                }
                else
                {
                    ret.ap_Messages = mRet.ap_Messages;
                }

            }

            return ret;
        }
        /// <summary>
        /// Updates the module through the base, then updates FWMW Image and CommandID for that
        /// module number, then updates its module explorer. Unlike the insert, the explorer step
        /// here does not depend on InsertModuleExplorers.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {

            var ret = base.am_Update(InputArgs);
            if (ret.ap_ReturnCode != "OK")
            {
                return ret;
            }

            var queryString = new StringBuilder();

            queryString.Append("UPDATE FWMW SET FWMW.FWMWSMIC = @Image, ");
            queryString.Append("FWMW.FWMWCMID = @CommandID ");
            // The WHERE clause matches FWMW on module number only. For example, ModuleNumber 77
            // gives "WHERE FWMW.FWMWMDNO = 77".
            queryString.AppendFormat("WHERE FWMW.FWMWMDNO = {0}", (InputArgs.ap_InputEntity as AB_ModuleEntity).ModuleNumber);


            string s = queryString.ToString();
            DbCommand icmd = null;
            if (ap_DataAccessLayerType == AB_DalType.DB2)
            {
                icmd = new iDB2Command(queryString.ToString());
            }
            else if (ap_DataAccessLayerType == AB_DalType.SQL)
            {
                icmd = new SqlCommand(queryString.ToString());
            }
            _AddParameter(icmd, "@Image", (InputArgs.ap_InputEntity as AB_ModuleEntity).Image);
            _AddParameter(icmd, "@CommandID", (InputArgs.ap_InputEntity as AB_ModuleEntity).DefaultCommandID);
            DbConnection iconn = null;
            // Transaction handling is the same as in am_Insert: the caller's connection and
            // transaction are used when given, otherwise the handler's connection.
            if (InputArgs.ap_TransactionObject != null)
            {
                iconn = InputArgs.ap_TransactionObject.ap_Connection;
                if (icmd != null)
                {
                    icmd.Connection = iconn;
                    icmd.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                }
            }
            else
            {
                iconn = ap_SQLHandler.ap_Connection;
                if (icmd != null) icmd.Connection = iconn;
            }
            try
            {
                if (iconn.State != ConnectionState.Open)
                {
                    iconn.Open();
                }
                int iret = icmd.ExecuteNonQuery();

                // The command and connection are closed here only when this method opened them
                // outside a transaction.
                if (icmd.Transaction == null)
                {
                    icmd.Dispose();
                    iconn.Close();
                }
                var messages = new List<AB_Message>();
                if (iret >= 1)
                {
                    var meDal = new ModuleExplorerDALForSQL();

                    // ModuleExplorerDescription is taken as is from the entity. The
                    // USERCONTROL/Search default applies only on insert.
                    var me = new AB_ModuleExplorerEntity
                    {
                        ModuleExplorerCommandID = (InputArgs.ap_InputEntity as AB_ModuleEntity).DefaultCommandID
                        , ModuleNumber = (InputArgs.ap_InputEntity as AB_ModuleEntity).ModuleNumber
                        , ModuleExplorerName = (InputArgs.ap_InputEntity as AB_ModuleEntity).DefaultCommandID
                        , ModuleExplorerDescription = (InputArgs.ap_InputEntity as AB_ModuleEntity).ModuleExplorerDescription
                        , ExplorerComponent = (InputArgs.ap_InputEntity as AB_ModuleEntity).ExplorerComponent
                        , ExplorerBarComponent = (InputArgs.ap_InputEntity as AB_ModuleEntity).ExplorerBarComponent
                        , ContentWindowComponent = (InputArgs.ap_InputEntity as AB_ModuleEntity).ContentWindowComponent
                        , WAMName = (InputArgs.ap_InputEntity as AB_ModuleEntity).WAMName
                        , WebroutineName = (InputArgs.ap_InputEntity as AB_ModuleEntity).WebroutineName
                        , AllowFilter = (InputArgs.ap_InputEntity as AB_ModuleEntity).AllowFilter
                        , AllowPositionTo = (InputArgs.ap_InputEntity as AB_ModuleEntity).AllowPositionTo
                        , SearchDefault = (InputArgs.ap_InputEntity as AB_ModuleEntity).SearchDefault
                        , Path = (InputArgs.ap_InputEntity as AB_ModuleEntity).Path
                        , ModuleExplorerExtension = (InputArgs.ap_InputEntity as AB_ModuleEntity).ModuleExplorerExtension
                        , ActiveFlag = "A"
                        , SystemFlag = (InputArgs.ap_InputEntity as AB_ModuleEntity).SystemFlag
                    };

                    try
                    {
                        var meArgs = new AB_UpdateInputArgs<AB_ModuleExplorerEntity>(me);
                        meArgs.am_InitializeWith(InputArgs);
                        var meRet = meDal.am_Update(meArgs);
                        var meRetStuff = new AB_ReturnArgsBase(meRet.ap_ReturnCode, meRet.ap_Messages);
                        // As on insert, any explorer message turns the result into "ER", carrying
                        // those messages.
                        if (meRetStuff.ap_ReturnCode != "OK" || meRetStuff.ap_Messages.Count > 0)
                        {
                            messages.AddRange(meRetStuff.ap_Messages);
                            return new AB_UpdateReturnArgs("ER", messages);
                        }
                    }
                    catch (Exception e)
                    {
                        AB_DataPropertyController.am_ReportError(ToString(), "Module Explorer update failed", "Attempt to update FWME Failed");
                        if (Debugger.IsAttached) { Debugger.Break(); }
                        messages.Add(new AB_Message("Module Explorer update failed", AB_MessageType.Error));
                        return new AB_UpdateReturnArgs("ER", messages);
                    }
                }
                else
                {
                    // Zero FWMW rows matched gives "ER". The base update has already been applied
                    // by then, so only a caller transaction can undo it.
                    messages.Add(new AB_Message("0 Records Updated", AB_MessageType.Error));
                    return new AB_UpdateReturnArgs("ER", messages);
                }



            }
            catch (Exception e)
            {
                // The debugger break happens only when one is attached. The exception message is
                // returned as a single error message.
                AB_DataPropertyController.am_ReportError(ToString(), "am_Update", e.Message + "\nQuery:\n" + s);
                if (Debugger.IsAttached) { Debugger.Break(); }
                return new AB_UpdateReturnArgs("ER", new List<AB_Message> { new AB_Message(e.Message, AB_MessageType.Error) });
            }
            // When both FWMW and the explorer succeed, the base update's own result is returned.
            return ret;
        } // end method am_Update
        /// <summary>
        /// Deletes the module's dependent rows in a fixed order (FWMW, FWAS, standard base
        /// interface, module explorer, .NET assembly extension) and then calls the base delete.
        /// Failures after the FWAS step are logged and do not stop the method.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {

            // With no entity, an empty AB_ModuleEntity is supplied and the base delete runs alone.
            // None of the dependent deletes run in that case.
            if (InputArgs.ap_InputEntity == null)
            {
                InputArgs.am_SetInputEntity(new AB_ModuleEntity());
                var ret = base.am_PermDeleteEntity(InputArgs);
                return ret;
            }
            var entity = InputArgs.ap_InputEntity as AB_ModuleEntity;

            int iDeleteCount = 0;
            StringBuilder cmdText = new StringBuilder();
            StringBuilder cmdText1 = new StringBuilder();

                // ModuleNumber 0 removes every row of FWMW and FWAS. For example, 0 gives "DELETE
                // FROM FWMW", while 42 gives "DELETE FROM FWMW WHERE FWMW.FWMWMDNO = 42".
                if (((AB_ModuleEntity)InputArgs.ap_InputEntity).ModuleNumber == 0)
                {
                    cmdText.AppendFormat("DELETE FROM FWMW");
                    cmdText1.AppendFormat("DELETE FROM FWAS");
                }
                else
                {
                    cmdText.AppendFormat("DELETE FROM FWMW WHERE FWMW.FWMWMDNO = {0}", entity.ModuleNumber);
                    // FWAS rows are matched on FWASRFID equal to the module number.
                    cmdText1.AppendFormat("DELETE FROM FWAS WHERE FWAS.FWASRFID = {0}", entity.ModuleNumber);
                }
                DbCommand cmdDel = null;
                DbCommand cmdDel1 = null;
                if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    cmdDel = new iDB2Command(cmdText.ToString());
                    cmdDel1 = new iDB2Command(cmdText1.ToString());
                }
                else if (ap_DataAccessLayerType == AB_DalType.SQL)
                {
                    cmdDel = new SqlCommand(cmdText.ToString());
                    cmdDel1 = new SqlCommand(cmdText1.ToString());
                }
                DbConnection cnDel = null;
                // Both delete commands share one connection, and the caller's transaction when
                // there is one, so they commit or roll back with the rest of that transaction.
                if (InputArgs.ap_TransactionObject != null)
                {
                    cnDel = InputArgs.ap_TransactionObject.ap_Connection;
                    cmdDel.Connection = cnDel;
                    cmdDel1.Connection = cnDel;
                    cmdDel.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                    cmdDel1.Transaction = InputArgs.ap_TransactionObject.ap_Transaction;
                }
                else
                {
                    cnDel = ap_SQLHandler.ap_Connection;
                    cmdDel.Connection = cnDel;
                    cmdDel1.Connection = cnDel;
                }
                // The open happens outside the try below, so a failure to open leaves the method
                // without disposing anything.
                if (cnDel.State != ConnectionState.Open)
                {
                    cnDel.Open();
                }
                // FWMW is deleted before FWAS. iDeleteCount ends up holding the FWAS count. If
                // either delete throws, the finally block still releases resources, and the
                // exception leaves the method before any later step.
                try
                {
                    iDeleteCount = cmdDel.ExecuteNonQuery();
                    iDeleteCount = cmdDel1.ExecuteNonQuery();
                }
                finally
                {
                    // Commands and connection are disposed only when this method owns them; a
                    // caller transaction keeps its connection open.
                    if (InputArgs.ap_TransactionObject == null)
                    {
                        cmdDel.Dispose();
                        cmdDel1.Dispose();
                        cnDel.Close();
                    }
                }

                // In this block, exceptions from the interface and explorer deletes are reported
                // and swallowed, so the assembly extension delete and the base delete still run.
                try
                {
                    var messages = new List<AB_Message>();
                    if (_sbidal == null)
                    {
                        _sbidal = new SBInterfaceDataAccessLayer.SBInterfaceDALForSQL();
                        _sbidal.am_ConnectionParmsManualOverride(ap_ConnectionParms);
                    }
                    AB_Query sbiQ = new AB_Query();
                    // Interface rows are matched by module number. The connection parms were
                    // copied when _sbidal was first created.
                    sbiQ.am_AddWhereClause(AB_StandardBaseInterfaceEntity.ModuleNumberProperty.ap_PropertyName, "=", entity.ModuleNumber);
                    // For module 90000103 only, the delete is narrowed further to rows whose
                    // SystemFlag is "F".
                    if (entity.ModuleNumber == 90000103)
                    {
                        sbiQ.am_AddWhereClause(AB_StandardBaseInterfaceEntity.SystemFlagProperty.ap_PropertyName, "=", "F");
                    }
                    var sbiArgs = new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity>()
                    {
                        ap_Query = sbiQ ,
                        ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters
                    };
                    sbiArgs.am_InitializeWith(InputArgs);
                    var sbiRet = _sbidal.am_PermDeleteEntity(sbiArgs);

                    if (_fwmedal == null)
                    {
                        _fwmedal = new ModuleExplorerDALForSQL();
                        _fwmedal.am_ConnectionParmsManualOverride(ap_ConnectionParms);
                    }

                    var me = new AB_ModuleExplorerEntity
                    {
                        ModuleNumber = (InputArgs.ap_InputEntity as AB_ModuleEntity).ModuleNumber
                    };

                    // The explorer entity carries only ModuleNumber. The three empty strings fill
                    // the constructor's remaining arguments.
                    var meArgs = new AB_PermDeleteInputArgs<AB_ModuleExplorerEntity>(me, "", "", "");

                    meArgs.ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters;
                    meArgs.am_InitializeWith(InputArgs);
                    var meRet = _fwmedal.am_PermDeleteEntity(meArgs);

                    var retStuff = new AB_ReturnArgsBase(meRet.ap_ReturnCode, meRet.ap_Messages);
                    // A failed explorer delete is logged at Fatal level with its message texts
                    // joined by spaces. The method's final return comes from the base delete, not
                    // from this step.
                    if (meRet == null || meRet.ap_ReturnCode != "OK")
                    {
                        foreach (AB_Message ab_Message in retStuff.ap_Messages)
                        { messages.Add(ab_Message); }

                        AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Fatal, MethodBase.GetCurrentMethod().Name
                            , String.Join(" ", retStuff.ap_Messages.Select(m => m.Text)));
                    }


                }
                catch (Exception e)
                {
                    // The report attaches the FWMW delete text whichever step inside the try
                    // threw. The debugger break happens only when one is attached.
                    AB_DataPropertyController.am_ReportError(ToString(), "am_PermDeleteEntity", e.Message + "\nQuery:\n" + cmdText.ToString());
                    if (Debugger.IsAttached) { Debugger.Break(); }
                }
                // The assembly extension DAL is created on first use and reused, with the same
                // connection parms as the other helper DALs.
                if (_netdal == null)
                { 
                    _netdal = new NetAssemblyExtDALForSQL();
                    _netdal.am_ConnectionParmsManualOverride(ap_ConnectionParms);
                }
                var netent = new NetAssemblyExtEntity();
                var mEntity = InputArgs.ap_InputEntity as AB_ModuleEntity;
                // Extension rows are matched on the module number as ReferenceID with
                // ReferenceType "MODULE".
                netent.ReferenceID = mEntity.ModuleNumber;
                netent.ReferenceType = "MODULE";
                var netInputArgs = new AB_PermDeleteInputArgs<NetAssemblyExtEntity>(netent, "", "", "");
                netInputArgs.am_InitializeWith(InputArgs);
                var netdalret = _netdal.am_PermDeleteEntity(netInputArgs);
                // A failure here is only logged, with message texts joined by ", ". It does not
                // change the return value.
                if (netdalret.ap_ReturnCode != "OK")
                {
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Fatal, MethodBase.GetCurrentMethod().Name
                        , String.Join(", ", netdalret.ap_Messages.Select(m => m.Text)));
                }
                // The base delete runs last, after its dependent rows are gone, and its result is
                // the only one the caller sees.
                var permDeleteRet = base.am_PermDeleteEntity(InputArgs);
                return permDeleteRet;
 
        }
        #endregion

        private SystemAppModDataAccessLayer.SystemAppModDALForSQL __SysAppModDal;

        /// <summary>
        /// Lazily created SystemAppMod DAL used by am_Select, am_ProcessRequest and the FWSM
        /// helpers. It takes a copy of ap_ConnectionParms on first access and keeps it afterwards.
        /// </summary>
        private SystemAppModDataAccessLayer.SystemAppModDALForSQL _SysAppModDal
        {
            get
            {
                if (__SysAppModDal == null)
                {
                    __SysAppModDal = new SystemAppModDataAccessLayer.SystemAppModDALForSQL();
                    __SysAppModDal.am_ConnectionParmsManualOverride(ap_ConnectionParms);
                }
                return __SysAppModDal;
            }
        } // end property _SysAppModDal

        /// <summary>
        /// Views in sysApp are answered from FWSM through the SystemAppMod DAL, and the records are
        /// converted into module entities. Every other view goes straight to the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            string[] sysApp = { "FWMDV01SY", "FWMDV01AP", "FWMDV01SYAP", "FWMDV01SYMOD", "FWMDV01SY_QUERY", "FWMDV01MD", "FWSM_FWMD_LVL" };
            if (sysApp.Contains(InputArgs.ap_View) == false)
            {
                return base.am_Select(InputArgs);
            }
            // The routed views expect typed AB_SelectInputArgs<AB_ModuleEntity>, because the
            // filters read EntityWithSelectionParams.
            var mArgs = InputArgs as AB_SelectInputArgs<AB_ModuleEntity>;

            var sEntity = new SystemAppModDataEntity.SystemAppModEntity
            {
                 ActiveFlag = mArgs.EntityWithSelectionParams.ActiveFlag
                , SystemNumber = mArgs.EntityWithSelectionParams.SystemNumber
                , ApplicationNumber = mArgs.EntityWithSelectionParams.ApplicationNumber
                , DisplaySequence = mArgs.EntityWithSelectionParams.DisplaySequence
                , ModuleNumber = mArgs.EntityWithSelectionParams.ModuleNumber
                , SequenceNumber = mArgs.EntityWithSelectionParams.SequenceNumber
                , SystemName = mArgs.EntityWithSelectionParams.SystemName
                , ApplicationName = mArgs.EntityWithSelectionParams.ApplicationName
                , ParentModuleNumber = mArgs.EntityWithSelectionParams.ParentModuleNumber
                , User = mArgs.EntityWithSelectionParams.User
            };

            // The new query is a count when the incoming one is. None of the incoming query's
            // clauses are copied; it receives only the where clauses added below.
            var sQuery = new AB_Query(null, mArgs.ap_Query.ap_Count ? SqlOpperation.Count : SqlOpperation.Select);
            sQuery.ap_Count = mArgs.ap_Query.ap_Count;
            string view;
            // Every branch targets view "FWSM", and the branches differ only in their filters. For
            // example, FWMDV01SYAP filters on system, application and active flag.
            if (InputArgs.ap_View == "FWMDV01SY")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.SystemNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SY_QUERY")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.SystemNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                // FWMDV01SY_QUERY is the FWMDV01SY filter plus EnableForQuery = true.
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.EnableForQueryProperty.ap_PropertyName
                                    , "=", true);
                view = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SYMOD")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.SystemNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ModuleNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ModuleNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01SYAP")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.SystemNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ApplicationNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }
            else if (InputArgs.ap_View == "FWSM_FWMD_LVL")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.SystemNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.SystemNumber);
                // An ApplicationNumber of 0 drops the application filter. For example, system 3
                // with application 0 returns that system's rows for all applications.
                if (mArgs.EntityWithSelectionParams.ApplicationNumber != 0)
                {
                    sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName
                        , "=", mArgs.EntityWithSelectionParams.ApplicationNumber);
                }
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }
            else if (InputArgs.ap_View == "FWMDV01MD")
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ParentModuleNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ParentModuleNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }
            else
            {
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ApplicationNumberProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ApplicationNumber);
                sQuery.am_AddWhereClause(SystemAppModDataEntity.SystemAppModEntity.ActiveFlagProperty.ap_PropertyName
                    , "=", mArgs.EntityWithSelectionParams.ActiveFlag);
                view = "FWSM";
            }

            // The caller's method, max count and filter are passed on unchanged, together with the
            // selection entity built above.
            var sInputArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>(view
               ,mArgs.ap_Method, sEntity, sQuery, mArgs.ap_MaxCount, mArgs.ap_Filter);
            sInputArgs.am_InitializeWith(InputArgs);
            var sRet = _SysAppModDal.am_Select(sInputArgs) as AB_SelectReturnArgs<SystemAppModDataEntity.SystemAppModEntity>;

            var outArgs = new ObservableCollection<AB_ModuleEntity>();
            // Each FWSM record is converted by copying properties with matching names onto a new
            // AB_ModuleEntity. Properties with no counterpart keep their default values.
            foreach (SystemAppModDataEntity.SystemAppModEntity m in sRet.ap_RecordSet)
            {
                outArgs.Add(m.am_CopyPropertiesWithCommonNames(typeof(AB_ModuleEntity)) as AB_ModuleEntity);
            }
            // Paging state, return code, messages and return info are passed through from the FWSM
            // select, so callers see them as if they came from the module select.
            var ret = new AB_SelectReturnArgs<AB_ModuleEntity>(sRet.ap_RecordCount, sRet.ap_ReturnCode
                , sRet.ap_PreviousRecord, sRet.ap_MoreRecords, sRet.ap_CompletionStatus, outArgs)
            {
                ap_DataAccessLayerType = sRet.ap_DataAccessLayerType
                , ap_Messages = sRet.ap_Messages
                , ap_ReturnInfo = sRet.ap_ReturnInfo
            };
            return ret;
        }

        /// <summary>
        /// Handles module-specific command IDs, most of which read or write FWSM through the
        /// SystemAppMod DAL. Any command ID not listed falls through to the base.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // Returns the highest current DisplaySequence for the system and application as
                // "SequenceNumber", using view FWSMV09 and one record sorted descending. It
                // returns "5" when none exist; the value is not incremented.
                case "Add_ModuleToApplication" :
                    {
                        var inEntity = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;
                        var qEntity = new SystemAppModDataEntity.SystemAppModEntity
                        {
                            SystemNumber = inEntity.EntityToProcess.SystemNumber
                           , ApplicationNumber = inEntity.EntityToProcess.ApplicationNumber
                        };

                        var query = qEntity.am_BuildDefaultQuery();
                        query.am_AddOrderBy(SystemAppModDataEntity.SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.desc);
                        query.ap_RecordLimt = 1;
                        var sInput = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSMV09", AB_SearchMethods.SelectThese, qEntity, query, 1);
                        var sRet = _SysAppModDal.am_Select(sInput) as AB_SelectReturnArgs<SystemAppModDataEntity.SystemAppModEntity>;

                        var rDic = new Dictionary<string, AB_ProcessRequestReturnArg>();
                        if (sRet.ap_RecordSet.Count == 0)
                        {
                            rDic.Add("SequenceNumber",
                                new AB_ProcessRequestReturnArg("SequenceNumber",
                                    "5"));
                        }
                        else
                        {
                            rDic.Add("SequenceNumber",
                                new AB_ProcessRequestReturnArg("SequenceNumber",
                                    sRet.ap_RecordSet[0].DisplaySequence.ToString()));
                        }
                        var ret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(sRet.ap_ReturnCode, sRet.ap_Messages, rDic, null);

                        return ret;
                    }
             
                // Same lookup as above, but through _GetLastSequence, which uses view FWSMV02 and
                // defaults to "0".
                case "Add_Module":
                    {
                        var inEntity = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        return _GetLastSequence(inEntity.EntityToProcess);
                    }
                // Inserts each module into FWSM one by one and carries on past failures. The last
                // failing return code wins, and all failure messages are collected.
                case "Add_Modules":
                    {
                        var mEntity = InputArgs.ap_InputEntityCollection as List<AB_ModuleEntity>;
                        string irC = "OK";
                        var iMessages = new List<AB_Message>();
                        foreach (var moduleEntity in mEntity)
                        {
                            var ret = _AddModuleToSystemApp(moduleEntity);
                            if (ret.ap_ReturnCode != "OK")
                            {
                                irC = ret.ap_ReturnCode;
                                iMessages.AddRange(ret.ap_Messages);
                            }
                        }
                        return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(irC, iMessages
                            , new Dictionary<string, AB_ProcessRequestReturnArg>()
                            , new ObservableCollection<AB_ModuleEntity>());
                    }
                // Called from am_Insert. It copies the module onto a new FWSM record, sets
                // NewRecord mode and takes ShowInNavigatorForApp from ShowInNavigator before
                // inserting.
                case "INSERT_FWAM":
                    {
                        var sEntity =
                            InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(SystemAppModDataEntity.SystemAppModEntity)) as SystemAppModDataEntity.SystemAppModEntity;
                        sEntity.ap_RecordMode = AB_RecordMode.NewRecord;
                        sEntity.ShowInNavigatorForApp = sEntity.ShowInNavigator;
                        var sInput = new AB_InsertInputArgs<SystemAppModDataEntity.SystemAppModEntity>(sEntity);
                        sInput.am_InitializeWith(InputArgs);
                        var sRet = _SysAppModDal.am_Insert(sInput);

                        var ret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(sRet.ap_ReturnCode, sRet.ap_Messages
                            , new Dictionary<string, AB_ProcessRequestReturnArg>()
                            , new ObservableCollection<AB_ModuleEntity>());
                        return ret;
                    }
                // Deletes the FWSM row identified by system, application, user, module and
                // sequence number.
                case "REMOVE_FWSM":
                    { 
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;
                        var mEntity = new SystemAppModDataEntity.SystemAppModEntity
                        {
                              SystemNumber = mArgs.EntityToProcess.SystemNumber
                            , ApplicationNumber = mArgs.EntityToProcess.ApplicationNumber
                            , User = mArgs.EntityToProcess.User
                            , ModuleNumber = mArgs.EntityToProcess.ModuleNumber
                            , SequenceNumber = mArgs.EntityToProcess.SequenceNumber
                        };

                        var dArgs = new AB_PermDeleteInputArgs<SystemAppModDataEntity.SystemAppModEntity>(mEntity);
                        var dRet = _SysAppModDal.am_PermDeleteEntity(dArgs);
                        var ret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(dRet.ap_ReturnCode, dRet.ap_Messages
                            , new Dictionary<string, AB_ProcessRequestReturnArg>()
                            , new ObservableCollection<AB_ModuleEntity>());
                        return ret;
                    }
                // Each Enable/Disable pair below calls one FWSM helper with true or false. A false
                // result from the helper becomes "ER" with "Could not Update Record".
                case "EnableModule_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, true))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "DisableModule_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, false))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                // Writes the entity's DisplaySequence into FWSM. The false argument goes into the
                // helper's second parameter.
                case "UPDATE_SEQUENCE":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateFWSMSeq(mArgs.ap_InputEntity as AB_ModuleEntity, false))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "EnableforWindows_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWindowsFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, true))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "DisableforWindows_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWindowsFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, false))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "EnableforWeb_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWebFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, true))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "DisableforWeb_FWSM":
                    {
                        var mArgs = InputArgs as AB_ProcessRequestInputArgs<AB_ModuleEntity>;

                        if (_UpdateEnableforWebFWSM(mArgs.ap_InputEntity as AB_ModuleEntity, false))
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER", new List<AB_Message>() { new AB_Message("Could not Update Record") }
                                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                                , new ObservableCollection<AB_ModuleEntity>());
                        }
                    }
                case "GetModulesForApp":
                    {
                        return _GetModulesForApp(InputArgs);
                    }
                // ap_MiscellaneousInput must hold "system|application", for example "3|12".
                case "GetModuleNumersForSystemAndApp":
                    {
                        return _GetModuleNumersForSystemAndApp(InputArgs.ap_MiscellaneousInput) ;
                    }
                case "MassUpdateFWSM" :
                {
                    return MassUpdateFWSM(InputArgs);
                }

            }
            return base.am_ProcessRequest(InputArgs);
        }// end am_ProcessRequest

        /// <summary>
        /// Updates DisplaySequence and ShowInNavigatorForApp on FWSM for each module in the
        /// collection. Failures do not stop the loop; the last failing code wins and all messages
        /// are collected.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassUpdateFWSM(AB_ProcessRequestInputArgs inArgs)
        {
            var inc = inArgs.ap_InputEntityCollection as List<AB_ModuleEntity>;
            string irC = "OK";
            var iMessages = new List<AB_Message>();

            foreach (var entity in inc)
            {
                var mEntity = new SystemAppModDataEntity.SystemAppModEntity()
                { 
                    SystemNumber = entity.SystemNumber
                    ,ApplicationNumber = entity.ApplicationNumber
                    , ModuleNumber = entity.ModuleNumber
                    , SequenceNumber = entity.SequenceNumber
                    
                };
                // Accepting changes makes the key fields the baseline. The two fields set next are
                // then marked as changes by am_RecordAllChangedProperties before the update.
                mEntity.am_AcceptChanges();
                mEntity.DisplaySequence = entity.DisplaySequence;
                mEntity.ShowInNavigatorForApp = entity.ShowInNavigatorForApp;
                mEntity.am_RecordAllChangedProperties();

                var umArgs = new AB_UpdateInputArgs<SystemAppModDataEntity.SystemAppModEntity>(mEntity);

                var umRet = _SysAppModDal.am_Update(umArgs);
                if (umRet.ap_ReturnCode != "OK")
                {
                    irC = umRet.ap_ReturnCode;
                    iMessages.AddRange(umRet.ap_Messages);
                }
            }

            return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(irC, iMessages
                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                , new ObservableCollection<AB_ModuleEntity>());


        }
        /// <summary>
        /// Returns the module numbers linked to a system and application as the keys of
        /// ap_ReturnInfo, with null values. A module appearing more than once ends up as one key.
        /// </summary>
        private AB_ProcessRequestReturnArgs<AB_ModuleEntity>
            _GetModuleNumersForSystemAndApp(string sysApp)
        {
            // For example, "3|12" gives system 3 and application 12. Text without a "|" or with a
            // non-numeric part throws from the index or from int.Parse.
            var splits = sysApp.Split('|');
            int system = int.Parse(splits[0]);
            int app = int.Parse(splits[1]);

            var mEntity = new SystemAppModDataEntity.SystemAppModEntity
            {
                SystemNumber = system
                ,
                ApplicationNumber = app 
            };

            // int.MaxValue as the record limit asks for every matching FWSM row.
            var q = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSM"
                , AB_SearchMethods.SelectThese, mEntity, mEntity.am_BuildDefaultQuery(), int.MaxValue);

            var ret = _SysAppModDal.am_Select(q) as AB_SelectReturnArgs<SystemAppModDataEntity.SystemAppModEntity>;
            var iret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK", new List<AB_Message>()
                , new Dictionary<string, AB_ProcessRequestReturnArg>(), null);
            foreach (var entity in ret.ap_RecordSet)
            {
                // The indexer overwrites instead of adding, so a repeated module number does not
                // throw.
                iret.ap_ReturnInfo[entity.ModuleNumber.ToString()] = new AB_ProcessRequestReturnArg(entity.ModuleNumber.ToString(), null);
            }
            return iret;
        }
        /// <summary>
        /// Returns the highest DisplaySequence for the system and application as text under
        /// "SequenceNumber", or "0" when there are none. For example, rows with sequences 10 and 30
        /// give "30".
        /// </summary>
        private AB_ProcessRequestReturnArgs _GetLastSequence(AB_ModuleEntity inputEntity )
        {
            
            var entity = new SystemAppModDataEntity.SystemAppModEntity
            { 
                SystemNumber = inputEntity.SystemNumber
                , ApplicationNumber = inputEntity.ApplicationNumber
            };
            AB_Query query = entity.am_BuildDefaultQuery();
            query.am_AddOrderBy(SystemAppModDataEntity.SystemAppModEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.desc);
            query.ap_RecordLimt = 1;
            var qArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSMV02"
                , AB_SearchMethods.SelectThese, entity, query, 1);
            var repReturn = _SysAppModDal.am_Select(qArgs) as AB_SelectReturnArgs<SystemAppModDataEntity.SystemAppModEntity>;
            var rDic = new Dictionary<string, AB_ProcessRequestReturnArg>();
            if (repReturn.ap_RecordSet.Count == 0)
            {
                rDic.Add("SequenceNumber",
                    new AB_ProcessRequestReturnArg("SequenceNumber",
                        "0"));
            }
            else
            {
                rDic.Add("SequenceNumber",
                    new AB_ProcessRequestReturnArg("SequenceNumber",
                        repReturn.ap_RecordSet[0].DisplaySequence.ToString()));
            }
            var ret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(repReturn.ap_ReturnCode, repReturn.ap_Messages, rDic, null);
                
            return ret;
        }
        /// <summary>
        /// Confirms that a matching FWSM row exists, then sets FWSMDPSQ to the entity's
        /// DisplaySequence with a raw UPDATE. It returns true only when exactly one row changed.
        /// </summary>
        public bool _UpdateFWSMSeq(AB_ModuleEntity EntityToProcess,
            bool? AppVisibility)
        {

            int? sequence = EntityToProcess.DisplaySequence;

            var sInput = new SystemAppModDataEntity.SystemAppModEntity
            {
                SystemNumber = (EntityToProcess as AB_ModuleEntity).SystemNumber
                , ApplicationNumber = (EntityToProcess as AB_ModuleEntity).ApplicationNumber
                , User = (EntityToProcess as AB_ModuleEntity).User
                , ModuleNumber = (EntityToProcess as AB_ModuleEntity).ModuleNumber
            };
            var sInputArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSM", AB_SearchMethods.SelectThese, sInput
                , sInput.am_BuildDefaultQuery(), 1, false);

            var sRet = _SysAppModDal.am_Select(sInputArgs);
            // No matching FWSM row, or a failed select, returns false without running the UPDATE.
            if (sRet.ap_ReturnCode == "OK" && sRet.ap_OutputRecords.Count > 0)
            {
                // So we have the record that we want to change
                var _ScRecord = sRet.ap_OutputRecords[0] as SystemAppModDataEntity.SystemAppModEntity;
                // Now lets make the changes to the FWSM table
                var queryString = new StringBuilder();
                queryString.Append("UPDATE FWSM");
                // For example, sequence 30 with system 1, application 2 and module 7 gives "SET
                // FWSMDPSQ = 30 WHERE FWSMSYNO=1 AND FWSMAPNO=2 AND FWSMUS = @User AND
                // FWSMMDNO=7". A null sequence formats as empty text, and the statement then fails
                // into the catch.
                queryString.AppendFormat(" SET FWSMDPSQ = {0}", sequence);
                queryString.AppendFormat(" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                    (EntityToProcess as AB_ModuleEntity).SystemNumber,
                    (EntityToProcess as AB_ModuleEntity).ApplicationNumber,
                    (EntityToProcess as AB_ModuleEntity).ModuleNumber);

                var s = queryString.ToString();
                DbConnection inConnection = null;
                DbCommand inCommand = null;
                // This helper does not use any caller transaction; it always uses the handler's
                // connection and closes it afterwards.
                if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new iDB2Command(queryString.ToString(), inConnection as iDB2Connection) ;
                }
                else if (ap_DataAccessLayerType == AB_DalType.SQL)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new SqlCommand(queryString.ToString(), inConnection as SqlConnection) ;
                }
                // A null User is sent as "" by _AddParameter, so such a row matches only an FWSMUS
                // equal to empty text.
                _AddParameter(inCommand, "@User", (EntityToProcess as AB_ModuleEntity).User);
                try
                {
                    if ((inConnection.State != ConnectionState.Open))
                    {
                        inConnection.Open();
                    }
                    int iret = inCommand.ExecuteNonQuery();
                    inCommand.Dispose();
                    inConnection.Close();
                    var messages = new List<AB_Message>();
                    // A count of 0 (no row) or more than 1 (duplicates) both give false.
                    if (iret == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    // Any exception gives false after cleanup. The exception detail is not
                    // reported.
                    if (inCommand != null) inCommand.Dispose();
                    if (inConnection != null) inConnection.Close();
                    return false;
                }
            } // end if (sRet.ap_ReturnCode == "OK")
            return false;
        } // end method _UpdateFWSMSeq
        /// <summary>
        /// Sets FWSMSHNV to "Y" when AppVisibility is true, and to "N" for false or null, on the
        /// FWSM row for this system, application, user and module. It returns true only when
        /// exactly one row changed.
        /// </summary>
        public bool _UpdateFWSM(AB_ModuleEntity EntityToProcess,
            bool? AppVisibility)
        {

            var sInput = new SystemAppModDataEntity.SystemAppModEntity
            {
                SystemNumber = (EntityToProcess as AB_ModuleEntity).SystemNumber
                , ApplicationNumber = (EntityToProcess as AB_ModuleEntity).ApplicationNumber
                , User = (EntityToProcess as AB_ModuleEntity).User
                , ModuleNumber = (EntityToProcess as AB_ModuleEntity).ModuleNumber
                , SequenceNumber = (EntityToProcess as AB_ModuleEntity).SequenceNumber
            };
            // The existence check also matches on SequenceNumber, but the UPDATE below does not.
            // Several sequences for one module would therefore change more than one row and give
            // false.
            var sInputArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSM", AB_SearchMethods.SelectThese, sInput
                , sInput.am_BuildDefaultQuery(), 1, false);

            var sRet = _SysAppModDal.am_Select(sInputArgs);
            if (sRet.ap_ReturnCode == "OK" && sRet.ap_OutputRecords.Count > 0)
            {
                // So we have the record that we want to change
                var _ScRecord = sRet.ap_OutputRecords[0] as SystemAppModDataEntity.SystemAppModEntity;
                // Now lets make the changes to the FWSM table
                var queryString = new StringBuilder();
                queryString.Append("UPDATE FWSM");
                if (AppVisibility == true)
                {
                    queryString.AppendFormat(" SET FWSMSHNV = '{0}'", "Y");
                }
                else
                {
                    queryString.AppendFormat(" SET FWSMSHNV = '{0}'", "N");
                }
                // A null User is replaced by "" on the caller's entity itself, so the change
                // outlives this call.
                if ((EntityToProcess as AB_ModuleEntity).User == null)
                {
                    (EntityToProcess as AB_ModuleEntity).User = "";
                }
                queryString.AppendFormat(" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                    (EntityToProcess as AB_ModuleEntity).SystemNumber,
                    (EntityToProcess as AB_ModuleEntity).ApplicationNumber,
                    (EntityToProcess as AB_ModuleEntity).ModuleNumber);

                var s = queryString.ToString();
                DbConnection inConnection = null;
                DbCommand inCommand = null;
                if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new iDB2Command(queryString.ToString(), inConnection as iDB2Connection);
                }
                else if (ap_DataAccessLayerType == AB_DalType.SQL)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new SqlCommand(queryString.ToString(), inConnection as SqlConnection);
                }
                _AddParameter(inCommand, "@User", (EntityToProcess as AB_ModuleEntity).User);
                try
                {
                    if ((inConnection.State != ConnectionState.Open))
                    {
                        inConnection.Open();
                    }
                    int iret = inCommand.ExecuteNonQuery();
                    inCommand.Dispose();
                    inConnection.Close();
                    var messages = new List<AB_Message>();
                    // Exactly one updated row counts as success; the caller then reports "OK".
                    if (iret == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    if (inCommand != null) inCommand.Dispose();
                    if (inConnection != null) inConnection.Close();
                    return false;
                }
            } // end if (sRet.ap_ReturnCode == "OK")
            return false;
        } // end method _UpdateFWSM
        /// <summary>
        /// Same flow as _UpdateFWSM, but it sets FWSMENWN to "Y" when _Enabled is true, and to "N"
        /// otherwise.
        /// </summary>
        public bool _UpdateEnableforWindowsFWSM(AB_ModuleEntity EntityToProcess,
            bool? _Enabled)
        {
            var sInput = new SystemAppModDataEntity.SystemAppModEntity
            {
                SystemNumber = (EntityToProcess as AB_ModuleEntity).SystemNumber
                ,
                ApplicationNumber = (EntityToProcess as AB_ModuleEntity).ApplicationNumber
                ,
                User = (EntityToProcess as AB_ModuleEntity).User
                ,
                ModuleNumber = (EntityToProcess as AB_ModuleEntity).ModuleNumber
                ,
                SequenceNumber = (EntityToProcess as AB_ModuleEntity).SequenceNumber
            };
            var sInputArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSM", AB_SearchMethods.SelectThese, sInput
                , sInput.am_BuildDefaultQuery(), 1, false);

            var sRet = _SysAppModDal.am_Select(sInputArgs);
            // Without a matching FWSM row nothing is updated and false is returned.
            if (sRet.ap_ReturnCode == "OK" && sRet.ap_OutputRecords.Count > 0)
            {
                // So we have the record that we want to change
                var _ScRecord = sRet.ap_OutputRecords[0] as SystemAppModDataEntity.SystemAppModEntity;
                // Now lets make the changes to the FWSM table
                var queryString = new StringBuilder();
                queryString.Append("UPDATE FWSM");
                if (_Enabled == true)
                {
                    queryString.AppendFormat(" SET FWSMENWN = '{0}'", "Y");
                }
                else
                {
                    queryString.AppendFormat(" SET FWSMENWN = '{0}'", "N");
                }
                if ((EntityToProcess as AB_ModuleEntity).User == null)
                {
                    (EntityToProcess as AB_ModuleEntity).User = "";
                }
                queryString.AppendFormat(" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                    (EntityToProcess as AB_ModuleEntity).SystemNumber,
                    (EntityToProcess as AB_ModuleEntity).ApplicationNumber,
                    (EntityToProcess as AB_ModuleEntity).ModuleNumber);

                var s = queryString.ToString();
                DbConnection inConnection = null;
                DbCommand inCommand = null;
                if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new iDB2Command(queryString.ToString(), inConnection as iDB2Connection);
                }
                else if (ap_DataAccessLayerType == AB_DalType.SQL)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new SqlCommand(queryString.ToString(), inConnection as SqlConnection);
                }
                _AddParameter(inCommand, "@User", (EntityToProcess as AB_ModuleEntity).User);
                try
                {
                    if ((inConnection.State != ConnectionState.Open))
                    {
                        inConnection.Open();
                    }
                    int iret = inCommand.ExecuteNonQuery();
                    inCommand.Dispose();
                    inConnection.Close();
                    var messages = new List<AB_Message>();
                    if (iret == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    if (inCommand != null) inCommand.Dispose();
                    if (inConnection != null) inConnection.Close();
                    return false;
                }
            } // end if (sRet.ap_ReturnCode == "OK")
            return false;
        } //end method _UpdateEnableforWindowsFWSM
        /// <summary>
        /// Same flow as _UpdateFWSM, but it sets FWSMENW3 to "Y" when _Enabled is true, and to "N"
        /// otherwise.
        /// </summary>
        public bool _UpdateEnableforWebFWSM(AB_ModuleEntity EntityToProcess,
            bool? _Enabled)
        {
            var sInput = new SystemAppModDataEntity.SystemAppModEntity
            {
                SystemNumber = (EntityToProcess as AB_ModuleEntity).SystemNumber
                ,
                ApplicationNumber = (EntityToProcess as AB_ModuleEntity).ApplicationNumber
                ,
                User = (EntityToProcess as AB_ModuleEntity).User
                ,
                ModuleNumber = (EntityToProcess as AB_ModuleEntity).ModuleNumber
                ,
                SequenceNumber = (EntityToProcess as AB_ModuleEntity).SequenceNumber
            };
            var sInputArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("FWSM", AB_SearchMethods.SelectThese, sInput
                , sInput.am_BuildDefaultQuery(), 1, false);

            var sRet = _SysAppModDal.am_Select(sInputArgs);
            // Without a matching FWSM row nothing is updated and false is returned.
            if (sRet.ap_ReturnCode == "OK" && sRet.ap_OutputRecords.Count > 0)
            {
                // So we have the record that we want to change
                var _ScRecord = sRet.ap_OutputRecords[0] as SystemAppModDataEntity.SystemAppModEntity;
                // Now lets make the changes to the FWSM table
                var queryString = new StringBuilder();
                queryString.Append("UPDATE FWSM");
                if (_Enabled == true)
                {
                    queryString.AppendFormat(" SET FWSMENW3 = '{0}'", "Y");
                }
                else
                {
                    queryString.AppendFormat(" SET FWSMENW3 = '{0}'", "N");
                }
                if ((EntityToProcess as AB_ModuleEntity).User == null)
                {
                    (EntityToProcess as AB_ModuleEntity).User = "";
                }
                queryString.AppendFormat(" WHERE FWSMSYNO={0} AND FWSMAPNO={1} AND FWSMUS = @User AND FWSMMDNO={2}",
                    (EntityToProcess as AB_ModuleEntity).SystemNumber,
                    (EntityToProcess as AB_ModuleEntity).ApplicationNumber,
                    (EntityToProcess as AB_ModuleEntity).ModuleNumber);

                var s = queryString.ToString();
                DbConnection inConnection = null;
                DbCommand inCommand = null;
                if (ap_DataAccessLayerType == AB_DalType.DB2)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new iDB2Command(queryString.ToString(), inConnection as iDB2Connection);
                }
                else if (ap_DataAccessLayerType == AB_DalType.SQL)
                {
                    inConnection = ap_SQLHandler.ap_Connection;
                    inCommand = new SqlCommand(queryString.ToString(), inConnection as SqlConnection);
                }
                _AddParameter(inCommand, "@User", (EntityToProcess as AB_ModuleEntity).User);
                try
                {
                    if ((inConnection.State != ConnectionState.Open))
                    {
                        inConnection.Open();
                    }
                    int iret = inCommand.ExecuteNonQuery();
                    inCommand.Dispose();
                    inConnection.Close();
                    var messages = new List<AB_Message>();
                    if (iret == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    if (inCommand != null) inCommand.Dispose();
                    if (inConnection != null) inConnection.Close();
                    return false;
                }
            } // end if (sRet.ap_ReturnCode == "OK")
            return false;
        } //end method _UpdateEnableforWebFWSM
        /// <summary>
        /// Adds a provider-neutral parameter through CreateParameter, so the same code serves DB2
        /// and SQL Server commands. A null command is ignored.
        /// </summary>
        private static void _AddParameter(DbCommand command, string name, object value)
        {
            if (command == null)
            {
                return;
            }
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is stored as empty text, not as DBNull, so nulls are written and
            // compared as "".
            parameter.Value = value ?? "";
            command.Parameters.Add(parameter);
        }
        /// <summary>
        /// Converts one module into a new FWSM record by copying properties with common names,
        /// inserts it, and wraps the insert's code and messages in a process-request result.
        /// </summary>
        private AB_ProcessRequestReturnArgs _AddModuleToSystemApp(AB_ModuleEntity inEntity)
        {
            var iEntity =
                    inEntity.am_CopyPropertiesWithCommonNames(typeof(SystemAppModDataEntity.SystemAppModEntity)) as
                        SystemAppModDataEntity.SystemAppModEntity;
            iEntity.ap_RecordMode = AB_RecordMode.NewRecord;
            var iret = _SysAppModDal.am_Insert(new AB_InsertInputArgs<SystemAppModDataEntity.SystemAppModEntity>(iEntity));
            var sret = new AB_ProcessRequestReturnArgs<AB_ModuleEntity>(iret.ap_ReturnCode, iret.ap_Messages
                , new Dictionary<string, AB_ProcessRequestReturnArg>()
                , new ObservableCollection<AB_ModuleEntity>());
            return sret;

        } // end _AddModuleToSystemApp
        /// <summary>
        /// Lists the distinct modules linked to an application in FWSM, whatever the system.
        /// Duplicates are dropped by module number, and the first record seen for each number is
        /// kept.
        /// </summary>
        private AB_ProcessRequestReturnArgs _GetModulesForApp(AB_ProcessRequestInputArgs inputArgs)
        {
            var retDict = new Dictionary<int, AB_ModuleEntity>();
            var isEntity = inputArgs.ap_InputEntity as AB_ModuleEntity;
            var mEntity = new SystemAppModDataEntity.SystemAppModEntity
            {
                ApplicationNumber = isEntity.ApplicationNumber
            };
            var mQuery = mEntity.am_BuildDefaultQuery();
            // View "GetModulesForApp" with an int.MaxValue limit asks for every row matching the
            // application number.
            var mArgs = new AB_SelectInputArgs<SystemAppModDataEntity.SystemAppModEntity>("GetModulesForApp", AB_SearchMethods.SelectThese
                , mEntity, mQuery, int.MaxValue , false);
            var mRet = _SysAppModDal.am_Select(mArgs);
            if (mRet.ap_ReturnCode == "OK")
            {
                if (mRet.ap_OutputRecords.Count > 0)
                {
                    foreach (SystemAppModDataEntity.SystemAppModEntity systemAppModEntity in
                        mRet.ap_OutputRecords as ObservableCollection<SystemAppModDataEntity.SystemAppModEntity>)
                    {
                        
                            var retEntity = systemAppModEntity.am_CopyPropertiesWithCommonNames(typeof (AB_ModuleEntity)) as AB_ModuleEntity;
                            // For example, rows for modules 5, 5 and 9 give two entities, 5 (first
                            // row) and 9.
                            if (!retDict.Keys.Contains( retEntity.ModuleNumber))
                            {
                                retDict.Add(retEntity.ModuleNumber, retEntity);
                            }
                    }
                }
                return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("OK"
                    , mRet.ap_Messages, null, retDict.Values.am_ToObservable());
            }
            else
            {
                // On a failed select the result is "ER" with the select's messages and an empty
                // collection.
                return new AB_ProcessRequestReturnArgs<AB_ModuleEntity>("ER",
                    mRet.ap_Messages, null ,retDict.Values.am_ToObservable());
            }



        }


        /// <summary>
        /// Runs the base batch insert, then mirrors Image, DefaultCommandID and ModuleNumber of
        /// each module into the module Windows extension records through a separate DAL. That
        /// second step runs whatever the base result was.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs inputArgs)
        {
            AB_BatchInsertReturnArgs ret = base.am_BatchInsert(inputArgs);
            var args = inputArgs as AB_BatchInsertInputArgs<AB_ModuleEntity>;
            if (args != null)
	        {
                // The mirror step needs typed arguments and more than one record per batch. With
                // ap_RecordsPerBatch of 1 or less, no extension rows are written.
                if (args.ap_RecordsPerBatch > 1)
                {
                    try
                    {
                        var windowsEntities =
                            args.EntitiesToInsert.Select(x => new ModuleWindowsExtDataEntity.ModuleWindowsExtEntity
                            {
                                Image = x.Image,
                                DefaultCommandID = x.DefaultCommandID,
                                ModuleNumber = x.ModuleNumber
                            }).am_ToObservable();

                        var insertArgs = new AB_BatchInsertInputArgs<ModuleWindowsExtDataEntity.ModuleWindowsExtEntity>(windowsEntities);
                        insertArgs.am_InitializeWith(inputArgs);
                        insertArgs.ap_RecordsPerBatch = args.ap_RecordsPerBatch;

                        var windowsDAL = new ModuleWindowsExtDataAccessLayer.ModuleWindowsExtDALForSQL();
                        windowsDAL.am_ConnectionParmsManualOverride(ap_ConnectionParms, true); // create a new DAL with a new ConnectionParms, the old one could be managed transaction 
                        var windowsRet = windowsDAL.am_BatchInsert(insertArgs);
                        // An extension failure adds its messages to the result and replaces the
                        // result's return code.
                        if (!windowsRet.ap_IsSuccess)
                        {
                            ret.ap_Messages.AddRange(windowsRet.ap_Messages);
                            ret.ap_ReturnCode = windowsRet.ap_ReturnCode;
                        }


                    }
                    catch (Exception e)
                    {
                        // Exceptions from the extension step are logged at Fatal level and turned
                        // into "ER" with the exception message.
                        AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Fatal, MethodBase.GetCurrentMethod().Name, e.ToString());
                        ret.ap_ReturnCode = "ER";
                        ret.ap_Messages.Add(new AB_Message(e.Message));
                    }
                }
	        }
            return ret;
        }
        /// <summary>
        /// Deletes each module through am_PermDeleteEntity, with the batch's credentials and
        /// miscellaneous parameters, so each one gets the full cascade. Failures or exceptions for
        /// one module set "ER" and the loop continues.
        /// </summary>
        public override AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs)
        {
            var ret = new AB_BatchPermDeleteReturnArgs("OK", new List<AB_Message>());
            foreach (AB_ModuleEntity entity in InputArgs.ap_InputCollection)
            {
                try
                {
                    var args = new AB_PermDeleteInputArgs<AB_ModuleEntity>(entity
                        , InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_SecurityToken);
                    args.ap_MiscellaneousInputParameters = InputArgs.ap_MiscellaneousInputParameters;
                    // Each module's cascade runs as its own call. A failure for one module does
                    // not undo deletes already made for earlier ones.
                    var subRet = am_PermDeleteEntity(args);
                    if (subRet.ap_ReturnCode != "OK")
                    {
                        ret.ap_ReturnCode = "ER";
                        ret.ap_Messages.AddRange(subRet.ap_Messages);
                    }
                }
                catch (Exception e)
                {
                    ret.ap_ReturnCode = "ER";
                    ret.ap_Messages.Add(new AB_Message(e.Message));
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Fatal, MethodBase.GetCurrentMethod().Name, e.ToString());
                }
            }
            return ret;
        }

    } // end class ModuleMDALForSQL
} // end namespace ModuleMDataAccessLayer
