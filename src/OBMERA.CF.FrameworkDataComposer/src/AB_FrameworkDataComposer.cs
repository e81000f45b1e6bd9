/*
 * Turns a wizard's generation system graph into framework database rows on a BackgroundWorker.
 * _CreateDbFrameworkEntities first derives SB interfaces, inherited sub-browser views, view
 * columns, view references and module, application and system entity copies. DoWork then inserts
 * the system, applications, modules, module explorers with their views, columns and references, SB
 * interfaces, command bar copies and value-add records, in that order. Each insert yields a new
 * key that is pushed down to children before they are written, and module keys are kept by name so
 * later records can find them. Progress travels as an amount from 0 to 10000 inside
 * AB_FrameworkDataProgressEventArgs, and the final result text is reported at 10000 before
 * completion is signalled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.ModuleExplorerViewModel;
using NORSAVAN.ModuleMViewModel;
using NORSAVAN.SBInterfaceViewModel;
using NORSAVAN.SystemMViewModel;
using NORSAVAN.ViewColumnsViewModel;
using NORSAVAN.ViewReferencesViewModel;
using NORSAVAN.ViewsViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ApplicationMViewModel;
using OBMERA.CF.SchemaDataController;
using System.Diagnostics;

namespace OBMERA.CF.FrameworkDataComposer
{
    /// <summary>
    /// Per-run state lives in fields (worker, wizard type, progress counters, module name table),
    /// so every run on one instance reads and writes the same fields.
    /// </summary>
    public class AB_FrameworkDataComposer
    {
        /// <summary>
        /// Created anew by each am_InsertFrameworkDataAsync call; DoWork and the private helpers
        /// that report progress call ReportProgress on it, so those helpers need a started run.
        /// </summary>
        private BackgroundWorker _InsertFwInfoBw;
        /// <summary>
        /// Raised for every ReportProgress call with the AB_FrameworkDataProgressEventArgs carried
        /// as user state, and once more from RunWorkerCompleted with the result text at 10000.
        /// </summary>
        public event EventHandler<AB_FrameworkDataProgressEventArgs> ae_ProgressOccurred;
        /// <summary>
        /// Raised after the final 10000 progress report, whether the run ended with the completion
        /// text or an error text.
        /// </summary>
        public event EventHandler<EventArgs> ae_InsertFrameworkDataComplete;
        /// <summary>
        /// Raised from inside DoWork once the system number has been stamped on every application
        /// and module of both graphs.
        /// </summary>
        public event EventHandler<EventArgs> ae_InsertSystemComplete;

        /// <summary>
        /// Shared by all progress reports sent while the entity graph is being built, from 50 up to
        /// 1000.
        /// </summary>
        private const string _CreateEntityStatusMessage = "Creating Framework Entities...";
        /// <summary>
        /// System inserts a new system row; Module skips both the system and the application
        /// inserts and reuses existing numbers; any other type inserts applications under the
        /// existing system number.
        /// </summary>
        private AB_WizardType _WizardType;

        /// <summary>
        /// Running progress message shared by DoWork, _InsertViewAndCols and
        /// _insertValueAddTableEntries.
        /// </summary>
        private string _CurrentProgressReportMessage;
        /// <summary>
        /// Running amount on the 0 to 10000 scale; DoWork resets it at the start of each phase
        /// (2000, 3000, 4000, 7000, 8000, 9000) and the helpers add to it.
        /// </summary>
        private int _CurrentProgressAmount;
        /// <summary>
        /// Step per inserted explorer, view, column or reference in the explorer phase; computed
        /// per module in DoWork and also used by _InsertViewAndCols.
        /// </summary>
        private int _CurrentProgressIncrement;

        /// <summary>
        /// Backing fields for the lazily created view model properties used by the value-add step.
        /// </summary>
        private ViewReferencesViewModel __viewReferencesViewModel;
        private SBInterfaceViewModel __sbInterfaceViewModel;
        private ApplicationMViewModel __applicationMViewModel;
        private ModuleMViewModel __moduleMViewModel;
        private AssignmentRefViewModel _AssignmentRefVM;

        /// <summary>
        /// Appears in _valueAddApplicationNumbers, but am_GetValueAddApplications only queries it
        /// when the server type is MYSQL.
        /// </summary>
        private const int _IBMiValueAddApplicationNumber = 90000091;

        /// <summary>
        ///     Inserts the specified system entity into the database using a BackgroundWorker.
        /// </summary>
        /// <param name="SysEntity">The system entity.</param>
        /// <param name="WizardType">Is the type of the wizard.</param>
        public void am_InsertFrameworkDataAsync(AB_GenerationSystemEntity SysEntity, AB_WizardType WizardType)
        {
            // Kept in a field because DoWork reads it on the worker thread; only the generation
            // entity is passed as the worker argument.
            _WizardType = WizardType;
            // A fresh worker per call, so handlers are attached to a new instance each time; the
            // percentage passed to ReportProgress is always 0 and the real amount travels in the
            // user state.
            _InsertFwInfoBw = new BackgroundWorker();
            _InsertFwInfoBw.WorkerReportsProgress = true;
            _InsertFwInfoBw.DoWork += _InsertFwInfoBw_DoWork;
            _InsertFwInfoBw.RunWorkerCompleted += _InsertFwInfoBw_RunWorkerCompleted;
            _InsertFwInfoBw.ProgressChanged += _InsertFwInfoBw_ProgressChanged;
            // The generation entity becomes DoWork's e.Argument; this method returns at once and
            // the end of the run is signalled by ae_InsertFrameworkDataComplete.
            _InsertFwInfoBw.RunWorkerAsync(SysEntity);
        }

        /// <summary>
        /// Updates the drop down relationships with the module numbers since this wasn't
        /// loaded when the dialog was generating this info.
        /// </summary>
        /// <param name="genSysEntity">Is the generation system entity.</param>
        private void _updateDropDownRelationships(AB_GenerationSystemEntity genSysEntity)
        {
            // Called after the module numbers have been remapped, so GenerationModuleCollection
            // already holds the inserted numbers copied here.
            if (genSysEntity.DropdownRelationships == null) return;
            
            foreach (var relationship in genSysEntity.DropdownRelationships)
            {
                var parentFound = false;
                var childFound = false;

                // The FK module name is matched case-insensitively against generation module
                // names; when names repeat, the first match supplies FKModuleNumber.
                var parentGenMod = genSysEntity.GenerationModuleCollection.Where(m => m.ModuleName.Equals(relationship.FKModuleName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (parentGenMod != null)
                {
                    parentFound = true;
                    relationship.FKModuleNumber = parentGenMod.ModuleNumber;
                }

                // The PK module name is matched the same way and supplies PKModuleNumber.
                var childGenMod = genSysEntity.GenerationModuleCollection.Where(m => m.ModuleName.Equals(relationship.PKModuleName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (childGenMod != null)
                {
                    childFound = true;
                    relationship.PKModuleNumber = childGenMod.ModuleNumber;
                }

                // A missing module only halts an attached debugger; otherwise the unmatched side
                // keeps whatever number it already had and the loop moves on to the next
                // relationship.
                if (!childFound || !parentFound)
                {
                    if (Debugger.IsAttached) Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and always ends with a text in e.Result: the completion
        /// message, an error naming the failed record after an early return, or "Error:" plus the
        /// exception text from the outer catch.
        /// </summary>
        private void _InsertFwInfoBw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Pairs from an earlier run on this instance are dropped so _findNewModNumber only
                // sees modules inserted in this run.
                _updatedModuleNumbers.Clear();

                // First report at 50; building the entity graph then reports in steps up to 1000.
                var progressReport = new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 50));

                _InsertFwInfoBw.ReportProgress(0, progressReport);

                var genSysEntity = e.Argument as AB_GenerationSystemEntity;

                // Builds the AB_SystemEntity graph from the generation data; both graphs are kept
                // in step below, because the command bar copies, drop-down relationships and
                // value-add records read the generation side.
                var systemEntity = _CreateDbFrameworkEntities(genSysEntity);

                _InsertFwInfoBw.ReportProgress(0,
                    new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting System Entity...", 1100)));

                //insert system first
                int systemNumber;
                // Applications and modules are detached so the insert writes only the system row.
                // With auto-increment off and the number reset to 0, the SystemNumber comes back
                // in the output entity. It is copied to both graphs before the collections are put
                // back.
                if (_WizardType == AB_WizardType.System)
                {
                    var systemMVM = new SystemMViewModel();
                    var apps = systemEntity.Applications;
                    systemEntity.Applications = null;
                    var modules = systemEntity.ModuleCollection;
                    systemEntity.ModuleCollection = null;
                    systemEntity.ap_AutoIncrementKey = false;
                    systemEntity.SystemNumber = 0;

                    var insertArgs = systemMVM.am_Insert(new AB_InsertInputArgs<AB_SystemEntity>(systemEntity)) as AB_InsertReturnArgs<AB_SystemEntity>;
                    // Any return code other than OK stops the run here, before any application or
                    // module is inserted.
                    if (insertArgs.ap_ReturnCode != "OK")
                    {
                        e.Result = "Error Inserting Sys Entity";
                        if (Debugger.IsAttached) Debugger.Break();
                        return;
                    }
                    _InsertFwInfoBw.ReportProgress(0,
                        new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting System Entity...", 2000)));
                    systemNumber = ((AB_SystemEntity)insertArgs.ap_OutputEntity).SystemNumber;
                    systemEntity.SystemNumber = systemNumber;
                    genSysEntity.SystemNumber = systemNumber;
                    systemEntity.Applications = apps;
                    systemEntity.ModuleCollection = modules;
                }
                else
                {
                    // Wizards other than System keep the system number the generation data already
                    // carries.
                    systemNumber = systemEntity.SystemNumber;
                }

                // Every application and module in both graphs gets the system number before any of
                // them is inserted.
                foreach (var application in systemEntity.Applications)
                {
                    application.SystemNumber = systemNumber;

                    foreach (var module in application.Modules)
                    {
                        module.SystemNumber = systemNumber;
                    }
                }

                foreach (var gApp in genSysEntity.GenerationApplications)
                {
                    gApp.SystemNumber = systemNumber;
                    foreach (var gMod in gApp.GenerationModules)
                    {
                        gMod.SystemNumber = systemNumber;
                    }
                }
                // Handlers of ae_InsertSystemComplete are invoked directly on this worker thread,
                // not through ReportProgress.
                _InsertSystemCompleted();

                // 1000 units are spread over the applications: 4 applications give 250 each, so
                // this phase runs from 2000 to 3000. With no applications the
                // DivideByZeroException is swallowed and 100 stays. The same value later bounds
                // each application's share of the explorer and SB interface phases.
                var progressIncrementApps = 100;
                try
                {
                    progressIncrementApps = 1000/ systemEntity.Applications.Count;
                }
                catch
                {
                }

                //Now that we have our System Number insert the application entities into the table
                _CurrentProgressAmount = 2000;
                 progressReport = new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting Application Entities...", _CurrentProgressAmount));

                _InsertFwInfoBw.ReportProgress(0, progressReport);
                // Left null for the Module wizard, which never enters the insert branch below.
                ApplicationMViewModel applicationMVM = null;
                if (_WizardType != AB_WizardType.Module)
                {
                    applicationMVM = new ApplicationMViewModel();
                }

                foreach (var appEntity in systemEntity.Applications)
                {
                    // Modules are detached so the application insert writes only the application
                    // row; they are put back after the insert.
                    var orgMods = appEntity.Modules;
                    appEntity.Modules = null;
                    // The number before the insert is kept so the matching generation application
                    // can still be found after the key changes.
                    var appNumber = appEntity.ApplicationNumber;
                    int returnedAppNumber = 0;
                    if (_WizardType != AB_WizardType.Module)
                    {
                        // As with the system, the key is reset and auto-increment turned off;
                        // INSERT_FWSA is passed to the view model as the miscellaneous input.
                        appEntity.ap_AutoIncrementKey = false;
                        appEntity.ApplicationNumber = 0;

                        var inputArgs = new AB_InsertInputArgs<AB_ApplicationEntity>(appEntity);
                        
                        inputArgs.ap_MiscellaneousInput = "INSERT_FWSA";

                        var returnedInfo = applicationMVM.am_Insert(inputArgs) as AB_InsertReturnArgs<AB_ApplicationEntity>;

                        // A null result, a code other than OK, or a missing output entity ends the
                        // run with the application name in e.Result.
                        if (returnedInfo == null || returnedInfo.ap_ReturnCode != "OK" ||
                            returnedInfo.ap_OutputEntity == null)
                        {
                            e.Result = "Error Inserting Application: " + appEntity.ApplicationName;
                            if (Debugger.IsAttached) Debugger.Break();
                            return;
                        }
                        returnedAppNumber = returnedInfo.ap_InsertedEntity.ApplicationNumber;
                        appEntity.ApplicationNumber = returnedAppNumber;
                    }
                    else
                    {
                        // With the Module wizard the application already exists, so its number is
                        // reused unchanged.
                        returnedAppNumber = appEntity.ApplicationNumber;
                    }

                    appEntity.Modules = orgMods;

                    // Remaps the first generation application carrying the old number, and all of
                    // its generation modules, to the new number; the break stops the search after
                    // that match.
                    foreach (AB_GenerationApplicationEntity gApp in genSysEntity.GenerationApplications)
                    {
                        if (gApp.ApplicationNumber == appNumber)
                        {
                            gApp.ApplicationNumber = returnedAppNumber;

                            foreach (var module in gApp.GenerationModules)
                            {
                                module.ApplicationNumber = returnedAppNumber;
                            }
                            break;
                        }
                    }

                    // The database-side modules take the new application number before their own
                    // insert.
                    foreach (var module in appEntity.Modules)
                    {
                        module.ApplicationNumber = returnedAppNumber;
                    }

                    _CurrentProgressAmount += progressIncrementApps;

                    progressReport = new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting Application Entities...", _CurrentProgressAmount));

                    _InsertFwInfoBw.ReportProgress(0, progressReport);
                }

                // Each module's share of 1000, for example 8 modules give 125 each; the module
                // phase starts at 3000.
                var progressIncrementMods = 100;
                try
                {
                    progressIncrementMods = 1000/ genSysEntity.GenerationModuleCollection.Count;
                }
                catch
                {
                }

                _CurrentProgressAmount = 3000;
                
                ModuleMViewModel moduleMVM = new ModuleMViewModel();

                foreach (var appEntity in systemEntity.Applications)
                {
                    foreach (var module in appEntity.Modules)
                    {
                        // Explorers and SB interfaces are detached so the insert writes just the
                        // module row; both are put back once the insert succeeds.
                        var modExp = module.ModuleExplorers;
                        module.ModuleExplorers = null;
                        var sbInterface = module.SBInterfaces;
                        module.SBInterfaces = null;
                        var modNumber = module.ModuleNumber;

                        _InsertFwInfoBw.ReportProgress(0,
                            new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting Module Entity: " + module.ModuleName + "...", _CurrentProgressAmount)));

                        module.ap_AutoIncrementKey = false;
                        // The key is reset so the insert assigns a new number, and
                        // ShowInNavigatorForApp mirrors ShowInNavigator.
                        module.ModuleNumber = 0;
                        module.ShowInNavigatorForApp = module.ShowInNavigator;
                        module.EnableForQuery = true; //always default to true

                        var inputArgs = new AB_InsertInputArgs<AB_ModuleEntity>(module);

                        inputArgs.ap_MiscellaneousInput = "INSERT_FWAM";

                        var returnedInfo = moduleMVM.am_Insert(inputArgs) as AB_InsertReturnArgs<AB_ModuleEntity>;

                        // A failed module insert ends the run with the module name in e.Result.
                        if (returnedInfo == null || returnedInfo.ap_ReturnCode != "OK" ||
                            returnedInfo.ap_OutputEntity == null)
                        {
                            e.Result = "Error Inserting Module: " + module.ModuleName;
                            if (Debugger.IsAttached) Debugger.Break();
                            return;
                        }

                        // The new number is recorded under the module name; the module's own
                        // ModuleNumber stays 0 until the second pass below.
                        int returnedModNumber = returnedInfo.ap_InsertedEntity.ModuleNumber;
                        _updatedModuleNumbers.Add(new Tuple<string, int>(module.ModuleName, returnedModNumber));
                        module.ModuleExplorers = modExp;
                        module.SBInterfaces = sbInterface;

                        // Explorers take the new number at once; the second pass sets it again
                        // from the name table.
                        foreach (var moduleExplorerEntity in module.ModuleExplorers)
                        {
                            moduleExplorerEntity.ModuleNumber = returnedModNumber;
                        }

                        // Adds this module's share; the next report comes with the next module's
                        // message.
                        _CurrentProgressAmount = _CurrentProgressAmount + progressIncrementMods;
                    }
                }

                // Second pass, once every module row exists. SB interfaces carry the name of their
                // own module or of a related child module, which may only be inserted later in the
                // first pass, so their numbers can only be resolved now. A name missing from the
                // table resolves to 0.
                foreach (var appEntity in systemEntity.Applications)
                {
                    foreach (var module in appEntity.Modules)
                    {
                        var newModNumber = _findNewModNumber(module.ModuleName);
                        module.ModuleNumber = newModNumber;

                        foreach (var modExp in module.ModuleExplorers)
                        {
                            modExp.ModuleNumber = newModNumber;
                        }

                        if (module.SBInterfaces != null)
                        {
                            foreach (var sbInterface in module.SBInterfaces)
                            {
                                sbInterface.ModuleNumber = _findNewModNumber(sbInterface.Name);
                            }
                        }
                    }
                }

                // Generation modules take the same new numbers, which the drop-down relationships
                // and the module-level command bar copies read.
                foreach (var genMod in genSysEntity.GenerationModuleCollection)
                {
                    genMod.ModuleNumber = _findNewModNumber(genMod.ModuleName);
                }

                // Each of these is created once and reused for every explorer, view, column and
                // reference in the next phase.
                var modExpVM = new ModuleExplorerViewModel();
                var viewVM = new ViewsViewModel();
                var viewColumnsVM = new ViewColumnsViewModel();
                var viewRefVM = new ViewReferencesViewModel();

                _updateDropDownRelationships(genSysEntity);

                _CurrentProgressAmount = 4000;

                foreach (var applicationEntity in systemEntity.Applications)
                {
                    // Each application's share is split over its modules, for example 250 over 5
                    // modules is 50; an application with no modules makes the division fail and
                    // 100 stays.
                    var perModExpProgress = 100;
                    try
                    {
                        perModExpProgress = progressIncrementApps/ applicationEntity.Modules.Count;
                    }
                    catch
                    {
                    }

                    foreach (var module in applicationEntity.Modules)
                    {
                        _CurrentProgressAmount += perModExpProgress;

                        _CurrentProgressReportMessage = "Inserting Module Explorers, Views, and Columns for: " +
                                                        module.ModuleName + "...";

                        // Counts every explorer, view reference, view and column this module will
                        // insert, to size one progress step.
                        var totalModExpObjects = module.ModuleExplorers.Count;

                        foreach (var modExp in module.ModuleExplorers)
                        {
                            totalModExpObjects += modExp.ViewReferences.Count;
                            totalModExpObjects += modExp.ModuleExplorerViews.Count;

                            foreach (var meView in modExp.ModuleExplorerViews)
                            {
                                totalModExpObjects += meView.ViewColumns.Count;
                            }
                        }

                        // Integer division: 50 over 20 objects gives 2, while 50 over 60 gives 0
                        // and the amount stays put until the next module. With zero objects the
                        // caught exception sets the step to 20.
                        try
                        {
                            _CurrentProgressIncrement = perModExpProgress/totalModExpObjects;
                        }
                        catch
                        {
                            _CurrentProgressIncrement = 20;
                        }

                        _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));

                        foreach (var modExp in module.ModuleExplorers)
                        {
                            // Views and references are detached so the explorer insert writes only
                            // the explorer row; they are put back after success.
                            var views = modExp.ModuleExplorerViews;
                            modExp.ModuleExplorerViews = null;
                            var viewRefs = modExp.ViewReferences;
                            modExp.ViewReferences = null;

                            var modExpInfo = modExpVM.am_Insert(
                                new AB_InsertInputArgs<AB_ModuleExplorerEntity>(modExp));
                            // A failed explorer ends the run, naming its CommandID and module.
                            if (modExpInfo == null || modExpInfo.ap_ReturnCode != "OK")
                            {
                                e.Result = "Error Inserting Module Explorer with CommandID: " + modExp.ModuleExplorerCommandID + " For module: " + module.ModuleName;
                                if (Debugger.IsAttached) Debugger.Break();
                                return;
                            }

                            modExp.ModuleExplorerViews = views;
                            modExp.ViewReferences = viewRefs;

                            _CurrentProgressAmount += _CurrentProgressIncrement;
                            _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));

                            // The first default view with no ReferenceExtension is inserted before
                            // all others, so it is in place ahead of the views that were set to
                            // inherit from it.
                            foreach (var modExpView in modExp.ModuleExplorerViews)
                            {
                                if (modExpView.DefaultView && string.IsNullOrEmpty(modExpView.ReferenceExtension))
                                {
                                    _InsertViewAndCols(modExpView, viewVM, viewColumnsVM, modExp, module);
                                    break;
                                }
                            }

                            // This test is the exact opposite of the one above, so only one
                            // default view with an empty extension is inserted per explorer; every
                            // other view is inserted here.
                            foreach (var modExpView in modExp.ModuleExplorerViews)
                            {
                                if (!modExpView.DefaultView || !string.IsNullOrEmpty(modExpView.ReferenceExtension))
                                    _InsertViewAndCols(modExpView, viewVM, viewColumnsVM, modExp, module);
                            }

                            // References are inserted with IGNORE_PROCESSDEFAULTS, one progress
                            // step each.
                            foreach (var viewRef in modExp.ViewReferences)
                            {
                                viewRefVM.am_Insert(new AB_InsertInputArgs<AB_ViewReferenceEntity>(viewRef, "", "", "") { ap_MiscellaneousInput = "IGNORE_PROCESSDEFAULTS" });
                                _CurrentProgressAmount += _CurrentProgressIncrement;
                                _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(
                                    new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));
                            }
                        }
                    // Reported once per module, with the amount reached after all of its objects.
                    _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));
                    }
                }

                //Insert the Standard Base Interfaces
                _CurrentProgressAmount = 7000;

                // Held as the AB_ViewModel base type; only am_Insert is called on it.
                var SBInterfaceMVM = new SBInterfaceViewModel() as AB_ViewModel;

                foreach (var applicationEntity in systemEntity.Applications)
                {
                    // The split follows the explorer phase: the application's share over its
                    // modules, then over each module's interfaces, with 20 as the fallback step.
                    var perModProgress = 100;
                    try
                    {
                        perModProgress = progressIncrementApps/applicationEntity.Modules.Count;
                    }
                    catch
                    {
                        //ignore this error
                    }

                    foreach (var module in applicationEntity.Modules)
                    {
                        // Modules without interfaces add nothing to the running amount.
                        if (module.SBInterfaces != null && module.SBInterfaces.Count > 0)
                        {
                            var msg = "Inserting SB Interface Records for " + module.ModuleName + "...";

                            var perSbInterfaceProgress = 20;
                            try
                            {
                                perSbInterfaceProgress = perModProgress/module.SBInterfaces.Count;
                            }
                            catch
                            {
                                //ignore this error
                            }

                            // Progress is reported before each insert, so the amount shown trails
                            // the work by one step.
                            foreach (var sbInterface in module.SBInterfaces)
                            {
                                _InsertFwInfoBw.ReportProgress(0,
                                    new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, msg, _CurrentProgressAmount)));
                                SBInterfaceMVM.am_Insert(new AB_InsertInputArgs<AB_StandardBaseInterfaceEntity>(sbInterface));
                                _CurrentProgressAmount += perSbInterfaceProgress;
                            }
                        }
                    }
                }

                //Copy the command bars if the user specified.
                int totalNumberToCopy = 0;
                // Counts the system, applications and generation modules flagged for copying; the
                // system plus two modules gives 3 and a step of 333 from 8000.
                if (genSysEntity.CopyCommandBars) totalNumberToCopy++;

                foreach (var application in genSysEntity.GenerationApplications)
                {
                    if (application.CopyCommandBars) totalNumberToCopy++;

                    foreach (var module in application.GenerationModules)
                    {
                        if (module.CopyCommandBars) totalNumberToCopy++;
                    }
                }

                // Skipped when nothing is flagged, so the 1000 over count division below never
                // sees zero.
                if (totalNumberToCopy > 0)
                {
                    var progressIncrementCmd = 100;
                    try
                    {
                        progressIncrementCmd = 1000/totalNumberToCopy;
                    }
                    catch
                    {
                    }

                    _CurrentProgressAmount = 8000;
                    if (genSysEntity.CopyCommandBars)
                    {
                        _CurrentProgressAmount += progressIncrementCmd;
                        _InsertFwInfoBw.ReportProgress(
                            0,
                            new AB_FrameworkDataProgressEventArgs(
                                new AB_ProgressReportInfo(null, "Copying Command Bars...", _CurrentProgressAmount)));
                        // Copies at the SYSTEM level from SystemNumberToCopy to the system number
                        // used in this run.
                        AssignmentRefVM.am_CopyCommandBars("SYSTEM", genSysEntity.SystemNumberToCopy, "SYSTEM",
                            systemNumber, false);
                    }

                    foreach (var application in genSysEntity.GenerationApplications)
                    {
                        if (application.CopyCommandBars)
                        {
                            _CurrentProgressAmount += progressIncrementCmd;
                            _InsertFwInfoBw.ReportProgress(0,
                            new AB_FrameworkDataProgressEventArgs(
                                new AB_ProgressReportInfo(null, "Copying Command Bars...", _CurrentProgressAmount)));
                            // Application numbers were remapped to the inserted ones above, so the
                            // copy targets the new application.
                            AssignmentRefVM.am_CopyCommandBars("APPLICATION",
                                application.ApplicationNumberToCopy, "APPLICATION",
                                application.ApplicationNumber, false);
                        }
                    }

                    // Generation modules carry numbers from the name table, so module-level copies
                    // target the inserted modules; a name not found there gives 0.
                    foreach (var module in genSysEntity.GenerationModuleCollection)
                    {
                        if (module.CopyCommandBars)
                        {
                            _CurrentProgressAmount += progressIncrementCmd;
                            _InsertFwInfoBw.ReportProgress(0,
                            new AB_FrameworkDataProgressEventArgs(
                                new AB_ProgressReportInfo(null, "Copying Command Bars...", _CurrentProgressAmount)));
                            AssignmentRefVM.am_CopyCommandBars("MODULE",
                                module.ModuleNumberToCopy, "MODULE",
                                module.ModuleNumber, false);
                        }
                    }
                }

                // The value-add phase starts at 9000; its reports reuse this amount without
                // advancing it.
                _CurrentProgressAmount = 9000;
                _InsertFwInfoBw.ReportProgress(0,
                    new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, "Inserting Data for Value Add Modules...", _CurrentProgressAmount)));

                _insertValueAddTableEntries(genSysEntity);

                // Shown as the last progress message by RunWorkerCompleted.
                e.Result = "Inserting Framework Data Complete";
            }
            catch(Exception exc)
            {
                // Any exception in any phase becomes the result text, so the completion handler
                // always receives a string result.
                e.Result = "Error: \n" + exc.ToString();
            }
        }

        /// <summary>
        /// Invoked directly from DoWork, so its handlers run on the worker thread rather than
        /// through the BackgroundWorker's progress path.
        /// </summary>
        private void _InsertSystemCompleted()
        {
            if (ae_InsertSystemComplete != null)
                ae_InsertSystemComplete(this, new EventArgs());
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality, unlike the relationship lookup.
        /// FirstOrDefault returns the first pair when a name repeats and 0 when none matches.
        /// </summary>
        private int _findNewModNumber(string moduleName)
        {
            if (_updatedModuleNumbers != null)
                return (from t in _updatedModuleNumbers where t.Item1 == (moduleName) select t.Item2)
                        .FirstOrDefault();

            return 0;
        }

        /// <summary>
        /// Inserts one view, then its columns. It returns OK, or an error text at the first
        /// failure, and advances the shared progress amount by one step per row written.
        /// </summary>
        private string _InsertViewAndCols(AB_ModuleExplorerViewEntity meve, ViewsViewModel viewVM, ViewColumnsViewModel viewColumnsVM, AB_ModuleExplorerEntity mee, AB_ModuleEntity me)
        {
            // Columns are detached so the view insert writes only the view, and restored after it
            // succeeds; the description is capped at 60 characters first, so a 75-character text
            // keeps its first 60.
            var viewCols = meve.ViewColumns;
            meve.ViewColumns = null;

            //Check the length of the description
            if (meve.ViewDescription.Length > 60) meve.ViewDescription = meve.ViewDescription.Substring(0, 60);

            var viewInfo = viewVM.am_Insert(new AB_InsertInputArgs<AB_ModuleExplorerViewEntity>(meve)) as AB_InsertReturnArgs<AB_ModuleExplorerViewEntity>;

            if (viewInfo == null || viewInfo.ap_ReturnCode != "OK" || viewInfo.ap_OutputEntity == null)
            {
                return "Error Inserting View with name: " + meve.ViewName + " For ModuleExplorer with CommandID: " +
                       mee.ModuleExplorerCommandID + " For module: " + me.ModuleName;
            }

            meve.ViewColumns = viewCols;

            _CurrentProgressAmount += _CurrentProgressIncrement;
            _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));

            foreach (var viewCol in meve.ViewColumns)
            {
                // Each column takes the view's name before its insert, tying it to the view row
                // just written.
                viewCol.ViewName = meve.ViewName;
                var viewColInfo = viewColumnsVM.am_Insert(new AB_InsertInputArgs<AB_ViewColumnEntity>(viewCol));

                if (viewColInfo == null || viewColInfo.ap_ReturnCode != "OK")
                {
                    return "Error Inserting View Column with field name: " + viewCol.ViewField;
                }

                _CurrentProgressAmount += _CurrentProgressIncrement;
                _InsertFwInfoBw.ReportProgress(0, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));
            }

            return "OK";
        }

        /// <summary>
        /// Reduces a path to its last backslash-separated part without .png or .ico, so
        /// C:\img\logo.png becomes logo. Null, or a name without a backslash, comes back unchanged,
        /// extension included.
        /// </summary>
        private string _FixImageName(string ImageName)
        {
            if (ImageName != null && ImageName.Contains("\\"))
            {
                var arrImgName = ImageName.Split('\\');
                return arrImgName[arrImgName.Length - 1].Replace(".png", "").Replace(".ico", "");
            }
            return ImageName;
        }

        /// <summary>
        /// Forwards the user state of each ReportProgress call; the percentage is not used.
        /// </summary>
        private void _InsertFwInfoBw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ae_ProgressOccurred != null)
                ae_ProgressOccurred(this, e.UserState as AB_FrameworkDataProgressEventArgs);
        }

        /// <summary>
        /// Sends the text left in e.Result by DoWork as the final message at 10000, then raises the
        /// completion event.
        /// </summary>
        private void _InsertFwInfoBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ae_ProgressOccurred != null)
                ae_ProgressOccurred(this, new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, e.Result as string, 10000)));

            if (ae_InsertFrameworkDataComplete != null)
                ae_InsertFrameworkDataComplete(this, new EventArgs());
        }

        /// <summary>
        /// Inserts the SB Interface records into the database
        /// </summary>
        public void am_CreateSbInterfaces(AB_GenerationSystemEntity GenSysEntity)
        {
            // Each generation module's SBInterfaces is rebuilt from an empty collection, so
            // repeated calls replace rather than append. A module with exactly one drop-down gets
            // one entry for itself, with sequence 1 and display sequence 1.
            foreach (var genMod in GenSysEntity.GenerationModuleCollection)
            {
                genMod.SBInterfaces = new ObservableCollection<AB_StandardBaseInterfaceEntity>();

                if (genMod.DropDowns != null && genMod.DropDowns.Count == 1)
                {
                    var sbInterfaceEntity = new AB_StandardBaseInterfaceEntity
                    {
                        ReferenceID = genMod.DropDowns[0].DropDownName,
                        Sequence = 1,
                        Name = genMod.ModuleName,
                        Description = genMod.ModuleDescription,
                        ModuleNumber = genMod.ModuleNumber,
                        DisplaySequence = 1
                    };
                    genMod.SBInterfaces.Add(sbInterfaceEntity);
                }

                if (genMod.Relationships != null && genMod.Relationships.Count > 0)
                {
                    var sequence = 1;
                    var displaySequence = 5;
                    // Each relationship adds two entries naming the child module, sharing one
                    // sequence. Three relationships give sequences 1 to 3, display sequences 5,
                    // 10, 15 and six entries.
                    foreach (var rel in genMod.Relationships)
                    {
                        // The parent entry references the module's first explorer's content window
                        // component, so relationships require at least one generation module
                        // explorer.
                        var sbInterfaceParentEntity = new AB_StandardBaseInterfaceEntity
                        {
                            ReferenceID =
                                genMod.GenerationModuleExplorers[0].ContentWindowComponent
                        };
                        var sbInterfaceChildEntity = new AB_StandardBaseInterfaceEntity
                        {
                            ReferenceID = genMod.DetailComponentName
                        };

                        sbInterfaceParentEntity.Sequence = sequence;
                        sbInterfaceChildEntity.Sequence = sequence;
                        sbInterfaceParentEntity.DisplaySequence = displaySequence;
                        sbInterfaceChildEntity.DisplaySequence = displaySequence;
                        sbInterfaceParentEntity.Name = rel.ChildModule.ModuleName;
                        sbInterfaceChildEntity.Name = rel.ChildModule.ModuleName;
                        sbInterfaceParentEntity.Description = rel.ChildModule.ModuleDescription;
                        sbInterfaceChildEntity.Description = rel.ChildModule.ModuleDescription;
                        // This is the child's number before insertion; DoWork later resolves it
                        // again from Name through the name table.
                        sbInterfaceParentEntity.ModuleNumber = rel.ChildModule.ModuleNumber;
                        sbInterfaceChildEntity.ModuleNumber = rel.ChildModule.ModuleNumber;

                        genMod.SBInterfaces.Add(sbInterfaceParentEntity);
                        genMod.SBInterfaces.Add(sbInterfaceChildEntity);

                        displaySequence += 5;
                        sequence += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the sub-browser relationships and then inserts into the database
        /// </summary>
        public void am_CreateSubBrowserViews(AB_GenerationSystemEntity genSysEntity)
        {
            // For every relationship, each relationship view adds two inheriting views to the
            // child module's first explorer: one tied to this module's content window component,
            // one to its detail component. Both are named view name, underscore, this module's
            // TableName, so ByDate and ORDERS give ByDate_ORDERS.
            foreach (var genMod in genSysEntity.GenerationModuleCollection)
            {
                if (genMod.Relationships != null && genMod.Relationships.Count > 0)
                {
                    foreach (var rel in genMod.Relationships)
                    {
                        var genModViews = rel.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews;

                        // The child's view list is replaced by a new ObservableCollection holding
                        // the same views before the additions.
                        rel.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>(genModViews);

                        foreach (var genModView in rel.ViewsForSorting)
                        {
                            // Only views flagged IsRelationshipView produce inherited views; their
                            // InheritColumnFlag of true keeps them out of the default-view search
                            // in _CreateDbFrameworkEntities.
                            if (genModView.IsRelationshipView)
                            {
                                // Both new views take the same GenerationViewColumns collection as
                                // the source relationship view, and DefaultView follows
                                // IsDefaultRelationshipView.
                                var inheritViewEntity = new AB_GenerationModuleExplorerViewEntity
                                {
                                    ap_RecordMode = AB_RecordMode.New,
                                    ReferenceID =
                                        rel.ChildModule.GenerationModuleExplorers[0].ExplorerBarComponent,
                                    ReferenceExtension =
                                        genMod.GenerationModuleExplorers[0].ContentWindowComponent,
                                    ViewName = genModView.ViewName + "_" + genMod.TableName,
                                    ViewDescription = genModView.ViewDescription,
                                    DefaultView = genModView.IsDefaultRelationshipView,
                                    MaxCount = genModView.MaxCount,
                                    BuildDirection = genModView.BuildDirection,
                                    ShowComponent = false,
                                    GenerationViewColumns = genModView.GenerationViewColumns,
                                    InheritViewFlag = true,
                                    InheritViewName = genModView.ViewName,
                                    InheritColumnFlag = true
                                };
                                var entityCopy = inheritViewEntity;
                                rel.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Add(entityCopy);

                                var inheritViewEntityDetail = new AB_GenerationModuleExplorerViewEntity
                                {
                                    ap_RecordMode = AB_RecordMode.New,
                                    ReferenceID =
                                        rel.ChildModule.GenerationModuleExplorers[0].ExplorerBarComponent,
                                    ReferenceExtension = genMod.DetailComponentName,
                                    ViewName = genModView.ViewName + "_" + genMod.TableName,
                                    ViewDescription = genModView.ViewDescription,
                                    DefaultView = genModView.IsDefaultRelationshipView,
                                    MaxCount = genModView.MaxCount,
                                    BuildDirection = genModView.BuildDirection,
                                    ShowComponent = false,
                                    GenerationViewColumns = genModView.GenerationViewColumns,
                                    InheritViewFlag = true,
                                    InheritViewName = genModView.ViewName,
                                    InheritColumnFlag = true
                                };
                                var entityCopy2 = inheritViewEntityDetail;
                                rel.ChildModule.GenerationModuleExplorers[0].GenerationModuleExplorerViews.Add(entityCopy2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DisplaySequence becomes SequenceNumber, so callers set it first, as
        /// _CreateDbFrameworkEntities does before calling this.
        /// </summary>
        public AB_ViewReferenceEntity am_CreateViewReferenceFromModuleExplorerView(AB_ModuleExplorerViewEntity modExpView)
        {
            var viewRef = new AB_ViewReferenceEntity
            {
                ap_RecordMode = AB_RecordMode.New,
                AutoLoadFlag = modExpView.AutoLoad,
                ShowComponent = modExpView.ShowComponent,
                DefaultViewFlag = modExpView.DefaultView,
                DefaultMaxCount = modExpView.MaxCount,
                ReferenceExtension = modExpView.ReferenceExtension,
                ReferenceID = modExpView.ReferenceID,
                ViewName = modExpView.ViewName,
                SequenceNumber = modExpView.DisplaySequence,
                BuildDirection = modExpView.BuildDirection,
                Viewdescription = modExpView.ViewDescription
            };
            return viewRef;
        }

        /// <summary>
        /// Creates the Framework Database Entities from the GenerationSystemEntity
        /// </summary>
        /// <param name="genSysEntity"></param>
        /// <returns></returns>
        private AB_SystemEntity _CreateDbFrameworkEntities(AB_GenerationSystemEntity genSysEntity)
        {
            //Create the SB Interface Entities now so that we can add the reference id to the modules
            am_CreateSbInterfaces(genSysEntity);

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 150)));

            //Create the subbrowser views so that these views are inherited from the parent
            am_CreateSubBrowserViews(genSysEntity);

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 200)));

            //Create the view columns for each view and mark the views
            //that will be inherited ie NOT primary module views
            foreach (var genMod in genSysEntity.GenerationModuleCollection)
            {
                // Per explorer, the module's key columns are gathered so the non-default views can
                // leave them out.
                foreach (var genModExp in genMod.GenerationModuleExplorers)
                {
                    //Get a list of key columns for this view to insert at the top
                    //and add to the other columns in the view
                    var primaryColsCol =
                        new ObservableCollection<AB_GenerationViewColumnEntity>();
                    foreach (var gvce in genMod.AllColumns.Where(gvce => gvce.IsKey))
                    {
                        primaryColsCol.Add(gvce);
                    }

                    // Takes the first default view that does not inherit columns; the inherited
                    // sub-browser views added earlier carry InheritColumnFlag and are never
                    // picked.
                    var defaultView =
                        genModExp.GenerationModuleExplorerViews.FirstOrDefault(
                            x => x.DefaultView && !x.InheritColumnFlag);

                    // Without such a view, none of this explorer's views receive columns in this
                    // pass.
                    if (defaultView != null)
                    {
                        //Remove the fields that are not marked as visible
                        defaultView.InheritViewName = null;
                        // The default view is the base the other views inherit from, so its own
                        // inheritance settings are cleared.
                        defaultView.InheritColumnFlag = false;
                        defaultView.InheritServerFunctions = false;
                        defaultView.InheritViewFlag = false;

                        var nonVisList = new Dictionary<string, AB_GenerationViewColumnEntity>();
                        // Columns not shown in the content window are forced invisible, and
                        // invisible columns are indexed by ViewField, keeping the first
                        // occurrence. These changes are made on the module's shared AllColumns, so
                        // they carry over to later explorers of the same module.
                        foreach (var col in genMod.AllColumns)
                        {
                            if (col.IsContentWindowField == false) col.Visible = col.IsContentWindowField;

                            if (!col.Visible && !nonVisList.ContainsKey(col.ViewField))
                            {
                                nonVisList.Add(col.ViewField, col);
                            }
                        }

                        defaultView.ViewColumns = new ObservableCollection<AB_ViewColumnEntity>();

                        // Every column goes into the default view as a copy, ordered by
                        // content-window display sequence and numbered 25, 30, 35 and so on. Key
                        // columns sort "ASC" by KeySequenceNumber; the others keep SortPosition 0.
                        var displaySeq = 25;
                        foreach (var vc in genMod.AllColumns.OrderBy(vce => vce.ContentWindowDiplaySequence))
                        {
                            vc.ViewName = defaultView.ViewName;
                            vc.DisplaySequence = displaySeq;
                            vc.SortPosition = 0;
                            var viewDeepCopy = vc.am_CreateDeepCopy<AB_ViewColumnEntity>();

                            if (vc.IsKey)
                            {
                                viewDeepCopy.SortDirection = AB_SortDirection.Asc.ToString().ToUpper();
                                viewDeepCopy.SortPosition = vc.KeySequenceNumber;
                            }

                            defaultView.ViewColumns.Add(viewDeepCopy);
                            displaySeq += 5;
                        }
                        
                        // Reported once per explorer that has a default view, so 350 may repeat.
                        _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 350)));


                        // Only checked, non-default views are turned into views that inherit from
                        // the default view by name.
                        foreach (
                            var explorerView in
                                genModExp.GenerationModuleExplorerViews.Where(
                                    gmeve => !gmeve.DefaultView && gmeve.IsChecked))
                        {
                            explorerView.ViewColumns = new ObservableCollection<AB_ViewColumnEntity>();
                            explorerView.DefaultView = false;
                            explorerView.InheritViewFlag = true;
                            explorerView.InheritServerFunctions = true;
                            explorerView.InheritColumnFlag = true;
                            explorerView.InheritViewName = defaultView.ViewName;

                            // Numbering restarts at 1 for each such view. Key columns are skipped
                            // and fields hidden in the default view are hidden here too. Display
                            // and sort position share the counter, so three kept columns get 1, 2
                            // and 3 for both.
                            displaySeq = 1;

                            foreach (var gvce in explorerView.GenerationViewColumns)
                            {
                                if (
                                    primaryColsCol.Any(
                                        primaryCol => gvce.ViewField == primaryCol.ViewField))
                                {
                                    continue;
                                }

                                if (nonVisList.ContainsKey(gvce.ViewField))
                                {
                                    gvce.Visible = false;
                                }

                                gvce.DisplaySequence = displaySeq;

                                var viewDeepCopy = gvce.am_CreateDeepCopy<AB_ViewColumnEntity>();
                                viewDeepCopy.SortDirection = AB_SortDirection.Asc.ToString().ToUpper();
                                viewDeepCopy.SortPosition = displaySeq;
                                viewDeepCopy.UseDefaultSort = false;
                                explorerView.ViewColumns.Add(viewDeepCopy);

                                displaySeq++;
                            }
                        }
                    }
                }
            }

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 400)));


            //Create the view references from each module explorer
            foreach (var genMod in genSysEntity.GenerationModuleCollection)
            {
                foreach (var genModExp in genMod.GenerationModuleExplorers)
                {
                    // Both lists are rebuilt from empty. Checked views are numbered 5, 10, 15 and
                    // so on, and each yields a copy for ModuleExplorerViews and a view reference
                    // with the same sequence.
                    genModExp.ViewReferences = new ObservableCollection<AB_ViewReferenceEntity>();
                    genModExp.ModuleExplorerViews = new ObservableCollection<AB_ModuleExplorerViewEntity>();

                    var seqNum = 5;
                    foreach (AB_GenerationModuleExplorerViewEntity modExpView in
                        genModExp.GenerationModuleExplorerViews.Where(entity => entity.IsChecked))
                    {
                        // Views without a ReferenceID take the explorer bar component before being
                        // copied.
                        if (string.IsNullOrEmpty(modExpView.ReferenceID))
                        {
                            modExpView.ReferenceID = genModExp.ExplorerBarComponent;
                        }

                        modExpView.DisplaySequence = seqNum;
                        var modView = modExpView.am_CreateDeepCopy<AB_ModuleExplorerViewEntity>();
                        genModExp.ModuleExplorerViews.Add(modView);

                        seqNum += 5;

                        AB_ViewReferenceEntity viewRef = am_CreateViewReferenceFromModuleExplorerView(modExpView);
                        genModExp.ViewReferences.Add(viewRef);
                    }

                    //if we have the drop down add
                    if (genMod.DropDowns != null && genMod.DropDowns.Count == 1)
                    {
                        // A module with exactly one drop-down gets an extra default reference to
                        // its drop-down view, with sequence 5, max count 25 and auto-load on.
                        var viewRef = new AB_ViewReferenceEntity
                        {
                            ReferenceID = genModExp.ExplorerBarComponent,
                            ReferenceExtension = genMod.DropDowns[0].DropDownName,
                            ViewName = genMod.DropDowns[0].DropDownView,
                            SequenceNumber = 5,
                            DefaultViewFlag = true,
                            DefaultMaxCount = 25,
                            AutoLoadFlag = true,
                            ShowComponent = true
                        };
                        genModExp.ViewReferences.Add(viewRef);
                    }
                }
            }

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 500)));

            //make the module views unique by view name
            foreach (var genMod in genSysEntity.GenerationModuleCollection)
            {
                foreach (var genModExp in genMod.GenerationModuleExplorers)
                {
                    // Keeps the first view per ViewName, so same-named views leave a single entry
                    // in ModuleExplorerViews; ViewReferences keeps all of its entries.
                    var views = new Dictionary<string, AB_ModuleExplorerViewEntity>();

                    foreach (var view in genModExp.ModuleExplorerViews)
                    {
                        if (!views.ContainsKey(view.ViewName))
                        {
                            views.Add(view.ViewName, view);
                        }
                    }
                    genModExp.ModuleExplorerViews = new ObservableCollection<AB_ModuleExplorerViewEntity>(views.Values);
                }
            }

            //add module explorers to module
            foreach (var genMod in genSysEntity.GenerationModuleCollection)
            {
                // DoWork walks these ModuleExplorers rather than GenerationModuleExplorers, so
                // this step has to follow the view lists built above.
                genMod.ModuleExplorers = new ObservableCollection<AB_ModuleExplorerEntity>();
                foreach (var genModExp in genMod.GenerationModuleExplorers)
                {
                    genMod.ModuleExplorers.Add(genModExp.am_CreateDeepCopy<AB_ModuleExplorerEntity>());
                }
            }

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 750)));


            //add modules to applications
            foreach (var genApp in genSysEntity.GenerationApplications)
            {
                // Modules in each application are numbered 15, 20, 25 and so on for both
                // SequenceNumber and DisplaySequence.
                genApp.Modules = new ObservableCollection<AB_ModuleEntity>();
                var displaySeqNum = 15;
                foreach (var genMod in genApp.GenerationModules)
                {
                    // A missing assembly name is derived from the module name with spaces and the
                    // listed punctuation removed, so "Sales & Orders (2)" becomes SalesOrders2;
                    // the namespace then defaults to it.
                    if (string.IsNullOrEmpty(genMod.AssemblyName))
                    {
                        genMod.AssemblyName = genMod.ModuleName
                            .Replace(" ", "")
                            .Replace("&", "")
                            .Replace("/", "")
                            .Replace("\\", "")
                            .Replace("#", "")
                            .Replace("$", "")
                            .Replace("(", "")
                            .Replace(")", "")
                            .Replace("%", "")
                            .Replace("*", "")
                            .Replace(".", "")
                            .Replace(",", "")
                            .Replace("+", "")
                            .Replace("-", "")
                            .Replace("\"", "")
                            .Replace("'", "")
                            .Replace(":", "")
                            .Replace("@", "");
                    }

                    if (string.IsNullOrEmpty(genMod.Namespace))
                    {
                        genMod.Namespace = genMod.AssemblyName;
                    }

                    genMod.SequenceNumber = displaySeqNum;
                    genMod.DisplaySequence = displaySeqNum;
                    // The image is reduced on the copy only; the generation module keeps its
                    // original path.
                    var modEntity = genMod.am_CreateDeepCopy<AB_ModuleEntity>();
                    modEntity.Image = _FixImageName(modEntity.Image);
                    genApp.Modules.Add(modEntity);

                    displaySeqNum += 5;
                }
            }

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 850)));

            //add applications to GenerationSystemEntity
            genSysEntity.Applications = new ObservableCollection<AB_ApplicationEntity>();
            // Applications are numbered 15, 20, 25 and so on, copied into
            // genSysEntity.Applications, and their open and closed images are reduced to bare
            // names.
            int sequenceNumber = 15;
            foreach (var genApp in genSysEntity.GenerationApplications)
            {
                genApp.DisplaySequence = sequenceNumber;
                var appEntity = genApp.am_CreateDeepCopy<AB_ApplicationEntity>();
                genSysEntity.Applications.Add(appEntity);
                appEntity.ClosedImage =_FixImageName(appEntity.ClosedImage);
                appEntity.OpenImage = _FixImageName(appEntity.OpenImage);
                sequenceNumber += 5;
            }

            // The system copy is taken last, after the Applications list that DoWork reads from it
            // has been built; its icon name is reduced the same way.
            var systemEntity = genSysEntity.am_CreateDeepCopy<AB_SystemEntity>();
            systemEntity.IconName = _FixImageName(systemEntity.IconName);

            _InsertFwInfoBw.ReportProgress(0,
                new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CreateEntityStatusMessage, 1000)));

            //return the system entity
            return systemEntity;
        }

        /// <summary>
        /// Created on first use and reused afterwards; the value-add step inserts view references
        /// through it.
        /// </summary>
        public ViewReferencesViewModel _ViewReferencesViewModel => __viewReferencesViewModel ?? (__viewReferencesViewModel = new ViewReferencesViewModel());

        /// <summary>
        /// Created on first use; the remarks SB interface records are inserted through it.
        /// </summary>
        public SBInterfaceViewModel _SBInterfaceViewModel => __sbInterfaceViewModel ?? (__sbInterfaceViewModel = new SBInterfaceViewModel());

        /// <summary>
        /// Created on first use; it answers the sequence requests and the value-add application
        /// inserts.
        /// </summary>
        public ApplicationMViewModel _applicationMViewModel => __applicationMViewModel ?? (__applicationMViewModel = new ApplicationMViewModel());

        /// <summary>
        /// Created on first use; it answers the sequence requests and the value-add module inserts.
        /// </summary>
        public ModuleMViewModel _moduleMViewModel => __moduleMViewModel ?? (__moduleMViewModel = new ModuleMViewModel());

        /// <summary>
        ///     The _ view Value
        /// </summary>
        public AssignmentRefViewModel AssignmentRefVM
        {
            get
            {
                // Created on first read if nothing was assigned; the setter lets a caller supply
                // its own instance before the command bars are copied.
                if (_AssignmentRefVM == null) _AssignmentRefVM = new AssignmentRefViewModel();
                return _AssignmentRefVM;
            }
            set
            {
                _AssignmentRefVM = value;
            }
        }
        /// <summary>
        /// Inserts the additional records for handling extra framework record needs
        /// </summary>
        /// <param name="generationSystemEntity"></param>
        private void _insertValueAddTableEntries(AB_GenerationSystemEntity generationSystemEntity)
        {
            // Without a value-add list nothing is inserted, including the remarks records further
            // down.
            if (generationSystemEntity.ValueAddApplicationsandModules == null) return;
            int newSeqNumber = 5; 
            // Requests a SequenceNumber through Add_Application for this system. If the reply
            // lacks it, 5 stays, but an unparsable value sets 0 because TryParse writes 0 on
            // failure. A reply of 40 gives the first value-add application 45.
            var newSeqNumberInfo = _applicationMViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ApplicationEntity>(
                "Add_Application", new AB_ApplicationEntity()
                {
                    SystemNumber = generationSystemEntity.SystemNumber,
                    
                },false,false,0,0)
                )  as AB_ProcessRequestReturnArgs<AB_ApplicationEntity>;
            if (newSeqNumberInfo != null && newSeqNumberInfo.ap_ReturnInfo.ContainsKey("SequenceNumber"))
            {
                int.TryParse(newSeqNumberInfo.ap_ReturnInfo["SequenceNumber"].ap_Value, out newSeqNumber);
            }

            foreach (AB_GenerationApplicationEntity application in generationSystemEntity.ValueAddApplicationsandModules) //add the applications which wil be added as tabs with a Values
            {
                _CurrentProgressReportMessage = "Inserting Value Add Applications and Modules...";
                
                _InsertFwInfoBw.ReportProgress(0,
                    new AB_FrameworkDataProgressEventArgs(new AB_ProgressReportInfo(null, _CurrentProgressReportMessage, _CurrentProgressAmount)));
                newSeqNumber = newSeqNumber + 5;
                // The application keeps its existing ApplicationNumber, takes the next sequence in
                // steps of 5, has web turned off, and is written through INSERT_FWSA.
                var appEntity = new AB_ApplicationEntity
                {
                    ap_RecordMode = AB_RecordMode.New,
                    SystemNumber = generationSystemEntity.SystemNumber,
                    ApplicationNumber = application.ApplicationNumber,
                    DisplaySequence = newSeqNumber,
                    EnableForWeb = false
                };
                _applicationMViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ApplicationEntity>("INSERT_FWSA", appEntity, false, false, 0, 0));
                // Each application's module sequence comes the same way through Add_Module,
                // defaulting to 5 and then stepping by 5 per module.
                var newModSeqNumberInfo = _moduleMViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ModuleEntity>("Add_Module", new AB_ModuleEntity()
                {
                    SystemNumber = generationSystemEntity.SystemNumber,
                    ApplicationNumber = appEntity.ApplicationNumber,
                },false,false,0,0)) as AB_ProcessRequestReturnArgs<AB_ModuleEntity>;
                int newModSeqNumber = 5;
                if (newModSeqNumberInfo != null && newModSeqNumberInfo.ap_ReturnInfo.ContainsKey("SequenceNumber"))
                {
                    int.TryParse(newModSeqNumberInfo.ap_ReturnInfo["SequenceNumber"].ap_Value, out newModSeqNumber);
                }
                foreach (AB_ModuleEntity module in application.Modules) //add the modules which wil be added as tabs with a Values
                {
                    newModSeqNumber = newModSeqNumber + 5;
                    var modEntity = new AB_ModuleEntity
                    {
                        ap_RecordMode = AB_RecordMode.New,
                        ModuleNumber = module.ModuleNumber,
                        ApplicationNumber = appEntity.ApplicationNumber,
                        SystemNumber = generationSystemEntity.SystemNumber,
                        DisplaySequence = newModSeqNumber,
                        ShowInNavigator = module.ShowInNavigator,
                        ShowInNavigatorForApp = module.ShowInNavigator,
                        EnableForWeb = false,//default this to false
                    };
                    // This one module number is written with web enabled and windows disabled.
                    if(modEntity.ModuleNumber == 90000370)
                    {
                        modEntity.EnableForWeb = true;
                        modEntity.EnableForWindows = false;
                    }
                    _moduleMViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_ModuleEntity>("INSERT_FWAM", modEntity, false, false, 0, 0));
                }
            }
            //add remarks ability to value add modules
            foreach (AB_GenerationModuleEntity moduleEntity in generationSystemEntity.GenerationModuleCollection.Where(moduleEntity => moduleEntity.AddRemarksAsSubBrowser.GetValueOrDefault()))
            {
                // Returns null when no explorer has CommandID search in any case; more than one
                // match throws, which ends the run through DoWork's catch.
                var exploreBarComponent =
                    moduleEntity.ModuleExplorers.Where(
                        modExp => modExp.ModuleExplorerCommandID.Equals("search", StringComparison.OrdinalIgnoreCase))
                        .Select(modExp => modExp.ContentWindowComponent)
                        .SingleOrDefault();
                var viewrefInsert = new AB_StandardBaseInterfaceEntity
                {
                    Sequence = 900,
                    DisplaySequence = 999,
                    ReferenceID = exploreBarComponent,
                    ModuleNumber = 90000103,
                    Name = "Remarks",
                    Description = "Remarks",
                    SystemNumber = 0,
                    ApplicationNumber = 0
                };
                // The same args are inserted twice, with ReferenceID switched to the detail
                // component between the two calls.
                var viewrefArgs = new AB_InsertInputArgs<AB_StandardBaseInterfaceEntity>(viewrefInsert);
                _SBInterfaceViewModel.am_Insert(viewrefArgs);
                viewrefInsert.ReferenceID = moduleEntity.DetailComponentName;
                _SBInterfaceViewModel.am_Insert(viewrefArgs);
                //insert view references into these custom components  
                var referenceViewEntity = new AB_ViewReferenceEntity
                {
                    ap_RecordMode = AB_RecordMode.New,
                    ReferenceID = "RFWRKEBS1",
                    ReferenceExtension = exploreBarComponent,
                    ViewName = "FWRKV01",
                    SequenceNumber = 1,
                    DefaultViewFlag = true
                };
                // The same pattern as above: one args object inserted twice, first for the search
                // component and then with ReferenceExtension set to the detail component.
                var inputArgs = new AB_InsertInputArgs<AB_ViewReferenceEntity>(referenceViewEntity)
                {
                    ap_MiscellaneousInput = "IGNORE_PROCESSDEFAULTS"
                };
                _ViewReferencesViewModel.am_Insert(inputArgs);
                referenceViewEntity.ReferenceExtension = moduleEntity.DetailComponentName;

                _ViewReferencesViewModel.am_Insert(inputArgs);
            }
        }

        /// <summary>
        ///     Retrieves a list of all applications that are used for Value Adding to this base system
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_ApplicationEntity> am_GetValueAddApplications()
        {
            // Builds an OR of ApplicationNumber equalities over _valueAddApplicationNumbers,
            // dropping _IBMiValueAddApplicationNumber unless the server type is MYSQL (13 numbers
            // on MYSQL, 12 otherwise), and adds a separate ActiveFlag = A clause.
            var appEntity = new AB_ApplicationEntity();

            var query = appEntity.am_BuildDefaultQuery();
            var whereClause = new AB_QueryWhereClause(_valueAddApplicationNumbers.Where(valueAddApplicationNumber =>
                valueAddApplicationNumber != _IBMiValueAddApplicationNumber ||
                AB_SchemaDataController.ServerType == AB_ServerTypes.MYSQL).Select(valueAddApplicationNumber => new AB_QueryWhereClause("ApplicationNumber", "=", valueAddApplicationNumber)).ToList(), "OR");
            query.ap_WhereClauses.Add(whereClause);
            query.ap_WhereClauses.Add(new AB_QueryWhereClause("ActiveFlag", "=", "A"));
            var selectArgs = new AB_SelectInputArgs<AB_ApplicationEntity>("FWAPMD", AB_SearchMethods.NonKeySearch, appEntity,query, 13, true);
            var returnVal = _applicationMViewModel.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ApplicationEntity>;

            // A missing or non-OK result gives an empty collection rather than null.
            if (returnVal != null && returnVal.ap_ReturnCode == "OK")
                return returnVal.ap_RecordSet;

            return new ObservableCollection<AB_ApplicationEntity>();
        }

        /// <summary>
        /// Name and number pairs for modules inserted in the current run; filled during the module
        /// phase and read by _findNewModNumber.
        /// </summary>
        private List<Tuple<string, int>> _updatedModuleNumbers = new List<Tuple<string, int>>();
        /// <summary>
        /// Candidate value-add application numbers queried by am_GetValueAddApplications.
        /// </summary>
        private readonly List<int> _valueAddApplicationNumbers = new List<int>
        {
            90000032, 90000033, 90000040, 90000075, 90000084, 90000091, 90000092,
            90000093, 90000094, 90000095, 90000096, 90000097, 90000098
        };
    }
}
