/*
 * Narrows a user search by copying the module's explorer attributes into the search entity before
 * the inherited search runs. It writes the group and user type filters only when the attributes
 * and the search entity have the expected user types.
 */
using OBMERA.Core.WPF.Base;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersViewModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;

namespace WPF.Users
{
	public class UsersExpBarSearch_RFWUSEBS2 : UsersExpBarSearch_RFWUSEBS1
	{
        #region Overrides
        protected override void am_StartSearch()
        {
            AB_ModuleExplorerBaseAttribues explorerAttributes = ap_InitializationArgs.ap_ModuleEntity.ap_ExplorerComponentAttributes;
            if (explorerAttributes != null)
            {
                AB_UsersExplorerAttributes gciUsersExplorerAttributes = explorerAttributes as AB_UsersExplorerAttributes;
                UsersEntity userEntity = ap_SearchEntity as UsersEntity;
                if (gciUsersExplorerAttributes != null && userEntity != null)
                {
                    // Only a group id that has a value is copied, so an unset attribute leaves the
                    // entity's existing group filter as it was.
                    if (gciUsersExplorerAttributes.UserGroupId.HasValue)
                    {
                        userEntity.GroupUserUserGroupID = gciUsersExplorerAttributes.UserGroupId;
                    }
                    // Null, empty or whitespace-only user types are skipped for the same reason.
                    if (!string.IsNullOrWhiteSpace(gciUsersExplorerAttributes.UserType))
                    {
                        userEntity.UserType = gciUsersExplorerAttributes.UserType;
                    }
                }
            }
            // The base search runs after the filters are written, so it sees them. It also runs
            // when the attributes or entity are missing or of another type, just without these two
            // fields set here.
            base.am_StartSearch();
        }
        #endregion Overrides
    }
}
