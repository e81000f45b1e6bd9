/*
 * Builds the list of command bars one module should show to one user, with their elements loaded
 * and security applied. The public entry point finds or creates the user's CommandBarElementCache
 * in ap_FrameworkAuthCache and loads the user's authorization data. It then takes one of two
 * paths. The single-location path runs one query per reference level (system, application, module)
 * for one location. The all-locations path runs one query and sorts the rows into six location
 * groups. Either way, each group of bars is merged by
 * am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation, its elements are loaded into
 * the shared cache and security is checked, and the result is filtered by am_CheckUIAvailability
 * for the client type.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Runtime.Caching;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase
    {
        #region Method

        /// <summary>
        /// Reads active bars for the single location in InputArgs.ap_CommandBarLocation. It runs up
        /// to three queries with the same query name and "SelectLoc" marker, changing only
        /// ReferenceType and ReferenceNumber. The results go to the merge method in the order
        /// system, application, module.
        /// </summary>
        private AB_SelectModuleCommandBarsReturnArgs _SelectModuleCmdBarsForSingleLocation(AB_SelectModuleCommandBarsInputArgs InputArgs, ref CommandBarElementCache cache)
        {
            //  Set default application number if app number is 0 so that all command bar elements with system and module reference types are returned.
            if (InputArgs.ap_ApplicationNumber == 0)
            {
                // The application check below reads ap_ApplicationNumber again, so it sees
                // whatever this call leaves in InputArgs.
                am_SetDefaultAppForModule(InputArgs);
            }

            // The timestamp comes from the database clock, not the local machine, and is taken
            // before any bars are read. It is later handed to am_LoadCommandBarElements.
            DateTime InitializationDateTime = ap_CommandBarDal.am_GetCurrentDbDateAndTime();
            // The entity is the filter for the query. It matches the location, the system number,
            // reference type "SYSTEM" and active flag "A". The int.MaxValue limit means every
            // matching row is returned with no paging.
            AB_CommandBarEntity SysCmdBarEntity = new AB_CommandBarEntity() { ReferenceTypeExtension = InputArgs.ap_CommandBarLocation, ReferenceNumber = InputArgs.ap_SystemNumber, ReferenceType = "SYSTEM", ActiveFlag = "A" };
            ObservableCollection<AB_CommandBarEntity> SysBarCollection = (ap_CommandBarDal.am_Select(
                new AB_SelectInputArgs<AB_CommandBarEntity>("FWBCV01_SUB",
                                                            AB_SearchMethods.EQUAL,
                                                            SysCmdBarEntity,
                                                            SysCmdBarEntity.am_BuildDefaultQuery(), int.MaxValue, true) { ap_MiscellaneousInput = "SelectLoc" }
                ) as AB_SelectReturnArgs<AB_CommandBarEntity>).ap_RecordSet;

            // Stays null when the application number is still 0, and the merge call then gets null
            // for the application level.
            ObservableCollection<AB_CommandBarEntity> AppBarCollection = null;

            if (InputArgs.ap_ApplicationNumber != 0)
            {
                AB_CommandBarEntity AppCmdBarEntity = new AB_CommandBarEntity() { ReferenceTypeExtension = InputArgs.ap_CommandBarLocation, ReferenceNumber = InputArgs.ap_ApplicationNumber, ReferenceType = "APPLICATION", ActiveFlag = "A" };
                AppBarCollection = (ap_CommandBarDal.am_Select(
                    new AB_SelectInputArgs<AB_CommandBarEntity>("FWBCV01_SUB",
                                                                AB_SearchMethods.EQUAL,
                                                                AppCmdBarEntity,
                                                                AppCmdBarEntity.am_BuildDefaultQuery(), int.MaxValue, true) { ap_MiscellaneousInput = "SelectLoc" }
                ) as AB_SelectReturnArgs<AB_CommandBarEntity>).ap_RecordSet;
            }

            // Same query shape as the system read, but keyed by the module number and reference
            // type "MODULE".
            AB_CommandBarEntity ModCmdBarEntity = new AB_CommandBarEntity() { ReferenceTypeExtension = InputArgs.ap_CommandBarLocation, ReferenceNumber = InputArgs.ap_ModuleNumber, ReferenceType = "MODULE", ActiveFlag = "A" };
            ObservableCollection<AB_CommandBarEntity> ModBarCollection = (ap_CommandBarDal.am_Select(
                    new AB_SelectInputArgs<AB_CommandBarEntity>("FWBCV01_SUB",
                                                                AB_SearchMethods.EQUAL,
                                                                ModCmdBarEntity,
                                                                ModCmdBarEntity.am_BuildDefaultQuery(), int.MaxValue, true) { ap_MiscellaneousInput = "SelectLoc" }
                ) as AB_SelectReturnArgs<AB_CommandBarEntity>).ap_RecordSet;
            // Argument order matters: system bars first, then application, then module, which is
            // the level order the merge method receives.
            ObservableCollection<AB_CommandBarEntity> CommandBarCollection = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(SysBarCollection, AppBarCollection, ModBarCollection);

            // Loads elements for the merged bars under the requested location name, filling the
            // per-user cache passed in by reference.
            am_LoadCommandBarElements(CommandBarCollection, InitializationDateTime, InputArgs.ap_CommandBarLocation, InputArgs, ref cache);

            // Authorization data for the user is loaded right before the security check on the
            // merged collection.
            am_SelectFrameworkAuthorizationData(InputArgs.ap_UserID);

            am_CheckCommandBarSecurity(CommandBarCollection, InputArgs);

            // Returns no messages, return code "OK", and only the bars that am_CheckUIAvailability
            // keeps for the client type.
            return new AB_SelectModuleCommandBarsReturnArgs(new List<AB_Message>(), "OK", am_CheckUIAvailability(CommandBarCollection, InputArgs.ap_ClientType));
        }

        /// <summary>
        /// Fetches every location's bars in one stored query and splits them into six location
        /// groups of three levels each. The six groups go through the same merge, load and security
        /// steps as the single-location path, then are joined into one collection.
        /// </summary>
        private AB_SelectModuleCommandBarsReturnArgs _SelectModuleCommandBarsForAllLocations(AB_SelectModuleCommandBarsInputArgs InputArgs, ref CommandBarElementCache cache)
        {
            // Unlike the single-location path, the database timestamp is taken before the
            // application number is defaulted. The order has no effect on the value.
            DateTime InitializationDateTime = ap_CommandBarDal.am_GetCurrentDbDateAndTime();
            if (InputArgs.ap_ApplicationNumber == 0)
            {
                am_SetDefaultAppForModule(InputArgs);
            }

            // The empty entity and empty query carry no filter. The scope travels in
            // ap_MiscellaneousInput as "system,application,module"; for example system 3,
            // application 12 and module 45 give "3,12,45".
            AB_SelectReturnArgs<AB_CommandBarEntity> SelectReturnArgs = ap_CommandBarDal.am_Select(
                                new AB_SelectInputArgs<AB_CommandBarEntity>("FWBC_GetAllModCmdBars",
                                                                            AB_SearchMethods.EQUAL,
                                                                            new AB_CommandBarEntity(), //Just a dummy.
                                                                            new AB_Query(),
                                                                            Int32.MaxValue,
                                                                            false) { ap_MiscellaneousInput = InputArgs.ap_SystemNumber.ToString() + "," + InputArgs.ap_ApplicationNumber.ToString() + "," + InputArgs.ap_ModuleNumber.ToString() }
                                                                            ) as AB_SelectReturnArgs<AB_CommandBarEntity>;
            // On any return code other than "OK", the query's messages and code are passed
            // straight back with an empty collection, and nothing is loaded or checked.
            if (SelectReturnArgs.ap_ReturnCode != "OK")
                return new AB_SelectModuleCommandBarsReturnArgs(SelectReturnArgs.ap_Messages, SelectReturnArgs.ap_ReturnCode, new ObservableCollection<AB_CommandBarEntity>());

            // There are eighteen buckets: one system, application and module bucket for each of
            // the six location groups built below.
            ObservableCollection<AB_CommandBarEntity> SysBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SysAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SysModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      DetailSysBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      DetailAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      DetailModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchSysBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchSelectSysBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchSelectAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SearchSelectModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SubSysBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SubAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      SubModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      ModBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      ModAppBars = new ObservableCollection<AB_CommandBarEntity>(),
                                                      ModModBars = new ObservableCollection<AB_CommandBarEntity>();
            foreach (AB_CommandBarEntity AB in SelectReturnArgs.ap_RecordSet)
            {
                // Several raw locations share a group: BROWSER with SYSTEM, SEARCH with
                // SYSTEM_SEARCH_SELECT, and SUB-BROWSER with SUB-MODULE. Rows with any other
                // ReferenceTypeExtension match no case and are dropped.
                switch (AB.ReferenceTypeExtension)
                {
                    case "BROWSER":
                    case "SYSTEM":
                        _AddCmdBarToProperCollection(AB, SysBars, SysAppBars, SysModBars);
                        break;
                    case "DETAIL":
                        _AddCmdBarToProperCollection(AB, DetailSysBars, DetailAppBars, DetailModBars);
                        break;
                    case "SEARCH":
                    case "SYSTEM_SEARCH_SELECT":
                        _AddCmdBarToProperCollection(AB, SearchSysBars, SearchAppBars, SearchModBars);
                        break;
                    case "MODULE_SEARCH_SELECT":
                        _AddCmdBarToProperCollection(AB, SearchSelectSysBars, SearchSelectAppBars, SearchSelectModBars);
                        break;
                    case "SUB-BROWSER":
                    case "SUB-MODULE":
                        _AddCmdBarToProperCollection(AB, SubSysBars, SubAppBars, SubModBars);
                        break;
                    case "MODULE":
                        _AddCmdBarToProperCollection(AB, ModBars, ModAppBars, ModModBars);
                        break;
                }
            }

            // Each group is merged on its own, so bars from one location group never override bars
            // from another.
            ObservableCollection<AB_CommandBarEntity> SystemBarsForASingleLoation = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(SysBars, SysAppBars, SysModBars);
            ObservableCollection<AB_CommandBarEntity> DetailBarsForASingleLoation = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(DetailSysBars, DetailAppBars, DetailModBars);
            ObservableCollection<AB_CommandBarEntity> SearchBarsForASingleLoation = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(SearchSysBars, SearchAppBars, SearchModBars);
            ObservableCollection<AB_CommandBarEntity> SearchSelectBarsForASingleLoation = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(SearchSelectSysBars, SearchSelectAppBars, SearchSelectModBars);
            ObservableCollection<AB_CommandBarEntity> SubBarsForASingleLoation = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(SubSysBars, SubAppBars, SubModBars);
            ObservableCollection<AB_CommandBarEntity> ModuleCommandBars = am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(ModBars, ModAppBars, ModModBars);

            // Each group is loaded under one fixed location name. For example, a row stored as
            // BROWSER is loaded here as "SYSTEM", and a SUB-BROWSER row as "SUB-MODULE".
            am_LoadCommandBarElements(SystemBarsForASingleLoation, InitializationDateTime, "SYSTEM", InputArgs, ref cache);
            am_CheckCommandBarSecurity(SystemBarsForASingleLoation, InputArgs);

            am_LoadCommandBarElements(DetailBarsForASingleLoation, InitializationDateTime, "DETAIL", InputArgs, ref cache);
            am_CheckCommandBarSecurity(DetailBarsForASingleLoation, InputArgs);

            am_LoadCommandBarElements(SearchBarsForASingleLoation, InitializationDateTime, "SYSTEM_SEARCH_SELECT", InputArgs, ref cache);
            am_CheckCommandBarSecurity(SearchBarsForASingleLoation, InputArgs);

            am_LoadCommandBarElements(SearchSelectBarsForASingleLoation, InitializationDateTime, "MODULE_SEARCH_SELECT", InputArgs, ref cache);
            am_CheckCommandBarSecurity(SearchSelectBarsForASingleLoation, InputArgs);

            am_LoadCommandBarElements(SubBarsForASingleLoation, InitializationDateTime, "SUB-MODULE", InputArgs, ref cache);
            am_CheckCommandBarSecurity(SubBarsForASingleLoation, InputArgs);

            am_LoadCommandBarElements(ModuleCommandBars, InitializationDateTime, "MODULE", InputArgs, ref cache);
            am_CheckCommandBarSecurity(ModuleCommandBars, InputArgs);

            // Starts from a copy of the system group and appends the other groups in order:
            // detail, search, search-select, sub, module. The returned collection keeps that
            // order.
            ObservableCollection<AB_CommandBarEntity> CommitReadyCommandBars = new ObservableCollection<AB_CommandBarEntity>(SystemBarsForASingleLoation);
            DetailBarsForASingleLoation.ForEach(CommitReadyCommandBars.Add);
            SearchBarsForASingleLoation.ForEach(CommitReadyCommandBars.Add);
            SearchSelectBarsForASingleLoation.ForEach(CommitReadyCommandBars.Add);
            SubBarsForASingleLoation.ForEach(CommitReadyCommandBars.Add);
            ModuleCommandBars.ForEach(CommitReadyCommandBars.Add);

            return new AB_SelectModuleCommandBarsReturnArgs(new List<AB_Message>(), AB_ReturnCodes.OK.ToString(), am_CheckUIAvailability(CommitReadyCommandBars, InputArgs.ap_ClientType));
        }

        /// <summary>
        /// Puts one bar into the system, application or module bucket by its ReferenceType. The
        /// same entity instance is added, not a copy. A ReferenceType other than these three is
        /// silently ignored, so such a row never reaches the merge.
        /// </summary>
        private void _AddCmdBarToProperCollection(AB_CommandBarEntity CmdBarToAdd, ObservableCollection<AB_CommandBarEntity> SystemBars, ObservableCollection<AB_CommandBarEntity> AppBars, ObservableCollection<AB_CommandBarEntity> ModBars)
        {
            switch (CmdBarToAdd.ReferenceType)
            {
                case "SYSTEM":
                    SystemBars.Add(CmdBarToAdd);
                    break;
                case "MODULE":
                    ModBars.Add(CmdBarToAdd);
                    break;
                case "APPLICATION":
                    AppBars.Add(CmdBarToAdd);
                    break;
            }
        }

        /// <summary>
        /// The element cache is per user, stored under the key "CommandBarElementCache" with the
        /// user ID. When ap_FrameworkAuthCache is null, a new cache lives only for this call, so
        /// nothing carries over to the next request.
        /// </summary>
        public override AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBars(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {           
            CommandBarElementCache cache = null;

            if (ap_FrameworkAuthCache != null)
                cache = ap_FrameworkAuthCache.Get("CommandBarElementCache", InputArgs.ap_UserID) as CommandBarElementCache;

            // A missing entry gets a new empty cache, stored with the cache's own policy before
            // the loading calls below fill it.
            if (cache == null)
            {
                cache = new CommandBarElementCache();
                if (ap_FrameworkAuthCache != null)
                    ap_FrameworkAuthCache.Set("CommandBarElementCache", cache, ap_FrameworkAuthCache.am_GetPolicy(), InputArgs.ap_UserID);
            }
            
            // Authorization data is loaded before choosing a path, so it is ready for either
            // branch.
            am_SelectFrameworkAuthorizationData(InputArgs.ap_UserID);

            // ap_SelectCommandBarsForAllLocations picks the one-query, six-group path. Otherwise
            // only the location named in InputArgs.ap_CommandBarLocation is read.
            if (InputArgs.ap_SelectCommandBarsForAllLocations)
                return _SelectModuleCommandBarsForAllLocations(InputArgs, ref cache);
            
            return _SelectModuleCmdBarsForSingleLocation(InputArgs, ref cache);
        }        
        #endregion
    }
}
