/*
 * Provides the search panel, with fields for subject, sender, body, attachments and two reference
 * names, and searches MSG_MessageEntity. The static constructor enrolls the resource culture once
 * for the type. am_SetParentProperties loads the XAML and sets the search entity type.
 * am_BuildFilter then turns the filled search entity into its default query. View switches and
 * loaded sub-browser keys add no behaviour of their own.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageViewModel;
using System.Windows;
using WPF.MSG_Message.Properties;

namespace WPF.MSG_Message
{
	/// <summary>
	/// Interaction logic for MSG_MessageExpBarSearch.xaml
	/// </summary>
	public partial class MSG_MessageExpBarSearch : AB_ExplorerBarBase
	{

        static MSG_MessageExpBarSearch()
        {
            RG_StaticInit();
        }
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MSG_MessageExpBarSearch), WPF.MSG_Message.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_SearchEntityType = typeof(MSG_MessageEntity);
        }

        protected override void am_ViewSwitched(string currentView)
        {
            // Every view reaches the default case, so switching views changes nothing in this
            // panel.
            switch (currentView)
            {
                default:
                    break;
            }
        }


        #region AB_ExplorerBarBase Override Functions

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

        #endregion



        #region Framework and Explorer Specific Methods
        /// <summary>
        /// No conditions are added beyond those am_BuildDefaultQuery builds from the current search
        /// entity.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
        #endregion






    }
}
