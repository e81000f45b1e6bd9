/*
 * Search panel for static web content. It names the entity type to search and builds its query
 * from the search entity's default query. The view-switch and key-loaded hooks are left empty.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;

using OBMERA.Core.WPF.Base;

namespace WPF.StaticWebContent
{
    public partial class StaticWebContentExpBarSearch : AB_ExplorerBarBase
    {
        /// <summary>
        /// Runs once per type, before first use, to enroll the resource culture.
        /// </summary>
        static StaticWebContentExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            // Set the resources culture info
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo( typeof( StaticWebContentExpBarSearch ) , Properties.Resources.Culture );
        }

        // Locates external parent references and sets local reference properties
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_SearchEntityType = typeof( OBMERA.Core.NORSAVAN.FrameworkEntity.AB_StaticWebContentEntity );
        }
        protected override void am_ViewSwitched( string currentView )
        {
        }

        /// <summary>
        /// Only the local setup runs here; the base version is not called.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// No conditions are added beyond what am_BuildDefaultQuery returns for ap_SearchEntity.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
