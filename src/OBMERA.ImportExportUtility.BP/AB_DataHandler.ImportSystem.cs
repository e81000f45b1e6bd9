/*
 * Writes one flattened accelerator system into the import database through the data-access objects
 * held in _importDals, one entity set at a time. The system row goes in first as a single insert,
 * and a failure there logs and throws, ending the import. Each later set is batch-inserted only
 * when it has rows, and a failing set only pauses an attached debugger before the next set runs.
 * Sets sent in batches of 100 are sent again one row per batch when the first pass fails. After
 * all sets, when the system number is 90000000 and licensing data came with the import, the stored
 * licensing row takes the imported data version, and then a fixed group of init setting records is
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;

using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.TypeReferenceDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.InitSettingDataEntity;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.AssignmentRefDataEntity;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        #region Import Methods

        /// <summary>
        /// The caller gets no return value, so success means returning without an exception. The
        /// method throws in two places only: when the system insert is not OK, and, on the
        /// licensing path, when no licensing row can be read. Failures in any of the child sets do
        /// not throw, so the method can return normally with some sets only partly written.
        /// </summary>
        private void _importSystem(AB_FlatAcceleratorSystem flatAcceleratorSystem)
        {
            // Times the system insert; its duration goes to the information log once that insert
            // has succeeded.
            HiPerfTimer perfTimer = new HiPerfTimer();

            // Gathers the messages each insert returns, in the order the steps run.
            List<AB_Message> messages = new List<AB_Message>();

            // Progress text is a label followed by the system name, for example "Inserting System"
            // and then the name, joined by one space.
            _StatusUpdated(string.Format("{0} {1}", "Inserting System", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // System
            perfTimer.Reset();
            perfTimer.Start();

            // The system entity is inserted on its own rather than batched. The three empty
            // strings are passed the same way to every args object in this method.
            AB_InsertInputArgs<AB_SystemEntity> systemInsertArgs = new AB_InsertInputArgs<AB_SystemEntity>(flatAcceleratorSystem.ap_SystemEntity, "", "", "");
            AB_InsertReturnArgs systemInsertReturnArgs = _importDals.SystemMDalForSql.am_Insert(systemInsertArgs);
            messages.AddRange(systemInsertReturnArgs.ap_Messages);

            // Only the exact code "OK" counts as success; any other code, including an empty one,
            // takes the failure path.
            if (systemInsertReturnArgs.ap_ReturnCode != "OK")
            {
                // Pauses only when a debugger is attached, so an unattended run goes straight to
                // logging and the throw.
                if (Debugger.IsAttached)
                    Debugger.Break();

                // The log entry and the exception both carry the text of the first message
                // returned by the insert. The throw ends the import before any child set is
                // written, so this call never writes child rows after a failed system insert.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, systemInsertReturnArgs.ap_Messages.First().Text);
                throw new Exception(systemInsertReturnArgs.ap_Messages.First().Text);
            }


            perfTimer.Stop();

            // Written only on success, since the failure path has already thrown.
            AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Information, MethodBase.GetCurrentMethod().Name, string.Format("System Imported in {0}", perfTimer.Duration));

            // Applications
            perfTimer.Reset();
            perfTimer.Start();

            // Every section checks Count before calling its DAL, so an empty set skips both the
            // status message and the insert. The collections must be non-null for this check to
            // run.
            if (flatAcceleratorSystem.ap_ApplicationEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Applications for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // One record per batch, so each application row is sent to the DAL as its own
                // batch.
                AB_BatchInsertInputArgs<AB_ApplicationEntity> applicationBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ApplicationEntity>(flatAcceleratorSystem.ap_ApplicationEntities, "", "", "") { ap_RecordsPerBatch = 1};
                AB_BatchInsertReturnArgs applicationBatchInsertReturnArgs = _importDals.ApplicationMDalForSql.am_BatchInsert(applicationBatchInsertArgs);
                messages.AddRange(applicationBatchInsertReturnArgs.ap_Messages);
                
                // A failed batch does not stop the import: with no debugger attached the method
                // moves straight on to the next set, and the failure is recorded only in the
                // gathered messages.
                if (applicationBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Modules
            if (flatAcceleratorSystem.ap_ModuleEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Modules for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Same pattern as the applications: one record per batch, and a failure only
                // breaks into an attached debugger.
                AB_BatchInsertInputArgs<AB_ModuleEntity> moduleBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleEntity>(flatAcceleratorSystem.ap_ModuleEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs moduleBatchInsertReturnArgs = _importDals.ModuleMDalForSql.am_BatchInsert(moduleBatchInsertArgs);
                messages.AddRange(moduleBatchInsertReturnArgs.ap_Messages);
                
                if (moduleBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Assemblies
            if (flatAcceleratorSystem.ap_AssemblyExtensionEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Assemblies for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Assembly extension rows also go one record per batch.
                AB_BatchInsertInputArgs<AB_AssemblyExtensionEntity> assemblyBatchInsertArgs = new AB_BatchInsertInputArgs<AB_AssemblyExtensionEntity>(flatAcceleratorSystem.ap_AssemblyExtensionEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs assemblyBatchInsertReturnArgs = _importDals.AssemblyExtensionForSql.am_BatchInsert(assemblyBatchInsertArgs);
                messages.AddRange(assemblyBatchInsertReturnArgs.ap_Messages);
                
                if (assemblyBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Listings
            if (flatAcceleratorSystem.ap_ListingEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Listings for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Listing rows go one record per batch through the listing DAL.
                AB_BatchInsertInputArgs<ListingEntity> listingBatchInsertArgs = new AB_BatchInsertInputArgs<ListingEntity>(flatAcceleratorSystem.ap_ListingEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs listingBatchInsertReturnArgs = _importDals.ListingForSql.am_BatchInsert(listingBatchInsertArgs);
                messages.AddRange(listingBatchInsertReturnArgs.ap_Messages);
                
                if (listingBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // System Applications
            if (flatAcceleratorSystem.ap_SystemApplicationEntities.Count > 0)
            {
                // This set and the system app mod set below send no status message and set no
                // batch size, so the batch size stays at the args class default; the components
                // and the option sets further down also keep that default.
                AB_BatchInsertInputArgs<SystemApplicationEntity> systemApplicationBatchInsertArgs = new AB_BatchInsertInputArgs<SystemApplicationEntity>(flatAcceleratorSystem.ap_SystemApplicationEntities, "", "", "");
                AB_BatchInsertReturnArgs systemApplicationBatchInsertReturnArgs = _importDals.SystemApplicationDalForSql.am_BatchInsert(systemApplicationBatchInsertArgs);
                messages.AddRange(systemApplicationBatchInsertReturnArgs.ap_Messages);

                if (systemApplicationBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // System App Mods
            if (flatAcceleratorSystem.ap_SystemAppModEntities.Count > 0)
            {
                // Same handling as the system applications: default batch size, no status message,
                // messages kept and a debugger break on failure.
                AB_BatchInsertInputArgs<SystemAppModEntity> systemAppBatchInsertArgs = new AB_BatchInsertInputArgs<SystemAppModEntity>(flatAcceleratorSystem.ap_SystemAppModEntities, "", "", "");
                AB_BatchInsertReturnArgs systemAppModBatchInsertReturnArgs = _importDals.SystemAppModDalForSql.am_BatchInsert(systemAppBatchInsertArgs);
                messages.AddRange(systemAppModBatchInsertReturnArgs.ap_Messages);

                if (systemAppModBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // ModuleExplorer
            if (flatAcceleratorSystem.ap_ModuleExplorerEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Module Explorers for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Module explorer rows go one record per batch.
                AB_BatchInsertInputArgs<AB_ModuleExplorerEntity> moduleExplorerBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleExplorerEntity>(flatAcceleratorSystem.ap_ModuleExplorerEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs moduleExplorerBatchInsertReturnArgs = _importDals.ModuleExplorerDalForSql.am_BatchInsert(moduleExplorerBatchInsertArgs);
                messages.AddRange(moduleExplorerBatchInsertReturnArgs.ap_Messages);

                if (moduleExplorerBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Views
            if (flatAcceleratorSystem.ap_Views.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Views for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Views are first tried in batches of 100; for example 250 views go out as batches
                // of 100, 100 and 50.
                AB_BatchInsertInputArgs<AB_ModuleExplorerViewEntity> viewsBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleExplorerViewEntity>(flatAcceleratorSystem.ap_Views, "", "", "") { ap_RecordsPerBatch = 100};
                AB_BatchInsertReturnArgs viewsBatchInsertReturnArgs = _importDals.ViewsDalForSql.am_BatchInsert(viewsBatchInsertArgs);
                // When that pass is not OK, the whole set is sent again with one row per batch,
                // reusing the same args object with only the batch size changed.
                if (viewsBatchInsertReturnArgs.ap_ReturnCode != "OK")
                {
                    viewsBatchInsertArgs.ap_RecordsPerBatch = 1;
                    viewsBatchInsertReturnArgs = _importDals.ViewsDalForSql.am_BatchInsert(viewsBatchInsertArgs);
                }
                // Only the messages of the last attempt are kept, because the retry replaces the
                // return args before this line runs.
                messages.AddRange(viewsBatchInsertReturnArgs.ap_Messages);
                
                // Checks the retry's result when a retry ran, and otherwise the first pass's
                // result.
                if (viewsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // View References
            if (flatAcceleratorSystem.ap_ViewReferences.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting View References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // View references follow the same two-pass pattern as views: 100 per batch, then
                // the whole set again at one per batch if the first pass is not OK.
                AB_BatchInsertInputArgs<AB_ViewReferenceEntity> viewReferencesBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ViewReferenceEntity>(flatAcceleratorSystem.ap_ViewReferences, "", "", "") { ap_RecordsPerBatch = 100};
                AB_BatchInsertReturnArgs viewReferencesBatchInsertReturnArgs = _importDals.ViewReferencesDalForSql.am_BatchInsert(viewReferencesBatchInsertArgs);
                if (viewReferencesBatchInsertReturnArgs.ap_ReturnCode != "OK")
                {
                    viewReferencesBatchInsertArgs.ap_RecordsPerBatch = 1;
                    viewReferencesBatchInsertReturnArgs = _importDals.ViewReferencesDalForSql.am_BatchInsert(viewReferencesBatchInsertArgs);
                }
                messages.AddRange(viewReferencesBatchInsertReturnArgs.ap_Messages);

                if (viewReferencesBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // View Columns
            if (flatAcceleratorSystem.ap_ViewColumns.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting View Columns for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // View columns use the same two passes; for example 120 columns go out as 100 and
                // 20, or as 120 single-row batches on a retry.
                AB_BatchInsertInputArgs<AB_ViewColumnEntity> viewColumnsBatchInsertArgs = new AB_BatchInsertInputArgs<AB_ViewColumnEntity>(flatAcceleratorSystem.ap_ViewColumns, "", "", "") { ap_RecordsPerBatch = 100};
                AB_BatchInsertReturnArgs viewColumnsBatchInsertReturnArgs = _importDals.ViewColumnsDalForSql.am_BatchInsert(viewColumnsBatchInsertArgs);
                if (viewColumnsBatchInsertReturnArgs.ap_ReturnCode != "OK")
                {
                    viewColumnsBatchInsertArgs.ap_RecordsPerBatch = 1;
                    viewColumnsBatchInsertReturnArgs = _importDals.ViewColumnsDalForSql.am_BatchInsert(viewColumnsBatchInsertArgs);
                }
                messages.AddRange(viewColumnsBatchInsertReturnArgs.ap_Messages);

                if (viewColumnsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // CommandBars
            if (flatAcceleratorSystem.ap_CommandBarEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Command Bars for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Command bars go one record per batch with no retry.
                AB_BatchInsertInputArgs<AB_CommandBarEntity> commandBarsBatchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandBarEntity>(flatAcceleratorSystem.ap_CommandBarEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs commandBarsBatchInsertReturnArgs = _importDals.CommandBarDalForSql.am_BatchInsert(commandBarsBatchInsertArgs);
                messages.AddRange(commandBarsBatchInsertReturnArgs.ap_Messages);
                
                if (commandBarsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Command Bar References
            if (flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Command Bar References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Command bar assignment references use the 100-then-1 retry pattern through the
                // assignment reference DAL.
                AB_BatchInsertInputArgs<AssignmentRefEntity> commandBarRefsBatchInsertArgs = new AB_BatchInsertInputArgs<AssignmentRefEntity>(flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities, "", "", "") { ap_RecordsPerBatch = 100};
                AB_BatchInsertReturnArgs commandBarRefsBatchInsertReturnReturnArgs = _importDals.AssignmentRefDalForSql.am_BatchInsert(commandBarRefsBatchInsertArgs);
                // A retry happens only when the first pass reports a code other than "OK".
                if (commandBarRefsBatchInsertReturnReturnArgs.ap_ReturnCode != "OK")
                {
                    commandBarRefsBatchInsertArgs.ap_RecordsPerBatch = 1;
                    commandBarRefsBatchInsertReturnReturnArgs = _importDals.AssignmentRefDalForSql.am_BatchInsert(commandBarRefsBatchInsertArgs);
                }
                messages.AddRange(commandBarRefsBatchInsertReturnReturnArgs.ap_Messages);
                
                if (commandBarRefsBatchInsertReturnReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Commands
            if (flatAcceleratorSystem.ap_CommandEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Commands for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Commands go one record per batch.
                AB_BatchInsertInputArgs<AB_CommandEntity> commandsBatchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandEntity>(flatAcceleratorSystem.ap_CommandEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs commandsBatchInsertReturnArgs = _importDals.CommandDalForSql.am_BatchInsert(commandsBatchInsertArgs);
                messages.AddRange(commandsBatchInsertReturnArgs.ap_Messages);
                
                if (commandsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // CommandBar Elements
            if (flatAcceleratorSystem.ap_CommandBarElementEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Command Bar Elements for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Command bar elements go one record per batch.
                AB_BatchInsertInputArgs<AB_CommandBarElementEntity> commandBarsElementsBatchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandBarElementEntity>(flatAcceleratorSystem.ap_CommandBarElementEntities, "", "", "") { ap_RecordsPerBatch = 1 };
                AB_BatchInsertReturnArgs commandBarsElementsBatchInsertReturnArgs = _importDals.CommandBarElementsDalForSql.am_BatchInsert(commandBarsElementsBatchInsertArgs);
                messages.AddRange(commandBarsElementsBatchInsertReturnArgs.ap_Messages);
                    
                if (commandBarsElementsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Components
            if (flatAcceleratorSystem.ap_ComponentEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Components for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Components keep the default batch size and are not retried.
                AB_BatchInsertInputArgs<ComponentEntity> componentsBatchInsertArgs = new AB_BatchInsertInputArgs<ComponentEntity>(flatAcceleratorSystem.ap_ComponentEntities, "", "", "");
                AB_BatchInsertReturnArgs componentsBatchInsertReturnArgs = _importDals.ComponentDalForSql.am_BatchInsert(componentsBatchInsertArgs);
                messages.AddRange(componentsBatchInsertReturnArgs.ap_Messages);
                
                if (componentsBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // SBInterface
            if (flatAcceleratorSystem.ap_SBInterfaceEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting SB Interfaces for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // SB interface rows use the 100-then-1 retry pattern, with messages kept only from
                // the last attempt.
                AB_BatchInsertInputArgs<AB_StandardBaseInterfaceEntity> sbInterfacesBatchInsertArgs = new AB_BatchInsertInputArgs<AB_StandardBaseInterfaceEntity>(flatAcceleratorSystem.ap_SBInterfaceEntities, "", "", "") { ap_RecordsPerBatch = 100 };
                AB_BatchInsertReturnArgs sbInterfacesBatchInsertReturnArgs = _importDals.SbInterfaceDalForSql.am_BatchInsert(sbInterfacesBatchInsertArgs);
                if (sbInterfacesBatchInsertReturnArgs.ap_ReturnCode != "OK")
                {
                    sbInterfacesBatchInsertArgs.ap_RecordsPerBatch = 1;
                    sbInterfacesBatchInsertReturnArgs = _importDals.SbInterfaceDalForSql.am_BatchInsert(sbInterfacesBatchInsertArgs);
                }
                messages.AddRange(sbInterfacesBatchInsertReturnArgs.ap_Messages);
                
                if (sbInterfacesBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // OptionRefs
            if (flatAcceleratorSystem.ap_OptionReferenceEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Option References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // The four option sets from here on keep the default batch size and are not
                // retried.
                AB_BatchInsertInputArgs<AB_OptionRefEntity> optionRefBatchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionRefEntity>(flatAcceleratorSystem.ap_OptionReferenceEntities, "", "", "");
                AB_BatchInsertReturnArgs optionRefBatchInsertReturnArgs = _importDals.OptionRefDalForSql.am_BatchInsert(optionRefBatchInsertArgs);
                messages.AddRange(optionRefBatchInsertReturnArgs.ap_Messages);
                
                if (optionRefBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // OptionGroups
            if (flatAcceleratorSystem.ap_OptionGroupEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Option Groups for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Option group rows are read from ap_OptionGroupEntities but written through the
                // option tab DAL.
                AB_BatchInsertInputArgs<AB_OptionTabEntity> optionGroupBatchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionTabEntity>(flatAcceleratorSystem.ap_OptionGroupEntities, "", "", "");
                AB_BatchInsertReturnArgs optionGroupBatchInsertReturnArgs = _importDals.OptionTabDalForSql.am_BatchInsert(optionGroupBatchInsertArgs);
                messages.AddRange(optionGroupBatchInsertReturnArgs.ap_Messages);
                
                if (optionGroupBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // GroupOptionReferences
            if (flatAcceleratorSystem.ap_GroupOptionReferenceEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Group Option References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Group option references go through the group option DAL.
                AB_BatchInsertInputArgs<AB_GroupOptionEntity> groupOptionBatchInsertArgs = new AB_BatchInsertInputArgs<AB_GroupOptionEntity>(flatAcceleratorSystem.ap_GroupOptionReferenceEntities, "", "", "");
                AB_BatchInsertReturnArgs groupOptionBatchInsertReturnArgs = _importDals.GroupOptionDalForSql.am_BatchInsert(groupOptionBatchInsertArgs);
                messages.AddRange(groupOptionBatchInsertReturnArgs.ap_Messages);

                if (groupOptionBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // Options
            if (flatAcceleratorSystem.ap_OptionEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Options for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));
                
                // Options are written before option values.
                AB_BatchInsertInputArgs<AB_OptionEntity> optionBatchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionEntity>(flatAcceleratorSystem.ap_OptionEntities, "", "", "");
                AB_BatchInsertReturnArgs optionBatchInsertReturnArgs = _importDals.OptionDalForSql.am_BatchInsert(optionBatchInsertArgs);
                messages.AddRange(optionBatchInsertReturnArgs.ap_Messages);
                
                if (optionBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // OptionValues
            if (flatAcceleratorSystem.ap_OptionValueEntities.Count > 0)
            {
                _StatusUpdated(string.Format("{0} {1}", "Inserting Option Values for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

                // Last of the batch inserts; the licensing step below runs after every set above
                // has been attempted, whether or not each succeeded.
                AB_BatchInsertInputArgs<AB_OptionValueEntity> optionValueBatchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionValueEntity>(flatAcceleratorSystem.ap_OptionValueEntities, "", "", "");
                AB_BatchInsertReturnArgs optionValueBatchInsertReturnArgs = _importDals.OptionValueDalForSql.am_BatchInsert(optionValueBatchInsertArgs);
                messages.AddRange(optionValueBatchInsertReturnArgs.ap_Messages);

                if (optionValueBatchInsertReturnArgs.ap_ReturnCode != "OK" && Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }

            // We need to update the data version if we are importing the foundation.
            // We do this now, because the release, and subsequent information should exist at this point.
            //
            if (flatAcceleratorSystem.ap_SystemEntity.SystemNumber == 90000000 && flatAcceleratorSystem.ap_LicensingEntity != null)
            {
                // Reached only when the system number is 90000000 and a licensing entity came with
                // the import; every other system goes straight to the init setting cleanup. The
                // select reads the stored licensing record through the licensing DAL using the
                // name "FWLC".
                AB_SelectInputArgs<AB_LicensingEntity> licensingSelectArgs = new AB_SelectInputArgs<AB_LicensingEntity>("FWLC", AB_SearchMethods.Native, new AB_LicensingEntity(), null, 1, false);
                AB_SelectReturnArgs licensingSelectReturnArgs = _importDals.LicensingDalForSql.am_Select(licensingSelectArgs);
                // Needs both an OK code and at least one returned record; otherwise the else
                // branch logs and throws, even though every child set has already been written.
                if (licensingSelectReturnArgs.ap_ReturnCode == "OK" && licensingSelectReturnArgs.ap_OutputRecords.Count > 0)
                {
                    // Only the first returned record is used; the as cast gives null if that
                    // record is of another type.
                    AB_LicensingEntity licensingEntity = licensingSelectReturnArgs.ap_OutputRecords[0] as AB_LicensingEntity;

                    // Changes are accepted before the four version fields are copied and recorded
                    // after them; keep the assignments between these two calls.
                    licensingEntity.am_AcceptChanges();

                    // Copies the four data version parts from the imported licensing entity; for
                    // example imported values 3, 2, 150 and 0 replace the stored major, minor,
                    // build and revision.
                    licensingEntity.DataMajorVersion = flatAcceleratorSystem.ap_LicensingEntity.DataMajorVersion;
                    licensingEntity.DataMinorVersion = flatAcceleratorSystem.ap_LicensingEntity.DataMinorVersion;
                    licensingEntity.DataBuild = flatAcceleratorSystem.ap_LicensingEntity.DataBuild;
                    licensingEntity.DataRevision = flatAcceleratorSystem.ap_LicensingEntity.DataRevision;

                    licensingEntity.am_RecordAllChangedProperties();

                    AB_UpdateInputArgs<AB_LicensingEntity> licensingUpdateArgs = new AB_UpdateInputArgs<AB_LicensingEntity>(licensingEntity, "", "", "");
                    // The method continues to the init setting cleanup after this call without
                    // looking at the update's return code.
                    _importDals.LicensingDalForSql.am_Update(licensingUpdateArgs);
                }
                else
                {
                    // Reached when the select is not OK or returns no rows; the exception text is
                    // worded differently from the logged text.
                    AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, "Unable to find Licensing Entity in Import Database.");
                    throw new Exception("Unable to located Licensing Entity");
                }
            }

            // Remove the special init setting records.
            //
            AB_PermDeleteInputArgs<InitSettingEntity> initSettingPermDeleteArgs = new AB_PermDeleteInputArgs<InitSettingEntity>();
            // Runs for every system whenever no earlier step has thrown, deleting all init setting
            // records under the eight listed names; the delete args are created with no values of
            // their own.
            _importDals.InitSettingDalForSql.am_DeleteAllRecordsForGivenNames(initSettingPermDeleteArgs, new List<string>() { "FWBR", "FWRW", "FWSB", "FWFA", "FWRA", "FWSA", "FWSM", "FWSV"});
        }

        #endregion
    }
}
