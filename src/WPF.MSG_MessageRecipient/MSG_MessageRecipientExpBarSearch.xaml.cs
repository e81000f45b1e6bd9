/*
 * Explorer-bar search panel for message recipient entities. The static constructor registers the
 * project's resource culture for this type, setup loads the XAML and sets the search entity type,
 * and the filter is the search entity's default query with no extra criteria.
 */
using System.Windows;
using System.Windows.Media.Animation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageRecipientViewModel;

namespace WPF.MSG_MessageRecipient
{
    /// <summary>
    /// Interaction logic for MSG_MessageRecipientExpBarSearch.xaml
    /// </summary>
    public partial class MSG_MessageRecipientExpBarSearch : AB_ExplorerBarBase
    {
        /// <summary>
        /// Runs once per type, before any instance is created.
        /// </summary>
        static MSG_MessageRecipientExpBarSearch()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MSG_MessageRecipientExpBarSearch),
                        WPF.MSG_MessageRecipient.Properties.Resources.Culture);
        }

        /// <summary>
        /// The XAML is loaded before the search entity type is assigned.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_SearchEntityType = typeof(NORSAVAN.MSG_MessageRecipientDataEntity.MSG_MessageRecipientEntity);
        }

        protected override void am_ViewSwitched(string currentView)
        {
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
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
        /// Whatever the user enters, the filter is exactly the default query built from the search
        /// entity.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            var query = this.ap_SearchEntity.am_BuildDefaultQuery();
            return query;
        }
    }
}
