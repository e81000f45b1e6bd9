/*
 * Declares the operations a framework view-model controller offers: logging on and off, module,
 * navigation, command bar, explorer view and view column metadata, folders/favorites, history and
 * hot-list records, user options, user accounts, remarks, static web content and attachment
 * lookup. Each operation takes one input-args object, and most return a matching return-args
 * object synchronously. Several also have a void Async twin paired with an ae_...Completed event.
 * For the delegates declared alongside, that event carries the same return-args type the
 * synchronous twin returns.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using UsersDataEntity = NORSAVAN.UsersDataEntity;
using RemarkDataEntity = NORSAVAN.RemarkDataEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public interface AB_IFrameworkViewModelController
    {
        /// <summary>
        /// Completion events for the Async operations; ae_LogOnServiceCompleted pairs with no
        /// log-on method declared in this interface.
        /// </summary>
        event ad_LogOffServiceCallback ae_LogOffServiceCompleted;
        event ad_LogOnServiceCallback ae_LogOnServiceCompleted;
        event ad_SelectAllModuleInfoCompletedCallback ae_SelectAllModuleInfoCompleted;
        event ad_SelectApplicationsModulesForNavCallback ae_SelectApplicationsModulesForNavCompleted;
        event ad_SelectModuleCommandBarsCallback ae_SelectModuleCommandBarsCompleted;
        event ad_SelectModuleExplorerViewsCallback ae_SelectModuleExplorerViewsCompleted;
        event ad_SelectSbInterfaceCompletedCallback ae_SelectSbInterfaceCompleted;
        event ad_SelectViewColumnsCallback ae_SelectViewColumnsCompleted;

        /// <summary>
        /// Takes the non-generic AB_PermDeleteInputArgs, unlike the entity-typed permanent deletes
        /// below, yet returns the same AB_PermDeleteReturnArgs type they do.
        /// </summary>
        AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs);

        event ad_ValidateUserAndGetSysEntityServiceCallback ae_ValidateUserAndGetSysEntityServiceCompleted;

        AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs);

        AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs);

        /// <summary>
        /// Folders/favorites, history and hot-list each get insert, select and permanent-delete
        /// members over generic input and return args typed by entity, so every entity moves
        /// through the same wrapper shapes.
        /// </summary>
        AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs);

        AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs);

        AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs);

        /// <summary>
        /// Takes the same AB_LogOffInputArgs as the synchronous form but returns void; the
        /// ae_LogOffServiceCompleted delegate carries AB_LogOffReturnArgs.
        /// </summary>
        void am_LogOffAsync(AB_LogOffInputArgs InputArgs);

        AB_LogOffReturnArgs am_LogOffService(AB_LogOffInputArgs InputArgs);

        /// <summary>
        /// Input is typed per entity, but every permanent delete returns the non-generic
        /// AB_PermDeleteReturnArgs.
        /// </summary>
        AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs);

        AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs);

        AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs);

        AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs);

        AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs);

        void am_SelectAllModuleInfoAsync(AB_SelectAllModuleInfoInputArgs InputArgs);

        AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs);

        void am_SelectApplicationAndModulesforNavAsync(AB_SelectAppsAndModsInputArgs InputArgs);

        AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs);

        /// <summary>
        /// Synchronous only; the result's record set holds AB_AssemblyExtensionEntity items.
        /// </summary>
        AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs);

        AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs);

        AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs);

        AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs);

        void am_SelectModuleCommandBarsAsync(AB_SelectModuleCommandBarsInputArgs InputArgs);

        AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs);

        void am_SelectModuleExplorerViewsAsync(AB_SelectModExpViewsInputArgs InputArgs);

        AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs);

        void am_SelectStandardBaseInterfaceAsync(AB_SelectSbInterfaceInputArgs InputArgs);

        AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs);

        void am_SelectViewColumnsAsync(AB_SelectViewColumnsInputArgs InputArgs);

        AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs);

        AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs);

        AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs);

        AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs);

        /// <summary>
        /// Returns void and has no completion event here, so a caller gets no result object from a
        /// task pane update.
        /// </summary>
        void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs);

        /// <summary>
        /// Async form returns void; the synchronous form takes the same input type and returns
        /// AB_ValidateUserReturnArgs.
        /// </summary>
        void am_ValidateUserAndGetSysEntityAsync(AB_ValidateUserInputArgs InputArgs);

        AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs);

        //Remark Service
        AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs);

        //Users Service
        AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs);
        /// <summary>
        /// The update, register, is-registered and can-recover results derive from
        /// AB_FrameworkDalReturnArgsBase, so callers read ap_ReturnCode and ap_Messages on all
        /// four, plus each type's own fields.
        /// </summary>
        AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs);
        AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs);
        AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs);
        AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs);
        AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs);
        /// <summary>
        /// Records come back in the generic ap_RecordSet, which the return type's constructors
        /// never leave null.
        /// </summary>
        AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs);

        /// <summary>
        /// Reuses the generic select return args typed by AB_AttachmentEntity rather than a
        /// dedicated return type.
        /// </summary>
        AB_SelectReturnArgs<AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs);
    }
}
