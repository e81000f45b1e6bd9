using System;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    // Operations of the framework DAL contract that the WAMS service (FWDATASVC) has no call for: like am_UpdateTaskPaneFiles,
    // they throw NotImplementedException unless the setting Wams.SuppressNotImplementedExceptions is TRUE.
    public partial class AB_FrameworkDalForWams
    {
        private void am_NotImplemented(string MethodName)
        {
            if (_SuppressNotImplementedExceptions)
                Console.WriteLine(this.GetType().FullName + "." + MethodName + " is not implemented");
            else
                throw new NotImplementedException();
        }

        public AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            am_NotImplemented("am_AddSystemUserGroupService");
            return null;
        }

        public AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs)
        {
            am_NotImplemented("am_CanRecoverUserAccountService");
            return null;
        }

        public AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs)
        {
            am_NotImplemented("am_ChangePasswordService");
            return null;
        }

        public AB_UserRecordLockReturnArgs am_CreateRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {
            am_NotImplemented("am_CreateRecordLockService");
            return null;
        }

        public AB_UserJobLogReturnArgs am_CreateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            am_NotImplemented("am_CreateUserJobLogService");
            return null;
        }

        public AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_NotImplemented("am_DeleteNavigatorFavoritesService");
            return null;
        }

        public AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            am_NotImplemented("am_DeleteNavigatorRecentService");
            return null;
        }

        public AB_UserJobLogReturnArgs am_DeleteUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            am_NotImplemented("am_DeleteUserJobLogService");
            return null;
        }

        public AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs)
        {
            am_NotImplemented("am_FetchAcceleratorVersion");
            return null;
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> am_GetDocumentsForLinkSourceURLs(AB_GetDocumentsForLinkSourceURLsInputArgs InputArgs)
        {
            am_NotImplemented("am_GetDocumentsForLinkSourceURLs");
            return null;
        }

        public AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs)
        {
            am_NotImplemented("am_GetOptionUserValueService");
            return null;
        }

        public AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertAttachmentService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_NotImplemented("am_InsertAttachmentService");
            return null;
        }

        public AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_NotImplemented("am_InsertNavigatorFavoritesService");
            return null;
        }

        public AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            am_NotImplemented("am_InsertNavigatorRecentService");
            return null;
        }

        public AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs)
        {
            am_NotImplemented("am_IsUserRegisteredService");
            return null;
        }

        public AB_EventLogReturnArgs am_LogEvent(AB_EventLogInputArgs InputArgs)
        {
            am_NotImplemented("am_LogEvent");
            return null;
        }

        public AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_NotImplemented("am_PermDeleteAttachmentEntityService");
            return null;
        }

        public AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestAttachmentService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_NotImplemented("am_ProcessRequestAttachmentService");
            return null;
        }

        public AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs)
        {
            am_NotImplemented("am_RegisterUserService");
            return null;
        }

        public AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {
            am_NotImplemented("am_ReleaseRecordLockService");
            return null;
        }

        public AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs)
        {
            am_NotImplemented("am_RestoreDefaultView");
            return null;
        }

        public AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs)
        {
            am_NotImplemented("am_SaveUserView");
            return null;
        }

        public AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectAssemblyExtensions");
            return null;
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectAttachmentService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_NotImplemented("am_SelectAttachmentService");
            return null;
        }

        public AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectNavigatorFavoritesService");
            return null;
        }

        public AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectNavigatorRecentService");
            return null;
        }

        public AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectRemarkService");
            return null;
        }

        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectStaticWebContentService");
            return null;
        }

        public AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs)
        {
            am_NotImplemented("am_SelectUserService");
            return null;
        }

        public AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs)
        {
            am_NotImplemented("am_SetOptionUserValueService");
            return null;
        }

        public AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateAttachmentService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs)
        {
            am_NotImplemented("am_UpdateAttachmentService");
            return null;
        }

        public AB_UserJobLogReturnArgs am_UpdateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            am_NotImplemented("am_UpdateUserJobLogService");
            return null;
        }

        public AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs)
        {
            am_NotImplemented("am_UpdateUserService");
            return null;
        }
    }
}
