using System;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    // Operations of the framework DAL contract that the DALTAVO framework service agent (AB_IFrameWorkDaltavoServiceAgent) has no call for
    public partial class AB_FrameworkDataDALForDALTAVO
    {
        /// <summary>
        /// Creates the Attachment DAL object
        /// </summary>
        private void _CreateAttachmentDAL()
        {
            if (_AttachmentDAL == null) _AttachmentDAL = new AB_AttachmentDAL();
        }

        public AB_CanRecoverUserAccountReturnArgs am_CanRecoverUserAccountService(AB_CanRecoverUserAccountInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_ChangePasswordReturnArgs am_ChangePasswordService(AB_ChangePasswordInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorFavoritesReturnArgs am_DeleteNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorRecentReturnArgs am_DeleteNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_AcceleratorVersionReturnArgs am_FetchAcceleratorVersion(AB_AcceleratorVersionInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorFavoritesReturnArgs am_InsertNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorRecentReturnArgs am_InsertNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_IsUserRegisteredReturnArgs am_IsUserRegisteredService(AB_IsUserRegisteredInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_EventLogReturnArgs am_LogEvent(AB_EventLogInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_LogOffReturnArgs am_LogOffService(AB_LogOffInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_RegisterUserReturnArgs am_RegisterUserService(AB_RegisterUserInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyExtensions(AB_SelectAssemblyExtensionInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorFavoritesReturnArgs am_SelectNavigatorFavoritesService(AB_NavigatorFavoritesInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_NavigatorRecentReturnArgs am_SelectNavigatorRecentService(AB_NavigatorRecentInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectRemarkReturnArgs am_SelectRemarkService(AB_SelectRemarkInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }
    }
}
