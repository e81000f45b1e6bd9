/*
 * Reads one system's configuration as a chain of database selects and gathers the rows into a
 * single AB_FlatAcceleratorSystem. Each stage builds its filter from rows that earlier stages
 * added. Applications lead to modules, and modules lead to explorers, interfaces and views.
 * Assignment references lead to command bars, elements, commands and components, and option
 * references lead to groups, options and values, so the stages must run in the order written.
 * Every select goes through the export or the import DAL set according to the export flag, and the
 * caller's selection on the system entity decides which applications and modules are kept. A
 * summary select stops after the module stage; a full one continues to the end, reporting progress
 * through _StatusUpdated and stage timings through the logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssignmentRefDataEntity;

namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        /// <summary>
        /// Builds and returns a new aggregate for systemEntity. export picks _exportDals over
        /// _importDals for every select. summarySelect ends the method after the module stage and,
        /// on export, lifts the IsSelected checks at the system-application and module stages.
        /// During import, flatAcceleratorSystemToImport, when given, supplies the module-level SB
        /// interfaces without a database read. The entity's Applications list, with each
        /// application's IsSelected flag and Modules, decides which applications and modules
        /// survive.
        /// </summary>
        public AB_FlatAcceleratorSystem am_SelectSystem(AB_SystemEntity systemEntity
            , bool export, bool summarySelect = false, AB_FlatAcceleratorSystem flatAcceleratorSystemToImport = null)
        {
            // Collects the ap_Messages of every select in the order the selects run; the stages
            // carry on whatever messages come back.
            var messagesCol = new List<AB_Message>();
            // One timer serves every stage. Each stage resets and starts it, stops it after its
            // reads, and logs timer.Duration together with the row count of the collection it
            // filled.
            var timer = new HiPerfTimer();

            // The aggregate starts out holding only systemEntity. Each stage below appends to one
            // of its collections, and later stages read those collections back to build their
            // filters, so a stage sees only what earlier stages added.
            var flatAcceleratorSystem = new AB_FlatAcceleratorSystem {ap_SystemEntity = systemEntity};

            #region Read LicensingEntity
            // The licensing row is read only for system numbers of 90000000 or more; below that,
            // ap_LicensingEntity is not assigned in this method.
            if (flatAcceleratorSystem.ap_SystemEntity.SystemNumber >= 90000000)
            {
                // The export flag picks the DAL set at every stage. Here it is folded into one
                // conditional expression; later stages use an if/else around the same call.
                var dal = export ? _exportDals.LicensingDalForSql : _importDals.LicensingDalForSql;
                // The query comes from a fresh, unpopulated licensing entity, and 1 is passed
                // where every other select in this method passes Int32.MaxValue.
                var fwLcInputArgs = new AB_SelectInputArgs<AB_LicensingEntity>("FWLC", AB_SearchMethods.NORMAL, new AB_LicensingEntity(),
                    (new AB_LicensingEntity()).am_BuildDefaultQuery(), 1, true);
                // Each result is read through an as cast, so the DAL must return
                // AB_SelectReturnArgs of the matching entity type for the following lines to work.
                var fwLcReturnArgs = dal.am_Select(fwLcInputArgs) as AB_SelectReturnArgs<AB_LicensingEntity>;
                messagesCol.AddRange(fwLcReturnArgs.ap_Messages);

                // Only the first returned row is kept. With no rows, the licensing entity stays
                // unset and no message marks the absence.
                if (fwLcReturnArgs.ap_RecordSet.Any())
                {
                    flatAcceleratorSystem.ap_LicensingEntity = fwLcReturnArgs.ap_RecordSet.First();
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Applications for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            timer.Reset();
            timer.Start();

            #region Read SystemApplicationEntity
            // Only the system number and active flag "A" are set on the probe entity, and the
            // query is built from that same entity by am_BuildDefaultQuery; the other stages build
            // their probes the same way.
            var fwsaSystemApplicationEntity = new NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity
            {
                SystemNumber = systemEntity.SystemNumber,
                ActiveFlag = "A"
            };
            var systemApplicationInputArgs = new AB_SelectInputArgs<NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity>("FWSA", AB_SearchMethods.NORMAL
                , fwsaSystemApplicationEntity, fwsaSystemApplicationEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

            AB_SelectReturnArgs<NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity> systemApplicationReturnArgs;
            if(export)
            {
                systemApplicationReturnArgs = _exportDals.SystemApplicationDalForSql.am_Select(systemApplicationInputArgs)
                    as AB_SelectReturnArgs<NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity>;
            }
            else
            {
                systemApplicationReturnArgs = _importDals.SystemApplicationDalForSql.am_Select(systemApplicationInputArgs)
                    as AB_SelectReturnArgs<NORSAVAN.SystemApplicationDataEntity.SystemApplicationEntity>;
            }

            // Messages are added before the rows are examined, so they are kept even when the
            // selection filter below drops every row.
            messagesCol.AddRange(systemApplicationReturnArgs.ap_Messages);

            foreach (var systemApplicationEntity in systemApplicationReturnArgs.ap_RecordSet)
            {
                // On a full export, a system-application row is kept only when Applications holds
                // an entry with the same ApplicationNumber whose IsSelected is true. Imports and
                // summary selects keep every row. Example: rows for applications 10 and 11, with
                // only 10 selected, keep just 10.
                if (export && !summarySelect &&
                    !systemEntity.Applications.Where(app =>
                        app.ApplicationNumber == systemApplicationEntity.ApplicationNumber
                        && app.IsSelected).Any()) continue;
                flatAcceleratorSystem.ap_SystemApplicationEntities.am_AddEntity(systemApplicationEntity);
            }

            timer.Stop();
            // Duration fills {0} and the count fills {1}, so the message shows the count first and
            // then the seconds. The text begins with EXPORT whichever DAL set was used, as in
            // every stage log below.
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} APP/MODULES EXECUTED IN {0} Seconds", timer.Duration
                , flatAcceleratorSystem.ap_SystemApplicationEntities.Count));
            #endregion

            #region Read ApplicationEntity
            timer.Reset();
            timer.Start();
            // One FWAP select runs per kept system-application row, so the number of round trips
            // grows with that row count.
            foreach (var sysAppEntity in flatAcceleratorSystem.ap_SystemApplicationEntities)
            {
                // A second selection check, applied whenever Applications is not null, on imports
                // and summaries too. FirstOrDefault over the matching IsSelected values yields
                // false when no entry matches, so an application missing from the list is skipped
                // just like one marked unselected. When Applications is null, every row passes.
                if (systemEntity.Applications != null && !systemEntity.Applications.Where(sApp => sApp.ApplicationNumber == sysAppEntity.ApplicationNumber).Select(sApp => sApp.IsSelected).FirstOrDefault()) continue;

                // ApplicationNumber.Value requires the system-application row to carry a number;
                // for a null one, Value throws InvalidOperationException.
                var fwapApplicationEntity = new AB_ApplicationEntity
                {
                    ApplicationNumber = sysAppEntity.ApplicationNumber.Value,
                    ActiveFlag = "A"
                };
                var applicationInputArgs = new AB_SelectInputArgs<AB_ApplicationEntity>("FWAP", AB_SearchMethods.NORMAL
                    , fwapApplicationEntity,
                    fwapApplicationEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ApplicationEntity> applicationReturnArgs;

                if (export)
                {
                    applicationReturnArgs = _exportDals.ApplicationMDalForSql.am_Select(applicationInputArgs)
                                            as AB_SelectReturnArgs<AB_ApplicationEntity>;
                }
                else
                {
                    applicationReturnArgs = _importDals.ApplicationMDalForSql.am_Select(applicationInputArgs)
                                            as AB_SelectReturnArgs<AB_ApplicationEntity>;
                }
                

                messagesCol.AddRange(applicationReturnArgs.ap_Messages);

                // Every returned row is appended, so ap_ApplicationEntities is filled per
                // application row and may hold more or fewer entries than the system-application
                // rows that led to it.
                foreach (var applicationEntity in applicationReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_ApplicationEntities.am_AddEntity(applicationEntity);
                }
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} APPLICATIONS EXECUTED IN {0} Seconds", timer.Duration
                , flatAcceleratorSystem.ap_ApplicationEntities.Count));
            #endregion

            timer.Reset();
            timer.Start();

            #region Read ModuleEntity

            _StatusUpdated(String.Format("{0} {1}", "Selecting Modules for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // One FWSM select runs per application, filtered by system number, application number
            // and active flag "A", so module links are gathered application by application.
            foreach (var application in flatAcceleratorSystem.ap_ApplicationEntities)
            {
                var fwsmSystemAppModEntity = new NORSAVAN.SystemAppModDataEntity.SystemAppModEntity
                {
                    SystemNumber = systemEntity.SystemNumber,
                    ApplicationNumber = application.ApplicationNumber,
                    ActiveFlag = "A"
                };
                var systemAppModInputArgs = new AB_SelectInputArgs<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity>("FWSM", AB_SearchMethods.NORMAL
                    , fwsmSystemAppModEntity
                    , fwsmSystemAppModEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity> systemAppModReturnArgs;

                if (export)
                {
                    systemAppModReturnArgs = _exportDals.SystemAppModDalForSql.am_Select(systemAppModInputArgs)
                        as AB_SelectReturnArgs<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity>;
                }
                else
                {
                    systemAppModReturnArgs = _importDals.SystemAppModDalForSql.am_Select(systemAppModInputArgs)
                        as AB_SelectReturnArgs<NORSAVAN.SystemAppModDataEntity.SystemAppModEntity>;
                }

                messagesCol.AddRange(systemAppModReturnArgs.ap_Messages);

                foreach (var sysAppModEntity in systemAppModReturnArgs.ap_RecordSet)
                {
                    // When the caller supplied Applications, a module row is kept only if its
                    // ModuleNumber appears in the Modules of any application in that list, whether
                    // or not that application or module is selected. The break leaves only the
                    // inner loop, but found stays true once set.
                    if (systemEntity.Applications != null)
                    {
                        var found = false;
                        foreach (var app in systemEntity.Applications)
                        {
                            foreach (var mod in app.Modules)
                            {
                                if (mod.ModuleNumber != sysAppModEntity.ModuleNumber) continue;
                                found = true;
                                break;
                            }
                        }
                        if (!found) continue;
                    }

                    // On a full export, the module must also be selected under the application
                    // being walked. Single needs exactly one Applications entry with that
                    // ApplicationNumber and throws InvalidOperationException for none or several.
                    // The matching module must have IsSelected set. Example: module 205 listed
                    // under application 10 but unselected there is dropped.
                    if (export && !summarySelect && 
                        !systemEntity.Applications.Single(app => 
                            app.ApplicationNumber == application.ApplicationNumber).Modules.Where(mod =>
                            mod.ModuleNumber == sysAppModEntity.ModuleNumber
                            && mod.IsSelected).Any()) continue;

                    flatAcceleratorSystem.ap_SystemAppModEntities.am_AddEntity(sysAppModEntity);
                }
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} SYS APP MOD EXECUTED IN {0} Seconds", timer.Duration
                , flatAcceleratorSystem.ap_SystemAppModEntities.Count));

            timer.Reset();
            timer.Start();

            // All module rows are read in one select. Their numbers are joined into a literal IN
            // list: module numbers 101, 102 and 205 give "(101,102,205)". The guard keeps the
            // select from running when no module links were kept.
            if (flatAcceleratorSystem.ap_SystemAppModEntities.Count > 0)
            {
                var concatenatedModuleNumbers =
                    string.Join(",", flatAcceleratorSystem.ap_SystemAppModEntities.Select(w => w.ModuleNumber));
                concatenatedModuleNumbers = $"({concatenatedModuleNumbers})";

                var fwmdModuleEntity = new AB_ModuleEntity
                {
                    ActiveFlag = "A"
                };
                var moduleQuery = fwmdModuleEntity.am_BuildDefaultQuery();
                // The IN list is appended to the default query built from a probe with ActiveFlag
                // "A", so both filters take part in this select.
                moduleQuery.am_AddWhereClause("FWMDNO", "IN"
                    , concatenatedModuleNumbers, false);
                var moduleInputArgs = new AB_SelectInputArgs<AB_ModuleEntity>("FWMD", AB_SearchMethods.NORMAL, fwmdModuleEntity,
                    moduleQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ModuleEntity> moduleReturnArgs;
                if (export)
                {
                    moduleReturnArgs =
                        _exportDals.ModuleMDalForSql.am_Select(moduleInputArgs) as AB_SelectReturnArgs<AB_ModuleEntity>;
                }
                else
                {
                    moduleReturnArgs =
                        _importDals.ModuleMDalForSql.am_Select(moduleInputArgs) as AB_SelectReturnArgs<AB_ModuleEntity>;
                }

                messagesCol.AddRange(moduleReturnArgs.ap_Messages);

                // This loop walks ap_OutputRecords with an explicit AB_ModuleEntity cast, where
                // every other stage walks ap_RecordSet.
                foreach (AB_ModuleEntity moduleEntity in moduleReturnArgs.ap_OutputRecords)
                {
                    flatAcceleratorSystem.ap_ModuleEntities.am_AddEntity(moduleEntity);
                }
            }
            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} MODULES EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_ModuleEntities.Count));
            #endregion

            #region Read ModuleExplorerEntity

            // A summary select ends here. The aggregate then holds at most the licensing row,
            // system-application rows, applications, module links and modules, and none of the
            // later stages adds anything.
            if (summarySelect) return flatAcceleratorSystem;
            timer.Reset();
            timer.Start();

            _StatusUpdated("Selecting Modules Explorers");
            // Explorers, assembly extensions and listings are all keyed by the same module list
            // built from ap_ModuleEntities. All three reads are skipped when no modules were read.
            if (flatAcceleratorSystem.ap_ModuleEntities.Count > 0)
            {
                var fwmevModuleExplorerEntity = new AB_ModuleExplorerEntity();
                var concatenatedModuleNumbers =
                    string.Join(",", flatAcceleratorSystem.ap_ModuleEntities.Select(w => w.ModuleNumber));
                concatenatedModuleNumbers = $"({concatenatedModuleNumbers})";

                // The explorer probe has no fields set, so the module IN list on FWMEMDNO is the
                // filter added here.
                var moduleQuery = fwmevModuleExplorerEntity.am_BuildDefaultQuery();
                moduleQuery.am_AddWhereClause("FWMEMDNO", "IN"
                    , concatenatedModuleNumbers, false);
                var moduleInputArgs = new AB_SelectInputArgs<AB_ModuleExplorerEntity>("FWMEV01MD", AB_SearchMethods.NORMAL
                    , fwmevModuleExplorerEntity, moduleQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ModuleExplorerEntity> moduleReturnArgs;
                if (export)
                {
                    moduleReturnArgs = _exportDals.ModuleExplorerDalForSql.am_Select(moduleInputArgs)
                    as AB_SelectReturnArgs<AB_ModuleExplorerEntity>;
                }
                else
                {
                    moduleReturnArgs = _importDals.ModuleExplorerDalForSql.am_Select(moduleInputArgs)
                    as AB_SelectReturnArgs<AB_ModuleExplorerEntity>;
                }
                

                messagesCol.AddRange(moduleReturnArgs.ap_Messages);

                // Rows are appended without a check against entries already in the collection.
                foreach (var moduleEntity in moduleReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_ModuleExplorerEntities.am_AddEntity(moduleEntity);
                }

                #region Read Assembly Extension Entity

                var fwasAssemblyExtensionEntity = new AB_AssemblyExtensionEntity();

                // This query starts from a new AB_Query rather than an entity's default query, so
                // only the two clauses added here filter it: the reference ID must be in the
                // module list and the reference type must be MODULE.
                var assymExtQuery = new AB_Query();
                assymExtQuery.am_AddWhereClause("FWASRFID", "IN"
                    , concatenatedModuleNumbers, false);
                assymExtQuery.am_AddWhereClause(AB_AssemblyExtensionEntity.ReferenceTypeProperty.ap_PropertyName, "=", "MODULE");
                var assymExtInputArgs = new AB_SelectInputArgs<AB_AssemblyExtensionEntity>("FWAS", AB_SearchMethods.NORMAL
                    , fwasAssemblyExtensionEntity, assymExtQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_AssemblyExtensionEntity> assymExtReturnArgs;
                if (export)
                {
                    assymExtReturnArgs = _exportDals.AssemblyExtensionForSql.am_Select(assymExtInputArgs)
                    as AB_SelectReturnArgs<AB_AssemblyExtensionEntity>;
                }
                else
                {
                    assymExtReturnArgs = _importDals.AssemblyExtensionForSql.am_Select(assymExtInputArgs)
                    as AB_SelectReturnArgs<AB_AssemblyExtensionEntity>;
                }
                

                messagesCol.AddRange(assymExtReturnArgs.ap_Messages);

                foreach (var assymExtEntity in assymExtReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_AssemblyExtensionEntities.am_AddEntity(assymExtEntity);
                }

                #endregion

                #region Read ListingEntity for Tip of Today
                var fwliListingEntity = new NORSAVAN.ListingDataEntity.ListingEntity();

                // The listing query also starts empty and filters only by module ID in the same
                // list. Unlike the other clauses, it names the column through ModuleIdProperty
                // itself rather than through a string or ap_PropertyName.
                var listingQuery = new AB_Query();
                listingQuery.am_AddWhereClause(NORSAVAN.ListingDataEntity.ListingEntity.ModuleIdProperty, "IN"
                    , concatenatedModuleNumbers, false);
                var listingInputArgs = new AB_SelectInputArgs<NORSAVAN.ListingDataEntity.ListingEntity>("FWLI",
                    AB_SearchMethods.NORMAL, fwliListingEntity,
                    listingQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity> listingReturnArgs;
                if (export)
                {
                    listingReturnArgs = _exportDals.ListingForSql.am_Select(listingInputArgs)
                    as AB_SelectReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>;
                }
                else
                {
                    listingReturnArgs = _importDals.ListingForSql.am_Select(listingInputArgs)
                    as AB_SelectReturnArgs<NORSAVAN.ListingDataEntity.ListingEntity>;
                }
                

                messagesCol.AddRange(listingReturnArgs.ap_Messages);

                foreach (var listingEntity in listingReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_ListingEntities.am_AddEntity(listingEntity);
                }
                #endregion
            }
            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} MODULE EXPLORERS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_ModuleExplorerEntities.Count));
            #endregion

            timer.Reset();
            timer.Start();

            #region Read SBInterface
            // Interfaces are gathered in two passes into the same collection. The first pass
            // selects by reference IDs derived from explorer content windows, and the second
            // selects by module number.
            _StatusUpdated(String.Format("{0} {1}", "Selecting SB Interfaces for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            timer.Reset();
            timer.Start();
            if (flatAcceleratorSystem.ap_ModuleExplorerEntities.Count > 0)
            {
                var fwsbStandardBaseInterfaceEntity = new AB_StandardBaseInterfaceEntity();

                // Only explorers with both ExplorerBarComponent and ContentWindowComponent
                // non-blank contribute. Each content window name has every "ExpContent" removed
                // and its single quotes doubled, then is wrapped in quotes. Examples:
                // "OrderExpContent" becomes 'Order' and "O'BrienExpContent" becomes 'O''Brien'.
                var referenceIdsForModExplorers = string.Join(",",
                    flatAcceleratorSystem.ap_ModuleExplorerEntities.Where(c =>
                            !String.IsNullOrWhiteSpace(c.ExplorerBarComponent) &&
                            !String.IsNullOrWhiteSpace(c.ContentWindowComponent))
                        .Select(w => string.Format("'{0}'", w.ContentWindowComponent.Replace("ExpContent", String.Empty).Replace("'", "''"))));
                referenceIdsForModExplorers = $"({referenceIdsForModExplorers})";

                // INCLUDE_ACTIVEFLAG_CLAUSE is passed to am_BuildDefaultQuery here, as it is in
                // the later view, view column, command bar, element, command and query-metadata
                // stages.
                var sbITFQuery = fwsbStandardBaseInterfaceEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                sbITFQuery.am_AddWhereClause("FWSBRFID", "IN"
                    , referenceIdsForModExplorers, false);

                var sbITFInputArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>("FWSB", AB_SearchMethods.NORMAL,
                    fwsbStandardBaseInterfaceEntity, sbITFQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> sbITFReturnArgs;
                if (export)
                {
                    sbITFReturnArgs = _exportDals.SbInterfaceDalForSql.am_Select(sbITFInputArgs) as
                    AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                }
                else
                {
                    sbITFReturnArgs = _importDals.SbInterfaceDalForSql.am_Select(sbITFInputArgs) as
                    AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                }
                

                // The interface rows from this pass stay in ap_SBInterfaceEntities, and the module
                // pass below appends to the same collection.
                messagesCol.AddRange(sbITFReturnArgs.ap_Messages);

                foreach (var sbInterface in sbITFReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_SBInterfaceEntities.am_AddEntity(sbInterface);
                }
            }

            // The module pass runs whenever modules were read, even when there are no explorers
            // and the pass above was skipped.
            if (flatAcceleratorSystem.ap_ModuleEntities.Count > 0)
            {
                var standardBaseInterface = new AB_StandardBaseInterfaceEntity();

                var concatenatedModuleNumbers = string.Empty;

                if (export)
                {
                    concatenatedModuleNumbers =
                    string.Join(",", flatAcceleratorSystem.ap_ModuleEntities.Select(w => w.ModuleNumber));
                }
                else
                {
                    concatenatedModuleNumbers =
                   string.Join(",", flatAcceleratorSystem.ap_ModuleEntities.Select(w => w.ModuleNumber));
                }

                // The joined numbers are wrapped in parentheses: modules 101 and 102 give
                // "(101,102)". This text serves both as the IN list and, in the import-object
                // branch, as the source of the module list.
                concatenatedModuleNumbers = $"({concatenatedModuleNumbers})";

                var stdbaseintQuery = standardBaseInterface.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                stdbaseintQuery.am_AddWhereClause("FWSBMDNO", "IN"
                    , concatenatedModuleNumbers, false);
                var stdBaseIntInputArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>("FWSB", AB_SearchMethods.NORMAL,
                    standardBaseInterface, stdbaseintQuery, Int32.MaxValue, true);

                // Module-level interfaces come from one of three sources. Export always queries
                // the export DAL. An import given flatAcceleratorSystemToImport copies matching
                // interfaces from that object without any select. Any other import queries the
                // import DAL.
                if (export)
                {
                    var stdModInterface = _exportDals.SbInterfaceDalForSql.am_Select(stdBaseIntInputArgs) as
                        AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                    messagesCol.AddRange(stdModInterface.ap_Messages);

                    foreach (var sbInterface in stdModInterface.ap_RecordSet)
                    {
                        flatAcceleratorSystem.ap_SBInterfaceEntities.am_AddEntity(sbInterface);
                    }
                }
                else if (flatAcceleratorSystemToImport != null)
                {
                    foreach (var sbInterface in flatAcceleratorSystemToImport.ap_SBInterfaceEntities)
                    {
                        // The module list is recovered from the IN-list text: "(101,102)" trims to
                        // "101,102" and splits into "101" and "102". An interface whose
                        // ModuleNumber prints as "102" is therefore copied. The split is redone
                        // for each interface.
                        var moduleIdList = concatenatedModuleNumbers.Trim('(', ')').Split(',');
                        if (moduleIdList.Contains(sbInterface.ModuleNumber.ToString()))
                        {
                            flatAcceleratorSystem.ap_SBInterfaceEntities.am_AddEntity(sbInterface);
                        }
                    }
                }
                else
                {
                    var stdModInterface = _importDals.SbInterfaceDalForSql.am_Select(stdBaseIntInputArgs) as
                        AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                    messagesCol.AddRange(stdModInterface.ap_Messages);

                    foreach (var sbInterface in stdModInterface.ap_RecordSet)
                    {
                        flatAcceleratorSystem.ap_SBInterfaceEntities.am_AddEntity(sbInterface);
                    }
                }
            }
            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name
                , AB_LogLevel.INFO
                , MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} SBINTERFACE EXECUTED IN {0} Seconds"
                , timer.Duration, flatAcceleratorSystem.ap_SBInterfaceEntities.Count));

            #endregion

            #region Read View Reference Entity

            timer.Reset();
            timer.Start();

            _StatusUpdated(String.Format("{0} {1}", "Selecting View References for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            timer.Reset();
            timer.Start();

            // View references are read in two selects. This one covers explorers with a non-blank
            // ExplorerBarComponent outside module 90000103, matched on FWRWRFID by that component
            // name, quoted with its single quotes doubled.
            if (flatAcceleratorSystem.ap_ModuleExplorerEntities.Count > 0)
            {
                var viewReferenceEntities = string.Join(",", flatAcceleratorSystem.ap_ModuleExplorerEntities
                    .Where(s => !String.IsNullOrWhiteSpace(s.ExplorerBarComponent) &&
                                s.ModuleNumber != 90000103).Select(w => string.Format("'{0}'", w.ExplorerBarComponent.Replace("'", "''"))));
                viewReferenceEntities = $"({viewReferenceEntities})";
                var viewReferenceEntity = new AB_ViewReferenceEntity {ActiveFlag = "A"};
                var query = viewReferenceEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWRWRFID", "IN"
                    , viewReferenceEntities, false);

                var viewReferenceInputArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRWV02_ME"
                    , AB_SearchMethods.NORMAL
                    , null, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ViewReferenceEntity> viewReferenceReturnArgs;

                if (export)
                {
                    viewReferenceReturnArgs = _exportDals.ViewReferencesDalForSql.am_Select(viewReferenceInputArgs)
                        as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
                }
                else
                {
                    viewReferenceReturnArgs = _importDals.ViewReferencesDalForSql.am_Select(viewReferenceInputArgs)
                        as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
                }
                

                messagesCol.AddRange(viewReferenceReturnArgs.ap_Messages);
                foreach (var viewReferenceEntityObj in viewReferenceReturnArgs.ap_RecordSet)
                {
                    // Rows are appended with Add, as with view columns, where most other
                    // collections use am_AddEntity.
                    flatAcceleratorSystem.ap_ViewReferences.Add(viewReferenceEntityObj);
                }
            }

            // The second select covers explorers of module 90000103 only. It also requires
            // FWRWRFEX to be among the ReferenceIDs of the SB interfaces read above, so the SB
            // interface stage has to run before this one.
            if (flatAcceleratorSystem.ap_ModuleExplorerEntities.Count > 0)
            {
                var viewReferenceEntities = string.Join(",", flatAcceleratorSystem.ap_ModuleExplorerEntities
                    .Where(s => !String.IsNullOrWhiteSpace(s.ExplorerBarComponent) && s.ModuleNumber == 90000103
                    ).Select(w => string.Format("'{0}'", w.ExplorerBarComponent.Replace("'", "''"))));
                viewReferenceEntities = $"({viewReferenceEntities})";
                // Interface reference IDs are quoted the same way, and blank ones are left out of
                // the list.
                var sbInterfaces =
                    string.Join(",", flatAcceleratorSystem.ap_SBInterfaceEntities.Where(s => !string.IsNullOrWhiteSpace(s.ReferenceID)).Select(w => string.Format("'{0}'", w.ReferenceID.Replace("'", "''"))));
                sbInterfaces = $"({sbInterfaces})";
                var viewReferenceEntity = new AB_ViewReferenceEntity { ActiveFlag = "A" };
                var query = viewReferenceEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWRWRFID", "IN"
                    , viewReferenceEntities, false);
                query.am_AddWhereClause("FWRWRFEX", "IN"
                    , sbInterfaces, false);

                var viewReferenceInputArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRWV02_ME"
                    , AB_SearchMethods.NORMAL
                    , null, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ViewReferenceEntity> viewReferenceReturnArgs;

                if (export)
                {
                    viewReferenceReturnArgs = _exportDals.ViewReferencesDalForSql.am_Select(viewReferenceInputArgs)
                        as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
                }
                else
                {
                    viewReferenceReturnArgs = _importDals.ViewReferencesDalForSql.am_Select(viewReferenceInputArgs)
                        as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
                }
                
                messagesCol.AddRange(viewReferenceReturnArgs.ap_Messages);
                // Results of both selects land in the same ap_ViewReferences, in select order.
                foreach (var viewReferenceEntityObj in viewReferenceReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_ViewReferences.Add(viewReferenceEntityObj);
                }
            }
            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} VIEW REFERENCES EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_ViewReferences.Count));
            #endregion

            #region Read View Entity
            timer.Reset();
            timer.Start();

            _StatusUpdated(String.Format("{0} {1}", "Selecting Views for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            // Views are fetched by name from the gathered references, each ViewName quoted with
            // its single quotes doubled. Example: references to A and B'C give ('A','B''C').
            if (flatAcceleratorSystem.ap_ViewReferences.Count > 0)
            {
                var viewEntities = string.Join(",", flatAcceleratorSystem.ap_ViewReferences.Select(w =>
                    string.Format("'{0}'", w.ViewName.Replace("'", "''"))));
                var viewEntity = new AB_ModuleExplorerViewEntity();
                viewEntities = $"({viewEntities})";
                var query = viewEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWVWNM", "IN"
                    , viewEntities, false);

                var viewInputArgs = new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>("FWVW", AB_SearchMethods.NORMAL
                    , viewEntity, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ModuleExplorerViewEntity> viewReturnArgs;

                if (export)
                {
                    viewReturnArgs = _exportDals.ViewsDalForSql.am_Select(viewInputArgs)
                                     as AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>;
                }
                else
                {
                    viewReturnArgs = _importDals.ViewsDalForSql.am_Select(viewInputArgs)
                                     as AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>;
                }
                

                messagesCol.AddRange(viewReturnArgs.ap_Messages);

                foreach (var viewReferenceEntityObj in viewReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_Views.am_AddEntity(viewReferenceEntityObj);
                }
            }

            // The count is taken once, so the loop visits only the views present before it starts;
            // any view added during the loop is not itself checked here. A view is passed to
            // _findViewParent only when InheritViewFlag is set and no view in the collection
            // already has its InheritViewName as ViewName.
            var viewEntitiesCount = flatAcceleratorSystem.ap_Views.Count;
            for (var row = 0; row < viewEntitiesCount; row++)
            {
                var viewEntity = flatAcceleratorSystem.ap_Views[row];
                var exists = flatAcceleratorSystem.ap_Views.Where(view => view.ViewName == viewEntity.InheritViewName).Any();
                if (!viewEntity.InheritViewFlag || exists) continue;
                _findViewParent(viewEntity, flatAcceleratorSystem);
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} VIEWS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_Views.Count));
            #endregion

            #region Read View Column Entity
            timer.Reset();
            timer.Start();

            _StatusUpdated(String.Format("{0} {1}", "Selecting View Columns for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            // The guard tests the view count, but the names in the IN list come from
            // ap_ViewReferences, the same source the view select used, and match FWSVVWNM.
            if (flatAcceleratorSystem.ap_Views.Count > 0)
            {
                var viewEntity = new AB_ViewColumnEntity();
                var viewEntities = string.Join(",", flatAcceleratorSystem.ap_ViewReferences.Select(w =>
                    string.Format("'{0}'", w.ViewName.Replace("'", "''"))));
                viewEntities = $"({viewEntities})";
                var query = viewEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWSVVWNM", "IN"
                    , viewEntities, false);

                var viewInputArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>("FWSV", AB_SearchMethods.NORMAL
                    , viewEntity, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_ViewColumnEntity> viewReturnArgs;
                if (export)
                {
                    viewReturnArgs = _exportDals.ViewColumnsDalForSql.am_Select(viewInputArgs)
                        as AB_SelectReturnArgs<AB_ViewColumnEntity>;
                }
                else
                {
                   viewReturnArgs = _importDals.ViewColumnsDalForSql.am_Select(viewInputArgs)
                        as AB_SelectReturnArgs<AB_ViewColumnEntity>;
                }
                
                messagesCol.AddRange(viewReturnArgs.ap_Messages);

                foreach (var viewReferenceEntityObj in viewReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_ViewColumns.Add(viewReferenceEntityObj);
                }
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} VIEW COLUMNS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_ViewColumns.Count));
            #endregion

            timer.Reset();
            timer.Start();

            #region Read Command Bar Assignment References System Level

            _StatusUpdated(String.Format("{0} {1}", "Selecting System Level Command Bar References for System:"
                , flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // Module and application numbers are joined into IN lists before the
            // assignment-reference query is built: applications 10 and 11 give "(10,11)".
            var moduleNumbers = string.Join(",",
                flatAcceleratorSystem.ap_ModuleEntities.Select(w => w.ModuleNumber));
            moduleNumbers = $"({moduleNumbers})";
            var applicationNumbers = string.Join(",",
                flatAcceleratorSystem.ap_ApplicationEntities.Select(w => w.ApplicationNumber));
            applicationNumbers = $"({applicationNumbers})";

            // The filter is one OR clause over AND groups. The SYSTEM group for this system number
            // is always present. The APPLICATION and MODULE groups are added only when their lists
            // are non-empty. Example: system 7 with applications 10 and 11 and no modules gives
            // (ActiveFlag A, type SYSTEM, number 7) OR (ActiveFlag A, type APPLICATION, FWBRRFNO
            // IN (10,11)).
            var cbarQuery = new AB_Query();
            var cmdBarSQLStmtGroup = new List<AB_QueryWhereClause>();
            var cmdBarWhereClause = new AB_QueryWhereClause(cmdBarSQLStmtGroup, "OR");
            cmdBarSQLStmtGroup.Add(new AB_QueryWhereClause(new List<AB_QueryWhereClause>
            {
                new AB_QueryWhereClause(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, "=", "A"), 
                new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "SYSTEM")
                , new AB_QueryWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", systemEntity.SystemNumber) 
            }, "AND"));

            // Select(...).Count() equals the number of application entities, so this only tests
            // whether any application was read; the module test below works the same way.
            if (flatAcceleratorSystem.ap_ApplicationEntities.Select(w => w.ApplicationNumber).Count() > 0)
            {
                cmdBarSQLStmtGroup.Add(new AB_QueryWhereClause(new List<AB_QueryWhereClause>
                {
                    new AB_QueryWhereClause(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, "=", "A"), 
                    new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "APPLICATION")
                    , new AB_QueryWhereClause("FWBRRFNO", "IN", applicationNumbers) {ap_ValidateWhereClause = false} 
                }, "AND"));
            }

            if (flatAcceleratorSystem.ap_ModuleEntities.Select(w => w.ModuleNumber).Count() > 0)
            {
                cmdBarSQLStmtGroup.Add(new AB_QueryWhereClause(new List<AB_QueryWhereClause>
                {
                    new AB_QueryWhereClause(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, "=", "A"), 
                    new AB_QueryWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", "MODULE")
                    , new AB_QueryWhereClause("FWBRRFNO", "IN", moduleNumbers) {ap_ValidateWhereClause = false} 
                }, "AND"));
            }

            // The grouped OR clause is the only clause added to cbarQuery. The assignmentRef probe
            // carrying SYSTEM and the system number is passed alongside it.
            cbarQuery.am_AddWhereClause(cmdBarWhereClause, true);
            var assignmentRef = new AssignmentRefEntity
            {
                ActiveFlag = "A",
                ReferenceType = "SYSTEM",
                ReferenceNumber = systemEntity.SystemNumber
            };

            var assignRefInpArgs = new AB_SelectInputArgs<AssignmentRefEntity>("FWBR", AB_SearchMethods.NORMAL, assignmentRef, cbarQuery, Int32.MaxValue, true);

            AB_SelectReturnArgs<AssignmentRefEntity> assignRefRetArgs;
            if (export)
            {
                assignRefRetArgs = _exportDals.AssignmentRefDalForSql.am_Select(assignRefInpArgs) as AB_SelectReturnArgs<AssignmentRefEntity>;
            }
            else
            {
                assignRefRetArgs = _importDals.AssignmentRefDalForSql.am_Select(assignRefInpArgs) as AB_SelectReturnArgs<AssignmentRefEntity>;
            }
            // Every assignment reference returned, at any of the three levels, goes into one
            // collection, which drives the command bar stage.
            messagesCol.AddRange(assignRefRetArgs.ap_Messages);
            foreach (var assignmentRefEntity in assignRefRetArgs.ap_RecordSet)
            {
                flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities.am_AddEntity(assignmentRefEntity);
            }

            #endregion

            #region Application Level Selections
            // This region only reports status, logs the assignment-reference count and restarts
            // the timer. The application-level rows came from the APPLICATION group in the query
            // above.
            _StatusUpdated(String.Format("{0} {1}", "Selecting Application Level Command Bar References for System:"
                , flatAcceleratorSystem.ap_SystemEntity.SystemName));
            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} COMMANDBAR ASSIGNMENT REFERENCES EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities.Count));
            timer.Reset();
            timer.Start();
            #endregion

            #region Read Command Bar

            _StatusUpdated(String.Format("{0} {1}", "Selecting Command Bars for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            if (flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities.Count > 0)
            {
                var fwbcCommandBarEntity = new AB_CommandBarEntity {ActiveFlag = "A"};
                // Assignment references without a CommandBarNumber are left out. Example: bars 3,
                // null and 8 give "(3,8)".
                var commandBars = string.Join(",",
                    flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities
                        .Where(c => c.CommandBarNumber.HasValue).Select(w => w.CommandBarNumber));
                commandBars = $"({commandBars})";

                var query = fwbcCommandBarEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWBCNO", "IN"
                    , commandBars, false);

                var inputArgs = new AB_SelectInputArgs<AB_CommandBarEntity>("FWBC", AB_SearchMethods.NORMAL
                    , fwbcCommandBarEntity, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_CommandBarEntity> returnArgs;
                if (export)
                {
                    returnArgs = _exportDals.CommandBarDalForSql.am_Select(inputArgs) as
                    AB_SelectReturnArgs<AB_CommandBarEntity>;
                }
                else
                {
                    returnArgs = _importDals.CommandBarDalForSql.am_Select(inputArgs) as
                    AB_SelectReturnArgs<AB_CommandBarEntity>;
                }

                messagesCol.AddRange(returnArgs.ap_Messages);
                foreach (var commandBarEntity in returnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_CommandBarEntities.am_AddEntity(commandBarEntity);
                }
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} COMMANDBARS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_CommandBarEntities.Count));
            #endregion

            timer.Reset();
            timer.Start();

            #region Command Bar Element

            _StatusUpdated(String.Format("{0} {1}", "Selecting Command Bar Elements for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            if (flatAcceleratorSystem.ap_CommandBarEntities.Count > 0)
            {
                var fwbeCommandBarElementEntity = new AB_CommandBarElementEntity {ActiveFlag = "A"};
                // Command bars without a CommandBarNumber are left out, and the remaining numbers
                // match FWBEBCNO to fetch each bar's elements.
                var commandBars = string.Join(",",
                    flatAcceleratorSystem.ap_CommandBarEntities.Where(c => c.CommandBarNumber.HasValue)
                        .Select(w => w.CommandBarNumber));
                commandBars = $"({commandBars})";

                var query = fwbeCommandBarElementEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWBEBCNO", "IN"
                    , commandBars, false);

                var cmdBarElmtInputArgs = new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBE", AB_SearchMethods.NORMAL
                    , fwbeCommandBarElementEntity, query, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_CommandBarElementEntity> cmdBarElmtReturnArgs;

                if (export)
                {
                    cmdBarElmtReturnArgs = _exportDals.CommandBarElementsDalForSql.am_Select(cmdBarElmtInputArgs)
                        as AB_SelectReturnArgs<AB_CommandBarElementEntity>;
                }
                else
                {
                    cmdBarElmtReturnArgs = _importDals.CommandBarElementsDalForSql.am_Select(cmdBarElmtInputArgs)
                        as AB_SelectReturnArgs<AB_CommandBarElementEntity>;
                }
                

                messagesCol.AddRange(cmdBarElmtReturnArgs.ap_Messages);

                // Each element is appended first. Its component is read only when ComponentID is
                // non-null, non-zero and not yet present in ap_ComponentEntities, so elements
                // sharing a component lead to a single FWCP select. The presence count is taken
                // before the null check; a null ID skips the read either way.
                foreach (var cmdBarElement in cmdBarElmtReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_CommandBarElementEntities.am_AddEntity(cmdBarElement);

                    var fwcpComponentEntityFound = flatAcceleratorSystem.ap_ComponentEntities.Where(
                        cmp => cmp.ComponentID == cmdBarElement.ComponentID).Count();

                    if (!cmdBarElement.ComponentID.HasValue || cmdBarElement.ComponentID == 0 || fwcpComponentEntityFound != 0) continue;
                    var fwcpComponentEntity = new NORSAVAN.ComponentDataEntity.ComponentEntity { ComponentID = cmdBarElement.ComponentID };
                    // The last argument is false here, as in the option component select and the
                    // query-metadata select, where every other select passes true.
                    var componentInputArgs = new AB_SelectInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>("FWCP", AB_SearchMethods.NORMAL
                        , fwcpComponentEntity
                        , fwcpComponentEntity.am_BuildDefaultQuery(), Int32.MaxValue, false);

                    AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> componentReturnArgs;

                    if (export)
                    {
                        componentReturnArgs = _exportDals.ComponentDalForSql.am_Select(componentInputArgs)
                                              as AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>;
                    }
                    else
                    {
                        componentReturnArgs = _importDals.ComponentDalForSql.am_Select(componentInputArgs)
                                              as AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>;
                    }
                    

                    messagesCol.AddRange(componentReturnArgs.ap_Messages);

                    foreach (var fwcpComponentEntityRead in componentReturnArgs.ap_RecordSet)
                    {
                        flatAcceleratorSystem.ap_ComponentEntities.am_AddEntity(fwcpComponentEntityRead);
                    }
                }
            }

            // As with views, the count is fixed before the loop, so only elements present at that
            // point are checked. Each element with a non-zero SubMenuPopupCommandBarNumber is
            // passed with the aggregate to _getSubMenuElements. This pass runs after the component
            // reads above, which walked only the rows returned by the element select.
            var cmdBarElementsCount = flatAcceleratorSystem.ap_CommandBarElementEntities.Count;
            for (var row = 0; row < cmdBarElementsCount; row++)
            {
                var subMenuCommandBarNumber = flatAcceleratorSystem.ap_CommandBarElementEntities[row].SubMenuPopupCommandBarNumber;
                if (!subMenuCommandBarNumber.HasValue || subMenuCommandBarNumber == 0) continue;
                _getSubMenuElements(flatAcceleratorSystem.ap_CommandBarElementEntities[row], flatAcceleratorSystem);
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} COMMAND BAR ELEMENTS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_CommandBarElementEntities.Count));
            #endregion

            timer.Reset();
            timer.Start();

            #region Read Command

            _StatusUpdated(String.Format("{0} {1}", "Selecting Commands for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            if (flatAcceleratorSystem.ap_CommandBarElementEntities.Count > 0)
            {
                
                var fwcmCommandEntity = new AB_CommandEntity {ActiveFlag = "A"};
                // Built after the submenu pass, so the list covers every element in the collection
                // at that point. Elements with a blank CommandID are left out, and each ID is
                // quoted with its single quotes doubled.
                var commandBarElements = string.Join(",",
                    flatAcceleratorSystem.ap_CommandBarElementEntities.Where(c =>
                            !string.IsNullOrWhiteSpace(c.CommandID))
                        .Select(w => string.Format("'{0}'", w.CommandID.Replace("'", "''"))));
                commandBarElements = $"({commandBarElements})";

                var query = fwcmCommandEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);
                query.am_AddWhereClause("FWCMID", "IN"
                    , commandBarElements, false);

                var inputArgs = new AB_SelectInputArgs<AB_CommandEntity>("FWCM", AB_SearchMethods.NORMAL
                    , fwcmCommandEntity, query, Int32.MaxValue, true);
                AB_SelectReturnArgs<AB_CommandEntity> returnArgs;
                if (export)
                {
                    returnArgs = _exportDals.CommandDalForSql.am_Select(inputArgs) as
                    AB_SelectReturnArgs<AB_CommandEntity>;
                }
                else
                {
                    returnArgs = _importDals.CommandDalForSql.am_Select(inputArgs) as
                    AB_SelectReturnArgs<AB_CommandEntity>;
                }


                messagesCol.AddRange(returnArgs.ap_Messages);
                foreach (var commandBarEntity in returnArgs.ap_RecordSet)
                {
                    // A command already reported by Contains is not added again; the other stages
                    // append without such a check.
                    if(!flatAcceleratorSystem.ap_CommandEntities.Contains(commandBarEntity))
                    {
                        flatAcceleratorSystem.ap_CommandEntities.am_AddEntity(commandBarEntity);
                    }
                }
            }

            timer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.INFO, MethodInfo.GetCurrentMethod().Name
                , String.Format("EXPORT {1} COMMANDS EXECUTED IN {0} Seconds", timer.Duration,
                    flatAcceleratorSystem.ap_CommandEntities.Count));
            #endregion

            timer.Reset();
            timer.Start();
            #region Read Option Ref

            _StatusUpdated(String.Format("{0} {1}", "Selecting Option References for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // Option references are read at four scopes into one collection. The first select
            // takes rows with ReferenceType "*All Systems" and the second takes rows for this
            // system number. Then one select runs per application and one per module, each keyed
            // by ReferenceKey.
            var fworAllSystemsEntity = new AB_OptionRefEntity { ReferenceType = "*All Systems" };

            var allSysOPInputArgs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR", AB_SearchMethods.NORMAL
                , fworAllSystemsEntity, fworAllSystemsEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

            AB_SelectReturnArgs<AB_OptionRefEntity> allSysORReturnArgs;

            if (export)
            {
                allSysORReturnArgs = _exportDals.OptionRefDalForSql.am_Select(allSysOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
            }
            else
            {
                allSysORReturnArgs = _importDals.OptionRefDalForSql.am_Select(allSysOPInputArgs) as
                AB_SelectReturnArgs<AB_OptionRefEntity>;
            }
            messagesCol.AddRange(allSysORReturnArgs.ap_Messages);

            foreach (var optionRef in allSysORReturnArgs.ap_RecordSet)
            {
                flatAcceleratorSystem.ap_OptionReferenceEntities.am_AddEntity(optionRef);
            }


            var fworSystemEntity = new AB_OptionRefEntity
            {
                ReferenceType = "System",
                ReferenceKey = flatAcceleratorSystem.ap_SystemEntity.SystemNumber
            };

            var sysOPInputArgs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR", AB_SearchMethods.NORMAL
                , fworSystemEntity, fworSystemEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

            AB_SelectReturnArgs<AB_OptionRefEntity> sysORReturnArgs;

            if (export)
            {
                sysORReturnArgs = _exportDals.OptionRefDalForSql.am_Select(sysOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
            }
            else
            {
                sysORReturnArgs =
                _importDals.OptionRefDalForSql.am_Select(sysOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
            }
            
            messagesCol.AddRange(sysORReturnArgs.ap_Messages);

            foreach (var optionRef in sysORReturnArgs.ap_RecordSet)
            {
                flatAcceleratorSystem.ap_OptionReferenceEntities.am_AddEntity(optionRef);
            }

            // This loop and the module loop below each issue one FWOR select per entity, so a
            // system with many modules makes many round trips.
            foreach (var applicationEntity in flatAcceleratorSystem.ap_ApplicationEntities)
            {
                var fworApplicationEntity = new AB_OptionRefEntity
                {
                    ReferenceType = "Application",
                    ReferenceKey = applicationEntity.ApplicationNumber
                };

                var appOPInputArgs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR", AB_SearchMethods.NORMAL
                    , fworApplicationEntity, fworApplicationEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionRefEntity> appOPReturnArgs;

                if (export)
                {
                    appOPReturnArgs = _exportDals.OptionRefDalForSql.am_Select(appOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
                }
                else
                {
                    appOPReturnArgs =
                    _importDals.OptionRefDalForSql.am_Select(appOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
                }
                
                messagesCol.AddRange(appOPReturnArgs.ap_Messages);

                foreach (var optionRef in appOPReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionReferenceEntities.am_AddEntity(optionRef);
                }
            }
            
            foreach (var moduleEntity in flatAcceleratorSystem.ap_ModuleEntities)
            {
                var fworModuleEntity = new AB_OptionRefEntity
                {
                    ReferenceType = "Module",
                    ReferenceKey = moduleEntity.ModuleNumber
                };

                var appOPInputArgs = new AB_SelectInputArgs<AB_OptionRefEntity>("FWOR", AB_SearchMethods.NORMAL
                    , fworModuleEntity, fworModuleEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionRefEntity> appOPReturnArgs;

                if (export)
                {
                    appOPReturnArgs = _exportDals.OptionRefDalForSql.am_Select(appOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
                }
                else
                {
                    appOPReturnArgs =
                    _importDals.OptionRefDalForSql.am_Select(appOPInputArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
                }
                messagesCol.AddRange(appOPReturnArgs.ap_Messages);

                foreach (var optionRef in appOPReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionReferenceEntities.am_AddEntity(optionRef);
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Option Groups for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            #region Read Option Group

            // For every option reference, option-tab rows whose OptionGroupParentID equals that
            // reference's OptionGroupID are read and appended to ap_OptionGroupEntities.
            foreach (var optionRef in flatAcceleratorSystem.ap_OptionReferenceEntities)
            {
                var fworRefOptionEntity = new AB_OptionTabEntity { OptionGroupParentID = optionRef.OptionGroupID };

                var fworRefOptionInputArgs = new AB_SelectInputArgs<AB_OptionTabEntity>("FWOG"
                    , AB_SearchMethods.NORMAL, fworRefOptionEntity, fworRefOptionEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionTabEntity> fworRefOptionReturnArgs;

                if (export)
                {
                    fworRefOptionReturnArgs = _exportDals.OptionTabDalForSql.am_Select(fworRefOptionInputArgs) as AB_SelectReturnArgs<AB_OptionTabEntity>;
                }
                else
                {
                    fworRefOptionReturnArgs =
                     _importDals.OptionTabDalForSql.am_Select(fworRefOptionInputArgs) as AB_SelectReturnArgs<AB_OptionTabEntity>;
                }
                

                messagesCol.AddRange(fworRefOptionReturnArgs.ap_Messages);

                foreach (var optionGroup in fworRefOptionReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionGroupEntities.am_AddEntity(optionGroup);
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Option Tabs for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            #region Read OP Option Tab

            // Every reference's OptionGroupID is collected, repeats included, and joined with ", "
            // into one IN list on FWOGID. IDs 3, 5 and 3 give "(3, 5, 3)". These rows go into the
            // same ap_OptionGroupEntities as the rows read by parent ID above.
            var optionGroupIDs = new List<int?>();
            foreach (var optionRef in flatAcceleratorSystem.ap_OptionReferenceEntities)
            {
                optionGroupIDs.Add(optionRef.OptionGroupID);
            }

            // The guard depends only on how many option references exist, not on their IDs.
            if (optionGroupIDs.Count > 0)
            {
                var concatedGroupIDs = String.Join(@", ", optionGroupIDs);
                var fworOPTabEntity = new AB_OptionTabEntity();

                var fworOPQuery = fworOPTabEntity.am_BuildDefaultQuery();
                fworOPQuery.am_AddWhereClause("FWOGID", "IN"
                    , String.Format("({0})", concatedGroupIDs), false);

                var fworOPInputArgs = new AB_SelectInputArgs<AB_OptionTabEntity>("FWOG"
                    , AB_SearchMethods.NORMAL, fworOPTabEntity, fworOPQuery, Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionTabEntity> fworOPReturnArgs;

                if (export)
                {
                    fworOPReturnArgs = _exportDals.OptionTabDalForSql.am_Select(fworOPInputArgs) as AB_SelectReturnArgs<AB_OptionTabEntity>;
                }
                else
                {
                    fworOPReturnArgs =
                    _importDals.OptionTabDalForSql.am_Select(fworOPInputArgs) as AB_SelectReturnArgs<AB_OptionTabEntity>;
                }
                

                messagesCol.AddRange(fworOPReturnArgs.ap_Messages);

                foreach (var fwop in fworOPReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionGroupEntities.am_AddEntity(fwop);
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Group Option References for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));

            #region Read Group Option

            // Runs after both option-group reads, so group-option rows are fetched for the
            // parent-matched rows and the FWOGID-matched rows alike, with one FWGR select per
            // entry.
            foreach (var optionGroupEntity in flatAcceleratorSystem.ap_OptionGroupEntities)
            {
                var fworGroupOptionEntity = new AB_GroupOptionEntity { OptionGroupID = optionGroupEntity.OptionGroupID };

                var grpAppOptionInputArgs = new AB_SelectInputArgs<AB_GroupOptionEntity>("FWGR"
                    , AB_SearchMethods.NORMAL, fworGroupOptionEntity, fworGroupOptionEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_GroupOptionEntity> grpAppOptionReturnArgs;

                if (export)
                {
                    grpAppOptionReturnArgs = _exportDals.GroupOptionDalForSql.am_Select(grpAppOptionInputArgs) as AB_SelectReturnArgs<AB_GroupOptionEntity>;
                }
                else
                {
                    grpAppOptionReturnArgs =
                    _importDals.GroupOptionDalForSql.am_Select(grpAppOptionInputArgs) as AB_SelectReturnArgs<AB_GroupOptionEntity>;
                }
                
                messagesCol.AddRange(grpAppOptionReturnArgs.ap_Messages);

                foreach (var groupOptionEntity in grpAppOptionReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_GroupOptionReferenceEntities.am_AddEntity(groupOptionEntity);
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Options for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            #region Read Options
            // One FWOP select runs per group-option row, keyed by OptionID, so an option linked
            // from several groups is selected once per link.
            foreach (var groupOption in flatAcceleratorSystem.ap_GroupOptionReferenceEntities)
            {
                var fworOptionEntity = new AB_OptionEntity { OptionID = groupOption.OptionID };

                var fworGroupOptionInputArgs = new AB_SelectInputArgs<AB_OptionEntity>("FWOP"
                    , AB_SearchMethods.NORMAL, fworOptionEntity, fworOptionEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionEntity> fworOptionReturnArgs;

                if (export)
                {
                    fworOptionReturnArgs = _exportDals.OptionDalForSql.am_Select(fworGroupOptionInputArgs) as AB_SelectReturnArgs<AB_OptionEntity>;
                }
                else
                {
                    fworOptionReturnArgs =
                     _importDals.OptionDalForSql.am_Select(fworGroupOptionInputArgs) as AB_SelectReturnArgs<AB_OptionEntity>;
                }
                
                messagesCol.AddRange(fworOptionReturnArgs.ap_Messages);

                foreach (var optionEntity in fworOptionReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionEntities.am_AddEntity(optionEntity);
                }
            }
            #endregion

            _StatusUpdated(String.Format("{0} {1}", "Selecting Option Values for System:",
                flatAcceleratorSystem.ap_SystemEntity.SystemName));
            #region Read Option Value
            // For each option, its values are read by OptionID, and then its component is read
            // when ComponentID is non-zero.
            foreach (var optionEntity in flatAcceleratorSystem.ap_OptionEntities)
            {
                var fworOptionValueEntity = new AB_OptionValueEntity { OptionID = optionEntity.OptionID };

                var fworOptionValueInputArgs = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOV"
                    , AB_SearchMethods.NORMAL, fworOptionValueEntity, fworOptionValueEntity.am_BuildDefaultQuery(), Int32.MaxValue, true);

                AB_SelectReturnArgs<AB_OptionValueEntity> fworOptionValueReturnArgs;

                if (export)
                {
                    fworOptionValueReturnArgs = _exportDals.OptionValueDalForSql.am_Select(fworOptionValueInputArgs) as AB_SelectReturnArgs<AB_OptionValueEntity>;
                }
                else
                {
                    fworOptionValueReturnArgs =
                     _importDals.OptionValueDalForSql.am_Select(fworOptionValueInputArgs) as AB_SelectReturnArgs<AB_OptionValueEntity>;
                }
                

                messagesCol.AddRange(fworOptionValueReturnArgs.ap_Messages);

                foreach (var optionValueEntity in fworOptionValueReturnArgs.ap_RecordSet)
                {
                    flatAcceleratorSystem.ap_OptionValueEntities.am_AddEntity(optionValueEntity);
                }

                // GetValueOrDefault turns a null ComponentID into 0, so options without a
                // component skip the read. The braces after the continue form a plain block that
                // is reached only when the option has a component.
                if (optionEntity.ComponentID.GetValueOrDefault() == 0) continue;
                {
                    // The read happens for every option with a component, so a component shared by
                    // several options is selected once per option.
                    var fwcpComponentEntity = new NORSAVAN.ComponentDataEntity.ComponentEntity { ComponentID = optionEntity.ComponentID };
                    var fwcpComponentInputArgs = new AB_SelectInputArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>("FWCP"
                        , AB_SearchMethods.NORMAL
                        , fwcpComponentEntity, fwcpComponentEntity.am_BuildDefaultQuery(), Int32.MaxValue, false);

                    AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity> fwcpComponentReturnArgs;

                    if (export)
                    {
                        fwcpComponentReturnArgs = _exportDals.ComponentDalForSql.am_Select(fwcpComponentInputArgs) as
                            AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>;
                    }
                    else
                    {
                        fwcpComponentReturnArgs = _importDals.ComponentDalForSql.am_Select(fwcpComponentInputArgs) as
                            AB_SelectReturnArgs<NORSAVAN.ComponentDataEntity.ComponentEntity>;
                    }
                    messagesCol.AddRange(fwcpComponentReturnArgs.ap_Messages);

                    foreach (var fwcpComponentEntityRead in fwcpComponentReturnArgs.ap_RecordSet)
                    {
                        flatAcceleratorSystem.ap_ComponentEntities.am_AddEntity(fwcpComponentEntityRead);
                    }
                }
            }
            #endregion

            // The query-metadata probe is keyed by the system number, and its default query
            // includes the active-flag clause.
            var queryEntity = new AB_QueryEntity
            {
                SystemNumber = flatAcceleratorSystem.ap_SystemEntity.SystemNumber
            };

            var queryJoinsMetadata = queryEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.INCLUDE_ACTIVEFLAG_CLAUSE);

            var queryInputArgs = new AB_SelectInputArgs<AB_QueryEntity>("FWQY", AB_SearchMethods.NORMAL,
                queryEntity,
                queryJoinsMetadata, Int32.MaxValue, false);

            if (export)
            {
                _exportDals.QueryDalForSql.am_Select(queryInputArgs);
            }
            else
            { 
                _importDals.QueryDalForSql.am_Select(queryInputArgs);
            }

            // The last progress message is "Ready", sent just before the aggregate is returned to
            // the caller.
            _StatusUpdated("Ready");
            return flatAcceleratorSystem;
        }
    }
}
