/*
 * Builds the security-filtered view of a system's applications, modules and command bars from data
 * access objects. am_SelectAppsAndMods reads active applications and modules and keeps those that
 * pass the user's checks. It attaches each kept module's explorers and localized names, then nests
 * the module under its kept application. The command bar helpers are separate steps over bar
 * collections: merging system, application and module bars under replace rules, filtering by
 * client type, and pruning elements and bars the user may not use. am_SetDefaultAppForModule
 * writes the module's application number into the input args, and am_CheckCommandBarSecurity reads
 * that number for each command check. Security checks are bypassed when full security is off or
 * the user has all access.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    #region "Using Directives"

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.Base.Initialization;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    #endregion

    public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase
    {
        #region "Methods"

        /// <summary>
        /// This method returns Apps and Mods that are accessible to the given user based on Application and Module
        /// level security settings.
        /// </summary>
        public override AB_SelectAppsAndModsReturnArgs am_SelectAppsAndMods(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            // am_SelectFrameworkAuthorizationData is called for the user before any check in the
            // loops below runs. With full security off it is skipped, because no check is made.
            if (_enableFullSecurity)
            {
                am_SelectFrameworkAuthorizationData(InputArgs.ap_UserID);
            }
            // messageList and returnCode are never changed below. The result always reports OK
            // with no messages, even when nothing is found or a lookup fails.
            List<AB_Message> messageList = new List<AB_Message>();
            string returnCode = "OK";

            // Read once, so every admitted application and module gets the same BornOnTimeStamp
            // taken from the database.
            DateTime dbTimeStamp = this.ap_ApplicationsDal.am_GetCurrentDbDateAndTime();

            // Used as a search template on its set properties, so only active ("A") applications
            // of the requested system match.
            AB_ApplicationEntity appEntity = new AB_ApplicationEntity { SystemNumber = InputArgs.ap_SystemNumber, ActiveFlag = "A" };
            var appSearchResults = this.ap_ApplicationsDal.am_Select(new AB_SelectInputArgs<AB_ApplicationEntity>("FWAPV01SY", AB_SearchMethods.ByEntityProperties, appEntity, appEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.UseDefaultOrder))) as AB_SelectReturnArgs<AB_ApplicationEntity>;
            // Keyed by ApplicationNumber and holding only admitted applications. Modules are later
            // attached through it, and its values are the result. Dictionary.Add throws if two
            // admitted applications share a number.
            Dictionary<int, AB_ApplicationEntity> commaSepAppNumbers = new Dictionary<int, AB_ApplicationEntity>();
            // If the application search fails or finds no rows, modules are never queried and an
            // empty collection is returned.
            if (appSearchResults.ap_ReturnCode == "OK" && appSearchResults.ap_RecordCount > 0)
            {
                AB_ModuleEntity modEntity;
                AB_SelectReturnArgs<AB_ModuleEntity> modSearchResults;

                foreach (AB_ApplicationEntity appEntityItem in appSearchResults.ap_RecordSet)
                {
                    // The condition below short-circuits, so am_CheckApplicationSecurity is only
                    // called when full security is on and the user lacks all access.
                    AB_CheckApplicationSecurityInputArgs appSecurityArgs = new AB_CheckApplicationSecurityInputArgs { ap_ApplicationNumber = appEntityItem.ApplicationNumber, ap_UserID = InputArgs.ap_UserID, ap_SystemNumber = InputArgs.ap_SystemNumber };
                    //Below check is to include all the Applications for Authorized Users when Enable Full Security is False
                    if (!_enableFullSecurity || ap_AllAccess || (am_CheckApplicationSecurity(appSecurityArgs)).ap_SecurityPassed)
                    {
                        // Only admitted applications are stamped; the rest never reach the
                        // dictionary.
                        appEntityItem.BornOnTimeStamp = dbTimeStamp;
                        commaSepAppNumbers.Add(appEntityItem.ApplicationNumber, appEntityItem);
                    }
                }

                // Loads active modules of the whole system across all applications. A module whose
                // application was not admitted is dropped later at the dictionary lookup.
                modEntity = new AB_ModuleEntity { SystemNumber = InputArgs.ap_SystemNumber, ActiveFlag = "A" };
                modSearchResults = this.ap_ModuleDal.am_Select(new AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01SY", AB_SearchMethods.ByEntityProperties, modEntity, modEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.UseDefaultOrder))) as AB_SelectReturnArgs<AB_ModuleEntity>;

                if (modSearchResults.ap_ReturnCode == "OK" && modSearchResults.ap_RecordCount > 0)
                {
                    //Get all ModuleExplorers
                    AB_SelectInputArgs<AB_ModuleExplorerEntity> selectInputArgs = new AB_SelectInputArgs<AB_ModuleExplorerEntity>(new AB_ModuleExplorerEntity(), null, null, null);
                    selectInputArgs.ap_Query = selectInputArgs.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.UseDefaultOrder);
                    // Fetches explorers for all found modules in a single query, using an IN list
                    // of module numbers; for example, modules 3 and 7 give "(3,7)". Each module's
                    // explorers are then picked from this one result in memory rather than queried
                    // separately.
                    selectInputArgs.ap_Query.am_AddWhereClause(AB_ModuleExplorerEntity.ModuleNumberProperty.ap_PropertyName, "IN",  "(" + string.Join(",",(modSearchResults.ap_OutputRecords as ObservableCollection<AB_ModuleEntity>).Select(m => m.ModuleNumber)) + ")");
                    // The return code is checked per module below. If it is not OK, modules are
                    // still admitted but get no explorers assigned.
                    AB_SelectReturnArgs modExplorerSearchResults = this.ap_ModuleExplorerDal.am_Select(selectInputArgs);

                    foreach (AB_ModuleEntity modEntityItem in modSearchResults.ap_RecordSet)
                    {
                        // As with applications, am_CheckModuleSecurity is only called when full
                        // security is on and the user lacks all access.
                        AB_CheckModuleSecurityInputArgs modSecurityArgs = new AB_CheckModuleSecurityInputArgs { ap_ModuleNumber = modEntityItem.ModuleNumber, ap_ApplicationNumber = modEntityItem.ApplicationNumber, ap_SystemNumber = InputArgs.ap_SystemNumber, ap_UserID = InputArgs.ap_UserID };
                        //Below check is to include all the Modules for Authorized Users when Enable Full Security is False
                        if (!_enableFullSecurity || ap_AllAccess || (am_CheckModuleSecurity(modSecurityArgs)).ap_SecurityPassed)
                        {
                            if (modExplorerSearchResults.ap_ReturnCode == "OK")
                            {
                                // Copied to a local so the filter lambda below compares against
                                // this module's number.
                                var moduleNumber = modEntityItem.ModuleNumber;
                                if (modExplorerSearchResults.ap_OutputRecords != null)
                                {
                                    //Converting all old class names to new - temporary - earlier we have inserted old names in the data
                                    ObservableCollection<AB_ModuleExplorerEntity> moduleExplorers = (modExplorerSearchResults.ap_OutputRecords as ObservableCollection<AB_ModuleExplorerEntity>).Where(m => m.ModuleNumber == moduleNumber).am_ToObservable();
                                    foreach (AB_ModuleExplorerEntity moduleExplorer in moduleExplorers)
                                    {
                                        // The renames change the entity objects themselves, so
                                        // callers see the new ExplorerComponent value. Any value
                                        // other than the two listed stays as stored.
                                        if (moduleExplorer.ExplorerComponent == "SB_E")
                                        {
                                            moduleExplorer.ExplorerComponent = "AB_ModuleExplorerBase";
                                        }
                                        else if (moduleExplorer.ExplorerComponent == "SB_NLKEXP")
                                        {
                                            moduleExplorer.ExplorerComponent = "AB_DrabeVikExplorer";
                                        }
                                    }
                                    // Assigned only when the explorer query succeeded and returned
                                    // records; otherwise ModuleExplorers keeps whatever the entity
                                    // already held.
                                    modEntityItem.ModuleExplorers = moduleExplorers;
                                }
                            }
                            // The out argument reuses appEntity, replacing the search template
                            // with the admitted application. A module whose application was not
                            // admitted is skipped, even if it passed its own check.
                            if (commaSepAppNumbers.TryGetValue(modEntityItem.ApplicationNumber, out appEntity))
                            {
                                // Runs once per admitted module. An application is therefore
                                // localized as many times as it has admitted modules, and not at
                                // all when it has none. The key pairs the kind "APPLICATION" with
                                // the number as text, plus the requested culture.
                                am_SetMultilingualNameAndDesc(
                                    appEntity.ap_EntityInfo.ap_AllProperties[AB_ApplicationEntity.ApplicationDescriptionProperty.ap_PropertyName],
                                    appEntity.ap_EntityInfo.ap_AllProperties[AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName],
                                    appEntity,
                                    "APPLICATION",
                                    appEntity.ApplicationNumber.ToString(),
                                    InputArgs.ap_CultureInfoName);
                                // Same call for the module: its description and name property
                                // info, the kind "MODULE", its number as text and the requested
                                // culture.
                                am_SetMultilingualNameAndDesc(
                                   modEntityItem.ap_EntityInfo.ap_AllProperties[AB_ModuleEntity.ModuleDescriptionProperty.ap_PropertyName],
                                   modEntityItem.ap_EntityInfo.ap_AllProperties[AB_ModuleEntity.ModuleNameProperty.ap_PropertyName],
                                   modEntityItem,
                                   "MODULE",
                                   modEntityItem.ModuleNumber.ToString(),
                                   InputArgs.ap_CultureInfoName);
                                
                                modEntityItem.BornOnTimeStamp = dbTimeStamp;
                                // Nests the module under its application. The returned collection
                                // holds only applications, and modules are reached through
                                // Modules.
                                appEntity.Modules.Add(modEntityItem);
                            }
                        }
                    }
                }
            }

            // Returns the admitted applications from the dictionary values, including those with
            // no admitted modules.
            return new AB_SelectAppsAndModsReturnArgs(messageList, returnCode, new ObservableCollection<AB_ApplicationEntity>(commaSepAppNumbers.Values));
        }

        /// <summary>
        /// Looks up the active module by system and module number. When exactly one record comes
        /// back, its ApplicationNumber is written into InputArgs. am_CheckCommandBarSecurity reads
        /// InputArgs.ap_ApplicationNumber for every command check, so a caller that wants the
        /// module's own application there must call this first.
        /// </summary>
        protected virtual void am_SetDefaultAppForModule(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            AB_ModuleEntity mod = new AB_ModuleEntity { SystemNumber = InputArgs.ap_SystemNumber, ModuleNumber = InputArgs.ap_ModuleNumber, ActiveFlag = "A" };
            AB_SelectReturnArgs<AB_ModuleEntity> modSearchResults
                = this.ap_ModuleDal.am_Select(
                    new AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01SYMOD",
                    AB_SearchMethods.ByEntityProperties, mod, mod.am_BuildDefaultQuery(AB_BuildQueryOptions.UseDefaultOrder), 1)) as AB_SelectReturnArgs<AB_ModuleEntity>;

            // Zero records or a failed search leave ap_ApplicationNumber as the caller gave it.
            if (modSearchResults.ap_ReturnCode == "OK" && modSearchResults.ap_RecordCount == 1)
            {
                InputArgs.ap_ApplicationNumber = modSearchResults.ap_RecordSet[0].ApplicationNumber;
            }
        }

        /// <summary>
        /// Edits CommandBars and their element lists in place and returns nothing. With full
        /// security off or all access, nothing changes. Otherwise two passes run: the first drops
        /// denied elements and then bars left empty, the second trims separators.
        /// </summary>
        protected virtual void am_CheckCommandBarSecurity(ObservableCollection<AB_CommandBarEntity> CommandBars, AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            if (_enableFullSecurity && !ap_AllAccess)
            {
                // Removals are collected and applied after each loop, because removing from a
                // collection inside its own foreach would throw.
                List<AB_CommandBarEntity> CommandBarToRemove = new List<AB_CommandBarEntity>();

                foreach (AB_CommandBarEntity CommandBar in CommandBars)
                {
                    List<AB_CommandBarElementEntity> cmdBarElemToRemove = new List<AB_CommandBarElementEntity>();
                    foreach (AB_CommandBarElementEntity elem in CommandBar.CommandBarElements)
                    {
                        // Elements without a CommandID, such as separators, are never checked and
                        // survive this pass.
                        if (!string.IsNullOrEmpty(elem.CommandID))
                        {
                            //check security for the CommandID
                            AB_CheckCommandSecurityInputArgs checkCommandSecurityInputArgs = new AB_CheckCommandSecurityInputArgs();
                            // Every element is checked against the module and application numbers
                            // in InputArgs, not against any value on the bar itself.
                            checkCommandSecurityInputArgs.ap_ApplicationNumber = InputArgs.ap_ApplicationNumber;
                            checkCommandSecurityInputArgs.ap_Command = elem.CommandID;
                            checkCommandSecurityInputArgs.ap_ModuleNumber = InputArgs.ap_ModuleNumber;
                            checkCommandSecurityInputArgs.ap_SystemNumber = InputArgs.ap_SystemNumber;
                            checkCommandSecurityInputArgs.ap_UserID = InputArgs.ap_UserID;
                            AB_CheckCommandSecurityReturnArgs checkCommandSecurityOutputArgs = am_CheckCommandSecurity(checkCommandSecurityInputArgs);
                            if (!checkCommandSecurityOutputArgs.ap_SecurityPassed)
                            {
                                cmdBarElemToRemove.Add(elem); // Mark this element for removal
                            }

                        }
                    }
                    foreach (AB_CommandBarElementEntity indivElemToRemove in cmdBarElemToRemove)
                    {
                        CommandBar.CommandBarElements.Remove(indivElemToRemove);
                    }
                    // A bar emptied by this pass is removed, except one named "NLK Session
                    // Toolbar" (compared ignoring case), which is kept even when empty.
                    if (CommandBar.CommandBarElements.Count == 0 && !CommandBar.CommandBarName.Equals("NLK Session Toolbar", StringComparison.OrdinalIgnoreCase))
                    {
                        CommandBarToRemove.Add(CommandBar);
                    }
                }
                foreach (AB_CommandBarEntity removeCommandBar in CommandBarToRemove)
                {
                    CommandBars.Remove(removeCommandBar);
                }

                //remove all separator elements if two separator in a row.
                foreach (AB_CommandBarEntity CommandBar in CommandBars)
                {
                    // An element with an empty CommandName counts as a separator here. The
                    // empty-bar removal ran earlier, so a bar emptied by this pass is kept; for
                    // example, [sep, sep] loses both elements and stays as an empty bar.
                    List<AB_CommandBarElementEntity> cmdBarElemToRemove = new List<AB_CommandBarElementEntity>();

                    // Count stays fixed during the loop because removal is deferred. Trace for [A,
                    // sep, sep, B, sep]: index 1 is removed because the next element is a
                    // separator, and index 4 is removed because it is last, giving [A, sep, B]. A
                    // leading separator is never removed.
                    for (int elementLoop = 0; elementLoop != CommandBar.CommandBarElements.Count; elementLoop++)
                    {
                        // last element - only add if not a separator
                        if (elementLoop + 1 == CommandBar.CommandBarElements.Count)
                        {
                            if (string.IsNullOrEmpty(CommandBar.CommandBarElements[elementLoop].CommandName))
                            {
                                cmdBarElemToRemove.Add(CommandBar.CommandBarElements[elementLoop]);
                            }
                        }
                        else if (string.IsNullOrEmpty(CommandBar.CommandBarElements[elementLoop].CommandName)
                            && string.IsNullOrEmpty(CommandBar.CommandBarElements[elementLoop + 1].CommandName))
                        {
                            cmdBarElemToRemove.Add(CommandBar.CommandBarElements[elementLoop]);
                        }
                    }
                    foreach (AB_CommandBarElementEntity indivElemToRemove in cmdBarElemToRemove)
                    {
                        CommandBar.CommandBarElements.Remove(indivElemToRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new collection of the bars usable by the client type and leaves the input
        /// unchanged. "WPF" needs EnableForWPF, and "SL" or "WEB" need EnableForSilverlight; a null
        /// flag counts as false. The comparison is case-sensitive, so any other value, including
        /// null, keeps every bar.
        /// </summary>
        protected virtual ObservableCollection<AB_CommandBarEntity> am_CheckUIAvailability(ObservableCollection<AB_CommandBarEntity> commandBars, string clientType)
        {
            ObservableCollection<AB_CommandBarEntity> ccommandBars = new ObservableCollection<AB_CommandBarEntity>();
            foreach (AB_CommandBarEntity cmdBar in commandBars)
            {
                if (clientType == "WPF")
                {
                    if (!cmdBar.EnableForWPF.GetValueOrDefault())
                    {
                        continue;//cmdBar is not enabled for WPF - continue to the next cmdbar
                    }
                }
                if (clientType == "SL" || clientType == "WEB")
                {
                    if (!cmdBar.EnableForSilverlight.GetValueOrDefault())
                    {
                        continue;//cmdBar is not enabled for Silverlight - continue to the next cmdbar
                    }
                }
                ccommandBars.Add(cmdBar);
            }
            return ccommandBars;
        }



        /// <summary>
        /// Merges the bars of three levels by type (MENUBAR, TOOLBAR, POPUP); bars of any other
        /// type are dropped. A bar whose CommandBarReplaceFlag is true discards every lower-level
        /// bar of its type. Later bars of that type at the same level are then ignored. A null
        /// level list is skipped.
        /// </summary>
        protected virtual ObservableCollection<AB_CommandBarEntity> am_PopulateCmdBarCollectionsAndHandleOverridesForASingleLocation(
            ObservableCollection<AB_CommandBarEntity> allSysCmdBars,
            ObservableCollection<AB_CommandBarEntity> allAppCmdBars,
            ObservableCollection<AB_CommandBarEntity> allModCmdBars
            )
        {
            //holds the flag which will indicate that the list already had a ReplaceFlag == true so ignore all remaining entries
            bool AppCmdBarHasReplaceFlagSetToTrue = false;
            // There is one flag per type and level. Once a flag is set, later bars of that type at
            // that level are skipped.
            bool AppCmdMenuBarHasReplaceFlagSetToTrue = false;
            bool AppPopupBarHasReplaceFlagSetToTrue = false;

            bool ModCmdBarHasReplaceFlagSetToTrue = false;
            bool ModCmdMenuBarHasReplaceFlagSetToTrue = false;
            bool ModPopupBarHasReplaceFlagSetToTrue = false;

            //Create Command Bar (Toolbar) List Collections
            List<AB_CommandBarEntity> existingAppMenuBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> existingAppPopupBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> existingAppToolBar = new List<AB_CommandBarEntity>();
            // Application-level bars by type; a module-level replace clears these as well as the
            // system lists.
            List<AB_CommandBarEntity> appMenuBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> appPopupBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> appToolBar = new List<AB_CommandBarEntity>();

            // Module-level lists are never cleared, since no level sits above them.
            List<AB_CommandBarEntity> ModMenuBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> ModPopupBar = new List<AB_CommandBarEntity>();
            List<AB_CommandBarEntity> ModToolBar = new List<AB_CommandBarEntity>();

            // ********************************* System Level **************************************************
            //Split populated command bar entities into appropriate exiting collections
            if (allSysCmdBars != null)
            {
                // System bars are sorted by type with no replace check; they are what application
                // and module bars may replace.
                foreach (AB_CommandBarEntity commandBarEntity in allSysCmdBars)
                {
                    switch (commandBarEntity.CommandBarType)
                    {
                        case "MENUBAR":
                            existingAppMenuBar.Add(commandBarEntity);
                            break;
                        case "TOOLBAR":
                            existingAppToolBar.Add(commandBarEntity);
                            break;
                        case "POPUP":
                            existingAppPopupBar.Add(commandBarEntity);
                            break;
                    }
                }
            }

            // ******************************** Application Level **************************************************	
            //Split populated command bar entities into proper individual collections
            if (allAppCmdBars != null)
            {
                foreach (AB_CommandBarEntity AppCommandBarEntity in allAppCmdBars)
                {
                    switch (AppCommandBarEntity.CommandBarType)
                    {
                        case "MENUBAR":
                            if (!AppCmdMenuBarHasReplaceFlagSetToTrue)
                            {
                                // Only a flag equal to true replaces, and the replacing bar is
                                // itself kept.
                                if (AppCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    existingAppMenuBar.Clear();//Wipe out any entities currently in this collection
                                    AppCmdMenuBarHasReplaceFlagSetToTrue = true;
                                }
                                appMenuBar.Add(AppCommandBarEntity);
                            }
                            break;
                        case "TOOLBAR":
                            if (!AppCmdBarHasReplaceFlagSetToTrue)
                            {
                                // Trace for application toolbars [T1, T2 with replace, T3]: at T2
                                // the system toolbars are cleared and T2 is added. T1 stays,
                                // because only lower-level bars are cleared, and T3 is skipped.
                                if (AppCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    existingAppToolBar.Clear();//Wipe out any entities currently in this collection
                                    AppCmdBarHasReplaceFlagSetToTrue = true;
                                }
                                appToolBar.Add(AppCommandBarEntity);
                            }
                            break;
                        case "POPUP":
                            if (!AppPopupBarHasReplaceFlagSetToTrue)
                            {
                                if (AppCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    existingAppPopupBar.Clear();//Wipe out any entities currently in this collection
                                    AppPopupBarHasReplaceFlagSetToTrue = true;
                                }
                                appPopupBar.Add(AppCommandBarEntity);
                            }
                            break;
                    }
                }
            }

            // ******************************** Module Level **************************************************
            //Split populated command bar entities into proper individual collections
            if (allModCmdBars != null)
            {
                foreach (AB_CommandBarEntity ModCommandBarEntity in allModCmdBars)
                {
                    switch (ModCommandBarEntity.CommandBarType)
                    {
                        case "MENUBAR":
                            if (!ModCmdMenuBarHasReplaceFlagSetToTrue)
                            {
                                if (ModCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    // A module replace clears both the system and the application
                                    // bars of this type. Module bars of the same type added
                                    // earlier are kept.
                                    ModCmdMenuBarHasReplaceFlagSetToTrue = true;
                                    existingAppMenuBar.Clear();//Wipe out any entities currently in this collection
                                    appMenuBar.Clear();//Wipe out any entities currently in this collection
                                }
                                ModMenuBar.Add(ModCommandBarEntity);
                            }
                            break;
                        case "TOOLBAR":
                            if (!ModCmdBarHasReplaceFlagSetToTrue)
                            {
                                if (ModCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    // Same rule for toolbars: system and application toolbars are
                                    // cleared, earlier module toolbars stay, and later ones are
                                    // skipped.
                                    ModCmdBarHasReplaceFlagSetToTrue = true;
                                    existingAppToolBar.Clear();//Wipe out any entities currently in this collection
                                    appToolBar.Clear();//Wipe out any entities currently in this collection
                                }
                                ModToolBar.Add(ModCommandBarEntity);
                            }
                            break;
                        case "POPUP":
                            if (!ModPopupBarHasReplaceFlagSetToTrue)
                            {
                                if (ModCommandBarEntity.CommandBarReplaceFlag == true)
                                {
                                    // Same rule for popups: lower-level popups are cleared, while
                                    // earlier module popups stay.
                                    ModPopupBarHasReplaceFlagSetToTrue = true;
                                    existingAppPopupBar.Clear();//Wipe out any entities currently in this collection
                                    appPopupBar.Clear();//Wipe out any entities currently in this collection
                                }
                                ModPopupBar.Add(ModCommandBarEntity);
                            }
                            break;
                    }
                }
            }

            // ******************************** Merge to one collection **************************************************
            ObservableCollection<AB_CommandBarEntity> commandBars = new ObservableCollection<AB_CommandBarEntity>(existingAppToolBar);
            // Output is ordered by level, then by type within each level: system toolbars, menus
            // and popups, then application, then module. Each list keeps its input order.
            foreach (AB_CommandBarEntity commandBar in existingAppMenuBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in existingAppPopupBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in appToolBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in appMenuBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in appPopupBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in ModToolBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in ModMenuBar)
            {
                commandBars.Add(commandBar);
            }
            foreach (AB_CommandBarEntity commandBar in ModPopupBar)
            {
                commandBars.Add(commandBar);
            }
            // A new collection is returned. Only the local lists were cleared, so the three input
            // collections are not modified.
            return commandBars;
        }
        #endregion
    }
}
