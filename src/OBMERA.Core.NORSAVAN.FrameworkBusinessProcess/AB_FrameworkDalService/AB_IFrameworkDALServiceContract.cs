namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService {
    using System;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AB_FrameworkDalService.AB_IFrameworkDALServiceContract")]
    public interface AB_IFrameworkDALServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_AddSystemUserGroupService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_AddSystemUserGroupServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AddSystemUserGroupInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ValidateUserAndGetSysEntityS" +
            "ervice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ValidateUserAndGetSysEntityServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ValidateUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectApplicationAndModules" +
            "forNavService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectApplicationAndModulesforNavSer" +
            "viceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAppsAndModsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectModuleCommandBarsServic" +
            "e", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectModuleCommandBarsServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModuleCommandBarsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectStandardBaseInterfaceSe" +
            "rvice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectStandardBaseInterfaceServiceRespons" +
            "e")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectSbInterfaceInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectViewColumnsService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectViewColumnsServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAllModuleInfoService" +
            "", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAllModuleInfoServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAllModuleInfoInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectModuleExplorerViewsS" +
            "ervice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectModuleExplorerViewsServiceRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectModExpViewsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateTaskPaneFiles", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateTaskPaneFilesResponse")]
        void am_UpdateTaskPaneFiles(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateTaskPaneInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectHotListService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectHotListServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_SelectHotListService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteHotListEntitySer" +
            "vice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteHotListEntityServiceRespons" +
            "e")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertHotListService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertHotListServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> am_InsertHotListService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HotListEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectFoldersFavsServiceResponse" +
            "")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteFoldersFavsEntity" +
            "Service", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteFoldersFavsEntityServiceRe" +
            "sponse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestFoldersFavsSe" +
            "rvice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestFoldersFavsServiceRespon" +
            "se")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertFoldersFavsServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateFoldersFavsService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateFoldersFavsServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectHistoryServiceResponse" +
            "")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_SelectHistoryService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteHistoryEntitySer" +
            "vice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteHistoryEntityServiceRespons" +
            "e")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_InsertHistoryService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateHistoryService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateHistoryServiceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>))]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_UpdateHistoryService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestHistoryServi" +
            "ce", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestHistoryServiceResponse")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> am_ProcessRequestHistoryService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_HistoryEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAttachmentServiceRespon" +
            "se")]
        OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_SelectAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteAttachmentEntityS" +
            "ervice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_PermDeleteAttachmentEntityServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertAttachmentServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_InsertAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateAttachmentService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateAttachmentServiceResp" +
            "onse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_FoldersFavoritesEntity>))]
        OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_UpdateAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestAttachmentSe" +
            "rvice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ProcessRequestAttachmentServiceRespons" +
            "e")]
        OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> am_ProcessRequestAttachmentService(OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity> InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_GetOptionUserValueService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_GetOptionUserValueServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_GetOptionUserValueInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SetOptionUserValueService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SetOptionUserValueServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SetOptionUserValueInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_LogOffService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_LogOffServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_LogOffReturnArgs am_LogOffService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_LogOffInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CreateUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CreateUserJobLogServiceRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_CreateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateUserJobLogServiceRespon" +
            "se")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_UpdateUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteUserJobLogService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteUserJobLogServiceRespon" +
            "se")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogReturnArgs am_DeleteUserJobLogService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserJobLogInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CreateRecordLockService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CreateRecordLockServiceResp" +
            "onse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_CreateRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ReleaseRecordLockService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ReleaseRecordLockServiceRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UserRecordLockInputArgs inputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectNavigatorFavoritesService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectNavigatorFavoritesServiceResponse" +
            "")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertNavigatorFavoritesServi" +
            "ce", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertNavigatorFavoritesServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteNavigatorFavoritesS" +
            "ervice", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteNavigatorFavoritesServiceRespo" +
            "nse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorFavoritesInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectRemarkService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectRemarkServiceResponse" +
            "")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkReturnArgs am_SelectRemarkService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectRemarkInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectUserServiceResponse" +
            "")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserReturnArgs am_SelectUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_UpdateUserServiceResponse" +
            "")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserReturnArgs am_UpdateUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_UpdateUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ChangePasswordService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_ChangePasswordServiceResponse" +
            "")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordReturnArgs am_ChangePasswordService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_ChangePasswordInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_RegisterUserService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_RegisterUserServiceResponse" +
            "")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_AttachmentEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserRecordLockEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_NavigatorItemEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_EventLogEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UsersEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RemarkEntity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_UserJobLogEntity))]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserReturnArgs am_RegisterUserService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_RegisterUserInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_IsUserRegisteredService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_IsUserRegisteredServiceResponse" +
            "")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_IsUserRegisteredInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CanRecoverUserAccountService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_CanRecoverUserAccountServic" +
            "eResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_CanRecoverUserAccountInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_LogEvent", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_LogEventResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogReturnArgs am_LogEvent(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_EventLogInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SaveUserView", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SaveUserViewResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewReturnArgs am_SaveUserView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SaveUserViewInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_RestoreDefaultView", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_RestoreDefaultViewResponse" +
            "")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectViewColumnsInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_FetchAcceleratorVersion", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_FetchAcceleratorVersionRespons" +
            "e")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_AcceleratorVersionInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectNavigatorRecentService", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectNavigatorRecentServiceR" +
            "esponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertNavigatorRecentService" +
            "", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_InsertNavigatorRecentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteNavigatorRecentServic" +
            "e", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_DeleteNavigatorRecentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_NavigatorRecentInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAssemblyExtensions", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectAssemblyExtensionsResponse" +
            "")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectAssemblyExtensionInputArgs InputArgs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectStaticWebContentServic" +
            "e", ReplyAction="http://tempuri.org/AB_IFrameworkDALServiceContract/am_SelectStaticWebContentServiceResponse")]
        OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts.AB_SelectStaticWebContentInputArgs InputArgs);
    }
}
