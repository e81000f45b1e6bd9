namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.FrameworkBpService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FrameworkBpService.AB_IFrameworkDataBP")]
    public interface AB_IFrameworkDataBP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_AddSystemUserGroupService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_AddSystemUserGroupServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ValidateUserAndGetSysEntityService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ValidateUserAndGetSysEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectUserServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CachedFrameworkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerViewEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StaticWebContentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserReturnArgs am_SelectUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateUserServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CachedFrameworkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerViewEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StaticWebContentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserReturnArgs am_UpdateUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ChangePasswordService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ChangePasswordServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordReturnArgs am_ChangePasswordService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_RegisterUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_RegisterUserServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CachedFrameworkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerViewEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StaticWebContentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserReturnArgs am_RegisterUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_IsUserRegisteredService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_IsUserRegisteredServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_CanRecoverUserAccountService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_CanRecoverUserAccountServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectApplicationAndModulesforNavService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectApplicationAndModulesforNavServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectModuleCommandBarsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectModuleCommandBarsServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectStandardBaseInterfaceService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectStandardBaseInterfaceServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectViewColumnsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectViewColumnsServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAllModuleInfoService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAllModuleInfoServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectModuleExplorerViewsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectModuleExplorerViewsServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateTaskPaneFiles", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateTaskPaneFilesResponse")]
        void am_UpdateTaskPaneFiles(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateTaskPaneInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_GetOptionUserValueService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_GetOptionUserValueServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SetOptionUserValueService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SetOptionUserValueServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectHotListService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectHotListServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_SelectHotListService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteHotListEntityService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteHotListEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertHotListService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertHotListServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_InsertHotListService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectFoldersFavsServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteFoldersFavsEntityService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteFoldersFavsEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestFoldersFavsServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertFoldersFavsServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateFoldersFavsServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectHistoryService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteHistoryEntityService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteHistoryEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertHistoryService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateHistoryService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestHistoryService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_CreateUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_CreateUserJobLogServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_CreateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteUserJobLogServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_DeleteUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateUserJobLogServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_UpdateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_CreateRecordLockService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_CreateRecordLockServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_CreateRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ReleaseRecordLockService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ReleaseRecordLockServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAttachmentServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_SelectAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteAttachmentEntityService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_PermDeleteAttachmentEntityServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertAttachmentServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_InsertAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_UpdateAttachmentServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_UpdateAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_ProcessRequestAttachmentServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_ProcessRequestAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectNavigatorFavoritesService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectNavigatorFavoritesServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertNavigatorFavoritesService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertNavigatorFavoritesServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteNavigatorFavoritesService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteNavigatorFavoritesServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_LogEvent", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_LogEventResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogReturnArgs am_LogEvent(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SaveUserView", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SaveUserViewResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewReturnArgs am_SaveUserView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_RestoreDefaultView", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_RestoreDefaultViewResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_FetchAcceleratorVersion", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_FetchAcceleratorVersionResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectNavigatorRecentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectNavigatorRecentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_InsertNavigatorRecentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_InsertNavigatorRecentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteNavigatorRecentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_DeleteNavigatorRecentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAssemblyExtensions", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectAssemblyExtensionsResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectStaticWebContentService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectStaticWebContentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_GetDocumentsForLinkSourceURLs", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_GetDocumentsForLinkSourceURLsResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SelectRemarkService", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SelectRemarkServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CachedFrameworkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerViewEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StandardBaseInterfaceEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StaticWebContentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AssemblyExtensionEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkReturnArgs am_SelectRemarkService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDataBP/am_SubstituteOBMERAUris", ReplyAction="http://tempuri.org/AB_IFrameworkDataBP/am_SubstituteOBMERAUrisResponse")]
        string am_SubstituteOBMERAUris(string content, System.Nullable<bool> useSchemalessUrls, string alternateRoot, int[] allowedMediaLibraryModuleNumbers);
    }
}
