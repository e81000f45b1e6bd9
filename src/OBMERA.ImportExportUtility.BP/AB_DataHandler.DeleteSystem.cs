/*
 * Permanently deletes one parsed accelerator system from the SQL store. It deletes the system row
 * first, then each non-empty related collection held by the AB_FlatAcceleratorSystem:
 * applications, modules, extensions, listings, command bar data, views and their columns,
 * components, commands, interfaces and option data. Each collection goes to its own DAL on
 * _importDals, mostly as one batch call per collection. Before each step the method sends a
 * progress text through _StatusUpdated. Each DAL result's messages go into a local list, and a
 * non-"OK" return code only pauses an attached debugger, so one failed step never stops the later
 * ones. A final block runs only for one system number and an older data version, and deletes rows
 * by query rather than from the parsed entities.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.AssignmentRefDataEntity;

namespace OBMERA.ImportExportUtility.BP
{
   //
   //==============================================================================================================================================================
   /// <summary>
   /// This business processing object is responsible for moving flat accelerator file to the database: Part 4.
   /// </summary>
   public partial class AB_DataHandler
   {
      //.
      //.........................................................................
      /// <summary>
      /// This method is responsible for deleting the given project if it exists.
      /// </summary>
      private void _deleteSystemIfExists(AB_FlatAcceleratorSystem flatAcceleratorSystem)
      {
         // Receives the ap_Messages of every DAL call below, in call order. The list stays local,
         // and the method returns nothing.
         List<AB_Message> messages = new List<AB_Message>();
         //
         const String DATA_MANAGEMENT_TOOL = "DATA_MANAGEMENT_TOOL";         

         // "{0} {1}" joins the fixed label and the system name with one space, so a system named
         // Alpha shows "Deleting System: Alpha". The same pattern is used for each later status
         // line.
         _StatusUpdated(String.Format("{0} {1}", "Deleting System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));


         //
         //-- System

         AB_PermDeleteInputArgs<AB_SystemEntity> permDeleteInputArgs = new AB_PermDeleteInputArgs<AB_SystemEntity>(flatAcceleratorSystem.ap_SystemEntity, "", "", "");
         // Each parameter dictionary holds one entry whose key and value are both
         // DATA_MANAGEMENT_TOOL. A fresh dictionary is built for every call instead of sharing one
         // instance.
         permDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
         // Deletes the single system entity through the system DAL. This runs before any of the
         // child collections below are removed.
         AB_PermDeleteReturnArgs permDeleteReturnArgs = _importDals.SystemMDalForSql.am_PermDeleteEntity(permDeleteInputArgs);

         messages.AddRange(permDeleteReturnArgs.ap_Messages);
         // A return code other than exactly "OK" only matters when a debugger is attached, where
         // Debugger.Break pauses execution. Without a debugger the failure is recorded only
         // through the messages already added, and the method moves on to the next step.
         if ((permDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


         //
         //-- Application

         if (flatAcceleratorSystem.ap_ApplicationEntities.Count > 0)
         {
            // The Count > 0 guard skips both the status text and the DAL call for an empty
            // collection. A null collection would throw a NullReferenceException at the Count
            // check, so the caller must supply non-null lists.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Applications for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // The whole application list goes into one batch delete request instead of one call
            // per entity.
            AB_BatchPermDeleteInputArgs<AB_ApplicationEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_ApplicationEntity>(flatAcceleratorSystem.ap_ApplicationEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // The result carries one return code for the whole batch, so the check below cannot
            // show which application failed.
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ApplicationMDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Module

         if (flatAcceleratorSystem.ap_ModuleEntities.Count > 0)
         {
            // Modules follow the same batch pattern, with the module DAL as the target.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Modules for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_ModuleEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_ModuleEntity>(flatAcceleratorSystem.ap_ModuleEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ModuleMDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Assembly Extension

         if (flatAcceleratorSystem.ap_AssemblyExtensionEntities.Count > 0)
         {
            // Assembly extensions are batch deleted through AssemblyExtensionForSql.
            _StatusUpdated(String.Format("{0} {1}", "Deleting .Net Extensions for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_AssemblyExtensionEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_AssemblyExtensionEntity>(flatAcceleratorSystem.ap_AssemblyExtensionEntities, "", "", "");
            // This request is sent with only the four constructor arguments; no parameter
            // dictionary is assigned to it.
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.AssemblyExtensionForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Listing

         if (flatAcceleratorSystem.ap_ListingEntities.Count > 0)
         {
            // Listings use the ListingEntity type from the NORSAVAN listing namespace instead of
            // an AB_ prefixed entity.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Listings for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<ListingEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<ListingEntity>(flatAcceleratorSystem.ap_ListingEntities, "", "", "");
            // As with the extensions, this batch request carries no parameter dictionary.
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ListingForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Command Bar Element

         if (flatAcceleratorSystem.ap_CommandBarElementEntities.Count > 0)
         {
            // Command bar elements are deleted here, before the command bars themselves further
            // down.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Command Bar Elements for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_CommandBarElementEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_CommandBarElementEntity>(flatAcceleratorSystem.ap_CommandBarElementEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.CommandBarElementsDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Command Bar Assignment Reference

         if (flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities.Count > 0)
         {
            // Command bar assignment references are stored as AssignmentRefEntity items and go to
            // AssignmentRefDalForSql.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Command Bar References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AssignmentRefEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AssignmentRefEntity>(flatAcceleratorSystem.ap_CommandBarAssignmentReferenceEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.AssignmentRefDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- View Reference

         if (flatAcceleratorSystem.ap_ViewReferences.Count > 0)
         {
            // View references are deleted before the views they belong to.
            _StatusUpdated(String.Format("{0} {1}", "Deleting View References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_ViewReferenceEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_ViewReferenceEntity>(flatAcceleratorSystem.ap_ViewReferences, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ViewReferencesDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- View

         if (flatAcceleratorSystem.ap_Views.Count > 0)
         {
            _StatusUpdated(String.Format("{0} {1}", "Deleting Views and View Columns for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            // The parsed view list is batch deleted first. The view columns are then removed view
            // by view in the loop below.
            AB_BatchPermDeleteInputArgs<AB_ModuleExplorerViewEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_ModuleExplorerViewEntity>(flatAcceleratorSystem.ap_Views, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ViewsDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            // This step does not check the return code of the view batch directly; the check sits
            // inside the loop.
            messages.AddRange(batchDeleteReturnArgs.ap_Messages);

            // Runs once per parsed view, so a system with three views makes three separate column
            // delete calls after the one batch call.
            foreach (AB_ModuleExplorerViewEntity moduleExplorerViewEntity in flatAcceleratorSystem.ap_Views)
            {
               // A probe entity with only ViewName assigned serves as the filter, so the delete is
               // aimed at columns of that view rather than at one known column row.
               AB_ViewColumnEntity viewColumnEntity = new AB_ViewColumnEntity() { ViewName = moduleExplorerViewEntity.ViewName };

               AB_PermDeleteInputArgs<AB_ViewColumnEntity> permDeleteInputArgs2 = new AB_PermDeleteInputArgs<AB_ViewColumnEntity>(viewColumnEntity, "", "", "");
               // am_BuildDefaultQuery with IncludeWhereClause turns the probe entity into the
               // query that is set as ap_Query on the delete request.
               permDeleteInputArgs2.ap_Query = viewColumnEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.IncludeWhereClause);
               permDeleteInputArgs2.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
               // A single perm delete call with a query; how many column rows it removes depends
               // on the query.
               AB_PermDeleteReturnArgs permDeleteReturnArgs2 = _importDals.ViewColumnsDalForSql.am_PermDeleteEntity(permDeleteInputArgs2);

               messages.AddRange(permDeleteReturnArgs2.ap_Messages);
               if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
            }
         }


         //
         //-- Command Bar

         if (flatAcceleratorSystem.ap_CommandBarEntities.Count > 0)
         {
            // Command bars are deleted after their elements and assignment references earlier in
            // the method.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Command Bars for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_CommandBarEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_CommandBarEntity>(flatAcceleratorSystem.ap_CommandBarEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.CommandBarDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Component

         if (flatAcceleratorSystem.ap_ComponentEntities.Count > 0)
         {
            // Components are batch deleted through ComponentDalForSql with the ComponentEntity
            // type from the NORSAVAN component namespace.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Components for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<ComponentEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<ComponentEntity>(flatAcceleratorSystem.ap_ComponentEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.ComponentDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Command

         if (flatAcceleratorSystem.ap_CommandEntities.Count > 0)
         {
            // Commands follow the same batch pattern with the command DAL.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Commands for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_CommandEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_CommandEntity>(flatAcceleratorSystem.ap_CommandEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.CommandDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- SB Interface

         if (flatAcceleratorSystem.ap_SBInterfaceEntities.Count > 0)
         {
            // Interface entities are held as AB_StandardBaseInterfaceEntity and deleted through
            // SbInterfaceDalForSql.
            _StatusUpdated(String.Format("{0} {1}", "Deleting SB Interfaces for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_StandardBaseInterfaceEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_StandardBaseInterfaceEntity>(flatAcceleratorSystem.ap_SBInterfaceEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.SbInterfaceDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Option Reference

         if (flatAcceleratorSystem.ap_OptionReferenceEntities.Count > 0)
         {
            // Option references are removed before the option groups, group option references,
            // options and option values that follow.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Option References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_OptionRefEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_OptionRefEntity>(flatAcceleratorSystem.ap_OptionReferenceEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.OptionRefDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Option Group

         if (flatAcceleratorSystem.ap_OptionGroupEntities.Count > 0)
         {
            // The option group collection holds AB_OptionTabEntity items and goes to
            // OptionTabDalForSql.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Option Groups for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_OptionTabEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_OptionTabEntity>(flatAcceleratorSystem.ap_OptionGroupEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.OptionTabDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Group Option Reference

         if (flatAcceleratorSystem.ap_GroupOptionReferenceEntities.Count > 0)
         {
            // Group option references are batch deleted through GroupOptionDalForSql.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Group Option References for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_GroupOptionEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_GroupOptionEntity>(flatAcceleratorSystem.ap_GroupOptionReferenceEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.GroupOptionDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Option

         if (flatAcceleratorSystem.ap_OptionEntities.Count > 0)
         {
            // Options are deleted after their references and groups above.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Options for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_OptionEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_OptionEntity>(flatAcceleratorSystem.ap_OptionEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.OptionDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- Option Value

         if (flatAcceleratorSystem.ap_OptionValueEntities.Count > 0)
         {
            // Option values are the last parsed collection removed; everything after this works
            // from queries, not from the parsed file.
            _StatusUpdated(String.Format("{0} {1}", "Deleting Option Values for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            AB_BatchPermDeleteInputArgs<AB_OptionValueEntity> batchDeleteInputArgs = new AB_BatchPermDeleteInputArgs<AB_OptionValueEntity>(flatAcceleratorSystem.ap_OptionValueEntities, "", "", "");
            batchDeleteInputArgs.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            AB_BatchPermDeleteReturnArgs batchDeleteReturnArgs = _importDals.OptionValueDalForSql.am_BatchPermDeleteEntity(batchDeleteInputArgs);

            messages.AddRange(batchDeleteReturnArgs.ap_Messages);
            if ((batchDeleteReturnArgs.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }


         //
         //-- compatibility for accelerator 4.3.0 and before

         if ((flatAcceleratorSystem.ap_SystemEntity.SystemNumber == 90000000) && (flatAcceleratorSystem.ap_LicensingEntity.DataMajorVersion <= 4) && (flatAcceleratorSystem.ap_LicensingEntity.DataMinorVersion <= 2))
         {
            // The enclosing condition requires system number 90000000 and checks the two version
            // parts separately: major must be at most 4 and minor at most 2. So data version 4.2
            // enters this block, while 4.3 and 3.3 both stay out because their minor part exceeds
            // 2. The block also reads ap_LicensingEntity, which must be non-null.
            _StatusUpdated(String.Format("{0} {1}", "Cleaning Data for System:", flatAcceleratorSystem.ap_SystemEntity.SystemName));

            //
            //-- the following is executed simply for compatibility with 4.3.0 and before

            AB_Query moduleExplorerQuery = new AB_Query();
            // This query filters only on SystemFlag equal to "F". It has no system number filter,
            // so it is not limited to the system being deleted.
            moduleExplorerQuery.am_AddWhereClause(AB_ModuleExplorerEntity.SystemFlagProperty.ap_PropertyName, "=", "F");

            // Built with the parameterless constructor, so the entity to delete comes from
            // ap_Query alone.
            AB_PermDeleteInputArgs<AB_ModuleExplorerEntity> permDeleteInputArgs3 = new AB_PermDeleteInputArgs<AB_ModuleExplorerEntity>();
            permDeleteInputArgs3.ap_Query = moduleExplorerQuery;
            permDeleteInputArgs3.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // Removes all module explorer rows that match the flag filter in one call.
            AB_PermDeleteReturnArgs permDeleteReturnArgs3 = _importDals.ModuleExplorerDalForSql.am_PermDeleteEntity(permDeleteInputArgs3);

            messages.AddRange(permDeleteReturnArgs3.ap_Messages);
            if ((permDeleteReturnArgs3.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


            //
            //----------

            AB_ModuleExplorerViewEntity moduleExplorerView = new AB_ModuleExplorerViewEntity() { SystemFlag = "F" };
            // The probe entity sets SystemFlag to "F", and the default query adds a where clause
            // from it before the view name exclusion is added on the next line.
            AB_Query moduleExplorerViewCondition = moduleExplorerView.am_BuildDefaultQuery(AB_BuildQueryOptions.IncludeWhereClause);
            moduleExplorerViewCondition.am_AddWhereClause(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, "!=", "FWRKV01");  //.Mods for Version 5.5.0 <Added condition to not delete view Workspace Module Index View>
            // The select uses MatchAny, passes Int32.MaxValue and true, and takes both the probe
            // entity and the built query. Its result is cast with "as"; if the DAL returns another
            // type, reading ap_RecordSet throws a NullReferenceException.
            AB_SelectInputArgs<AB_ModuleExplorerViewEntity> selectInputArgs = new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>("FWVW", AB_SearchMethods.MatchAny, moduleExplorerView, moduleExplorerViewCondition, Int32.MaxValue, true);

            // For each selected view, its columns and then its references are deleted by view
            // name. This runs before the views themselves are deleted below, while the selected
            // rows still exist.
            foreach (AB_ModuleExplorerViewEntity viewEntity in (_importDals.ViewsDalForSql.am_Select(selectInputArgs) as AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>).ap_RecordSet)
            {
               AB_Query viewColumnQuery = new AB_Query();
               // The column filter matches only on ViewName, so all column rows of that view
               // match, whatever their other fields hold.
               viewColumnQuery.am_AddWhereClause(AB_ViewColumnEntity.ViewNameProperty.ap_PropertyName, "=", viewEntity.ViewName);

               AB_PermDeleteInputArgs<AB_ViewColumnEntity> permDeleteInputArgs4 = new AB_PermDeleteInputArgs<AB_ViewColumnEntity>();
               permDeleteInputArgs4.ap_Query = viewColumnQuery;
               permDeleteInputArgs4.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
               // One perm delete per selected view; with five matching views there are five column
               // delete calls here.
               AB_PermDeleteReturnArgs permDeleteReturnArgs4 = _importDals.ViewColumnsDalForSql.am_PermDeleteEntity(permDeleteInputArgs4);

               messages.AddRange(permDeleteReturnArgs4.ap_Messages);
               if ((permDeleteReturnArgs4.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


               AB_Query viewReferenceQuery = new AB_Query();
               // View references are filtered the same way, by the view name of the current row.
               viewReferenceQuery.am_AddWhereClause(AB_ViewReferenceEntity.ViewNameProperty.ap_PropertyName, "=", viewEntity.ViewName);

               AB_PermDeleteInputArgs<AB_ViewReferenceEntity> permDeleteInputArgs5 = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>();
               permDeleteInputArgs5.ap_Query = viewReferenceQuery;
               permDeleteInputArgs5.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
               // Each failure is checked on its own return code, so a failed column delete does
               // not stop the matching reference delete.
               AB_PermDeleteReturnArgs permDeleteReturnArgs5 = _importDals.ViewReferencesDalForSql.am_PermDeleteEntity(permDeleteInputArgs5);

               messages.AddRange(permDeleteReturnArgs5.ap_Messages);
               if ((permDeleteReturnArgs5.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
            }


            //
            //-- the following is executed simply for compatibility with 4.3.0 and before

            AB_Query viewQuery = new AB_Query();
            // This query repeats the flag filter used for the select above, so it deletes the same
            // views whose columns and references were just removed.
            viewQuery.am_AddWhereClause(AB_ModuleExplorerViewEntity.SystemFlagProperty.ap_PropertyName, "=", "F");
            viewQuery.am_AddWhereClause(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, "!=", "FWRKV01");  //.Mods for Version 5.5.0 <Added condition to not delete view Workspace Module Index View>

            AB_PermDeleteInputArgs<AB_ModuleExplorerViewEntity> permDeleteInputArgs1 = new AB_PermDeleteInputArgs<AB_ModuleExplorerViewEntity>();
            permDeleteInputArgs1.ap_Query = viewQuery;
            permDeleteInputArgs1.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // The views are deleted only after the loop has removed their dependent columns and
            // references.
            AB_PermDeleteReturnArgs permDeleteReturnArgs1 = _importDals.ViewsDalForSql.am_PermDeleteEntity(permDeleteInputArgs1);

            messages.AddRange(permDeleteReturnArgs1.ap_Messages);
            if ((permDeleteReturnArgs1.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


            //
            //----------

            viewQuery = new AB_Query();
            // The reference query is rebuilt on the same variable. It now uses ViewReferenceEntity
            // property names and removes flagged references outside the excluded view name.
            viewQuery.am_AddWhereClause(AB_ViewReferenceEntity.SystemFlagProperty.ap_PropertyName, "=", "F");
            viewQuery.am_AddWhereClause(AB_ViewReferenceEntity.ViewNameProperty.ap_PropertyName, "!=", "FWRKV01");

            AB_PermDeleteInputArgs<AB_ViewReferenceEntity> permDeleteInputArgs2 = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>();
            permDeleteInputArgs2.ap_Query = viewQuery;
            permDeleteInputArgs2.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // Catches flagged view references that the per-view loop did not reach, because they
            // belong to views that were not selected.
            AB_PermDeleteReturnArgs permDeleteReturnArgs2 = _importDals.ViewReferencesDalForSql.am_PermDeleteEntity(permDeleteInputArgs2);

            messages.AddRange(permDeleteReturnArgs2.ap_Messages);
            if ((permDeleteReturnArgs2.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


            //.Mods for Version 5.5.0
            viewQuery = new AB_Query();
            // A new query again, combining SystemFlag "F" with the view name that the earlier
            // deletes exclude.
            viewQuery.am_AddWhereClause(AB_ViewReferenceEntity.SystemFlagProperty.ap_PropertyName, "=", "F");
            viewQuery.am_AddWhereClause(AB_ViewReferenceEntity.ViewNameProperty.ap_PropertyName, "=", "FWRKV01");
            // Adds one group of LIKE clauses on ReferenceExtension, passed with "OR". Each pattern
            // ends in "%", so in SQL each one matches values that begin with the given prefix.
            viewQuery.am_AddWhereClause("OR", new List<AB_QueryWhereClause>() { new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FY07%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FY14%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FY16%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FY20%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RY07%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RY14%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RY16%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RY20%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "Y06%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "Y07%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "Y0M%") });

            AB_PermDeleteInputArgs<AB_ViewReferenceEntity> permDeleteInputArgs8 = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>();
            permDeleteInputArgs8.ap_Query = viewQuery;
            permDeleteInputArgs8.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // This call removes matching references of the view that the earlier steps left alone,
            // depending on how the query combines the flag, the name and the OR group.
            AB_PermDeleteReturnArgs permDeleteReturnArgs8 = _importDals.ViewReferencesDalForSql.am_PermDeleteEntity(permDeleteInputArgs8);

            messages.AddRange(permDeleteReturnArgs8.ap_Messages);
            if ((permDeleteReturnArgs8.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


            //.Mods for Version 5.5.0
            //.1.
            viewQuery = new AB_Query();
            // Unlike the previous query this one has no SystemFlag filter, so it can also match
            // references whose flag is not "F".
            viewQuery.am_AddWhereClause(AB_ViewReferenceEntity.ViewNameProperty.ap_PropertyName, "=", "FWRKV01");
            // A second OR group of prefix patterns on ReferenceExtension. It applies to the same
            // view name and uses the same "%" suffix matching as the group above.
            viewQuery.am_AddWhereClause("OR", new List<AB_QueryWhereClause>() { new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "PAIT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "PAMB%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "PAOH%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "PAOI%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "YD1C%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "YD1I%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "YD1O%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "YD1P%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "YD1S%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FDEPT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FPSLM%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FPSLS%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FSECT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "FSKLT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RDEPT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RPSLM%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RPSLS%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RSECT%"), new AB_QueryWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "LIKE", "RSKLT%") });

            AB_PermDeleteInputArgs<AB_ViewReferenceEntity> permDeleteInputArgs6 = new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>();
            permDeleteInputArgs6.ap_Query = viewQuery;
            permDeleteInputArgs6.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // Deletes these references in one query-based call through the view reference DAL.
            AB_PermDeleteReturnArgs permDeleteReturnArgs6 = _importDals.ViewReferencesDalForSql.am_PermDeleteEntity(permDeleteInputArgs6);

            messages.AddRange(permDeleteReturnArgs6.ap_Messages);
            if ((permDeleteReturnArgs6.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }


            //.Mods for Version 5.5.0
            //.2.
            AB_Query sbInterfaceQuery = new AB_Query();
            // Filters interface rows by ModuleNumber equal to "90000265". The value is passed as a
            // string, not as a number.
            sbInterfaceQuery.am_AddWhereClause(AB_StandardBaseInterfaceEntity.ModuleNumberProperty.ap_PropertyName, "=", "90000265");

            AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity> permDeleteInputArgs7 = new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity>();
            permDeleteInputArgs7.ap_Query = sbInterfaceQuery;
            permDeleteInputArgs7.ap_MiscellaneousInputParameters = new Dictionary<String, String>() { { DATA_MANAGEMENT_TOOL, DATA_MANAGEMENT_TOOL } };
            // This is the last delete in the block; like the earlier ones it is query-based and
            // not limited to the parsed interface list.
            AB_PermDeleteReturnArgs permDeleteReturnArgs7 = _importDals.SbInterfaceDalForSql.am_PermDeleteEntity(permDeleteInputArgs7);

            messages.AddRange(permDeleteReturnArgs7.ap_Messages);
            // A failure here, as everywhere else in the method, only pauses an attached debugger;
            // the method then returns with no result and does not throw.
            if ((permDeleteReturnArgs7.ap_ReturnCode != "OK") && (Debugger.IsAttached)) { Debugger.Break(); }
         }
      }
   }
}
