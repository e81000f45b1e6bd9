using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe
{
    /// <summary>
    /// The framework view model of the web (OBMERA.Core.MVC.*): one instance per session, so the system entity, the
    /// log-on answer and the cache flag belong to the instance, not to the process as in the desktop view model. The
    /// system entity of a system number is shared by the sessions once one of them has logged on.
    /// </summary>
    public class AB_FrameworkViewModel : OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel
    {
        private static readonly ConcurrentDictionary<int, AB_SystemEntity> _SystemEntities = new ConcurrentDictionary<int, AB_SystemEntity>();

        #region Per-session state
        public new AB_SystemEntity ap_SystemEntity { get; set; }

        public new bool ap_ClearCache { get; set; }

        /// <summary>The answer of the last log-on of this view model (enrolled user groups, user).</summary>
        public AB_ValidateUserReturnArgs ap_ValidationInformation { get; private set; }

        public new ObservableCollection<AB_ModuleEntity> ap_AllModules
        {
            get
            {
                if (ap_SystemEntity == null) return new ObservableCollection<AB_ModuleEntity>();
                if (ap_SystemEntity.ModuleCollection == null && ap_SystemEntity.Applications != null)
                    ap_SystemEntity.ModuleCollection = new ObservableCollection<AB_ModuleEntity>(ap_SystemEntity.Applications.Where(o => o.Modules != null).SelectMany(o => o.Modules));
                return ap_SystemEntity.ModuleCollection ?? new ObservableCollection<AB_ModuleEntity>();
            }
        }
        #endregion Per-session state

        private static T _Stamp<T>(T InputArgs) where T : AB_FrameworkDalInputArgsBase
        {
            if (InputArgs.ap_SystemNumber == 0) InputArgs.ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            if (string.IsNullOrEmpty(InputArgs.ap_UserID)) InputArgs.ap_UserID = AB_DataPropertyController.ap_Username;
            if (string.IsNullOrEmpty(InputArgs.ap_CultureInfoName) && AB_DataPropertyController.ap_ClientCultureInfo != null)
                InputArgs.ap_CultureInfoName = AB_DataPropertyController.ap_ClientCultureInfo.Name;
            return InputArgs;
        }

        #region Log-on, users and job log
        public new AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntity(AB_ValidateUserInputArgs InputArgs)
        {
            AB_ValidateUserReturnArgs returnArgs = ap_FrameworkBP.am_ValidateUserAndGetSysEntityService(_Stamp(InputArgs));
            ap_ValidationInformation = returnArgs;
            if (returnArgs != null && returnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && returnArgs.ap_SystemEntity != null)
            {
                ap_SystemEntity = returnArgs.ap_SystemEntity;
                _SystemEntities[InputArgs.ap_SystemNumber] = returnArgs.ap_SystemEntity;
            }
            return returnArgs;
        }

        /// <summary>The system entity that a session of this system number loaded last (the desktop disk cache otherwise).</summary>
        public new void am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections()
        {
            AB_SystemEntity systemEntity;
            if (!ap_ClearCache && _SystemEntities.TryGetValue(AB_DataPropertyController.ap_SystemNumber, out systemEntity))
            {
                ap_SystemEntity = systemEntity;
                return;
            }
            OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections();
            ap_SystemEntity = OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.ap_SystemEntity;
        }

        public AB_SelectUserReturnArgs am_SelectUser(AB_SelectUserInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_SelectUserService(_Stamp(InputArgs));
        }

        public AB_UpdateUserReturnArgs am_UpdateUser(AB_UpdateUserInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_UpdateUserService(_Stamp(InputArgs));
        }

        public AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccount(AB_CanRecoverUserAccountInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_CanRecoverUserAccountService(_Stamp(InputArgs));
        }

        public AB_RegisterUserReturnArgs am_RegisterUser(AB_RegisterUserInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_RegisterUserService(_Stamp(InputArgs));
        }

        /// <summary>Opens the job log entry of a web session (job name, the browser's address as computer name).</summary>
        public AB_UserJobLogReturnArgs am_CreateUserJobLog(string JobName, bool Force, string ComputerName, int? UserIDID, int? SystemNumber)
        {
            return ap_FrameworkBP.am_CreateUserJobLogService(_Stamp(new AB_UserJobLogInputArgs
            {
                ap_SystemNumber = SystemNumber ?? AB_DataPropertyController.ap_SystemNumber,
                ap_UserIDID = UserIDID.GetValueOrDefault(),
                ap_ForceCreation = Force,
                ap_JobName = JobName,
                ap_JobNumber = Process.GetCurrentProcess().Id.ToString(),
                ap_Interval = AB_DataPropertyController.ap_KeepAliveInterval / 1000,
                ap_ComputerName = ComputerName ?? Environment.MachineName
            }));
        }

        public void am_DeleteUserJobLogRecords(IEnumerable<AB_UserJobLogEntity> JobLogs, int? UserIDID, int SystemNumber)
        {
            foreach (AB_UserJobLogEntity jobLog in JobLogs.ToList())
                ap_FrameworkBP.am_DeleteUserJobLogService(_Stamp(new AB_UserJobLogInputArgs { ap_SystemNumber = SystemNumber, ap_UserJobLogEntity = jobLog, ap_UserIDID = UserIDID.GetValueOrDefault() }));
        }
        #endregion Log-on, users and job log

        #region Applications and modules
        /// <summary>The applications and modules of the navigator; they become the session's system entity's (the web helper's
        /// module look-ups read them there, whichever CacheResults it passes).</summary>
        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNav(AB_SelectAppsAndModsInputArgs InputArgs, bool CacheResults)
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

        public new AB_ModuleEntity am_GetModuleEntity(int ModuleNumber)
        {
            return ap_AllModules.FirstOrDefault(o => o.ModuleNumber == ModuleNumber);
        }

        public new AB_ModuleEntity am_GetModuleEntity(int ApplicationNumber, int ModuleNumber)
        {
            if (ap_SystemEntity == null || ap_SystemEntity.Applications == null) return null;
            AB_ApplicationEntity application = ap_SystemEntity.Applications.FirstOrDefault(o => o.ApplicationNumber == ApplicationNumber);
            if (application == null || application.Modules == null) return null;
            return application.Modules.FirstOrDefault(o => o.ModuleNumber == ModuleNumber);
        }

        /// <summary>The modules of the system that are media libraries.</summary>
        public List<AB_ModuleEntity> am_SelectMediaLibraryModules()
        {
            return ap_AllModules.Where(o => string.Equals(o.ExplorerComponent, AB_ModuleEntity.MediaLibraryExplorerComponent, StringComparison.OrdinalIgnoreCase)).ToList();
        }
        #endregion Applications and modules

        #region Navigator favorites and recent modules
        public AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavorites(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_InsertNavigatorFavoritesService(_Stamp(InputArgs));
        }

        public AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavorites(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_DeleteNavigatorFavoritesService(_Stamp(InputArgs));
        }

        public AB_NavigatorRecentReturnArgs am_SelectNavigatorRecent(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_SelectNavigatorRecentService(_Stamp(InputArgs));
        }

        public AB_NavigatorRecentReturnArgs am_InsertNavigatorRecent(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_InsertNavigatorRecentService(_Stamp(InputArgs));
        }

        public AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecent(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_DeleteNavigatorRecentService(_Stamp(InputArgs));
        }
        #endregion Navigator favorites and recent modules

        #region Static web content and media
        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_SelectStaticWebContentService(_Stamp(InputArgs));
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs)
        {
            return ap_FrameworkBP.am_GetDocumentsForLinkSourceURLs(_Stamp(InputArgs));
        }

        public string am_SubstituteOBMERAUris(string Content, bool? UseSchemalessUrls, string AlternateRoot, IEnumerable<int> AllowedMediaLibraryModuleNumbers)
        {
            return ap_FrameworkBP.am_SubstituteOBMERAUris(Content, UseSchemalessUrls, AlternateRoot, AllowedMediaLibraryModuleNumbers == null ? null : AllowedMediaLibraryModuleNumbers.ToArray());
        }
        /// <summary>The attachment record of that ID.</summary>
        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentByID(long AttachmentID)
        {
            var searchEntity = new AB_AttachmentEntity { AttachmentID = (int)AttachmentID };
            var query = searchEntity.am_BuildDefaultQuery();
            query.am_AddWhereClause(AB_AttachmentEntity.AttachmentIDProperty, "=", AttachmentID.ToString(), true);
            return ap_FrameworkBP.am_SelectAttachmentService(new AB_SelectInputArgs<AB_AttachmentEntity>(searchEntity) { ap_Query = query, ap_Method = AB_SearchMethods.MatchExact });
        }

        /// <summary>
        /// Attaches a document that is already stored to another record: a new attachment record that points at the same file.
        /// </summary>
        public AB_InsertReturnArgs<AB_AttachmentEntity> CopyDocumentToRecord(AB_AttachmentEntity Source, int ModuleNumber, string RecordKey, int? SystemNumber = null)
        {
            var copy = (AB_AttachmentEntity)Source.am_CopyPropertiesWithCommonNames(typeof(AB_AttachmentEntity));
            copy.AttachmentID = null;
            copy.ModuleNumber = ModuleNumber;
            copy.LinkSourceURL = FormatAttachmentLinkSourceURLForRecord(ModuleNumber, Uri.EscapeDataString(RecordKey.Trim()), SystemNumber);
            copy.AttachmentCreateDate = DateTime.Now;
            return ap_FrameworkBP.am_InsertAttachmentService(new AB_InsertInputArgs<AB_AttachmentEntity>(copy, AB_DataPropertyController.ap_Username));
        }

        /// <summary>
        /// The desktop's upload, its progress and result handed on as this namespace's AB_FileAttachmentWorkerArgs, which the
        /// web's AB_FrameworkHelper.AttachDocumentToRecord reads (the same steps in the same order).
        /// </summary>
        public new void AttachDocumentToRecord(string FileName, int ModuleNumber, string RecordKey, string Title, System.ComponentModel.RunWorkerCompletedEventHandler Completed,
            System.ComponentModel.ProgressChangedEventHandler ProgressChanged, object EventData, AB_AttachmentEntity Attachment, string AttachmentType, int? SystemNumber = null)
        {
            base.AttachDocumentToRecord(FileName, ModuleNumber, RecordKey, Title,
                (s, e) => Completed?.Invoke(s, e.Error != null || e.Cancelled ? e : new System.ComponentModel.RunWorkerCompletedEventArgs(_WebArgs(e.Result), null, false)),
                (s, e) => ProgressChanged?.Invoke(s, new System.ComponentModel.ProgressChangedEventArgs(e.ProgressPercentage, _WebArgs(e.UserState))),
                EventData, Attachment, AttachmentType, SystemNumber);
        }

        private static object _WebArgs(object State)
        {
            var args = State as OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FileAttachmentWorkerArgs;
            if (args == null) return State;
            return new AB_FileAttachmentWorkerArgs
            {
                AttachmentEntity = args.AttachmentEntity, EventData = args.EventData, ProgressType = (AB_FileAttachmentWorkerArgs.ProgressMessageTypes)(int)args.ProgressType,
                ProgressMessage = args.ProgressMessage, BytesSent = args.BytesSent, TotalBytesToSend = args.TotalBytesToSend, InsertReturnArgs = args.InsertReturnArgs
            };
        }
        #endregion Static web content and media
    }
}
