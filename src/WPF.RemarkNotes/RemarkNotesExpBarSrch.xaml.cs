/*
 * Search bar for remark notes. It enrolls its resource culture once for the type, loads its XAML
 * and names RemarkNotesEntity as the entity to search. Its filter comes from that entity's default
 * query. View switching and sub-browser key loading are left empty.
 */
using OBMERA.Core.WPF.Base;
using WPF.RemarkNotes.Properties;
using NORSAVAN.RemarkNotesDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace WPF.RemarkNotes
{
    /// <summary>
    /// Interaction logic for RemarkNotesExpBarSearch.xaml
    /// </summary>
    public partial class RemarkNotesExpBarSearch : AB_ExplorerBarBase
    {
        #region Static Initializer

        /// <summary>
        /// A static constructor runs once per type before first use, so culture enrollment happens
        /// a single time for all instances.
        /// </summary>
        static RemarkNotesExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesExpBarSearch), Properties.Resources.Culture);
        }

        #endregion

        #region Method Overrides

        private void RG_SetParentProperties()
        {
            // Loads the XAML before the search entity type is assigned.
            this.InitializeComponent();
            this.ap_SearchEntityType = typeof(RemarkNotesEntity);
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

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// The returned filter comes wholly from ap_SearchEntity.am_BuildDefaultQuery(); no values
        /// from this bar are added to it in this method.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            var query = new AB_Query();
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }

        #endregion
    }
}
