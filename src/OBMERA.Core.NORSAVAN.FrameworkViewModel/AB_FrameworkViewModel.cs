using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.NORSAVAN.FrameworkViewModel
{
    /// <summary>
    /// The client's view of the framework business process (AB_FrameworkDataBP): log-on, the system with its applications and
    /// modules, command bars, standard base interfaces, views, the task-pane records (history, hot lists, folders, favorites,
    /// attachments), user job log and record locks. The BP runs in process, or as the WCF service AB_FrameworkDataBP.svc of the
    /// Accelerator BP address when the Accelerator BP connection type is Service.
    /// The system entity, the navigator favorites and the job log of the session are static: one per client.
    /// Asynchronous calls run on the thread pool and raise their completed event on the caller's synchronization context.
    /// </summary>
    public partial class AB_FrameworkViewModel : IDisposable
    {
        #region Delegates
        public delegate void ad_ValidateUserCompletedHandler(AB_ValidateUserReturnArgs ReturnArgs);
        public delegate void ad_SelectAllModuleCompletedHandler(AB_SelectAllModuleInfoReturnArgs ReturnArgs);
        public delegate void ad_CommandBarsDelegate(AB_SelectModuleCommandBarsReturnArgs ReturnArgs);
        public delegate void ad_SbInterfaceDelegate(AB_SelectSbInterfaceReturnArgs ReturnArgs);
        public delegate void ad_SaveUserViewCompletedHandler(AB_SaveUserViewReturnArgs ReturnArgs);
        public delegate void ad_AcceleratorVersionCompletedHandler(AB_AcceleratorVersionReturnArgs ReturnArgs);
        public delegate void ad_NavigatorFavoritesChanged(AB_NavigatorItemEntity Favorite);
        public delegate void ad_RecentModuleAddedHandler(AB_ModuleEntity Module);
        #endregion Delegates

        #region Events
        public event ad_ValidateUserCompletedHandler ae_ValidateUserCompleted;
        public event ad_SelectAllModuleCompletedHandler ae_SelectAllModuleInfoCompleted;
        public event ad_CommandBarsDelegate ae_SelectCommandBarsCompleted;
        public event ad_SbInterfaceDelegate ae_SelectSbInterfaceCompleted;
        public event ad_SaveUserViewCompletedHandler ae_SaveUserViewCompleted;
        public event ad_AcceleratorVersionCompletedHandler ae_AcceleratorVersionCompleted;
        public event AB_ViewModel.ad_SelectCompletedDelegate ae_SelectHistoryCompleted;
        public event AB_ViewModel.ad_SelectCompletedDelegate ae_SelectHotListCompleted;
        public event AB_ViewModel.ad_SelectCompletedDelegate ae_SelectFoldersCompleted;
        public event EventHandler<AB_SelectFavoritesCompletedEventArgs> ae_SelectFavoritesCompleted;
        public event EventHandler<AB_InsertCompletedEventArgs> ae_InsertHistoryCompleted;
        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteHistoryCompleted;
        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteHotListCompleted;
        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteFolderFavCompleted;

        public static event ad_NavigatorFavoritesChanged ae_NavigatorFavoriteAdded;
        public static event ad_NavigatorFavoritesChanged ae_NavigatorFavoriteDeleted;
        public static event EventHandler<AB_SelectCompletedEventArgs> ae_SelectNavigatorFavoritesCompleted;
        public static event ad_RecentModuleAddedHandler ae_RecentModuleAdded;
        #endregion Events

        #region Static state of the session
        private static AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        private static readonly List<ChannelFactory<AB_IFrameworkDataBP>> _ChannelFactories = new List<ChannelFactory<AB_IFrameworkDataBP>>();
        private static readonly ObservableCollection<AB_NavigatorItemEntity> _NavigatorFavorites = new ObservableCollection<AB_NavigatorItemEntity>();
        private static Dictionary<int, AB_ModuleTabEntity> _PinnedModules;
        private static bool _ClearCache;

        /// <summary>
        /// The system of the session with its applications, modules and cached collections; set by the log-on.
        /// </summary>
        public static AB_SystemEntity ap_SystemEntity { get; set; }

        /// <summary>
        /// Every module of the system the user may use.
        /// </summary>
        public static ObservableCollection<AB_ModuleEntity> ap_AllModules
        {
            get
            {
                if (ap_SystemEntity == null) return new ObservableCollection<AB_ModuleEntity>();
                if (ap_SystemEntity.ModuleCollection == null && ap_SystemEntity.Applications != null)
                    ap_SystemEntity.ModuleCollection = new ObservableCollection<AB_ModuleEntity>(ap_SystemEntity.Applications.Where(o => o.Modules != null).SelectMany(o => o.Modules));
                return ap_SystemEntity.ModuleCollection ?? new ObservableCollection<AB_ModuleEntity>();
            }
        }

        /// <summary>
        /// The navigator favorites of the user, filled by am_SelectNavigatorFavorites(Async); lock it to enumerate.
        /// </summary>
        public static ObservableCollection<AB_NavigatorItemEntity> ap_NavigatorFavorites
        {
            get { return _NavigatorFavorites; }
        }

        /// <summary>
        /// The user asked to clear the cached framework data at log-on: the disk cache is not read and the BP reloads its data.
        /// </summary>
        public static bool ap_ClearCache
        {
            get { return _ClearCache; }
            set
            {
                _ClearCache = value;
                AB_FrameworkDataBP.ap_ClearCache = value;
            }
        }

        /// <summary>
        /// The job log entry of this session, made by am_CreateUserJobLog.
        /// </summary>
        public static AB_UserJobLogEntity ap_UserJobLogEntity { get; set; }
        #endregion Static state of the session

        #region Construction
        protected AB_IFrameworkDataBP ap_FrameworkBP { get; set; }

        public AB_FrameworkViewModel()
        {
            am_ConnectToFrameworkBP();
        }

        /// <summary>
        /// The framework BP: the WCF service when the Accelerator BP connection type is Service, else in process.
        /// </summary>
        protected virtual void am_ConnectToFrameworkBP()
        {
            if (AB_DataPropertyController.ap_AcceleratorBpConnectionType == AB_ConnectionType.Service)
            {
                ChannelFactory<AB_IFrameworkDataBP> factory = new ChannelFactory<AB_IFrameworkDataBP>(AB_DataPropertyController.ap_AcceleratorBpBinding,
                    new EndpointAddress(AB_DataPropertyController.ap_AcceleratorBPAddress + "AB_FrameworkDataBP.svc"));
                lock (_ChannelFactories) _ChannelFactories.Add(factory);
                ap_FrameworkBP = factory.CreateChannel();
            }
            else
            {
                ap_FrameworkBP = new AB_FrameworkDataBP();
            }
        }

        /// <summary>
        /// Connects again, after the log-on changed the connection settings (proxy, service or local).
        /// </summary>
        public void am_RedoConnectToWebServices()
        {
            _CloseBP();
            am_ConnectToFrameworkBP();
        }

        private void _CloseBP()
        {
            if (ap_FrameworkBP is ICommunicationObject)
            {
                try { ((ICommunicationObject)ap_FrameworkBP).Close(); }
                catch { ((ICommunicationObject)ap_FrameworkBP).Abort(); }
            }
            else if (ap_FrameworkBP is IDisposable)
            {
                ((IDisposable)ap_FrameworkBP).Dispose();
            }
            ap_FrameworkBP = null;
        }

        public void Dispose()
        {
            _CloseBP();
        }

        /// <summary>
        /// Closes the service channels of the session and writes the cached system data to disk.
        /// </summary>
        public static void am_ShutDownProxies()
        {
            am_WriteCacheToDisk();
            lock (_ChannelFactories)
            {
                foreach (ChannelFactory<AB_IFrameworkDataBP> factory in _ChannelFactories)
                {
                    try { factory.Close(); }
                    catch { factory.Abort(); }
                }
                _ChannelFactories.Clear();
            }
        }
        #endregion Construction

        #region Helpers
        /// <summary>
        /// Runs the call on the thread pool and hands its result to the completion on the caller's synchronization context.
        /// </summary>
        protected void am_RunAsync<T>(Func<T> Call, Action<T> Completed)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(state =>
            {
                T result = default(T);
                try
                {
                    result = Call();
                }
                catch (Exception ex)
                {
                    logger.am_WriteLog("AB_FrameworkViewModel", AB_LogLevel.Error, Call.Method.Name, ex.ToString());
                }
                operation.PostOperationCompleted(o => Completed((T)o), result);
            });
        }

        private static T _Stamp<T>(T InputArgs) where T : AB_FrameworkDalInputArgsBase
        {
            if (InputArgs.ap_SystemNumber == 0) InputArgs.ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            if (string.IsNullOrEmpty(InputArgs.ap_UserID)) InputArgs.ap_UserID = AB_DataPropertyController.ap_Username;
            if (string.IsNullOrEmpty(InputArgs.ap_CultureInfoName) && AB_DataPropertyController.ap_ClientCultureInfo != null)
                InputArgs.ap_CultureInfoName = AB_DataPropertyController.ap_ClientCultureInfo.Name;
            return InputArgs;
        }
        #endregion Helpers

        #region Log-on, password and user
        public AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntity(AB_ValidateUserInputArgs InputArgs)
        {
            if (string.IsNullOrEmpty(InputArgs.ap_ClientType)) InputArgs.ap_ClientType = "WPF";
            AB_ValidateUserReturnArgs returnArgs = ap_FrameworkBP.am_ValidateUserAndGetSysEntityService(_Stamp(InputArgs));
            if (returnArgs != null && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                ap_SystemEntity = returnArgs.ap_SystemEntity;
                AB_DataPropertyController.ap_UserId = returnArgs.ap_UserIDID;
            }
            return returnArgs;
        }

        public void am_ValidateUserAndGetSysEntityAsync(AB_ValidateUserInputArgs InputArgs)
        {
            am_RunAsync(() => am_ValidateUserAndGetSysEntity(InputArgs), r =>
            {
                if (ae_ValidateUserCompleted != null)
                    ae_ValidateUserCompleted(r ?? new AB_ValidateUserReturnArgs(null, new List<AB_Message> { new AB_Message("The framework service did not answer") }, AB_ReturnCodes.ER.ToString()));
            });
        }

        public AB_ChangePasswordReturnArgs am_ChangePassword(AB_ChangePasswordInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_ChangePasswordService(InputArgs);
        }
        #endregion Log-on, password and user

        #region Applications, modules, command bars, interfaces and views
        /// <summary>
        /// The module of that number, from the modules of the system.
        /// </summary>
        public static AB_ModuleEntity am_GetModuleEntity(int ModuleNumber)
        {
            return ap_AllModules.FirstOrDefault(o => o.ModuleNumber == ModuleNumber);
        }

        /// <summary>
        /// The module of that number in that application.
        /// </summary>
        public static AB_ModuleEntity am_GetModuleEntity(int ApplicationNumber, int ModuleNumber)
        {
            if (ap_SystemEntity == null || ap_SystemEntity.Applications == null) return null;
            AB_ApplicationEntity application = ap_SystemEntity.Applications.FirstOrDefault(o => o.ApplicationNumber == ApplicationNumber);
            if (application == null || application.Modules == null) return null;
            return application.Modules.FirstOrDefault(o => o.ModuleNumber == ModuleNumber);
        }

        /// <summary>
        /// The applications and modules of the navigator; the ones read from the disk cache are used while they are current.
        /// </summary>
        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNav(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            if (!ap_ClearCache && ap_SystemEntity != null && ap_SystemEntity.Applications != null && ap_SystemEntity.Applications.Count > 0)
                return new AB_SelectAppsAndModsReturnArgs(new List<AB_Message>(), AB_ReturnCodes.OK.ToString(), ap_SystemEntity.Applications);

            AB_SelectAppsAndModsReturnArgs returnArgs = ap_FrameworkBP.am_SelectApplicationAndModulesforNavService(_Stamp(InputArgs));
            if (returnArgs != null && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && ap_SystemEntity != null)
            {
                ap_SystemEntity.Applications = returnArgs.ap_RecordSet;
                ap_SystemEntity.ModuleCollection = null;
                ap_SystemEntity.ModuleCollection = ap_AllModules;
            }
            return returnArgs;
        }

        /// <summary>
        /// Everything a module explorer needs (command bars, interfaces, views, assembly extensions); with CacheResults the
        /// results are kept in the module entity (and its explorer) for the rest of the session.
        /// </summary>
        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs, bool CacheResults = false)
        {
            AB_SelectAllModuleInfoReturnArgs returnArgs = ap_FrameworkBP.am_SelectAllModuleInfoService(_Stamp(InputArgs));
            if (returnArgs != null)
            {
                returnArgs.ap_UserState = InputArgs.ap_UserState;
                if (CacheResults && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                    _CacheModuleInfo(InputArgs, returnArgs);
            }
            return returnArgs;
        }

        public void am_SelectAllModuleInfoAsync(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            am_RunAsync(() => am_SelectAllModuleInfo(InputArgs, true), r =>
            {
                if (r == null) r = new AB_SelectAllModuleInfoReturnArgs { ap_ReturnCode = AB_ReturnCodes.ER.ToString(), ap_UserState = InputArgs.ap_UserState };
                if (ae_SelectAllModuleInfoCompleted != null) ae_SelectAllModuleInfoCompleted(r);
            });
        }

        private static void _CacheModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs, AB_SelectAllModuleInfoReturnArgs ReturnArgs)
        {
            AB_ModuleEntity module = InputArgs.ap_ModuleEntity ?? am_GetModuleEntity(InputArgs.ap_ModuleNumber);
            if (module == null) return;
            if (ReturnArgs.ap_CommandBarReturnArgs != null && ReturnArgs.ap_CommandBarReturnArgs.ap_RecordSet != null)
                module.CommandBars = ReturnArgs.ap_CommandBarReturnArgs.ap_RecordSet;
            if (ReturnArgs.ap_SbInterfaceReturnArgs != null && ReturnArgs.ap_SbInterfaceReturnArgs.ap_RecordSet != null)
                module.SBInterfaces = ReturnArgs.ap_SbInterfaceReturnArgs.ap_RecordSet;
            if (ReturnArgs.ap_AssemblyExtensionReturnArgs != null && ReturnArgs.ap_AssemblyExtensionReturnArgs.ap_RecordSet != null)
                module.AssemblyExtensions = ReturnArgs.ap_AssemblyExtensionReturnArgs.ap_RecordSet;
            if (InputArgs.ap_ModuleExplorerEntity != null && ReturnArgs.ap_ModuleReferenceViewsReturnArgs != null && ReturnArgs.ap_ModuleReferenceViewsReturnArgs.ap_RecordSet != null)
            {
                InputArgs.ap_ModuleExplorerEntity.ModuleExplorerViews.Clear();
                foreach (AB_ModuleExplorerViewEntity view in ReturnArgs.ap_ModuleReferenceViewsReturnArgs.ap_RecordSet)
                    InputArgs.ap_ModuleExplorerEntity.ModuleExplorerViews.Add(view);
            }
        }

        /// <summary>
        /// True when the command bars and interfaces of the module and the views of the explorer were loaded this session.
        /// </summary>
        public bool am_IsDataCached(AB_ModuleExplorerEntity ModuleExplorerEntity, AB_ModuleEntity ModuleEntity)
        {
            if (ModuleEntity == null || ModuleEntity.CommandBars == null || ModuleEntity.SBInterfaces == null) return false;
            return ModuleExplorerEntity == null || ModuleExplorerEntity.ModuleExplorerViews.Count > 0;
        }

        /// <summary>
        /// Loads, in the background, the module information of every module of the navigator not loaded yet.
        /// </summary>
        public void am_PrefetchModulesAsync()
        {
            List<AB_ModuleEntity> modules = ap_AllModules.Where(o => o.ShowInNavigatorForApp).ToList();
            ThreadPool.QueueUserWorkItem(state =>
            {
                foreach (AB_ModuleEntity module in modules)
                {
                    AB_ModuleExplorerEntity explorer = module.ModuleExplorers.FirstOrDefault(o => string.Equals(o.ModuleExplorerCommandID, module.DefaultCommandID, StringComparison.OrdinalIgnoreCase))
                                                       ?? module.ModuleExplorers.FirstOrDefault();
                    if (am_IsDataCachedStatic(explorer, module)) continue;
                    try
                    {
                        am_SelectAllModuleInfo(new AB_SelectAllModuleInfoInputArgs
                        {
                            ap_ModuleEntity = module,
                            ap_ModuleNumber = module.ModuleNumber,
                            ap_ApplicationNumber = module.ApplicationNumber,
                            ap_ModuleExplorerEntity = explorer,
                            ap_ExplorerBarComponentName = explorer != null ? explorer.ExplorerBarComponent : null,
                            ap_SbInterfaceNameForLoadingSubBrowsers = explorer != null ? explorer.ContentWindowComponent : null,
                            ap_CommandBarLocation = "SYSTEM"
                        }, true);
                    }
                    catch (Exception ex)
                    {
                        logger.am_WriteLog("AB_FrameworkViewModel", AB_LogLevel.Warn, "am_PrefetchModulesAsync", ex.ToString());
                    }
                }
            });
        }

        private static bool am_IsDataCachedStatic(AB_ModuleExplorerEntity ModuleExplorerEntity, AB_ModuleEntity ModuleEntity)
        {
            if (ModuleEntity == null || ModuleEntity.CommandBars == null || ModuleEntity.SBInterfaces == null) return false;
            return ModuleExplorerEntity == null || ModuleExplorerEntity.ModuleExplorerViews.Count > 0;
        }

        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBars(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            AB_SelectModuleCommandBarsReturnArgs returnArgs = ap_FrameworkBP.am_SelectModuleCommandBarsService(_Stamp(InputArgs));
            if (returnArgs != null)
            {
                returnArgs.ap_UserState = InputArgs.ap_UserState;
                if (returnArgs.ap_RecordSet == null) returnArgs.ap_RecordSet = new ObservableCollection<AB_CommandBarEntity>();
            }
            return returnArgs;
        }

        public void am_SelectModuleCommandBarsAsync(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            am_RunAsync(() => am_SelectModuleCommandBars(InputArgs), r =>
            {
                if (r == null) r = new AB_SelectModuleCommandBarsReturnArgs(new List<AB_Message>(), AB_ReturnCodes.ER.ToString(), new ObservableCollection<AB_CommandBarEntity>()) { ap_UserState = InputArgs.ap_UserState };
                if (ae_SelectCommandBarsCompleted != null) ae_SelectCommandBarsCompleted(r);
            });
        }

        /// <summary>
        /// The standard base interfaces of a reference; the ones of a module are kept in the system's interface cache.
        /// </summary>
        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterface(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            string key = InputArgs.ap_ReferenceID + InputArgs.ap_ReferenceExtension;
            AB_SbInterfaceHolder holder;
            if (!ap_ClearCache && ap_SystemEntity != null && ap_SystemEntity.SbInterfaces != null && ap_SystemEntity.SbInterfaces.TryGetValue(key, out holder))
                return new AB_SelectSbInterfaceReturnArgs(new List<AB_Message>(), AB_ReturnCodes.OK.ToString(), holder.SbInterfaces) { ap_UserState = InputArgs.ap_UserState };

            AB_SelectSbInterfaceReturnArgs returnArgs = ap_FrameworkBP.am_SelectStandardBaseInterfaceService(_Stamp(InputArgs));
            if (returnArgs != null)
            {
                returnArgs.ap_UserState = InputArgs.ap_UserState;
                if (returnArgs.ap_RecordSet == null) returnArgs.ap_RecordSet = new ObservableCollection<AB_StandardBaseInterfaceEntity>();
                if (returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
                {
                    if (InputArgs.ap_ModuleEntity != null) InputArgs.ap_ModuleEntity.SBInterfaces = returnArgs.ap_RecordSet;
                    if (ap_SystemEntity != null)
                    {
                        lock (typeof(AB_FrameworkViewModel))
                        {
                            if (ap_SystemEntity.SbInterfaces == null) ap_SystemEntity.SbInterfaces = new Dictionary<string, AB_SbInterfaceHolder>();
                            ap_SystemEntity.SbInterfaces[key] = new AB_SbInterfaceHolder(InputArgs.ap_ReferenceID, InputArgs.ap_ReferenceExtension, returnArgs.ap_RecordSet);
                        }
                    }
                }
            }
            return returnArgs;
        }

        public void am_SelectStandardBaseInterfaceAsync(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            am_RunAsync(() => am_SelectStandardBaseInterface(InputArgs), r =>
            {
                if (r == null) r = new AB_SelectSbInterfaceReturnArgs(new List<AB_Message>(), AB_ReturnCodes.ER.ToString(), new ObservableCollection<AB_StandardBaseInterfaceEntity>()) { ap_UserState = InputArgs.ap_UserState };
                if (ae_SelectSbInterfaceCompleted != null) ae_SelectSbInterfaceCompleted(r);
            });
        }

        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_SelectModuleExplorerViewsService(_Stamp(InputArgs));
        }

        public AB_SelectViewColumnsReturnArgs am_SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs)
        {
            if (string.IsNullOrEmpty(InputArgs.ap_UserName)) InputArgs.ap_UserName = AB_DataPropertyController.ap_Username;
            return ap_FrameworkBP.am_SelectViewColumnsService(_Stamp(InputArgs));
        }

        /// <summary>
        /// Saves the user's own version of a view.
        /// </summary>
        public AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs, AB_ModuleEntity ModuleEntity)
        {
            AB_SaveUserViewReturnArgs returnArgs = ap_FrameworkBP.am_SaveUserView(_Stamp(InputArgs));
            if (ae_SaveUserViewCompleted != null && returnArgs != null) ae_SaveUserViewCompleted(returnArgs);
            return returnArgs;
        }

        public void am_SaveUserViewAsync(AB_SaveUserViewInputArgs InputArgs, AB_ModuleEntity ModuleEntity)
        {
            am_RunAsync(() => ap_FrameworkBP.am_SaveUserView(_Stamp(InputArgs)), r =>
            {
                if (ae_SaveUserViewCompleted != null)
                    ae_SaveUserViewCompleted(r ?? new AB_SaveUserViewReturnArgs { ap_ReturnCode = AB_ReturnCodes.ER.ToString(), ap_Messages = new List<AB_Message>() });
            });
        }

        /// <summary>
        /// Drops the user's version of a view and gives back the columns of the default view.
        /// </summary>
        public AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs, AB_ModuleEntity ModuleEntity)
        {
            if (InputArgs.ap_ModuleEntity == null) InputArgs.ap_ModuleEntity = ModuleEntity;
            if (string.IsNullOrEmpty(InputArgs.ap_UserName)) InputArgs.ap_UserName = AB_DataPropertyController.ap_Username;
            return ap_FrameworkBP.am_RestoreDefaultView(_Stamp(InputArgs));
        }

        public AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_SelectAssemblyExtensions(_Stamp(InputArgs));
        }

        public void am_UpdateTaskPaneFilesAsync(AB_UpdateTaskPaneInputArgs InputArgs)
        {
            am_RunAsync<object>(() => { ap_FrameworkBP.am_UpdateTaskPaneFiles(_Stamp(InputArgs)); return null; }, r => { });
        }

        public AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_FetchAcceleratorVersion(_Stamp(InputArgs));
        }

        /// <summary>
        /// The versions of the services, database and data; the completed event gets null when the service cannot be reached.
        /// </summary>
        public void am_FetchAcceleratorVersionAsync(AB_AcceleratorVersionInputArgs InputArgs)
        {
            am_RunAsync(() => am_FetchAcceleratorVersion(InputArgs), r =>
            {
                if (ae_AcceleratorVersionCompleted != null) ae_AcceleratorVersionCompleted(r);
            });
        }

        public void am_LogEventAsync(AB_EventLogInputArgs InputArgs)
        {
            am_RunAsync(() => ap_FrameworkBP.am_LogEvent(_Stamp(InputArgs)), r => { });
        }
        #endregion Applications, modules, command bars, interfaces and views

        #region Navigator favorites and recent modules
        public AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavorites(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            AB_NavigatorFavoritesReturnArgs returnArgs = ap_FrameworkBP.am_SelectNavigatorFavoritesService(_Stamp(InputArgs));
            if (returnArgs != null && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                lock (_NavigatorFavorites)
                {
                    _NavigatorFavorites.Clear();
                    if (returnArgs.ap_RecordSet != null)
                        foreach (AB_NavigatorItemEntity favorite in returnArgs.ap_RecordSet) _NavigatorFavorites.Add(favorite);
                }
            }
            return returnArgs;
        }

        public void am_SelectNavigatorFavoritesAsync(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_RunAsync(() => am_SelectNavigatorFavorites(InputArgs), r =>
            {
                if (ae_SelectNavigatorFavoritesCompleted != null)
                    ae_SelectNavigatorFavoritesCompleted(this, new AB_SelectCompletedEventArgs(new AB_SelectReturnArgs<AB_NavigatorItemEntity>(_NavigatorFavorites.Count,
                        r != null ? r.ap_ReturnCode : AB_ReturnCodes.ER.ToString(), false, false, "", _NavigatorFavorites)));
            });
        }

        public void am_InsertNavigatorFavoritesAsync(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_RunAsync(() => ap_FrameworkBP.am_InsertNavigatorFavoritesService(_Stamp(InputArgs)), r =>
            {
                if (r == null || r.ap_ReturnCode != AB_ReturnCodes.OK.ToString()) return;
                AB_NavigatorItemEntity favorite = r.ap_RecordSet != null && r.ap_RecordSet.Count > 0 ? r.ap_RecordSet[0] : _NavigatorItem(InputArgs);
                lock (_NavigatorFavorites) _NavigatorFavorites.Add(favorite);
                if (ae_NavigatorFavoriteAdded != null) ae_NavigatorFavoriteAdded(favorite);
            });
        }

        public void am_DeleteNavigatorFavoritesAsync(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_RunAsync(() => ap_FrameworkBP.am_DeleteNavigatorFavoritesService(_Stamp(InputArgs)), r =>
            {
                if (r == null || r.ap_ReturnCode != AB_ReturnCodes.OK.ToString()) return;
                AB_NavigatorItemEntity favorite;
                lock (_NavigatorFavorites)
                {
                    favorite = _NavigatorFavorites.FirstOrDefault(o => o.ap_ApplicationNumber == InputArgs.ap_ApplicationNumber && o.ap_ModuleNumber == InputArgs.ap_ModuleNumber);
                    if (favorite != null) _NavigatorFavorites.Remove(favorite);
                }
                if (ae_NavigatorFavoriteDeleted != null) ae_NavigatorFavoriteDeleted(favorite ?? _NavigatorItem(InputArgs));
            });
        }

        private static AB_NavigatorItemEntity _NavigatorItem(AB_NavigatorItemsInputArgsBase InputArgs)
        {
            return new AB_NavigatorItemEntity
            {
                ap_SystemNumber = InputArgs.ap_SystemNumber,
                ap_ApplicationNumber = InputArgs.ap_ApplicationNumber,
                ap_ModuleNumber = InputArgs.ap_ModuleNumber,
                ap_UserID = InputArgs.ap_UserID,
                ap_SequenceNumber = InputArgs.ap_SequenceNumber
            };
        }

        /// <summary>
        /// The modules the user opened last, newest first.
        /// </summary>
        public ObservableCollection<AB_ModuleEntity> am_FetchRecentModules()
        {
            ObservableCollection<AB_ModuleEntity> recent = new ObservableCollection<AB_ModuleEntity>();
            AB_NavigatorRecentReturnArgs returnArgs = ap_FrameworkBP.am_SelectNavigatorRecentService(_Stamp(new AB_NavigatorRecentInputArgs()));
            if (returnArgs == null || returnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString() || returnArgs.ap_RecordSet == null) return recent;
            foreach (AB_NavigatorItemEntity item in returnArgs.ap_RecordSet.OrderByDescending(o => o.ap_SequenceNumber))
            {
                AB_ModuleEntity module = am_GetModuleEntity(item.ap_ApplicationNumber, item.ap_ModuleNumber);
                if (module != null && !recent.Contains(module)) recent.Add(module);
            }
            return recent;
        }

        /// <summary>
        /// Records the module as the user's most recent one.
        /// </summary>
        public void am_AddRecentModule(AB_ModuleEntity ModuleEntity)
        {
            if (ModuleEntity == null) return;
            am_RunAsync(() => ap_FrameworkBP.am_InsertNavigatorRecentService(_Stamp(new AB_NavigatorRecentInputArgs
            {
                ap_ApplicationNumber = ModuleEntity.ApplicationNumber,
                ap_ModuleNumber = ModuleEntity.ModuleNumber
            })), r =>
            {
                if (ae_RecentModuleAdded != null) ae_RecentModuleAdded(ModuleEntity);
            });
        }
        #endregion Navigator favorites and recent modules

        #region Pinned module tabs, task panes and the disk cache
        private static string _CacheFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OBMERA", "Accelerator",
                    AB_DataPropertyController.ap_SystemNumber.ToString(), (AB_DataPropertyController.ap_Username ?? "").ToUpperInvariant());
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        private static void _WriteFile<T>(string FileName, T Value)
        {
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                using (FileStream stream = File.Create(Path.Combine(_CacheFolder, FileName)))
                    serializer.WriteObject(stream, Value);
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("AB_FrameworkViewModel", AB_LogLevel.Warn, "_WriteFile", ex.ToString());
            }
        }

        private static T _ReadFile<T>(string FileName) where T : class
        {
            string path = Path.Combine(_CacheFolder, FileName);
            if (!File.Exists(path)) return null;
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                using (FileStream stream = File.OpenRead(path))
                    return serializer.ReadObject(stream) as T;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("AB_FrameworkViewModel", AB_LogLevel.Warn, "_ReadFile", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The pinned module tabs of the user, by tab id, as the last session left them.
        /// </summary>
        public static Dictionary<int, AB_ModuleTabEntity> am_FetchPinnedModules()
        {
            if (_PinnedModules == null)
                _PinnedModules = _ReadFile<Dictionary<int, AB_ModuleTabEntity>>("PinnedModules.xml") ?? new Dictionary<int, AB_ModuleTabEntity>();
            return _PinnedModules;
        }

        public static void am_AddPinnedModule(AB_ModuleTabEntity ModuleTabEntity, int ModuleTabID)
        {
            am_FetchPinnedModules()[ModuleTabID] = ModuleTabEntity;
            am_CachePinnedModules();
        }

        public static void am_RemovePinnedModule(int ModuleTabID)
        {
            if (am_FetchPinnedModules().Remove(ModuleTabID)) am_CachePinnedModules();
        }

        /// <summary>
        /// Writes the pinned module tabs to disk.
        /// </summary>
        public static void am_CachePinnedModules()
        {
            _WriteFile("PinnedModules.xml", am_FetchPinnedModules());
        }

        /// <summary>
        /// Keeps the state of the task panes in the system entity and on disk.
        /// </summary>
        public static void am_CacheTaskPanePersistors(List<AB_TaskPaneStatePersistor> Persistors)
        {
            if (ap_SystemEntity != null) ap_SystemEntity.TaskPaneStatePersisterObjects = Persistors;
            _WriteFile("TaskPanes.xml", Persistors);
        }

        /// <summary>
        /// Writes the cached collections of the system entity (applications, modules, interfaces) to disk.
        /// </summary>
        public static void am_WriteCacheToDisk()
        {
            if (ap_SystemEntity == null) return;
            _WriteFile("SystemCache.xml", ap_SystemEntity);
        }

        /// <summary>
        /// Reads the cache of the last session and gives the current system entity its collections where they are still
        /// current (same cache time stamps); the task pane state always.
        /// </summary>
        public static void am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections()
        {
            AB_SystemEntity cached = _ReadFile<AB_SystemEntity>("SystemCache.xml");
            List<AB_TaskPaneStatePersistor> taskPanes = _ReadFile<List<AB_TaskPaneStatePersistor>>("TaskPanes.xml");
            if (ap_SystemEntity == null)
            {
                ap_SystemEntity = cached;
            }
            else if (cached != null && cached.SystemNumber == ap_SystemEntity.SystemNumber)
            {
                if (cached.ApplicationsCachedTimeStamp == ap_SystemEntity.ApplicationsCachedTimeStamp && cached.ModulesCachedTimeStamp == ap_SystemEntity.ModulesCachedTimeStamp
                    && cached.CommandBarsCachedTimeStamp == ap_SystemEntity.CommandBarsCachedTimeStamp && cached.ViewsCachedTimeStamp == ap_SystemEntity.ViewsCachedTimeStamp
                    && cached.SecurityCachedTimeStamp == ap_SystemEntity.SecurityCachedTimeStamp)
                {
                    ap_SystemEntity.Applications = cached.Applications;
                    ap_SystemEntity.ModuleCollection = cached.ModuleCollection;
                }
                if (cached.SbInterfaceCachedTimeStamp == ap_SystemEntity.SbInterfaceCachedTimeStamp)
                    ap_SystemEntity.SbInterfaces = cached.SbInterfaces;
            }
            if (ap_SystemEntity != null && taskPanes != null) ap_SystemEntity.TaskPaneStatePersisterObjects = taskPanes;
        }
        #endregion Pinned module tabs, task panes and the disk cache

        #region User job log and record locks
        /// <summary>
        /// Opens the job log entry of this session. Without Force, the user's other open sessions come back instead (and no
        /// entry is made) so that the user can be asked about them.
        /// </summary>
        public AB_UserJobLogReturnArgs am_CreateUserJobLog(string JobName, bool Force)
        {
            AB_UserJobLogReturnArgs returnArgs = ap_FrameworkBP.am_CreateUserJobLogService(_Stamp(new AB_UserJobLogInputArgs
            {
                ap_UserIDID = AB_DataPropertyController.ap_UserId.GetValueOrDefault(),
                ap_ForceCreation = Force,
                ap_JobName = JobName,
                ap_JobNumber = Process.GetCurrentProcess().Id.ToString(),
                ap_Interval = AB_DataPropertyController.ap_KeepAliveInterval / 1000,
                ap_ComputerName = Environment.MachineName
            }));
            if (returnArgs != null && returnArgs.ap_UserJobLogCreated && returnArgs.ap_RecordSet != null && returnArgs.ap_RecordSet.Count > 0)
                ap_UserJobLogEntity = returnArgs.ap_RecordSet[0];
            return returnArgs;
        }

        /// <summary>
        /// The keep-alive of the session's job log; the answer tells whether the system is locked or about to be.
        /// </summary>
        public AB_UserJobLogReturnArgs am_UpdateUserJobLog(int? UserID, int? SystemNumber)
        {
            AB_UserJobLogEntity jobLog = ap_UserJobLogEntity ?? new AB_UserJobLogEntity { UserID = UserID ?? AB_DataPropertyController.ap_UserId.GetValueOrDefault() };
            AB_UserJobLogReturnArgs returnArgs = ap_FrameworkBP.am_UpdateUserJobLogService(_Stamp(new AB_UserJobLogInputArgs
            {
                ap_SystemNumber = SystemNumber ?? AB_DataPropertyController.ap_SystemNumber,
                ap_UserIDID = UserID ?? AB_DataPropertyController.ap_UserId.GetValueOrDefault(),
                ap_UserJobLogEntity = jobLog
            }));
            if (returnArgs != null && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && returnArgs.ap_RecordSet != null && returnArgs.ap_RecordSet.Count > 0 && ap_UserJobLogEntity != null)
                ap_UserJobLogEntity = returnArgs.ap_RecordSet[0];
            return returnArgs;
        }

        /// <summary>
        /// Signs off the given job log entries (other sessions of the user) and frees their record locks.
        /// </summary>
        public void am_DeleteUserJobLogRecords(IEnumerable<AB_UserJobLogEntity> JobLogs)
        {
            foreach (AB_UserJobLogEntity jobLog in JobLogs.ToList())
                ap_FrameworkBP.am_DeleteUserJobLogService(_Stamp(new AB_UserJobLogInputArgs { ap_UserJobLogEntity = jobLog, ap_UserIDID = jobLog.UserID.GetValueOrDefault() }));
        }

        /// <summary>
        /// Signs off the job log entry of this session.
        /// </summary>
        public void am_DeleteCurrentJobLog()
        {
            if (ap_UserJobLogEntity == null) return;
            am_DeleteUserJobLogRecords(new[] { ap_UserJobLogEntity });
            ap_UserJobLogEntity = null;
        }

        public AB_UserRecordLockReturnArgs am_CreateRecordLock(AB_UserRecordLockInputArgs InputArgs)
        {
            if (InputArgs.ap_UserJobLogEntity == null) InputArgs.ap_UserJobLogEntity = ap_UserJobLogEntity;
            return ap_FrameworkBP.am_CreateRecordLockService(_Stamp(InputArgs));
        }

        public AB_UserRecordLockReturnArgs am_ReleaseRecordLock(AB_UserRecordLockInputArgs InputArgs)
        {
            if (InputArgs.ap_UserJobLogEntity == null) InputArgs.ap_UserJobLogEntity = ap_UserJobLogEntity;
            return ap_FrameworkBP.am_ReleaseRecordLockService(_Stamp(InputArgs));
        }
        #endregion User job log and record locks

        #region History
        public AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkBP.am_SelectHistoryService(InputArgs);
        }

        public void am_SelectHistoryServiceAsync(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            am_RunAsync(() => am_SelectHistoryService(InputArgs), r =>
            {
                if (ae_SelectHistoryCompleted != null) ae_SelectHistoryCompleted(r != null ? r.ap_OutputRecords : null, r);
            });
        }

        public AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkBP.am_InsertHistoryService(InputArgs);
        }

        public void am_InsertHistoryServiceAsync(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            am_RunAsync(() => am_InsertHistoryService(InputArgs), r =>
            {
                if (ae_InsertHistoryCompleted != null) ae_InsertHistoryCompleted(this, new AB_InsertCompletedEventArgs(r) { ap_InputEntity = InputArgs.ap_InputEntity });
            });
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkBP.am_PermDeleteHistoryEntityService(InputArgs);
        }

        public void am_PermDeleteHistoryEntityServiceAsync(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            am_RunAsync(() => am_PermDeleteHistoryEntityService(InputArgs), r =>
            {
                if (ae_PermDeleteHistoryCompleted != null) ae_PermDeleteHistoryCompleted(this, new AB_PermDeleteCompletedEventArgs(r));
            });
        }

        public AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkBP.am_ProcessRequestHistoryService(InputArgs);
        }
        #endregion History

        #region Hot lists
        public AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkBP.am_SelectHotListService(InputArgs);
        }

        public void am_SelectHotListServiceAsync(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            am_RunAsync(() => am_SelectHotListService(InputArgs), r =>
            {
                if (ae_SelectHotListCompleted != null) ae_SelectHotListCompleted(r != null ? r.ap_OutputRecords : null, r);
            });
        }

        public AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkBP.am_InsertHotListService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkBP.am_PermDeleteHotListEntityService(InputArgs);
        }

        public void am_PermDeleteHotListEntityServiceAsync(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            am_RunAsync(() => am_PermDeleteHotListEntityService(InputArgs), r =>
            {
                if (ae_PermDeleteHotListCompleted != null) ae_PermDeleteHotListCompleted(this, new AB_PermDeleteCompletedEventArgs(r));
            });
        }
        #endregion Hot lists

        #region Folders and favorites
        public AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkBP.am_SelectFoldersFavsService(InputArgs);
        }

        public void am_SelectFoldersAsync(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            am_RunAsync(() => am_SelectFoldersFavsService(InputArgs), r =>
            {
                if (ae_SelectFoldersCompleted != null) ae_SelectFoldersCompleted(r != null ? r.ap_OutputRecords : null, r);
            });
        }

        /// <summary>
        /// The favorites of the user: the entries of the user's FAVS folder (made on first use).
        /// </summary>
        public void am_SelectFavoritesAsync()
        {
            am_RunAsync(() =>
            {
                AB_FoldersFavoritesEntity fetchFavOptions = new AB_FoldersFavoritesEntity
                {
                    SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ParentFolderID = 0,
                    UserName = (AB_DataPropertyController.ap_Username ?? "").ToUpper(),
                    FolderName = "FAVS"
                };
                AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> fetch = ap_FrameworkBP.am_ProcessRequestFoldersFavsService(
                    new AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity>("FETCHFAV", fetchFavOptions));
                int favFolderID = 0;
                if (fetch != null && fetch.ap_IsSuccess && fetch.ap_ReturnInfo.ContainsKey("FavFolderID"))
                    int.TryParse(fetch.ap_ReturnInfo["FavFolderID"].ap_Value, out favFolderID);

                AB_FoldersFavoritesEntity selectEntity = new AB_FoldersFavoritesEntity
                {
                    SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ParentFolderID = favFolderID,
                    UserName = fetchFavOptions.UserName
                };
                return new AB_SelectFavoritesCompletedEventArgs
                {
                    ParentFolderFavID = favFolderID,
                    SelectReturnArgs = am_SelectFoldersFavsService(new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.FilterByAllFields, selectEntity, (AB_Query)null, Int32.MaxValue, false))
                };
            }, r =>
            {
                if (r != null && ae_SelectFavoritesCompleted != null) ae_SelectFavoritesCompleted(this, r);
            });
        }

        public AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkBP.am_InsertFoldersFavsService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkBP.am_UpdateFoldersFavsService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkBP.am_PermDeleteFoldersFavsEntityService(InputArgs);
        }

        public void am_PermDeleteFoldersFavsEntityServiceAync(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            am_RunAsync(() => am_PermDeleteFoldersFavsEntityService(InputArgs), r =>
            {
                if (ae_PermDeleteFolderFavCompleted != null) ae_PermDeleteFolderFavCompleted(this, new AB_PermDeleteCompletedEventArgs(r));
            });
        }

        public AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkBP.am_ProcessRequestFoldersFavsService(InputArgs);
        }
        #endregion Folders and favorites
    }
}
