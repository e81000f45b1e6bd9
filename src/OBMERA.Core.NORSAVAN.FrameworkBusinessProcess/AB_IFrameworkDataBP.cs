/*
 * Declares the WCF service contract through which clients reach framework data: user validation
 * and registration, navigation and module metadata, user option values, per-user lists such as hot
 * lists, folder favorites, history and attachments, plus job logs, record locks, event logging and
 * saved views. Each member is a request-reply operation that takes one input-args object and
 * returns a matching return-args object, with two exceptions: the task-pane update returns
 * nothing, and the URI substitution call takes plain values and returns a string. The interface
 * holds no state, so behavior and any required call order come from the implementing class and its
 * host.
 */
using System;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkBusinessProcess
{
    /// <summary>
    /// With no Name or Namespace given, WCF derives the contract name from the interface name and
    /// each operation's default Action from the method name, so renaming the interface or any
    /// method changes the wire contract that existing clients call.
    /// </summary>
    [ServiceContract]
    public interface AB_IFrameworkDataBP
	{
		#region Load Methods
		#region UserStuff
        /// <summary>
        /// Each user operation takes a dedicated args pair rather than loose parameters, so fields
        /// can be added to those types without changing these operation signatures.
        /// </summary>
        [OperationContract]
        AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs);

        [OperationContract]
        AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs);

        [OperationContract]
        AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs);

        [OperationContract]
        AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs);

        [OperationContract]
        AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs);

        [OperationContract]
        AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs);

        [OperationContract]
        AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs);

        [OperationContract]
        AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs);

		[OperationContract]
		AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs);

		[OperationContract]
		AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs);
		#endregion UserStuff

        #region SbInterface
        [OperationContract]
        AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs);

        [OperationContract]
        AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs);

		[OperationContract]
        AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs);

		[OperationContract]
		AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs);

		/// <summary>
		/// Although it returns void, this is not marked IsOneWay, so WCF still treats it as
		/// request-reply: the caller waits for completion and still receives faults.
		/// </summary>
		[OperationContract]
		void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs);
		#endregion SbInterface

		#region UserOptionValue
		[OperationContract]
		AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs);

		[OperationContract]
		AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs);
		#endregion UserOptionValue

		#region Standard Returns
		#region infrastructure stuff
		#region hotlist
		/// <summary>
		/// Operation contracts cannot be open generic methods, so every entity gets its own
		/// operations closed over a concrete type, as with AB_HotListEntity here; supporting a new
		/// entity means adding a new set of methods.
		/// </summary>
		[OperationContract]
		AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs);

		/// <summary>
		/// Permanent delete returns the non-generic AB_PermDeleteReturnArgs, while select and
		/// insert return entity-typed results.
		/// </summary>
		[OperationContract]
		AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs);

		[OperationContract]
		AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs);
		#endregion hotlist

		#region FoldersFavs
		[OperationContract]
		AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs);

		[OperationContract]
		AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs);

		/// <summary>
		/// Folder favorites, history and attachments expose a process-request operation and an
		/// update operation; hot lists have neither, only select, delete and insert.
		/// </summary>
		[OperationContract]
		AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs);

		[OperationContract]
		AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs);

		[OperationContract]
		AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs);
		#endregion FoldersFavs

		#region history
		[OperationContract]
		AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs);

		[OperationContract]
		AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs);

		[OperationContract]
		AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs);

		[OperationContract]
		AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs);

		[OperationContract]
		AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs);
		#endregion


        /// <summary>
        /// Create, delete and update job-log operations share one input type and one return type,
        /// so the operation name alone distinguishes them, and a change to either type affects all
        /// three.
        /// </summary>
        [OperationContract]
        AB_UserJobLogReturnArgs am_CreateUserJobLogService(AB_UserJobLogInputArgs inputArgs);

        [OperationContract]
        AB_UserJobLogReturnArgs am_DeleteUserJobLogService(AB_UserJobLogInputArgs inputArgs);

        [OperationContract]
        AB_UserJobLogReturnArgs am_UpdateUserJobLogService(AB_UserJobLogInputArgs inputArgs);

        /// <summary>
        /// Creating and releasing a record lock also share their args types, so those types must
        /// carry what both operations need.
        /// </summary>
        [OperationContract]
        AB_UserRecordLockReturnArgs am_CreateRecordLockService(AB_UserRecordLockInputArgs inputArgs);

        [OperationContract]
        AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(AB_UserRecordLockInputArgs inputArgs);

		/// <summary>
		/// Attachments expose the same five-operation set as history, each closed over
		/// AB_AttachmentEntity.
		/// </summary>
		[OperationContract]
		AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectAttachmentService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs);

		[OperationContract]
		AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs);

		[OperationContract]
		AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertAttachmentService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs);

		[OperationContract]
		AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateAttachmentService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs);

		[OperationContract]
		AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestAttachmentService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs);
		#endregion infrastructure stuff

		#region Navigator Favorites
		/// <summary>
		/// Select, insert and delete of navigator favorites all use the single
		/// AB_NavigatorFavoritesInputArgs and AB_NavigatorFavoritesReturnArgs pair.
		/// </summary>
		[OperationContract]
		AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs);


		[OperationContract]
		AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs);


		[OperationContract]
		AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs);
		#endregion       

        #region EventLog    
        [OperationContract]
        AB_EventLogReturnArgs am_LogEvent(AB_EventLogInputArgs InputArgs);
        #endregion

        #region UserViews
        [OperationContract]
        AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs);

        /// <summary>
        /// This shares its input and return types with am_SelectViewColumnsService, so changing
        /// those types changes both operations.
        /// </summary>
        [OperationContract]
        AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs);
        #endregion

        [OperationContract]
        AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs);

        /// <summary>
        /// Navigator recent items follow the same three-operation, one-args-type pattern as
        /// navigator favorites.
        /// </summary>
        [OperationContract]
        AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs);

        [OperationContract]
        AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs);

        [OperationContract]
        AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs);

        [OperationContract]
        AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs);

        [OperationContract]
        AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs);

        /// <summary>
        /// This takes its own input type but returns the same attachment result type as
        /// am_SelectAttachmentService, so callers can handle both results with the same code.
        /// </summary>
        [OperationContract]
        AB_SelectReturnArgs<AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs);

        [OperationContract]
        AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs);

        /// <summary>
        /// This is the only operation here with several plain parameters. WCF maps each one to a
        /// message part by name, so renaming or reordering them changes the message. The nullable
        /// bool lets a caller send no value at all.
        /// </summary>
        [OperationContract]
        String am_SubstituteOBMERAUris(String content, bool? useSchemalessUrls, String alternateRoot, int[] allowedMediaLibraryModuleNumbers);

        #endregion Standard Returns
		#endregion Load Methods
	}
}
