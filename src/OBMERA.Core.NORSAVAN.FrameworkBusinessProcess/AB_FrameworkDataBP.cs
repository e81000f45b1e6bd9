using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    /// <summary>
    /// The framework business process: log-on, systems, applications, modules, command bars and the task-pane records,
    /// handed to the framework DAL of the configured FrameworkDalType (in process) or to the framework DAL service.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FrameworkDataBP : AB_IFrameworkDataBP, IDisposable
    {
        #region Framework DALs
        // The framework DALs implement AB_IFrameworkDALServiceContract of this assembly, so they are found by name.
        const string _DaltavoFrameworkDAL = "OBMERA.Core.NORSAVAN.FrameworkDAL.AB_FrameworkDataDALForDALTAVO, OBMERA.Core.NORSAVAN.FrameworkDAL";
        const string _SqlFrameworkDAL = "OBMERA.Core.NORSAVAN.FrameworkDalForSQL.AB_FrameworkDataDALForSQL, OBMERA.Core.NORSAVAN.FrameworkDalForSQL";
        const string _WamsFrameworkDAL = "OBMERA.Core.NORSAVAN.FrameworkDalForWams.AB_FrameworkDalForWams, OBMERA.Core.NORSAVAN.FrameworkDalForWams";
        #endregion

        /// <summary>
        /// Set by the client when the user asked to clear the cached framework data at log-on.
        /// </summary>
        public static bool ap_ClearCache { get; set; }

        protected AB_IFrameworkDALServiceContract ap_FrameworkDal { get; set; }

        protected string ap_FrameworkDALAssemblyQualifiedName
        {
            get
            {
                switch (AB_DataPropertyController.ap_FrameworkDalType)
                {
                    case AB_FrameworkDalType.Daltavo:
                        return _DaltavoFrameworkDAL;
                    case AB_FrameworkDalType.WamSvc:
                        return _WamsFrameworkDAL;
                    default:
                        return _SqlFrameworkDAL;
                }
            }
        }

        public AB_FrameworkDataBP()
        {
            am_SetUpDAL();
        }

        protected void am_SetUpDAL()
        {
            string dalName = ap_FrameworkDALAssemblyQualifiedName;
            if (AB_DataPropertyController.ap_AcceleratorDalConnectionType == AB_ConnectionType.Service)
            {
                string typeName = dalName.Split(',')[0];
                string svcName = typeName.Substring(typeName.LastIndexOf('.') + 1) + ".svc";
                ap_FrameworkDal = new AB_IFrameworkDALServiceContractClient(AB_DataPropertyController.ap_AcceleratorDalBinding,
                    new EndpointAddress(AB_DataPropertyController.ap_AcceleratorDALAddress + svcName));
            }
            else
            {
                ap_FrameworkDal = (AB_IFrameworkDALServiceContract)Activator.CreateInstance(Type.GetType(dalName, true));
            }
        }

        #region UserStuff
        public AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_AddSystemUserGroupService(InputArgs);
        }

        public AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_ValidateUserAndGetSysEntityService(InputArgs);
        }

        public AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectUserService(InputArgs);
        }

        public AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_UpdateUserService(InputArgs);
        }

        public AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_ChangePasswordService(InputArgs);
        }

        public AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_RegisterUserService(InputArgs);
        }

        public AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_IsUserRegisteredService(InputArgs);
        }

        public AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_CanRecoverUserAccountService(InputArgs);
        }

        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectApplicationAndModulesforNavService(InputArgs);
        }

        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectModuleCommandBarsService(InputArgs);
        }
        #endregion UserStuff

        #region SbInterface
        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectStandardBaseInterfaceService(InputArgs);
        }

        public AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectViewColumnsService(InputArgs);
        }

        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectAllModuleInfoService(InputArgs);
        }

        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectModuleExplorerViewsService(InputArgs);
        }

        public void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs)
        {
            ap_FrameworkDal.am_UpdateTaskPaneFiles(InputArgs);
        }
        #endregion SbInterface

        #region UserOptionValue
        public AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_GetOptionUserValueService(InputArgs);
        }

        public AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SetOptionUserValueService(InputArgs);
        }
        #endregion UserOptionValue

        #region hotlist
        public AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkDal.am_SelectHotListService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkDal.am_PermDeleteHotListEntityService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs)
        {
            return ap_FrameworkDal.am_InsertHotListService(InputArgs);
        }
        #endregion hotlist

        #region FoldersFavs
        public AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkDal.am_SelectFoldersFavsService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkDal.am_PermDeleteFoldersFavsEntityService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkDal.am_ProcessRequestFoldersFavsService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkDal.am_InsertFoldersFavsService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return ap_FrameworkDal.am_UpdateFoldersFavsService(InputArgs);
        }
        #endregion FoldersFavs

        #region history
        public AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkDal.am_SelectHistoryService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkDal.am_PermDeleteHistoryEntityService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkDal.am_InsertHistoryService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkDal.am_UpdateHistoryService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs)
        {
            return ap_FrameworkDal.am_ProcessRequestHistoryService(InputArgs);
        }
        #endregion history

        #region UserJobLog and record locks
        public AB_UserJobLogReturnArgs am_CreateUserJobLogService(AB_UserJobLogInputArgs inputArgs)
        {
            return ap_FrameworkDal.am_CreateUserJobLogService(inputArgs);
        }

        public AB_UserJobLogReturnArgs am_DeleteUserJobLogService(AB_UserJobLogInputArgs inputArgs)
        {
            return ap_FrameworkDal.am_DeleteUserJobLogService(inputArgs);
        }

        public AB_UserJobLogReturnArgs am_UpdateUserJobLogService(AB_UserJobLogInputArgs inputArgs)
        {
            return ap_FrameworkDal.am_UpdateUserJobLogService(inputArgs);
        }

        public AB_UserRecordLockReturnArgs am_CreateRecordLockService(AB_UserRecordLockInputArgs inputArgs)
        {
            return ap_FrameworkDal.am_CreateRecordLockService(inputArgs);
        }

        public AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(AB_UserRecordLockInputArgs inputArgs)
        {
            return ap_FrameworkDal.am_ReleaseRecordLockService(inputArgs);
        }
        #endregion

        #region attachments
        public AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectAttachmentService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return ap_FrameworkDal.am_SelectAttachmentService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return ap_FrameworkDal.am_PermDeleteAttachmentEntityService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertAttachmentService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return ap_FrameworkDal.am_InsertAttachmentService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateAttachmentService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return ap_FrameworkDal.am_UpdateAttachmentService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestAttachmentService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs)
        {
            return ap_FrameworkDal.am_ProcessRequestAttachmentService(InputArgs);
        }

        /// <summary>
        /// The attachments whose link source URL is one of the given URLs (without their scheme when ap_UseSchemalessUrls).
        /// </summary>
        public AB_SelectReturnArgs<AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs)
        {
            List<AB_QueryWhereClause> urlClauses = new List<AB_QueryWhereClause>();
            foreach (string url in InputArgs.ap_LinkSourceURLs)
            {
                if (InputArgs.ap_UseSchemalessUrls == true && url.Contains("//"))
                    urlClauses.Add(new AB_QueryWhereClause(AB_AttachmentEntity.LinkSourceURLProperty.ap_PropertyName, "LIKE", "%" + url.Substring(url.IndexOf("//"))));
                else
                    urlClauses.Add(new AB_QueryWhereClause(AB_AttachmentEntity.LinkSourceURLProperty.ap_PropertyName, "=", url));
            }
            AB_Query query = new AB_Query().am_AddWhereClause("OR", urlClauses);
            return ap_FrameworkDal.am_SelectAttachmentService(new AB_SelectInputArgs<AB_AttachmentEntity>(query, InputArgs.ap_UserID, InputArgs.ap_Password));
        }

        /// <summary>
        /// Replaces the obmera: URIs of the content (obmera:module:123/disclaimer.htm, a file of a media library) by the retrieval
        /// URL of the attachment they name; with an alternate root, by that root followed by the attachment's relative URL.
        /// URIs of modules outside allowedMediaLibraryModuleNumbers (when given), and URIs that name no attachment, stay as they are.
        /// </summary>
        public String am_SubstituteOBMERAUris(String content, bool? useSchemalessUrls, String alternateRoot, int[] allowedMediaLibraryModuleNumbers)
        {
            if (string.IsNullOrEmpty(content)) return content;
            Dictionary<string, ObservableCollection<AB_AttachmentEntity>> documents = new Dictionary<string, ObservableCollection<AB_AttachmentEntity>>();
            return Regex.Replace(content, @"obmera:[^""'\s<>()]+/[^""'\s<>()/]+", match =>
            {
                string obmeraUri = match.Value;
                string baseUrl = obmeraUri.Substring(0, obmeraUri.LastIndexOf('/'));
                string filename = Uri.UnescapeDataString(obmeraUri.Substring(obmeraUri.LastIndexOf('/') + 1));

                Match module = Regex.Match(baseUrl, @"^obmera:module:(\d+)");
                if (allowedMediaLibraryModuleNumbers != null && module.Success && !allowedMediaLibraryModuleNumbers.Contains(int.Parse(module.Groups[1].Value)))
                    return obmeraUri;

                ObservableCollection<AB_AttachmentEntity> found;
                if (!documents.TryGetValue(baseUrl, out found))
                {
                    AB_SelectReturnArgs<AB_AttachmentEntity> result = am_GetDocumentsForLinkSourceURLs(new AB_GetDocumentsForLinkSourceURLsInputArgs(new List<string> { baseUrl }, useSchemalessUrls));
                    found = result != null && result.ap_ReturnCode == AB_ReturnCodes.OK.ToString() ? result.ap_OutputRecords as ObservableCollection<AB_AttachmentEntity> : null;
                    documents[baseUrl] = found;
                }
                AB_AttachmentEntity attachment = found == null ? null : found.FirstOrDefault(ent => ent.AttachmentTitle == filename || ent.FileName == filename);
                if (attachment == null) return obmeraUri;
                if (!string.IsNullOrWhiteSpace(alternateRoot) && attachment.RelativeURL != null)
                    return alternateRoot.TrimEnd('/') + "/" + attachment.RelativeURL;
                return attachment.RetrievalURL ?? obmeraUri;
            });
        }
        #endregion attachments

        #region Navigator Favorites
        public AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectNavigatorFavoritesService(InputArgs);
        }

        public AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_InsertNavigatorFavoritesService(InputArgs);
        }

        public AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_DeleteNavigatorFavoritesService(InputArgs);
        }
        #endregion

        #region Navigator Recent
        public AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectNavigatorRecentService(InputArgs);
        }

        public AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_InsertNavigatorRecentService(InputArgs);
        }

        public AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_DeleteNavigatorRecentService(InputArgs);
        }
        #endregion

        #region EventLog, user views, version, extensions, web content, remarks
        public AB_EventLogReturnArgs am_LogEvent(AB_EventLogInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_LogEvent(InputArgs);
        }

        public AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SaveUserView(InputArgs);
        }

        public AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_RestoreDefaultView(InputArgs);
        }

        public AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_FetchAcceleratorVersion(InputArgs);
        }

        public AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectAssemblyExtensions(InputArgs);
        }

        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectStaticWebContentService(InputArgs);
        }

        public AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_SelectRemarkService(InputArgs);
        }
        #endregion

        public AB_LogOffReturnArgs am_LogOffService(AB_LogOffInputArgs InputArgs)
        {
            return ap_FrameworkDal.am_LogOffService(InputArgs);
        }

        public void Dispose()
        {
            if (ap_FrameworkDal is IDisposable)
                ((IDisposable)ap_FrameworkDal).Dispose();
        }
    }
}
