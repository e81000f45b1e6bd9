/*
 * Builds the user toolbar for the branded host, adding three entries to Items: a text entry with
 * the signed-in user's name, a separator and a Logout command.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.UsersDataEntity;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ApplicationLockToolBar : AB_ToolBar
    {
        /// <summary>
        /// Static Constructor
        /// </summary>
        static AB_ApplicationLockToolBar()
        {
            // Points the default style key at this type, so the theme style keyed by
            // AB_ApplicationLockToolBar is used instead of the AB_ToolBar one.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_ApplicationLockToolBar), new FrameworkPropertyMetadata(typeof(AB_ApplicationLockToolBar)));
        }

        /// <summary>
        /// Performs bindings within the toolbar control
        /// </summary>
        public virtual void am_PerformBindings()
        {
            var user = AB_DataPropertyController.ap_UserEntity as UsersEntity;

            // The name falls back to UserID when FirstLast is blank, and to an empty string when
            // no UsersEntity is available. Each call appends all three entries again.
            var cbe = new AB_CommandBarElementEntity()
                    {
                        Command = { CommandDescription = "User Menu", CommandID = "LOCK", CommandName = user != null ? string.IsNullOrWhiteSpace(user.FirstLast) ? user.UserID : user.FirstLast : "", CommandImage = "lock-icon" }, ElementType = "TEXT", ShowImage = false, ShowText = true
                    };
            Items.Add(cbe);

            cbe = new AB_CommandBarElementEntity() { ElementType = "SEPARATOR", ap_Parameter = -1 };
            Items.Add(cbe);

            cbe = new AB_CommandBarElementEntity()
            {
                Command = { CommandDescription = "Logout", CommandID = "LOGOUT", CommandName = "Logout", CommandImage = "logout-icon" }, ElementType = "COMMAND", ShowImage = true, ShowText = true
            };
            Items.Add(cbe);
        }
    }
}
