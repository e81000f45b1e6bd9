/*
 * Provides the explorer-bar search panel for group-option entities. The static constructor
 * registers the resource culture, and the setup hook loads the XAML and sets the search entity
 * type without calling the base setup. am_BuildFilter starts from the default query of the search
 * entity. It adds an OptionType = "Option Group" condition only when the entity's OptionID has a
 * value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.GroupOption
{
    public partial class GroupOptionExpBarSearch : AB_ExplorerBarBase
    {

        #region Protected Methods
        static GroupOptionExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(GroupOptionExpBarSearch), global::WPF.GroupOption.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Call Generated Routine to Locate Named Controls
            InitializeComponent();

            // Bind View Controls to Parent Properties
            ap_SearchEntityType = typeof(AB_GroupOptionEntity);
        }
        #endregion Protected Methods

        #region Events

        /// <summary>
        /// Switching views does nothing in this panel.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
        }
        #endregion Events

        #region AB_ExplorerBarBase Virtual Methods Implementation
        protected override void am_SetParentProperties()
        {
            // Unlike the detail view, this override does not call base.am_SetParentProperties;
            // only the local setup runs.
            RG_SetParentProperties();
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// No extra work is done once the sub-browser keys are loaded.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query NewQuery = new AB_Query();

            // Pickup any search base filter

            NewQuery = ap_SearchEntity.am_BuildDefaultQuery();



            // Alter the parent table filter for this table

            if (((AB_GroupOptionEntity)ap_SearchEntity).OptionID == null)
            {
            }
            else
            {
                // When OptionID is null, the default query is returned unchanged. When OptionID
                // has a value, rows are limited to those whose OptionType is "Option Group".
                NewQuery.am_AddWhereClause(AB_GroupOptionEntity.OptionTypeProperty.ap_PropertyName, "=", "Option Group");
            }
            return NewQuery;

        }
        #endregion AB_ExplorerBarBase Virtual Methods Implementation
    }
}
