/*
 * Provides the explorer-bar search panel for UsersEntity. The static constructor registers the
 * resource culture for the type. Setup loads the XAML and names the search entity type. The filter
 * is the search entity's default query, and the view-switch and sub-browser-key hooks do nothing.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.UsersDataEntity;
using System.Windows;

namespace WPF.Users
{
    public partial class UsersExpBarSearch_RFWUSEBS1 : AB_ExplorerBarBase
    {
        static UsersExpBarSearch_RFWUSEBS1()
        {
            UsersExpBarSearch_RFWUSEBS1.RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UsersExpBarSearch_RFWUSEBS1), WPF.Users.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // Tells the base which entity type backs the search fields, which ap_SearchEntity
            // later uses.
            this.ap_SearchEntityType = typeof(UsersEntity);
        }

        private void RG_ViewSwitched(string currentView)
        {
        }

        protected override void am_ViewSwitched(string currentView)
        {
            this.RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// The returned filter comes entirely from the search entity's am_BuildDefaultQuery.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query Query = new AB_Query();

            return (this.ap_SearchEntity.am_BuildDefaultQuery());
        }
    }
}
