namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.FrameworkBpService {



[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class AB_IFrameworkDataBPClient : System.ServiceModel.ClientBase<OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.FrameworkBpService.AB_IFrameworkDataBP>, OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.FrameworkBpService.AB_IFrameworkDataBP {
    
    public AB_IFrameworkDataBPClient() {
    }
    
    public AB_IFrameworkDataBPClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public AB_IFrameworkDataBPClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public AB_IFrameworkDataBPClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public AB_IFrameworkDataBPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupInputArgs InputArgs) {
        return base.Channel.am_AddSystemUserGroupService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserInputArgs InputArgs) {
        return base.Channel.am_ValidateUserAndGetSysEntityService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserReturnArgs am_SelectUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserInputArgs InputArgs) {
        return base.Channel.am_SelectUserService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserReturnArgs am_UpdateUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserInputArgs InputArgs) {
        return base.Channel.am_UpdateUserService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordReturnArgs am_ChangePasswordService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordInputArgs InputArgs) {
        return base.Channel.am_ChangePasswordService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserReturnArgs am_RegisterUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserInputArgs InputArgs) {
        return base.Channel.am_RegisterUserService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredInputArgs InputArgs) {
        return base.Channel.am_IsUserRegisteredService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountInputArgs InputArgs) {
        return base.Channel.am_CanRecoverUserAccountService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsInputArgs InputArgs) {
        return base.Channel.am_SelectApplicationAndModulesforNavService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsInputArgs InputArgs) {
        return base.Channel.am_SelectModuleCommandBarsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceInputArgs InputArgs) {
        return base.Channel.am_SelectStandardBaseInterfaceService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs) {
        return base.Channel.am_SelectViewColumnsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoInputArgs InputArgs) {
        return base.Channel.am_SelectAllModuleInfoService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsInputArgs InputArgs) {
        return base.Channel.am_SelectModuleExplorerViewsService(InputArgs);
    }
    
    public void am_UpdateTaskPaneFiles(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateTaskPaneInputArgs InputArgs) {
        base.Channel.am_UpdateTaskPaneFiles(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueInputArgs InputArgs) {
        return base.Channel.am_GetOptionUserValueService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueInputArgs InputArgs) {
        return base.Channel.am_SetOptionUserValueService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_SelectHotListService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
        return base.Channel.am_SelectHotListService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
        return base.Channel.am_PermDeleteHotListEntityService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_InsertHotListService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs) {
        return base.Channel.am_InsertHotListService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
        return base.Channel.am_SelectFoldersFavsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
        return base.Channel.am_PermDeleteFoldersFavsEntityService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
        return base.Channel.am_ProcessRequestFoldersFavsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
        return base.Channel.am_InsertFoldersFavsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs) {
        return base.Channel.am_UpdateFoldersFavsService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectHistoryService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
        return base.Channel.am_SelectHistoryService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
        return base.Channel.am_PermDeleteHistoryEntityService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertHistoryService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
        return base.Channel.am_InsertHistoryService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateHistoryService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
        return base.Channel.am_UpdateHistoryService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestHistoryService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs) {
        return base.Channel.am_ProcessRequestHistoryService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_CreateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs) {
        return base.Channel.am_CreateUserJobLogService(inputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_DeleteUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs) {
        return base.Channel.am_DeleteUserJobLogService(inputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_UpdateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs) {
        return base.Channel.am_UpdateUserJobLogService(inputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_CreateRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs) {
        return base.Channel.am_CreateRecordLockService(inputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs) {
        return base.Channel.am_ReleaseRecordLockService(inputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_SelectAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
        return base.Channel.am_SelectAttachmentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
        return base.Channel.am_PermDeleteAttachmentEntityService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_InsertAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
        return base.Channel.am_InsertAttachmentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_UpdateAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
        return base.Channel.am_UpdateAttachmentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_ProcessRequestAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs) {
        return base.Channel.am_ProcessRequestAttachmentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs) {
        return base.Channel.am_SelectNavigatorFavoritesService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs) {
        return base.Channel.am_InsertNavigatorFavoritesService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs) {
        return base.Channel.am_DeleteNavigatorFavoritesService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogReturnArgs am_LogEvent(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogInputArgs InputArgs) {
        return base.Channel.am_LogEvent(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewReturnArgs am_SaveUserView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewInputArgs InputArgs) {
        return base.Channel.am_SaveUserView(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs) {
        return base.Channel.am_RestoreDefaultView(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionInputArgs InputArgs) {
        return base.Channel.am_FetchAcceleratorVersion(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs) {
        return base.Channel.am_SelectNavigatorRecentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs) {
        return base.Channel.am_InsertNavigatorRecentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs) {
        return base.Channel.am_DeleteNavigatorRecentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionInputArgs InputArgs) {
        return base.Channel.am_SelectAssemblyExtensions(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentInputArgs InputArgs) {
        return base.Channel.am_SelectStaticWebContentService(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs) {
        return base.Channel.am_GetDocumentsForLinkSourceURLs(InputArgs);
    }
    
    public OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkReturnArgs am_SelectRemarkService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkInputArgs InputArgs) {
        return base.Channel.am_SelectRemarkService(InputArgs);
    }
    
    public string am_SubstituteOBMERAUris(string content, System.Nullable<bool> useSchemalessUrls, string alternateRoot, int[] allowedMediaLibraryModuleNumbers) {
        return base.Channel.am_SubstituteOBMERAUris(content, useSchemalessUrls, alternateRoot, allowedMediaLibraryModuleNumbers);
    }
}
}
