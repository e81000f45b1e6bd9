/*
 * Reads and writes command bar data over SQL, sending some requests to the assignment reference
 * and command bar element data access objects instead of the command bar table. Selects are routed
 * by view name: two views build command bar results from assignment reference rows, one adds a
 * temporary join to the element table, and the rest go to the base select, with am_OverRideView
 * adding view-specific ordering and dropdown filters. Process requests are routed by command ID to
 * a sequence-number lookup, to update, insert or delete of assignment references, or to copying
 * one bar's elements onto another. A static map container is built once and handed to each
 * instance. The helper data access objects are created lazily per instance, and a static lock
 * guards the temporary data map change.
 */
using System;
using System.Collections.Generic;
using NORSAVAN.AssignmentRefDataAccessLayer;
using NORSAVAN.AssignmentRefDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarDataMaps;
using System.ServiceModel.Activation;
using NORSAVAN.CommandBarElementsDataAccessLayer;
// using NORSAVAN.AcceleratorDataAccessLayersShared.SPBaseForSQL; (a namespace no file declares; nothing here uses it)
// using NORSAVAN.AcceleratorMaintenanceEntities.SPEntity; (a namespace no file declares; nothing here uses it)
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.ObjectModel;
// using NORSAVAN.AcceleratorMaintenanceEntities; (a namespace no file declares; nothing here uses it)
// using NORSAVAN.AcceleratorDataAccessLayersShared.IntegrationPointsDALForSQL.SPBaseForSQL; (a namespace no file declares; nothing here uses it)


namespace NORSAVAN.CommandBarDataAccessLayer
{
    /// <summary>
    /// FRAMEWORK INTEGRATION-Database/Command Bar table
    /// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_CommandBarEntity>, ICommandBarDALServiceContract
    {
        /// <summary>
        /// Built once by the static constructor from the command bar maps and shared by every
        /// instance through RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when RG_StaticInitialize merges it.
        /// </summary>
        protected static CommandBarMaps _CommandBarMaps = new CommandBarMaps();
        /// <summary>
        /// Assignment reference data access object, created on first use by whichever method needs
        /// it and then reused for the life of this instance.
        /// </summary>
        AssignmentRefDALForSQL _AssRefDal;
        /// <summary>
        /// Static, so the add-then-remove of the temporary data map in _GetCommandBarsForCommand is
        /// serialised across all instances, not just within one.
        /// </summary>
        private static object _mapsLock = new object();

        static CommandBarDALForSQL()
        {
            // Runs once per application domain, before the first instance or static member access.
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Passes null as the second argument, so only the command bar maps are supplied to the
            // merge.
            _DataMapContainer = am_MergeMaps(_CommandBarMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Hands the base class the shared static container instead of building maps for each
            // instance.
            base.ap_DataMapContainer = _DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            // Framework hook; it only delegates, so the base class receives the shared container
            // through RG_SetParentProperties.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            AB_ConnectionParms connectionParms = base.am_SetDatabaseParms();
            return connectionParms;
        }

        /// <summary>
        /// Adds ORDER BY columns for known views and returns the same args object. Views not listed
        /// here are returned untouched. Most views add ActiveFlag before their own column. FWBCV04,
        /// FWBCV07 and the dropdown add CommandBarDescription first and ActiveFlag second.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWBC_SEQ":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                case "FWBCV03":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CommandBarName", Sequence.Ascending);
                    break;
                case "FWBCV02":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    // Uses the entity's property-name constant for CommandBarType rather than a
                    // string literal.
                    inputArgs.ap_Query.am_AddOrderBy(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                case "FWBCV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    break;
                case "FWBCV07":
                // FWBCV07 falls through to share the FWBCV04 ordering.
                case "FWBCV04":
                    inputArgs.ap_Query.am_AddOrderBy("CommandBarDescription", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    break;
                // Limits the allowed CommandBarType values by the input entity's
                // ReferenceLocation. For example, MODULE yields CommandBarType = TOOLBAR OR
                // CommandBarType = POPUP. SYSTEM yields MENUBAR OR TOOLBAR.
                case "CommandBar_Dropdown":
                    AB_CommandBarEntity inputEntity = inputArgs.ap_InputEntity as AB_CommandBarEntity;
                    // A null entity, a non-command-bar entity or an empty ReferenceLocation skips
                    // filtering, but the ordering below is still added.
                    if (inputEntity != null && !string.IsNullOrEmpty(inputEntity.ReferenceLocation))
                    {
                        AB_QueryWhereClause _queryWhereClause = null;

                        #region
                        switch (inputEntity.ReferenceLocation)
                        {
                            case "SYSTEM":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "MENUBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR")
                                }, "OR");
                                break;
                            case "MODULE":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "POPUP")
                                }, "OR");
                                break;
                            case "SUB-MODULE":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "POPUP")
                                }, "OR");
                                break;
                            case "SYSTEM_SEARCH_SELECT":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "MENUBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR")
                                }, "OR");
                                break;
                            case "MODULE_SEARCH_SELECT":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "POPUP")
                                }, "OR");
                                break;
                            case "DETAIL":
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "MENUBAR"),
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR")
                                }, "OR");
                                break;
                            case "RECORD-ACTION":
                                // Only one condition sits in this OR group, so the effective
                                // filter is just CommandBarType = TOOLBAR.
                                _queryWhereClause = new AB_QueryWhereClause(new List<AB_QueryWhereClause>()
                                {
                                    new AB_QueryWhereClause(AB_CommandBarEntity.CommandBarTypeProperty.ap_PropertyName, "=", "TOOLBAR")
                                }, "OR");
                                break;
                        }
                        #endregion

                        // A ReferenceLocation not matched by any case leaves the clause null, so
                        // no filter is added for it.
                        if (_queryWhereClause != null)
                            inputArgs.ap_Query.am_AddWhereClause(_queryWhereClause, true);
                    }

                    // Applied whether or not a type filter was added above.
                    inputArgs.ap_Query.am_AddOrderBy("CommandBarDescription", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    break;
            }

            return inputArgs;
        }


        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            return base.am_Fetch(FetchInputArgs);
        }


        /// <summary>
        /// Serves view FWBCV01_SUB. It reads assignment reference rows for the caller's reference
        /// and returns them as command bar entities. InputArgs must be the generic command bar
        /// select args, because the `as` cast yields null otherwise and the next property read
        /// would fail.
        /// </summary>
        AB_SelectReturnArgs _GetCommandBarsForMaintanance(AB_SelectInputArgs InputArgs)
        {
            AB_SelectInputArgs<AB_CommandBarEntity> selInputArgs = InputArgs as AB_SelectInputArgs<AB_CommandBarEntity>;

            if (_AssRefDal == null)
            {
                _AssRefDal = new AssignmentRefDALForSQL();
            }

            // Carries the caller's selection values into the assignment reference select. The
            // explicit query below is what filters on reference number, reference type and active
            // flag.
            AssignmentRefEntity inputEntity = new AssignmentRefEntity()
            {
                ReferenceNumber = selInputArgs.EntityWithSelectionParams.ReferenceNumber,
                ReferenceType = selInputArgs.EntityWithSelectionParams.ReferenceType,
                ReferenceTypeExtension = selInputArgs.EntityWithSelectionParams.ReferenceTypeExtension,
                SequenceNumber = selInputArgs.EntityWithSelectionParams.SequenceNumber,
                ActiveFlag = selInputArgs.EntityWithSelectionParams.ActiveFlag,
                CommandBarNumber = selInputArgs.EntityWithSelectionParams.CommandBarNumber,
            };

            AB_Query query = new AB_Query();
            query.am_AddWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", selInputArgs.EntityWithSelectionParams.ReferenceNumber);
            query.am_AddWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", selInputArgs.EntityWithSelectionParams.ReferenceType);
            query.am_AddWhereClause(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, "=", selInputArgs.EntityWithSelectionParams.ActiveFlag);

            // Only the "SelectLoc" input adds an extension filter, and it widens paired values.
            // For example, an extension of SYSTEM matches rows whose extension is BROWSER or
            // SYSTEM, and SUB-MODULE matches SUB-BROWSER or SUB-MODULE. Any other value must match
            // exactly.
            if (InputArgs.ap_MiscellaneousInput == "SelectLoc")
            {
                switch (selInputArgs.EntityWithSelectionParams.ReferenceTypeExtension)
                {
                    case "BROWSER":
                    case "SYSTEM":
                        query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>()  {  new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, "=", "BROWSER"), 
                                                                                      new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, "=", "SYSTEM")});
                        break;
                    case "SUB-BROWSER":
                    case "SUB-MODULE":
                        query.am_AddWhereClause("OR", new List<AB_QueryWhereClause>()  {  new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, "=", "SUB-BROWSER"), 
                                                                                      new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, "=", "SUB-MODULE")});
                        break;
                    default:
                        query.am_AddWhereClause(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, "=", selInputArgs.EntityWithSelectionParams.ReferenceTypeExtension);
                        break;



                }
            }

            // Queries view FWBRV06 and passes the caller's search method, max count, filter,
            // module and application numbers through unchanged.
            AB_SelectReturnArgs<AssignmentRefEntity> returnfromassrefs = _AssRefDal.am_Select(new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV06", InputArgs.ap_Method, inputEntity, query, InputArgs.ap_MaxCount, InputArgs.ap_Filter, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<AssignmentRefEntity>;
            // Copies the status fields from the assignment reference result into a command bar
            // result and converts its record set. ap_MoreRecords is set both by the constructor
            // and by the initializer.
            AB_SelectReturnArgs<AB_CommandBarEntity> returnargs = new AB_SelectReturnArgs<AB_CommandBarEntity>(returnfromassrefs.ap_RecordCount, returnfromassrefs.ap_ReturnCode, returnfromassrefs.ap_PreviousRecord, returnfromassrefs.ap_MoreRecords, returnfromassrefs.ap_CompletionStatus, _GetCmdBarEntitiesFromAssRefEntities(returnfromassrefs.ap_RecordSet))
            {
                ap_DataAccessLayerType = returnfromassrefs.ap_DataAccessLayerType,
                ap_Messages = returnfromassrefs.ap_Messages,
                ap_MoreRecords = returnfromassrefs.ap_MoreRecords,
                ap_ReturnInfo = returnfromassrefs.ap_ReturnInfo,
            };

            return returnargs;
        }

        /// <summary>
        /// Builds one new command bar entity per assignment reference row, in the same order. It
        /// copies the command bar columns, the enable flags and the reference keys. An empty input
        /// gives an empty collection.
        /// </summary>
        ObservableCollection<AB_CommandBarEntity> _GetCmdBarEntitiesFromAssRefEntities(ObservableCollection<AssignmentRefEntity> AssRefs)
        {
            ObservableCollection<AB_CommandBarEntity> returnval = new ObservableCollection<AB_CommandBarEntity>();
            foreach (AssignmentRefEntity item in AssRefs)
            {
                AB_CommandBarEntity entity = new AB_CommandBarEntity();
                entity.CommandBarLocation = item.CommandBarLocation;
                entity.CommandBarType = item.CommandBarType;
                entity.SequenceNumber = item.SequenceNumber;
                entity.CommandBarName = item.CommandBarName;
                entity.CommandBarDescription = item.CommandBarDescription;
                entity.CommandBarNumber = item.CommandBarNumber;
                entity.CommandBarReplaceFlag = item.CommandBarReplaceFlag;
                entity.EnableForDaltavoWindows = item.EnableForDaltavoWindows;
                entity.EnableForDaltavoWeb = item.EnableForDaltavoWeb;
                entity.EnableForSilverlight = item.EnableForSilverlight;
                entity.EnableForWPF = item.EnableForWPF;
                entity.ReferenceTypeExtension = item.ReferenceTypeExtension;
                entity.SequenceNumber = item.SequenceNumber;
                entity.ReferenceType = item.ReferenceType;
                entity.ReferenceTypeExtension = item.ReferenceTypeExtension;
                entity.ActiveFlag = item.ActiveFlag;
                entity.ReferenceNumber = item.ReferenceNumber.Value;

                returnval.Add(entity);
            }

            return returnval;
        }

        /// <summary>
        /// Three views get custom handling here. Any other view goes straight to the base select.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            switch (InputArgs.ap_View)
            {
                case "FWBCV01_SUB":
                    return _GetCommandBarsForMaintanance(InputArgs);
                case "FWBCV01_FWCM":
                    // A direct cast, so args that are not the generic command bar type throw
                    // InvalidCastException.
                    return _GetCommandBarsForCommand((AB_SelectInputArgs<AB_CommandBarEntity>)InputArgs);
                case "FWBC_GetAllModCmdBars":
                    // ap_MiscellaneousInput must hold at least three comma-separated values: the
                    // system, application and module reference numbers, in that order. With fewer
                    // values, the IDs[1] or IDs[2] read throws IndexOutOfRangeException.
                    string[] IDs = InputArgs.ap_MiscellaneousInput.Split(',');
                    AB_Query query = new AB_Query();
                    AB_QueryWhereClause systembit = new AB_QueryWhereClause(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
                    AB_QueryWhereClause sysref = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "SYSTEM");
                    AB_QueryWhereClause sysrefnum = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", IDs[0]);
                    AB_QueryWhereClause appref = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "APPLICATION");
                    AB_QueryWhereClause appnum = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", IDs[1]);
                    AB_QueryWhereClause modref = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "MODULE");
                    AB_QueryWhereClause modnum = new AB_QueryWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", IDs[2]);
                    AB_QueryWhereClause sysclause2 = new AB_QueryWhereClause(new List<AB_QueryWhereClause>() { sysref, sysrefnum }, "AND");
                    AB_QueryWhereClause appclause2 = new AB_QueryWhereClause(new List<AB_QueryWhereClause>() { appref, appnum }, "AND");
                    AB_QueryWhereClause modclause2 = new AB_QueryWhereClause(new List<AB_QueryWhereClause>() { modref, modnum }, "AND");
                    // For input "1,20,300" the filter becomes ActiveFlag = 'A' AND ((ReferenceType
                    // = SYSTEM AND ReferenceNumber = 1) OR (APPLICATION AND 20) OR (MODULE AND
                    // 300)). This returns active assignments at all three levels in one select.
                    AB_QueryWhereClause combinedcingref = new AB_QueryWhereClause(new List<AB_QueryWhereClause>() { sysclause2, appclause2, modclause2 }, "OR");
                    query.am_AddWhereClause("AND", new List<AB_QueryWhereClause>() { systembit, combinedcingref });

                    if (_AssRefDal == null)
                    {
                        _AssRefDal = new AssignmentRefDALForSQL();
                    }

                    // Uses ExactMatch with an empty entity, so the selection comes from the query
                    // built above. The caller's max count, filter and numbers are still passed
                    // through.
                    AB_SelectReturnArgs<AssignmentRefEntity> returnfromassrefs = _AssRefDal.am_Select(new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV06", AB_SearchMethods.ExactMatch, new AssignmentRefEntity(), query, InputArgs.ap_MaxCount, InputArgs.ap_Filter, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<AssignmentRefEntity>;

                    // Same conversion as the maintenance path, so both views return identically
                    // shaped command bar results.
                    AB_SelectReturnArgs<AB_CommandBarEntity> returnargs = new AB_SelectReturnArgs<AB_CommandBarEntity>(returnfromassrefs.ap_RecordCount, returnfromassrefs.ap_ReturnCode, returnfromassrefs.ap_PreviousRecord, returnfromassrefs.ap_MoreRecords, returnfromassrefs.ap_CompletionStatus, _GetCmdBarEntitiesFromAssRefEntities(returnfromassrefs.ap_RecordSet))
                    {
                        ap_DataAccessLayerType = returnfromassrefs.ap_DataAccessLayerType,
                        ap_Messages = returnfromassrefs.ap_Messages,
                        ap_MoreRecords = returnfromassrefs.ap_MoreRecords,
                        ap_ReturnInfo = returnfromassrefs.ap_ReturnInfo,
                    };
                    return returnargs;
                default:
                    return base.am_Select(InputArgs);
            }
        }

        /// <summary>
        /// Each recognised command returns directly. An unrecognised command ID breaks out of the
        /// switch and is handled by the base class.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "Add_CommandBar":
                    return Add_CommandBar((AB_ProcessRequestInputArgs<AB_CommandBarEntity>)InputArgs);

                case "Update_FWBR":
                    if (_AssRefDal == null)
                        _AssRefDal = new AssignmentRefDALForSQL();
                    // Copies the command bar fields with matching names into a new assignment
                    // reference entity. am_RecordAllChangedProperties is called on it before the
                    // update, which the insert path does not do.
                    AssignmentRefEntity entity = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(AssignmentRefEntity)) as AssignmentRefEntity;
                    entity.am_RecordAllChangedProperties();

                    // The three empty strings fill the remaining update arguments. Only the return
                    // code and messages come back, with an empty dictionary and an empty entity
                    // collection.
                    AB_UpdateReturnArgs updatereturn = _AssRefDal.am_Update(new AB_UpdateInputArgs<AssignmentRefEntity>(entity, "", "", ""));
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>(updatereturn.ap_ReturnCode, updatereturn.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_CommandBarEntity>());

                case "INSERT_FWBR":
                    if (_AssRefDal == null)
                        _AssRefDal = new AssignmentRefDALForSQL();
                    AssignmentRefEntity tempentity = InputArgs.ap_InputEntity.am_CopyPropertiesWithCommonNames(typeof(AssignmentRefEntity)) as AssignmentRefEntity;

                    AB_InsertReturnArgs insertreturn = _AssRefDal.am_Insert(new AB_InsertInputArgs<AssignmentRefEntity>(tempentity, "", "", ""));
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>(insertreturn.ap_ReturnCode, insertreturn.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_CommandBarEntity>());

                case "REMOVE_FWBR":

                    if (_AssRefDal == null)
                        _AssRefDal = new AssignmentRefDALForSQL();
                    // Uses an `as` cast, so InputArgs must be the generic command bar process
                    // args. The delete is keyed by reference number, type, extension, sequence
                    // number and command bar number.
                    AB_ProcessRequestInputArgs<AB_CommandBarEntity> inputargs1 = InputArgs as AB_ProcessRequestInputArgs<AB_CommandBarEntity>;
                    AssignmentRefEntity permknownentity = new AssignmentRefEntity()
                    {
                        ReferenceNumber = inputargs1.EntityToProcess.ReferenceNumber,
                        ReferenceType = inputargs1.EntityToProcess.ReferenceType,
                        ReferenceTypeExtension = inputargs1.EntityToProcess.ReferenceTypeExtension,
                        SequenceNumber = inputargs1.EntityToProcess.SequenceNumber,
                        CommandBarNumber = inputargs1.EntityToProcess.CommandBarNumber,
                    };

                    // A permanent delete of the matching assignment reference row, not a status
                    // change.
                    AB_PermDeleteReturnArgs permdelreturn = _AssRefDal.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AssignmentRefEntity>(permknownentity, "", "", ""));
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>(permdelreturn.ap_ReturnCode, permdelreturn.ap_Messages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_CommandBarEntity>());

                case "CopyCommandBarElements":
                    // ap_MiscellaneousInput must hold the source bar's number as an integer, since
                    // int.Parse throws FormatException otherwise. The copy's return code becomes
                    // the response code, and messages are null.
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>(_CopyCommandBarElements(InputArgs.ap_InputEntity as AB_CommandBarEntity, int.Parse(InputArgs.ap_MiscellaneousInput)), null, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_CommandBarEntity>());

                default:
                    break;
            }
            return base.am_ProcessRequest(InputArgs);
        }
        CommandBarElementsDALForSQL _cbeDAL;
        /// <summary>
        /// Creates the element data access object on first access and reuses it for later copies on
        /// this instance.
        /// </summary>
        public CommandBarElementsDALForSQL _CommandBarElementsDALForSQL
        {
            get
            {
                if (_cbeDAL == null)
                {
                    _cbeDAL = new CommandBarElementsDALForSQL();
                }

                return _cbeDAL;
            }
        }

        /// <summary>
        /// Selects every element of the source bar, up to 9999, by exact match on its number. It
        /// deep-copies each one under the new bar's number and then inserts the copies. For
        /// example, source bar 5 with three elements and target bar 12 gives three inserts, each
        /// with CommandBarNumber 12. No source elements means no inserts and "OK".
        /// </summary>
        string _CopyCommandBarElements(AB_CommandBarEntity commandBar, int oldCommandBarNumber)
        {
            AB_CommandBarElementEntity entity = new AB_CommandBarElementEntity()
            {
                CommandBarNumber = oldCommandBarNumber,
            };

            AB_Query query = entity.am_BuildDefaultQuery();
            AB_SelectInputArgs<AB_CommandBarElementEntity> inputargs = new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBE", AB_SearchMethods.ExactMatch, entity, query, 9999, true);
            AB_SelectReturnArgs<AB_CommandBarElementEntity> retargs = _CommandBarElementsDALForSQL.am_Select(inputargs) as AB_SelectReturnArgs<AB_CommandBarElementEntity>;

            List<AB_CommandBarElementEntity> cbeasempty = new List<AB_CommandBarElementEntity>();
            string copyReturnCode = "OK";

            // All copies are built before any insert runs, so the inserts cannot change the set
            // being read.
            foreach (AB_CommandBarElementEntity item in retargs.ap_RecordSet)
            {
                AB_CommandBarElementEntity newcbe = item.am_CreateDeepCopy<AB_CommandBarElementEntity>();
                newcbe.CommandBarNumber = commandBar.CommandBarNumber;
                cbeasempty.Add(newcbe);
            }


            // Every copy is attempted even after a failure. Only the first non-OK code is kept, so
            // codes OK, E1, E2 return E1.
            foreach (AB_CommandBarElementEntity item in cbeasempty)
            {
                AB_InsertInputArgs<AB_CommandBarElementEntity> Inputargs = new AB_InsertInputArgs<AB_CommandBarElementEntity>(item, "", "", "");
                AB_InsertReturnArgs insertreturn = _CommandBarElementsDALForSQL.am_Insert(Inputargs);
                if (insertreturn.ap_ReturnCode != "OK" && copyReturnCode == "OK")
                    copyReturnCode = insertreturn.ap_ReturnCode;
            }
            return copyReturnCode;
        }

        /// <summary>
        /// Inserts nothing. It finds the highest existing sequence number for the entity's
        /// reference type, number and extension. It orders by SequenceNumber descending and asks
        /// for at most one row.
        /// </summary>
        AB_ProcessRequestReturnArgs<AB_CommandBarEntity> Add_CommandBar(AB_ProcessRequestInputArgs<AB_CommandBarEntity> InputArgs)
        {
            if (_AssRefDal == null)
                _AssRefDal = new AssignmentRefDALForSQL();
            AB_ProcessRequestInputArgs<AB_CommandBarEntity> inputargs = InputArgs as AB_ProcessRequestInputArgs<AB_CommandBarEntity>;
            AssignmentRefEntity assref = new AssignmentRefEntity()
            {
                ReferenceType = inputargs.EntityToProcess.ReferenceType,
                ReferenceNumber = inputargs.EntityToProcess.ReferenceNumber,
                ReferenceTypeExtension = inputargs.EntityToProcess.ReferenceTypeExtension,
            };

            AB_Query query = assref.am_BuildDefaultQuery();
            query.am_AddOrderBy(AssignmentRefEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);

            // A max count of 1 with descending order means the only row returned, if any, carries
            // the largest sequence number.
            AB_SelectInputArgs<AssignmentRefEntity> selectargs = new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV02", AB_SearchMethods.ExactMatch, assref, query, 1, true);
            // Passes the caller's user ID into the select.
            selectargs.ap_UserID = InputArgs.ap_UserID;
            AB_SelectReturnArgs<AssignmentRefEntity> assrefreturn = (AB_SelectReturnArgs<AssignmentRefEntity>)_AssRefDal.am_Select(selectargs);

            Dictionary<string, AB_ProcessRequestReturnArg> dictionaryreturn = new Dictionary<string, AB_ProcessRequestReturnArg>();

            // With no existing assignments the value is "0". Otherwise it is the top row's number,
            // so existing 10, 20 and 30 give "30".
            if (assrefreturn.ap_RecordSet.Count == 0)
            {
                dictionaryreturn.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", "0"));
            }
            else
            {
                dictionaryreturn.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", assrefreturn.ap_RecordSet[0].SequenceNumber.ToString()));
            }

            // The status comes from the select, the number travels in the dictionary under
            // "SequenceNumber", and the entity collection is null.
            AB_ProcessRequestReturnArgs<AB_CommandBarEntity> processreturn = new AB_ProcessRequestReturnArgs<AB_CommandBarEntity>(assrefreturn.ap_ReturnCode, assrefreturn.ap_Messages, dictionaryreturn, null);
            return processreturn;
        }


        /// <summary>
        /// Serves view FWBCV01_FWCM. It returns command bars that have at least one element whose
        /// command ID equals the input entity's CommandID. It does this with an inner join from
        /// elements to bars on the bar number.
        /// </summary>
        AB_SelectReturnArgs _GetCommandBarsForCommand(AB_SelectInputArgs<AB_CommandBarEntity> InputArgs)
        {
            lock (_mapsLock)
            {
                AB_CommandBarEntity inputEntity = InputArgs.ap_InputEntity as AB_CommandBarEntity;
                AB_Query query = new AB_Query();
                List<AB_JoinCondition> list = new List<AB_JoinCondition>();
                // A temporary data map for the element command ID column, added so the where
                // clause on FWBE.FWBECMID can be mapped during this select.
                AB_DataSourcePropertyReference newmap = new AB_DataSourcePropertyReference("FWBE.FWBECMID", AB_CommandBarEntity.CommandIDProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, "FWBE", "");
                base.ap_DataMaps.Add(newmap.ap_DbName, newmap);

                AB_JoinCondition jc1 = new AB_JoinCondition(new AB_QueryField("FWBE", "FWBEBCNO"), "=", new AB_QueryField("FWBC", "FWBCNO"));
                list.Add(jc1);
                AB_Join newjoin = new AB_Join("FWBE", "INNER", list, true);
                // Marked dynamic and passed to the query for this call only.
                newjoin.ap_IsDynamic = true;

                query.am_AddJoin(newjoin);
                query.am_AddWhereClause("FWBE.FWBECMID", "=", inputEntity.CommandID, false);

                // int.MaxValue as the max count places no practical limit on the rows returned.
                AB_SelectReturnArgs actionbarbarreturn = base.am_Select(new AB_SelectInputArgs<AB_CommandBarEntity>("FWBC_FWBE", AB_SearchMethods.ExactMatch, inputEntity, query, int.MaxValue, false));
                // Removes the temporary map right after the select, so later selects on this
                // instance no longer see the element column.
                base.ap_DataMaps.Remove(newmap.ap_DbName);

                return actionbarbarreturn;
            }
        }
    }
}
