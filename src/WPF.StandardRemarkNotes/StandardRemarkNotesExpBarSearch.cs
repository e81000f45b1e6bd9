/*
 * Defines the explorer-bar search panel for standard remark notes. The static constructor enrolls
 * the resource culture. am_SetParentProperties builds the XAML and sets the search entity type,
 * and unlike the detail screens it does not call the base step. am_BuildFilter supplies the query
 * for the search.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.StandardRemarkNotesDataEntity;
using System.Windows;
using System.Windows.Controls;
using WPF.StandardRemarkNotes.Properties;

#region "using"
#endregion
namespace WPF.StandardRemarkNotes
{
    public partial class StandardRemarkNotesExpBarSearch : AB_ExplorerBarBase
    {
        #region "Constructor / Deconstructor"

        static StandardRemarkNotesExpBarSearch()
        {
            RG_StaticInit();
        }

        #endregion

        #region "Static Initialize Methods"
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkNotesExpBarSearch), Properties.Resources.Culture);

        }
        #endregion

        #region "Initialize Methods"
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            // Sets the entity type this panel searches.
            ap_SearchEntityType = typeof(StandardRemarkNotesEntity);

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

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = new AB_Query();

            // The filter is exactly the default query from ap_SearchEntity; the panel adds no
            // conditions of its own.
            return ap_SearchEntity.am_BuildDefaultQuery();
        }

        #endregion



    }
}
