/*
 * Builds and saves a per-user-group security tree over systems, applications, modules, command
 * groups and commands, backed by FrameworkAuthEntity authorization records.
 * GetRecordsForSecurityTreeview loads the group's records plus the active systems, applications,
 * modules, command groups and commands, then nests nodes level by level. Each node is paired with
 * a stored record through level, object type, key and parent authorization ID; a node with no
 * record gets defaults inherited from its parent. Command lists come from _GetCommands, which goes
 * from assignment references to command bars to command IDs through a cache shared for one tree
 * load. SaveSecurityTreeview walks the edited nodes through SaveEntity and SaveAppCommMod, issuing
 * inserts, updates and recursive deletes against per-call state, and writes the last-change marker
 * once at the end rather than after every write.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel.Activation;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.CommandBarElementsDataAccessLayer;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UserGroupsBusinessProcess;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.InitSettingDataAccessLayer;

namespace NORSAVAN.FrameworkAuthBusinessProcess
{
    /// <summary>
    /// This class implements FrameworkAuth Business Object Process.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class FrameworkAuthBP : AB_FrameworkBusinessObjectProcessBase<FrameworkAuthEntity>,
        IFrameworkAuthBPServiceContract
    {
        #region member variables
        /// <summary>
        /// Static fields are shared by every instance and every call. The assignment-ref BP, the
        /// command bar element DAL and the command BP are the three sources _GetCommands reads from
        /// whenever its cache is still empty.
        /// </summary>
        private static AssignmentRefBP _assignmentRefBP = new AssignmentRefBP();
        private static CommandBarElementsDALForSQL _commandBarElementsDAL = new CommandBarElementsDALForSQL();
        private static AB_IBusinessObjectProcessBaseServiceContract<AB_CommandEntity> _commandBP = AB_DependencyInjector.am_GetBpInstance<AB_CommandEntity>();
        /// <summary>
        /// While true, am_AfterInsertUpdateDelete skips writing the last-changed marker.
        /// SaveSecurityTreeview sets it for the whole run of per-node writes and then makes a
        /// single explicit call.
        /// </summary>
        private bool _SuspendUpdateToFWIN = false;
        #endregion

        #region Subclass override methods
        /// <summary>
        /// Names the service proxy type, the direct SQL DAL type and the service endpoint the base
        /// class uses to reach this entity's data access layer.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.FrameworkAuthBusinessProcess.ServiceProxy.FrameworkAuthDALServiceContractClient";
            ap_DirectAccessDalType = typeof(FrameworkAuthDALForSQL);
            ap_SvcName = "FrameworkAuthDAL.svc";
        }

        /// <summary>
        /// The shared DAL properties are set first and the override key after them, so every
        /// property is in place by the time the base class reads them.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// For the FWFA_COMMANDS view the category is set to the view name before delegating. A
        /// caller that sets only ap_View therefore gets the same category as one that sets
        /// ap_Category itself; all other views pass through unchanged.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWFA_COMMANDS":
                    inputArgs.ap_Category = inputArgs.ap_View;
                    break;
                default:
                    break;
            }

            return base.am_Select(inputArgs);
        }

        /// <summary>
        /// Called after Insert, Update, and Delete to record the last change of the security tables
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <param name="returnArgs"></param>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // Runs only for successful writes and only while no tree save is in progress. The five
            // table codes are marked as changed together, and any messages from that update are
            // appended to the caller's result.
            if (!_SuspendUpdateToFWIN && returnArgs.ap_IsSuccess)
            {
                AB_UpdateReturnArgs updatedTables = new InitSettingDALForSQL().am_UpdateLastChanged(
                    inputArgs, new List<string> { "FWFA", "FWBR", "FWSA", "FWSB", "FWSM" });
                if (updatedTables.ap_Messages != null && updatedTables.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(updatedTables.ap_Messages);
                }
            }
        }
        #endregion

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // INSERT_COMMAND inserts the request's input entity through am_Insert and passes
                // on only the return code and messages; the returned dictionary and record
                // collection are always empty. If the input entity is not a FrameworkAuthEntity,
                // the as cast hands null to the insert args.
                case "INSERT_COMMAND":
                     AB_InsertReturnArgs _args = am_Insert(new AB_InsertInputArgs<FrameworkAuthEntity>(InputArgs.ap_InputEntity as FrameworkAuthEntity).am_InitializeWith(InputArgs));
                    return new AB_ProcessRequestReturnArgs<FrameworkAuthEntity>(_args.ap_ReturnCode, _args.ap_Messages,
                                new Dictionary<string, AB_ProcessRequestReturnArg>(),
                                new ObservableCollection<FrameworkAuthEntity>());
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        /// <summary>
        /// A failed load below sets the return code to ER and the method keeps going. Any exception
        /// is caught at the end, including the one thrown when the level-1 *ALL system record is
        /// missing; the catch sets ER, adds the message and clears any partly built tree. The
        /// loaded authorization records are returned with the tree either way.
        /// </summary>
        public LoadSecurityTreeViewReturnArgs GetRecordsForSecurityTreeview(int userGroupId, int requestingSystemNumber)
        {
            // Object key used for every *ALL node at each level, in both the lookups and the nodes
            // created here.
            const string ALL = "*ALL";
            List<AB_Message> messages = new List<AB_Message>();
            string returnCode = "OK";
            ObservableCollection<FrameworkAuthEntity> frameworkAuthEntities = null;
            ObservableCollection<SecurityTreeEntity> treeNodes = null;
            // The cache is created once per call and passed by ref through _GetCommands.
            // Assignment refs, command bar elements and commands are therefore each selected at
            // most once per tree load, however many systems, applications and modules are visited.
            GetCommandsCache cache = new GetCommandsCache();
            // Get every FrameworkAuthEntity for the group.
            try
            {
                FrameworkAuthEntity filter = new FrameworkAuthEntity { GroupID = userGroupId, DeleteFlag = "A" };
                AB_Query query = filter.am_BuildDefaultQuery();
                // Only active records for this group are read, ordered by FWFALV and capped at
                // 9999 rows. Every node lookup below searches this one in-memory collection.
                query.am_AddOrderBy("FWFALV", Sequence.Asc);
                AB_SelectReturnArgs frameworkAuthLoadArgs = am_Select(new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.Get, filter, query, 9999, true));
                if (frameworkAuthLoadArgs.ap_ReturnCode != "OK")
                {
                    returnCode = "ER";
                    messages.AddRange(frameworkAuthLoadArgs.ap_Messages);
                }

                frameworkAuthEntities = frameworkAuthLoadArgs.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>;
                AB_SystemEntity systemFilter = new AB_SystemEntity() { SystemNumber = requestingSystemNumber, ActiveFlag = "A" };

                AB_SelectReturnArgs<AB_SystemEntity> systemsLoadArgs = AB_DependencyInjector.am_GetBpInstance<AB_SystemEntity>().am_SelectService(
                    new AB_SelectInputArgs<AB_SystemEntity>("FWSY_FWXR_ST", AB_SearchMethods.Get, systemFilter, systemFilter.am_BuildDefaultQuery(), Int32.MaxValue, true));
                if (systemsLoadArgs.ap_ReturnCode != "OK")
                {
                    returnCode = "ER";
                    messages.AddRange(systemsLoadArgs.ap_Messages);
                }

                var systems = systemsLoadArgs.ap_OutputRecords as ObservableCollection<AB_SystemEntity>;
                // isChangeable is applied only to the root *ALL Systems node when it is created
                // below.
                bool isChangeable = true;
                if (systemsLoadArgs.ap_RecordCount > systemsLoadArgs.ap_OutputRecords.Count)
                {
                    // Not all systems were loaded, entity could be breaking security
                    isChangeable = false;
                }

                // Applications are read through the DAL in FWSADPSQ order. They are copied into
                // AB_ApplicationEntity by matching property names so the tree loop can filter them
                // by SystemNumber.
                AB_IBusinessObjectDALBaseServiceContract<SystemApplicationEntity> systemApplicationDAL = AB_DependencyInjector.am_GetDalInstance<SystemApplicationEntity>();
                SystemApplicationEntity systemApplicationFilter = new SystemApplicationEntity { ActiveFlag = "A" };
                AB_Query systemApplicationQuery = new AB_Query();
                systemApplicationQuery.am_AddWhereClause(SystemApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
                systemApplicationQuery.am_AddOrderBy("FWSADPSQ", Sequence.Asc);

                AB_SelectReturnArgs<SystemApplicationEntity> systemApplicationsLoadArgs = systemApplicationDAL.am_SelectService(new AB_SelectInputArgs<SystemApplicationEntity>("FWAP", AB_SearchMethods.Get,
                    systemApplicationFilter, systemApplicationQuery, Int32.MaxValue, true));
                if (systemApplicationsLoadArgs.ap_ReturnCode != "OK")
                {
                    returnCode = "ER";
                    messages.AddRange(systemApplicationsLoadArgs.ap_Messages);
                }

                ObservableCollection<AB_ApplicationEntity> applications = new ObservableCollection<AB_ApplicationEntity>();

                // If a load failed and its output is not the expected collection type, the as cast
                // yields null and this loop throws; the catch turns that into an ER result with an
                // empty tree.
                foreach (SystemApplicationEntity systemApplication in systemApplicationsLoadArgs.ap_OutputRecords as ObservableCollection<SystemApplicationEntity>)
                {
                    applications.Add(systemApplication.am_CopyPropertiesWithCommonNames(typeof(AB_ApplicationEntity)) as AB_ApplicationEntity);
                }

                // Modules are selected with an empty view name and the last flag false. They are
                // read from ap_RecordSet rather than ap_OutputRecords before being copied into
                // AB_ModuleEntity.
                AB_IBusinessObjectDALBaseServiceContract<SystemAppModEntity> systemAppModDAL = AB_DependencyInjector.am_GetDalInstance<SystemAppModEntity>();
                SystemAppModEntity systemAppModFilter = new SystemAppModEntity() { ActiveFlag = "A" };
                AB_Query systemAppModQuery = systemAppModFilter.am_BuildDefaultQuery();
                systemAppModQuery.am_AddOrderBy("FWSMDPSQ", Sequence.Asc);
                AB_SelectReturnArgs<SystemAppModEntity> systemAppModsLoadArgs = systemAppModDAL.am_SelectService(new AB_SelectInputArgs<SystemAppModEntity>(string.Empty, AB_SearchMethods.Get,
                    systemAppModFilter, systemAppModQuery, Int32.MaxValue, false));
                if (systemAppModsLoadArgs.ap_ReturnCode != "OK")
                {
                    returnCode = "ER";
                    messages.AddRange(systemAppModsLoadArgs.ap_Messages);
                }

                ObservableCollection<AB_ModuleEntity> modules = new ObservableCollection<AB_ModuleEntity>();
                foreach (SystemAppModEntity systemAppMod in systemAppModsLoadArgs.ap_RecordSet)
                {
                    modules.Add(systemAppMod.am_CopyPropertiesWithCommonNames(typeof(AB_ModuleEntity)) as AB_ModuleEntity);
                }

                // Both collections start empty, so when no command groups load, the tree is still
                // built, just without group nodes.
                ObservableCollection<UserGroupsEntity> commandGroups = new ObservableCollection<UserGroupsEntity>();
                ObservableCollection<FrameworkAuthEntity> commandGroupCommands = new ObservableCollection<FrameworkAuthEntity>();

                UserGroupsEntity groupEntity = new UserGroupsEntity() { ActiveFlag = "A" };
                // Command groups are the active user groups returned by the FWUGV01_COMMAND view.
                AB_SelectReturnArgs commandGroupsLoadArgs = new UserGroupsBP().am_Select(new AB_SelectInputArgs<UserGroupsEntity>("FWUGV01_COMMAND", AB_SearchMethods.Get,
                    groupEntity, groupEntity.am_BuildDefaultQuery(), Int32.MaxValue, true));
                if (commandGroupsLoadArgs.ap_IsSuccess)
                {
                    commandGroups = commandGroupsLoadArgs.ap_OutputRecords as ObservableCollection<UserGroupsEntity>;
                    if (commandGroups != null && commandGroups.Count > 0)
                    {
                        FrameworkAuthEntity commandGroupCommandFilter = new FrameworkAuthEntity() { ObjectType = "Command" };
                        AB_Query commandGroupCommandQuery = commandGroupCommandFilter.am_BuildDefaultQuery(AB_BuildQueryOptions.AddAllColumnsInOrder);

                        // The commands of all command groups are fetched in one query restricted
                        // by an IN clause over the group IDs; groups 5 and 7 give the clause value
                        // "(5,7)".
                        List<int?> groupIds = commandGroups.Select(cbe => cbe.GroupID).ToList();
                        string groupIdsString = string.Join(",", groupIds.Select(u => u.ToString()));
                        commandGroupCommandQuery.am_AddWhereClause("FWFAUGID", "IN", $"({groupIdsString})");

                        // The query uses view FWFA, which the am_Select override leaves alone, so
                        // the FWFA_COMMANDS category is set on the input args directly. A separate
                        // FrameworkAuthBP instance runs the select.
                        FrameworkAuthBP frameworkAuthBP = new FrameworkAuthBP();
                        AB_SelectInputArgs commandGroupCommandsLoadInputArgs = new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.Get, commandGroupCommandFilter, commandGroupCommandQuery, Int32.MaxValue, true);
                        commandGroupCommandsLoadInputArgs.ap_Category = "FWFA_COMMANDS";
                        var commandGroupCommandsLoadArgs = frameworkAuthBP.am_Select(commandGroupCommandsLoadInputArgs) as AB_SelectReturnArgs<FrameworkAuthEntity>;

                        if (commandGroupCommandsLoadArgs.ap_IsSuccess)
                        {
                            commandGroupCommands = commandGroupCommandsLoadArgs.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>;
                        }
                        else
                        {
                            returnCode = "ER";
                            messages.AddRange(commandGroupCommandsLoadArgs.ap_Messages);
                        }
                    }
                }
                else
                {
                    returnCode = "ER";
                    messages.AddRange(commandGroupsLoadArgs.ap_Messages);
                }

                // Create the root node of *ALL
                treeNodes = new ObservableCollection<SecurityTreeEntity>();
                // Levels used throughout: 1 is *ALL Systems, 2 a system, 3 *ALL Applications, 4 an
                // application, 5 *ALL Modules and 6 a module. Command nodes sit one and two levels
                // below whichever node owns them. This root record must exist with
                // ParentAuthorizationID 0, or the throw below aborts the whole load.
                var systemStarAllLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.FrameworkObjectKey == ALL && x.Level == 1 && x.ObjectType == "System" && x.ParentAuthorizationID == 0);
                SecurityTreeEntity systemStarAllNode = null;
                // The root is checked when its record says Include, and it is the only node that
                // receives isChangeable.
                systemStarAllNode = systemStarAllLoadArgs != null ? new SecurityTreeEntity(systemStarAllLoadArgs.AuthorizationID ?? 0, "*ALL Systems", "*ALL Systems", "System", ALL, 1, systemStarAllLoadArgs.IncludeExclude == "Include") { IsChangeable = isChangeable }
                    : throw new ApplicationException(string.Format("An error occurred while loading the security tree. The *ALL System node could not be found for UserGroup: {0}", userGroupId));

                foreach (AB_SystemEntity system in systems)
                {
                    // A system node is matched to a level-2 record by system number alone. Without
                    // one it has no authorization ID (Id 0) and starts unchecked.
                    var authEntityLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == 2 && x.FrameworkObjectKey == system.SystemNumber.ToString());
                    SecurityTreeEntity systemNode = null;
                    if (authEntityLoadArgs != null)
                    {
                        systemNode = new SecurityTreeEntity(authEntityLoadArgs.AuthorizationID ?? 0, system.SystemName, system.SystemDescription, "System", system.SystemNumber.ToString(), 2, authEntityLoadArgs.IncludeExclude == "Include") { Parent = systemStarAllNode, Number = system.SystemNumber };
                    }
                    else
                    {
                        systemNode = new SecurityTreeEntity(system.SystemName, system.SystemDescription, "System", system.SystemNumber.ToString(), 2, false) { Parent = systemStarAllNode, Number = system.SystemNumber };
                    }

                    if (userGroupId == 90000000)
                    {
                        // OSg Group should match Everything
                        systemNode.IsChecked = true;
                    }

                    // The *ALL Applications record is found through the system node's
                    // authorization ID. Without one, the node copies the system node's checked
                    // state, and that same state decides whether it can be changed.
                    var appEntityLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == 3 && x.ObjectType == "Application" && x.ParentAuthorizationID == systemNode.Id && x.FrameworkObjectKey == ALL);

                    SecurityTreeEntity appStarAllNode = null;
                    if (appEntityLoadArgs != null)
                    {
                        appStarAllNode = new SecurityTreeEntity(appEntityLoadArgs.AuthorizationID ?? 0, "*ALL Applications", "*ALL Applications", "Application", ALL, 3, appEntityLoadArgs.IncludeExclude == "Include", systemNode);
                    }
                    else
                    {
                        appStarAllNode = new SecurityTreeEntity("*ALL Applications", "*ALL Applications", "Application", ALL, 3, systemNode.IsChecked.GetValueOrDefault(), systemNode) { IsChangeable = systemNode.IsChecked.GetValueOrDefault(), OriginalIsChecked = systemNode.IsChecked.GetValueOrDefault() };
                    }

                    // These lists collect the commands shown under the system, the current
                    // application and the current module. allApplicationCommands is rebuilt for
                    // each application and allModuleCommands for each module.
                    List<AB_CommandEntity> allSystemCommands = new List<AB_CommandEntity>();
                    List<AB_CommandEntity> allApplicationCommands = new List<AB_CommandEntity>();
                    List<AB_CommandEntity> allModuleCommands = new List<AB_CommandEntity>();

                    // System-level commands come from the command bars assigned with reference
                    // type SYSTEM to this system number.
                    ObservableCollection<AB_CommandEntity> allSystemCommandsSelected = _GetCommands("SYSTEM", system.SystemNumber, messages, ref returnCode, ref cache);
                    allSystemCommands.Clear();
                    allSystemCommands.AddRange(allSystemCommandsSelected);

                    foreach (AB_ApplicationEntity app in applications.Where(x => x.SystemNumber == system.SystemNumber))
                    {
                        // An application is matched to a level-4 Application record keyed by
                        // application number whose parent is the *ALL Applications node's ID.
                        var moduleStarAllLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == 4 && x.FrameworkObjectKey == app.ApplicationNumber.ToString() && x.ObjectType == "Application" && x.ParentAuthorizationID == appStarAllNode.Id);
                        SecurityTreeEntity applicationNode = null;
                        if (moduleStarAllLoadArgs != null)
                        {
                            applicationNode = new SecurityTreeEntity(moduleStarAllLoadArgs.AuthorizationID ?? 0, app.ApplicationName, app.ApplicationDescription, "Application", app.ApplicationNumber.ToString(), 4, moduleStarAllLoadArgs.IncludeExclude == "Include", appStarAllNode) { Number = app.ApplicationNumber };
                        }
                        else
                        {
                            // Without a record, the node copies the *ALL Applications checked
                            // state but is changeable only if the system is checked. For example,
                            // a checked system whose *ALL Applications node holds an Exclude
                            // record gives an application that starts unchecked yet can be
                            // changed.
                            applicationNode = new SecurityTreeEntity(app.ApplicationName, app.ApplicationDescription, "Application", app.ApplicationNumber.ToString(), 4, appStarAllNode.IsChecked.GetValueOrDefault(), appStarAllNode) { IsChangeable = appStarAllNode.Parent.IsChecked.GetValueOrDefault(), OriginalIsChecked = appStarAllNode.IsChecked.GetValueOrDefault(), Number = app.ApplicationNumber };
                        }

                        // *ALL Modules is matched through the application node's ID. Without a
                        // record, it copies the application's checked state, and that state also
                        // decides whether it can be changed.
                        var moduleAppStarAllLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == 5 && x.ObjectType == "Module" && x.ParentAuthorizationID == applicationNode.Id && x.FrameworkObjectKey == ALL);

                        SecurityTreeEntity moduleStarAllNode = null;
                        if (moduleAppStarAllLoadArgs != null)
                        {
                            moduleStarAllNode = new SecurityTreeEntity(moduleAppStarAllLoadArgs.AuthorizationID ?? 0, "*ALL Modules", "*ALL Modules", "Module", ALL, 5, moduleAppStarAllLoadArgs.IncludeExclude == "Include", applicationNode);
                        }
                        else
                        {
                            moduleStarAllNode = new SecurityTreeEntity("*ALL Modules", "*ALL Modules", "Module", ALL, 5, applicationNode.IsChecked.GetValueOrDefault(), applicationNode) { IsChangeable = applicationNode.IsChecked.GetValueOrDefault(), OriginalIsChecked = applicationNode.IsChecked.GetValueOrDefault() };
                        }

                        applicationNode.Children.Add(moduleStarAllNode);

                        // The application list restarts from allSystemCommandsSelected, which
                        // holds only the system's own bar commands, and then adds the
                        // application-level commands it does not already contain.
                        ObservableCollection<AB_CommandEntity> allApplicationCommandsSelected = _GetCommands("APPLICATION", app.ApplicationNumber, messages, ref returnCode, ref cache);

                        allApplicationCommands.Clear();
                        allApplicationCommands.AddRange(allSystemCommandsSelected);

                        foreach (var item in allApplicationCommandsSelected.Where(c => !allApplicationCommands.Contains(c)))
                        {
                            allApplicationCommands.Add(item);
                        }

                        foreach (AB_ModuleEntity module in modules.Where(x => x.SystemNumber == system.SystemNumber && x.ApplicationNumber == app.ApplicationNumber))
                        {
                            // A module is matched to a level-6 Module record keyed by module
                            // number under the *ALL Modules node. Without one, both IsChangeable
                            // and OriginalIsChecked come from the application node's checked
                            // state.
                            var moduleFrameAuthEntityLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == 6 && x.ObjectType == "Module" && x.FrameworkObjectKey == module.ModuleNumber.ToString() && x.ParentAuthorizationID == moduleStarAllNode.Id);
                            SecurityTreeEntity modulePositionNode = null;
                            if (moduleFrameAuthEntityLoadArgs != null)
                            {
                                modulePositionNode = new SecurityTreeEntity(moduleFrameAuthEntityLoadArgs.AuthorizationID ?? 0, module.ModuleName, module.ModuleDescription, "Module", module.ModuleNumber.ToString(), 6, moduleFrameAuthEntityLoadArgs.IncludeExclude == "Include", moduleStarAllNode) { ShowInNavigatorForApp = module.ShowInNavigatorForApp, Number = module.ModuleNumber, ModuleType = module.ModuleType };
                            }
                            else
                            {
                                modulePositionNode = new SecurityTreeEntity(module.ModuleName, module.ModuleDescription, "Module", module.ModuleNumber.ToString(), 6, moduleStarAllNode.IsChecked.GetValueOrDefault(), moduleStarAllNode)
                                {
                                    IsChangeable = moduleStarAllNode.Parent.IsChecked.GetValueOrDefault(),
                                    OriginalIsChecked = moduleStarAllNode.Parent.IsChecked.GetValueOrDefault(),
                                    ShowInNavigatorForApp = module.ShowInNavigatorForApp,
                                    Number = module.ModuleNumber,
                                    ModuleType = module.ModuleType
                                };
                            }

                            moduleStarAllNode.Children.Add(modulePositionNode);
                            // Both flags are set on every pass; after the first module they are
                            // already true.
                            modulePositionNode.ChildrenLoaded = true;
                            moduleStarAllNode.ChildrenLoaded = true;

                            // Module commands are added to the system and application lists, and
                            // the system's and application's own commands are added to the
                            // module's list, with Contains skipping commands already present.
                            // Example: system bars give A, application bars give B, module bars
                            // give C. The module node then shows A, B, C, the application node A,
                            // B, C, and the system node A, C.
                            ObservableCollection<AB_CommandEntity> allModuleCommandsSelected = _GetCommands("MODULE", module.ModuleNumber, messages, ref returnCode, ref cache);

                            foreach (var item in allModuleCommandsSelected.Where(c => !allSystemCommands.Contains(c)))
                            {
                                allSystemCommands.Add(item);
                            }

                            foreach (var item in allModuleCommandsSelected.Where(c => !allApplicationCommands.Contains(c)))
                            {
                                allApplicationCommands.Add(item);
                            }

                            foreach (var item in allSystemCommandsSelected.Where(c => !allModuleCommandsSelected.Contains(c)))
                            {
                                allModuleCommandsSelected.Add(item);
                            }

                            foreach (var item in allApplicationCommandsSelected.Where(c => !allModuleCommandsSelected.Contains(c)))
                            {
                                allModuleCommandsSelected.Add(item);
                            }
                            // Sorting by CommandName sets the order of the module's command nodes.
                            // The application and system lists are sorted the same way once their
                            // loops finish.
                            allModuleCommands = allModuleCommandsSelected.OrderBy(x => x.CommandName).ToList();

                            _LoadCommandRecordsForSecurityTreeNode(modulePositionNode, allModuleCommands, commandGroups, commandGroupCommands, frameworkAuthEntities);
                        }

                        allApplicationCommands = allApplicationCommands.OrderBy(x => x.CommandName).ToList();
                        // The application's command nodes are built only after every one of its
                        // modules has added its commands to the list.
                        _LoadCommandRecordsForSecurityTreeNode(applicationNode, allApplicationCommands, commandGroups, commandGroupCommands, frameworkAuthEntities);
                        applicationNode.ChildrenLoaded = true;

                        appStarAllNode.Children.Add(applicationNode);
                        appStarAllNode.ChildrenLoaded = true;
                    }

                    // *ALL Applications is attached before the system's command nodes are built.
                    // The system's children therefore end up as *ALL Applications followed by *ALL
                    // Commands.
                    systemNode.Children.Add(appStarAllNode);
                    allSystemCommands = allSystemCommands.OrderBy(x => x.CommandName).ToList();
                    _LoadCommandRecordsForSecurityTreeNode(systemNode, allSystemCommands, commandGroups, commandGroupCommands, frameworkAuthEntities);

                    systemStarAllNode.Children.Add(systemNode);
                    systemStarAllNode.ChildrenLoaded = true;
                }

                // Set again here so the root is marked loaded even when no systems were returned
                // and the loop never ran.
                systemStarAllNode.ChildrenLoaded = true;
                treeNodes.Add(systemStarAllNode);
            }
            catch (Exception e)
            {
                returnCode = "ER";
                messages.Add(new AB_Message(e.Message.ToString()));
                // The null-conditional covers exceptions thrown before the tree collection was
                // created.
                treeNodes?.Clear();
            }

            return new LoadSecurityTreeViewReturnArgs(returnCode, messages, treeNodes, frameworkAuthEntities);
        }

        /// <summary>
        /// Assignment references are loaded once per cache: all active rows from view FWBRV06, with
        /// filtering off. A failed load caches an empty collection and reports no error, so every
        /// later lookup in that tree load finds no command bars.
        /// </summary>
        private static List<string> _GetCommandBarNumbers(string referenceType, int? referenceNumber, ref GetCommandsCache cache)
        {
            if (cache.AssignmentRefs == null)
            {
                using (new AB_LogicalOperationScope("AssignmentRef.am_Select"))
                {
                    var assignmentRefOperation = _assignmentRefBP.am_Select(new AB_SelectInputArgs<AssignmentRefEntity>(new AssignmentRefEntity
                    {
                        ActiveFlag = "A"
                    })
                    {
                        ap_Filter = false,
                        ap_View = "FWBRV06",
                        ap_MaxCount = Int32.MaxValue - 1
                    });
                    if (assignmentRefOperation.ap_IsSuccess)
                    {
                        cache.AssignmentRefs = assignmentRefOperation.ap_OutputRecords as ObservableCollection<AssignmentRefEntity>;
                    }
                    else
                    {
                        cache.AssignmentRefs = new ObservableCollection<AssignmentRefEntity>();
                    }
                }
            }

            // Matches on both reference type and number. Bar numbers are returned as strings
            // because _GetCommandBarElementsIDs compares against that form.
            var commandBarNumbers = cache.AssignmentRefs.Where(a => a.ReferenceType == referenceType && a.ReferenceNumber == referenceNumber).Select(a => a.CommandBarNumber.ToString()).ToList();
            return commandBarNumbers;
        }

        /// <summary>
        /// Command bar elements are loaded once per cache and follow the same rule of caching an
        /// empty collection on failure. Only elements with a bar number and a non-blank command ID
        /// are counted.
        /// </summary>
        private static List<string> _GetCommandBarElementsIDs(List<string> commandBarsToSelect, ref GetCommandsCache cache)
        {
            if (cache.CommandBarElements == null)
            {
                using (new AB_LogicalOperationScope("CommandBarElements.am_Select"))
                {
                    var commandBarElementsFilter = new AB_SelectInputArgs<AB_CommandBarElementEntity>(new AB_CommandBarElementEntity
                    {
                        ActiveFlag = "A"
                    })
                    {
                        ap_Filter = true,
                        ap_View = "FWBE",
                        ap_MaxCount = Int32.MaxValue - 1
                    };

                    AB_SelectReturnArgs commandBarElementsResult = _commandBarElementsDAL.am_Select(commandBarElementsFilter);
                    if (commandBarElementsResult.ap_IsSuccess)
                    {
                        cache.CommandBarElements = commandBarElementsResult.ap_OutputRecords as ObservableCollection<AB_CommandBarElementEntity>;
                    }
                    else
                    {
                        cache.CommandBarElements = new ObservableCollection<AB_CommandBarElementEntity>();
                    }
                }
            }

            // Each command ID appears once in the result, even when it sits on several of the
            // requested bars.
            var commandsToSelect = cache.CommandBarElements.Where(c => c.CommandBarNumber.HasValue
                   && !string.IsNullOrWhiteSpace(c.CommandID) &&
                    commandBarsToSelect.Contains(c.CommandBarNumber.Value.ToString())).
                    Select(c => c.CommandID).Distinct().ToList();
            return commandsToSelect;
        }

        /// <summary>
        /// Resolves the commands for one assigned object in three steps: bar numbers from
        /// assignment references, command IDs from those bars' elements, then commands from the
        /// cached command list. It returns an empty collection as soon as either earlier step finds
        /// nothing, so the command list is not loaded until some object actually has commands.
        /// </summary>
        private static ObservableCollection<AB_CommandEntity> _GetCommands(string referenceType, int? referenceNumber, List<AB_Message> messages, ref string returnCode, ref GetCommandsCache cache)
        {
            using (new AB_LogicalOperationScope($"_GetCommands: {referenceType} {referenceNumber}"))
            {
                var commandBarNumbers = _GetCommandBarNumbers(referenceType, referenceNumber, ref cache);

                if (!commandBarNumbers.IsAny())
                {
                    return new ObservableCollection<AB_CommandEntity>();
                }

                var commandToSelect = _GetCommandBarElementsIDs(commandBarNumbers, ref cache);

                if (!commandToSelect.IsAny())
                {
                    return new ObservableCollection<AB_CommandEntity>();
                }

                // Unlike the two earlier caches, a failed command load adds its messages and sets
                // the caller's return code to ER through the ref parameter. The empty cached
                // collection then makes every later call return nothing, with no retry.
                if (cache.Commands == null)
                {
                    using (new AB_LogicalOperationScope("Command.am_Select"))
                    {
                        var commandFilter = new AB_SelectInputArgs<AB_CommandEntity>(new AB_CommandEntity
                        {
                            ActiveFlag = "A"
                        })
                        {
                            ap_Filter = true,
                            ap_View = "FWCM",
                            ap_MaxCount = Int32.MaxValue - 1
                        };

                        commandFilter.ap_Query = commandFilter.ap_InputEntity.am_BuildDefaultQuery();
                        // Commands are cached in CommandName order, so each filtered result keeps
                        // that order.
                        commandFilter.ap_Query.am_AddOrderBy(AB_CommandEntity.CommandNameProperty, Sequence.Asc);

                        var commandOperation = _commandBP.am_SelectService(commandFilter);
                        if (commandOperation.ap_IsSuccess)
                        {
                            cache.Commands = commandOperation.ap_OutputRecords as ObservableCollection<AB_CommandEntity>;
                        }
                        else
                        {
                            cache.Commands = new ObservableCollection<AB_CommandEntity>();
                            messages.AddRange(commandOperation.ap_Messages);
                            returnCode = "ER";
                        }
                    }
                }

                // The module loop in GetRecordsForSecurityTreeview adds system and application
                // commands to the collection returned here.
                var commands = cache.Commands.Where(c => commandToSelect.Contains(c.CommandID)).am_ToObservable();
                return commands;
            }
        }

        // Load the Command Records.
        private void _LoadCommandRecordsForSecurityTreeNode(SecurityTreeEntity node, IEnumerable<AB_CommandEntity> commands, IEnumerable<UserGroupsEntity> commandGroups, IEnumerable<FrameworkAuthEntity> commandGroupCommands, IEnumerable<FrameworkAuthEntity> frameworkAuthEntities)
        {
            // Builds an *ALL Commands node one level below the given node, and below that a child
            // for each command group and each command. For a system node at level 2 this puts *ALL
            // Commands at level 3 and commands at level 4. Level 3 is shared with *ALL
            // Applications, so only ObjectType tells their records apart.
            SecurityTreeEntity commandStarAllNode;
            List<SecurityTreeEntity> commandGroupNodes = new List<SecurityTreeEntity>();
            FrameworkAuthEntity commandStarAllLoadArgs = null;
            // A node without a stored record has Id 0. The lookup is skipped in that case, so a
            // record stored under parent 0 cannot be picked up here.
            if (node.Id > 0)
            {
                commandStarAllLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.Level == node.Level + 1 && x.ObjectType == "Command" && x.ParentAuthorizationID == node.Id && x.FrameworkObjectKey == "*ALL");
            }
            if (commandStarAllLoadArgs != null)
            {
                commandStarAllNode = new SecurityTreeEntity(commandStarAllLoadArgs.AuthorizationID ?? 0, "*ALL Commands", "*ALL Commands", "Command", "*ALL", node.Level + 1, commandStarAllLoadArgs.IncludeExclude == "Include", node);
            }
            else
            {
                // Without a record, *ALL Commands copies the owning node's checked state, and that
                // state also decides whether it can be changed.
                commandStarAllNode = new SecurityTreeEntity("*ALL Commands", "*ALL Commands", "Command", "*ALL", node.Level + 1, node.IsChecked.GetValueOrDefault(), node) { IsChangeable = node.IsChecked.GetValueOrDefault(), OriginalIsChecked = node.IsChecked.GetValueOrDefault() };
            }
            // Every active command group gets a node. Groups with a stored Command Group record
            // are enabled, checked as that record says, and kept for the later
            // SetCommandsInCommandGroup call. All other groups are unchecked, unchangeable and
            // marked Disabled.
            foreach (var commandGroup in commandGroups)
            {
                var commandGroupLoadArgs = frameworkAuthEntities.FirstOrDefault(x => x.FrameworkObjectKey == commandGroup.GroupID.ToString() && x.Level == commandStarAllNode.Level + 1 && x.ObjectType == "Command Group" && x.ParentAuthorizationID == commandStarAllNode.Id);
                SecurityTreeEntity groupNode = null;
                if (commandGroupLoadArgs != null)
                {
                    groupNode = new SecurityTreeEntity(commandGroupLoadArgs.AuthorizationID ?? 0, commandGroup.Name, commandGroup.Description, "Command Group", commandGroup.ap_UniqueKey, commandStarAllNode.Level + 1, commandGroupLoadArgs.IncludeExclude == "Include", commandStarAllNode) { OriginalIncludeExclude = commandGroupLoadArgs.IncludeExclude, OriginalIsChecked = commandGroupLoadArgs.IncludeExclude == "Include", ShowDescription = false, IsEnabledCommandGroup = true };
                    commandGroupNodes.Add(groupNode);
                }
                else
                {
                    groupNode = new SecurityTreeEntity(commandGroup.Name, commandGroup.Description, "Command Group", commandGroup.ap_UniqueKey, commandStarAllNode.Level + 1, false, commandStarAllNode) { IsChangeable = false, OriginalIsChecked = false, ShowDescription = false, IsEnabledCommandGroup = false, OriginalIncludeExclude = "Disabled" };
                }
                // A group's member commands become read-only children with hidden checkboxes, two
                // levels below *ALL Commands. They are given *ALL Commands as their parent
                // argument but are placed in the group node's children.
                foreach (var commandInCommandGroup in commandGroupCommands.Where(commandGroupCommand => commandGroupCommand.GroupID == commandGroup.GroupID))
                {
                    SecurityTreeEntity commandInCommandGroupNode = new SecurityTreeEntity(commandInCommandGroup.CommandName, commandInCommandGroup.FrameworkObjectKey, "Command Group Command", commandInCommandGroup.FrameworkObjectKey, commandStarAllNode.Level + 2, commandStarAllNode.IsChecked.GetValueOrDefault(), commandStarAllNode)
                    {
                        IsChangeable = false,
                        OriginalIsChecked = false,
                        ShowDescription = true,
                        IsCheckHidden = true
                    };

                    groupNode.Children.Add(commandInCommandGroupNode);
                }
                commandStarAllNode.Children.Add(groupNode);
            }

            foreach (var command in commands)
            {
                // A command record is matched by command ID under the *ALL Commands node's ID.
                // Without one, the node copies the *ALL Commands checked state and is changeable
                // only if the owning node is checked.
                var filterEntity = frameworkAuthEntities.FirstOrDefault(x => x.FrameworkObjectKey == command.CommandID && x.Level == commandStarAllNode.Level + 1 && x.ObjectType == "Command" && x.ParentAuthorizationID == commandStarAllNode.Id);
                SecurityTreeEntity commandNode = null;
                if (filterEntity != null)
                {
                    commandNode = new SecurityTreeEntity(filterEntity.AuthorizationID ?? 0, command.CommandName, command.CommandID, "Command", command.CommandID, commandStarAllNode.Level + 1, filterEntity.IncludeExclude == "Include", commandStarAllNode) { ShowDescription = true };
                }
                else
                {
                    commandNode = new SecurityTreeEntity(command.CommandName, command.CommandID, "Command", command.CommandID, commandStarAllNode.Level + 1, commandStarAllNode.IsChecked.GetValueOrDefault(), commandStarAllNode) { IsChangeable = commandStarAllNode.Parent.IsChecked.GetValueOrDefault(), OriginalIsChecked = commandStarAllNode.IsChecked.GetValueOrDefault(), ShowDescription = true };
                }

                commandStarAllNode.Children.Add(commandNode);
            }

            commandStarAllNode.ChildrenLoaded = true;

            // *ALL Commands is attached to its owner only after all its children exist. The
            // enabled groups and ProcessTreeDependencies then run last, over the finished subtree.
            node.Children.Add(commandStarAllNode);
            node.ChildrenLoaded = true;

            foreach (var groupNode in commandGroupNodes)
            {
                groupNode.SetCommandsInCommandGroup(true);
            }
            commandStarAllNode.ProcessTreeDependencies();
        }

        /// <summary>
        /// Resets the per-save state, writes each edited top node through SaveEntity, then writes
        /// the last-change marker once. A failure in one node does not stop the loop, because
        /// SaveEntity turns it into a message, and any message makes the result ER. The incoming
        /// records are copied into a list so that inserts can add new records to it for later ID
        /// lookups.
        /// </summary>
        public SaveSecurityTreeViewReturnArgs SaveSecurityTreeview(SaveSecurityTreeViewInputArgs inputArgs)
        {
            UserGroupId = inputArgs.UserGroupId;
            _FrameworkAuthEntities = inputArgs.FrameworkAuthEntities.ToList();
            _FrameworkAuthEntitiesToDelete = new List<FrameworkAuthEntity>();
            _NewSystem = false;
            _SaveMessages = new List<AB_Message>();
            // While set, the per-record writes skip the marker update; clearing it before the
            // explicit call below lets that call pass its flag check.
            _SuspendUpdateToFWIN = true;

            foreach (var entity in inputArgs.EntitiesToSave)
            {
                SaveEntity(entity);
            }

            _SuspendUpdateToFWIN = false;

            am_AfterInsertUpdateDelete(inputArgs, new AB_ReturnArgsBase());

            return new SaveSecurityTreeViewReturnArgs(_SaveMessages.Count > 0 ? "ER" : "OK", _SaveMessages);
        }

        /// <summary>
        /// Set once any new system record is inserted, and cleared only when the next save starts.
        /// While set, unchanged Application and Module nodes, and the children of *ALL nodes, are
        /// not visited.
        /// </summary>
        private bool _NewSystem { get; set; }

        /// <summary>
        /// Holds one message for each node whose save threw; its count decides the save's return
        /// code.
        /// </summary>
        private List<AB_Message> _SaveMessages { get; set; }

        /// <summary>
        /// Group ID written on every record inserted during the current save.
        /// </summary>
        private int? UserGroupId { get; set; }

        /// <summary>
        /// Working copy of the group's records, searched by AuthorizationID and
        /// ParentAuthorizationID and extended by every insert. Deleted records stay in it.
        /// </summary>
        private List<FrameworkAuthEntity> _FrameworkAuthEntities { get; set; }

        /// <summary>
        /// Every record passed to DeleteRecord is added here before the delete's return code is
        /// checked.
        /// </summary>
        private List<FrameworkAuthEntity> _FrameworkAuthEntitiesToDelete { get; set; }

        /// <summary>
        /// Saves one node and, depending on its type and state, its children. Exceptions are logged
        /// and turned into a save message here, so a failure ends only the rest of this node's
        /// subtree and the caller moves on to the next sibling.
        /// </summary>
        private void SaveEntity(SecurityTreeEntity entity)
        {
            try
            {
                switch (entity.ObjectType)
                {
                    case "System":
                        // No record is written for the *ALL Systems node itself. A changed system
                        // that is now unchecked loses its record and every stored descendant; a
                        // changed checked system is updated, or inserted if it has no record.
                        if (entity.ObjectKey != "*ALL" && entity.IsChanged)
                        {
                            var frameworkAuthEntity = _GetEntityFromAuthEntities(entity);
                            if (!entity.IsChecked.GetValueOrDefault())
                            {
                                if (frameworkAuthEntity != null)
                                {
                                    DeleteAllRecords(entity, frameworkAuthEntity);
                                }
                            }
                            else
                            {
                                if (frameworkAuthEntity != null)
                                {
                                    UpdateRecord(entity, frameworkAuthEntity);
                                }
                                else
                                {
                                    InsertRecord(entity);
                                    _NewSystem = true;
                                }
                            }
                        }

                        // Children are visited under *ALL Systems and under checked systems only,
                        // so nothing below an unchecked system is written.
                        if (entity.ObjectKey == "*ALL" || entity.IsChecked.GetValueOrDefault())
                        {
                            foreach (var child in entity.Children)
                            {
                                SaveEntity(child);
                            }
                        }
                        break;
                    case "Application":
                    case "Module":
                        // Application and Module nodes are written when edited or when their
                        // checked state differs from their parent's. Otherwise only their children
                        // are visited, and not even those once a new system has been inserted in
                        // this save.
                        if (entity.IsChanged || entity.Parent.IsChecked != entity.IsChecked)
                        {
                            SaveAppCommMod(entity);
                        }
                        else if (!_NewSystem)
                        {
                            foreach (var child in entity.Children)
                            {
                                SaveEntity(child);
                            }
                        }
                        break;
                    case "Command":
                        // Command nodes follow the same rule, except that an unchanged command
                        // always has its children visited.
                        if (entity.IsChanged || entity.IsChecked != entity.Parent.IsChecked)
                        {
                            SaveAppCommMod(entity);
                        }
                        else
                        {
                            foreach (var child in entity.Children)
                            {
                                SaveEntity(child);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, $"Error occurred while saving security tree: {exception.ToString()}");
                _SaveMessages.Add(new AB_Message(exception.Message));
            }
        }

        /// <summary>
        /// Writes an Application, Module or Command node. *ALL nodes are updated if they have a
        /// record, or inserted only under a checked parent; their children are then saved unless a
        /// new system was inserted. Other nodes always end up with a record: unchecked ones get
        /// Exclude after their stored descendants are deleted, and checked ones get Include before
        /// their children are saved.
        /// </summary>
        private void SaveAppCommMod(SecurityTreeEntity entity)
        {
            bool isAll = entity.ObjectKey == "*ALL";
            // Id 0 means the node has no stored record yet, so no lookup is made.
            var frameworkAuthEntity = entity.Id > 0 ? _FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id) : null;
            if (isAll)
            {
                if (frameworkAuthEntity != null)
                {
                    UpdateRecord(entity, frameworkAuthEntity);
                }
                else if (entity.Parent.IsChecked.GetValueOrDefault())
                {
                    InsertRecord(entity);
                }

                if (!_NewSystem)
                {
                    foreach (var child in entity.Children)
                    {
                        SaveEntity(child);
                    }
                }
            }
            else
            {
                if (!entity.IsChecked.GetValueOrDefault())
                {
                    if (frameworkAuthEntity != null)
                    {
                        DeleteChildren(entity, true);
                        UpdateRecord(entity, frameworkAuthEntity);
                    }
                    else
                    {
                        InsertRecord(entity);
                    }
                }
                else
                {
                    if (frameworkAuthEntity != null)
                    {
                        UpdateRecord(entity, frameworkAuthEntity);
                    }
                    else
                    {
                        InsertRecord(entity);
                    }
                    foreach (var child in entity.Children)
                    {
                        SaveEntity(child);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a record after all of its descendants. With a tree node, descendants are found
        /// through the node's Id and the child nodes get their Ids reset; with null, the walk
        /// follows only the stored records' parent IDs.
        /// </summary>
        private void DeleteAllRecords(SecurityTreeEntity entity, FrameworkAuthEntity faEntity)
        {
            if (entity == null)
            {
                DeleteChildren(faEntity, true);
            }
            else
            {
                DeleteChildren(entity, true);
            }
            DeleteRecord(faEntity);
        }

        /// <summary>
        /// For each stored record whose parent is this node, the child node with the same ID is
        /// passed to DeleteAllRecords. A record with no matching child node arrives as null and is
        /// walked by record alone. Afterwards every child node's Id is set to 0, so later inserts
        /// under this node create fresh records.
        /// </summary>
        private void DeleteChildren(SecurityTreeEntity parent, bool traverse)
        {
            var parentChildren = _FrameworkAuthEntities.Where(o => o.ParentAuthorizationID == parent.Id).ToArray();
            for (int i = 0; i < parentChildren.Length; i++)
            {
                var test = parentChildren[i];
                if (traverse)
                {
                    DeleteAllRecords(parent.Children.FirstOrDefault(o => o.Id == test.AuthorizationID), test);
                }
                else
                {
                    DeleteRecord(test);
                }
            }
            parent.Children.ForEach(o => o.Id = 0);
        }

        /// <summary>
        /// Record-only form of the same walk, used when no tree node matches the record. The walk
        /// is depth first, so each record is deleted only after every record beneath it.
        /// </summary>
        private void DeleteChildren(FrameworkAuthEntity parent, bool traverse)
        {
            var parentChildren = _FrameworkAuthEntities.Where(o => o.ParentAuthorizationID == parent.AuthorizationID).ToArray();
            for (int i = 0; i < parentChildren.Length; i++)
            {
                var test = parentChildren[i];
                if (traverse)
                {
                    DeleteAllRecords(null, test);
                }
                else
                {
                    DeleteRecord(test);
                }
            }
        }

        /// <summary>
        /// Permanently deletes one record and logs the return code. If the code is not OK it
        /// throws, with each message text followed by "|||" in the exception text; SaveEntity
        /// catches the throw.
        /// </summary>
        private void DeleteRecord(FrameworkAuthEntity faEntity)
        {
            var delArgs = new AB_PermDeleteInputArgs<FrameworkAuthEntity>(faEntity);
            AB_PermDeleteReturnArgs deleteReturnArgs = this.am_Delete(delArgs);
            _FrameworkAuthEntitiesToDelete.Add(faEntity);
            AB_LoggerFactory.am_GetLogger().am_WriteLog("Unknown", AB_LogLevel.Info, "Delete return code " + deleteReturnArgs.ap_ReturnCode, MethodBase.GetCurrentMethod());
            if (deleteReturnArgs.ap_ReturnCode != "OK")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Error deleting record - Messages: ");
                foreach (AB_Message message in deleteReturnArgs.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }

                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Deletes the stored record behind a tree node when one is found by the node's Id; a node
        /// with no record is ignored.
        /// </summary>
        private void DeleteRecord(SecurityTreeEntity entity)
        {
            FrameworkAuthEntity frameworkAuthEntity = _GetEntityFromAuthEntities(entity);
            if (frameworkAuthEntity != null)
            {
                DeleteRecord(frameworkAuthEntity);
            }
        }

        private FrameworkAuthEntity _GetEntityFromAuthEntities(SecurityTreeEntity entity)
        {
            return _FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id);
        }

        /// <summary>
        /// The record object held in _FrameworkAuthEntities is changed in place to Include or
        /// Exclude, following the node's checked state, before the update. A non-OK result throws
        /// in the same way as DeleteRecord.
        /// </summary>
        private void UpdateRecord(SecurityTreeEntity node, FrameworkAuthEntity faEntity)
        {
            faEntity.IncludeExclude = node.IsChecked.GetValueOrDefault() ? "Include" : "Exclude";
            var updateArgs = new AB_UpdateInputArgs<FrameworkAuthEntity>(faEntity);
            AB_UpdateReturnArgs updateReturnArgs = this.am_Update(updateArgs);
            AB_LoggerFactory.am_GetLogger().am_WriteLog("Unknown", AB_LogLevel.Info, "Update return code " + updateReturnArgs.ap_ReturnCode, MethodBase.GetCurrentMethod());
            if (updateReturnArgs.ap_ReturnCode != "OK")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Error updating record - Messages: ");
                foreach (AB_Message message in updateReturnArgs.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }

                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Inserts a record for the node under its parent's ID. A parent with no ID is inserted
        /// first, recursively, so a chain of new nodes is written from the top down. For example,
        /// checking a module under an application and *ALL Modules node that have no records yet
        /// inserts those two first, provided *ALL Applications already has one.
        /// </summary>
        private void InsertRecord(SecurityTreeEntity node)
        {
            if (node.Parent.Id == 0)
            {
                // Insert the parent first since it has no id.
                InsertRecord(node.Parent);
            }
            // IncludeExclude follows the node's checked state, with null treated as unchecked.
            var faEntity = new FrameworkAuthEntity { ParentAuthorizationID = node.Parent.Id, GroupID = UserGroupId, Level = node.Level, ObjectType = node.ObjectType, FrameworkObjectKey = node.ObjectKey, IncludeExclude = (node.IsChecked ?? false) ? "Include" : "Exclude", DeleteFlag = "A", ap_RecordMode = AB_RecordMode.Insert };
            var insertInputArgs = new AB_InsertInputArgs<FrameworkAuthEntity>(faEntity) as AB_InsertInputArgs;
            AB_InsertReturnArgs<FrameworkAuthEntity> insertResult = (AB_InsertReturnArgs<FrameworkAuthEntity>)this.am_Insert(insertInputArgs);
            var newFaEntity = insertResult.ap_OutputEntity as FrameworkAuthEntity;
            // On success the new ID is copied onto the node, so its children insert under it, and
            // the record joins the working list so later ID lookups find it. A non-OK return code
            // then throws.
            if (newFaEntity != null)
            {
                node.Id = newFaEntity.AuthorizationID ?? 0;
                _FrameworkAuthEntities.Add(newFaEntity);
            }
            AB_LoggerFactory.am_GetLogger().am_WriteLog("Unknown", AB_LogLevel.Info, "Insert return code " + insertResult.ap_ReturnCode, MethodBase.GetCurrentMethod());
            if (insertResult.ap_ReturnCode != "OK")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Error inserting record - Messages: ");
                foreach (AB_Message message in insertResult.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }

                throw new Exception(sb.ToString());
            }
        }
    }
}
