/*
 * Search panel in the explorer bar for exclude-system-reference entries. It tells the framework
 * which entity type to search and builds the query from that search entity with no extra
 * conditions. View switches and loaded sub-browser keys are ignored.
 */
using System.Linq.Expressions;
using System.Windows;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ExcludeSystemReferenceDataEntity;

namespace WPF.ExcludeSystemReference
{
    public partial class ExcludeSystemReferenceExpBarSearch : AB_ExplorerBarBase
    {
        static ExcludeSystemReferenceExpBarSearch()
        {
            RG_StaticInit();
        }
        static void RG_StaticInit()
        {
            #region Locale Control
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ExcludeSystemReferenceExpBarSearch), WPF.ExcludeSystemReference.Properties.Resources.Culture);
            #endregion
        }

        void RG_SetParentProperties()
        {

            #region Innit Components
            this.InitializeComponent();
            #endregion
            // Apart from loading its XAML, setting the search entity type is all this panel
            // configures.
            ap_SearchEntityType = typeof(NORSAVAN.ExcludeSystemReferenceDataEntity.ExcludeSystemReferenceEntity);
        }
        protected override void am_ViewSwitched(string currentView)
        {
        }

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

        protected override AB_Query am_BuildFilter()
        {
            // The filter is just the search entity's default query, so nothing beyond what
            // am_BuildDefaultQuery produces is added.
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
