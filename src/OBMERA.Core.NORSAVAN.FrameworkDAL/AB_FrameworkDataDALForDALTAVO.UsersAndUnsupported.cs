using System;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using NORSAVAN.RemarkDataAccessLayer;
using NORSAVAN.RemarkDataEntity;
using UsersEntity = NORSAVAN.UsersDataEntity.UsersEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    // Operations of the framework DAL contract that the DALTAVO framework service agent (AB_IFrameWorkDaltavoServiceAgent) has no call for.
    // Select user, update user and change password go through the user DAL (RFWUSBX1), select remark through the remark DAL; the others have nothing on the DALTAVO side
    // that does their work and throw NotImplementedException.
    public partial class AB_FrameworkDataDALForDALTAVO
    {
        private AB_UserDAL _UserDAL;

        /// <summary>
        /// Creates the User DAL object
        /// </summary>
        private void _CreateUserDAL()
        {
            if (_UserDAL == null) _UserDAL = new AB_UserDAL();
        }

        // The contract carries NORSAVAN.UsersDataEntity.UsersEntity, the user DAL AB_UserEntity: the values of the properties both have
        // (name without regard to case, as DateofBirth / DateOfBirth, assignable type) are copied across.
        private static TTarget _CopyUserProperties<TTarget>(AB_BusinessObjectEntityBase Source, TTarget Target) where TTarget : AB_BusinessObjectEntityBase
        {
            foreach (PropertyInfo to in typeof(TTarget).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                PropertyInfo from = Source.GetType().GetProperty(to.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase);
                if (from == null || !to.CanWrite || to.GetIndexParameters().Length > 0 || from.GetIndexParameters().Length > 0) continue;
                object value = from.GetValue(Source, null);
                if (value == null ? !to.PropertyType.IsValueType || Nullable.GetUnderlyingType(to.PropertyType) != null : to.PropertyType.IsAssignableFrom(value.GetType()))
                    to.SetValue(Target, value, null);
            }
            return Target;
        }

        private AB_SelectReturnArgs<AB_UserEntity> _SelectUsers(AB_UserEntity UserEntity, AB_SearchMethods Method)
        {
            _CreateUserDAL();
            return _UserDAL.am_SelectService(new AB_SelectInputArgs<AB_UserEntity>(null, Method, UserEntity, (AB_Query)null) { ap_Category = "UserSecurityQuestion" });
        }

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
            AB_SelectReturnArgs<AB_UserEntity> selectRetArgs = _SelectUsers(new AB_UserEntity() { UserID = InputArgs.ap_UserID }, AB_SearchMethods.KEYEQUAL);
            AB_UserEntity user = selectRetArgs.ap_RecordSet == null ? null : selectRetArgs.ap_RecordSet.FirstOrDefault(u => u.UserID == InputArgs.ap_UserID);
            if (selectRetArgs.ap_ReturnCode != "OK" || user == null)
            {
                return new AB_ChangePasswordReturnArgs(selectRetArgs.ap_Messages, "ER");
            }

            // the current password as the host validates it at logon, or (forgotten password) the answer to the security question
            bool PasswordAnswerMatch = !string.IsNullOrWhiteSpace(user.UserSecurityAnswer) && user.UserSecurityAnswer.ToUpperInvariant() == InputArgs.ap_Password.ToUpperInvariant();
            if (!PasswordAnswerMatch && !am_Override_ValidateUser(InputArgs.ap_SystemNumber, InputArgs.ap_UserID, InputArgs.ap_Password, InputArgs.ap_ClientType))
            {
                return new AB_ChangePasswordReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Incorrect password.") }, "ER");
            }

            user.Password = InputArgs.ap_NewPassword;
            AB_UpdateReturnArgs<AB_UserEntity> updateRetArgs = _UserDAL.am_UpdateService(new AB_UpdateInputArgs<AB_UserEntity>(user, "", "", "") { ap_Category = "UserSecurityQuestion" });
            // the host validates the password as typed, so that is the password the client keeps
            return new AB_ChangePasswordReturnArgs(updateRetArgs.ap_Messages, updateRetArgs.ap_ReturnCode, updateRetArgs.ap_ReturnCode == "OK" ? InputArgs.ap_NewPassword : null);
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
            AB_SelectReturnArgs selectOutput = new RemarkDALForDALTAVO().am_Select(new AB_SelectInputArgs<RemarkEntity>(InputArgs.ap_InputEntity as RemarkEntity));
            return new AB_SelectRemarkReturnArgs(selectOutput.ap_ReturnCode, selectOutput.ap_Messages, selectOutput.ap_OutputRecords as ObservableCollection<RemarkEntity>);
        }

        public AB_SelectStaticWebContentReturnArgs am_SelectStaticWebContentService(AB_SelectStaticWebContentInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public AB_SelectUserReturnArgs am_SelectUserService(AB_SelectUserInputArgs InputArgs)
        {
            AB_SelectReturnArgs<AB_UserEntity> selectRetArgs = _SelectUsers(_CopyUserProperties(InputArgs.ap_InputEntity, new AB_UserEntity()),
                InputArgs.ap_UseEqualOperator ? AB_SearchMethods.KEYEQUAL : AB_SearchMethods.InitialSearch);
            ObservableCollection<UsersEntity> users = selectRetArgs.ap_RecordSet == null ? null
                : new ObservableCollection<UsersEntity>(selectRetArgs.ap_RecordSet.Select(u => _CopyUserProperties(u, new UsersEntity())));
            return new AB_SelectUserReturnArgs(selectRetArgs.ap_ReturnCode, selectRetArgs.ap_Messages, users);
        }

        public AB_UpdateUserReturnArgs am_UpdateUserService(AB_UpdateUserInputArgs InputArgs)
        {
            _CreateUserDAL();
            AB_UpdateReturnArgs<AB_UserEntity> updateRetArgs = _UserDAL.am_UpdateService(
                new AB_UpdateInputArgs<AB_UserEntity>(_CopyUserProperties(InputArgs.ap_InputEntity, new AB_UserEntity()), "", "", "") { ap_Category = "UserSecurityQuestion" });
            return new AB_UpdateUserReturnArgs(updateRetArgs.ap_ReturnCode, updateRetArgs.ap_Messages);
        }
    }
}
