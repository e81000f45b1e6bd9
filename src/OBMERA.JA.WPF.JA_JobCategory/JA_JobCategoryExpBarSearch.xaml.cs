/*
 * Search panel that turns the user's entries into a job category query. am_BuildFilter starts from
 * the default query of ap_SearchEntity. It then adds three date ranges, each read from a Start/End
 * pair of date pickers. am_ResetSearchEntity and am_OnClearButtonClicked each clear those six
 * pickers by hand after their base calls. Adding a new range therefore means touching all three
 * methods. am_SetParentProperties calls only RG_SetParentProperties, which loads the XAML and
 * names the entity type to search.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
// using OBMERA.Core.NORSAVAN.Translation; -- no such namespace, and nothing here uses it
// using OBMERA.Core.NORSAVAN.Tools; -- no such namespace, and nothing here uses it

using OBMERA.JA.WPF.JA_JobCategory.Properties;

using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;

namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// Interaction logic for JA_JobCategoryExpBarSearch.xaml
    /// </summary>
    public partial class JA_JobCategoryExpBarSearch : AB_ExplorerBarBase
    {
        static JA_JobCategoryExpBarSearch()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobCategoryExpBarSearch), Properties.Resources.Culture);        
        }

        void RG_SetParentProperties()
        {
            InitializeComponent();
            // Entity type whose properties the panel searches.
            ap_SearchEntityType = typeof(JA_JobCategoryEntity);
        }

        /// <summary>
        /// Empty, so switching views leaves the search fields as they are.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
            
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #region Overrides
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
            // The range pickers are reset here explicitly, because am_BuildFilter reads them
            // directly; a date left set would keep narrowing the next search.
            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        protected override void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();
            // Same six pickers as in am_ResetSearchEntity; keep the two lists in step with the
            // ranges used in am_BuildFilter.
            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
            
        }
        
        /// <summary>
        /// Builds filter for database query; this is the core method of research/search function
        /// Be careful editing this function
        /// </summary>
        /// <returns>returns query which will be used to retrieve data from data base later</returns>
        protected override AB_Query am_BuildFilter()
        {
            // The base query comes from the search entity, and the date ranges are added on top of
            // it.
            AB_Query _Query = ap_SearchEntity.am_BuildDefaultQuery();
            // Each range takes the picker values at the moment the filter is built, so a cleared
            // picker passes null. All three calls use the same final argument, true.
            _Query.am_AddRangeWhereClause(JA_JobCategoryEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
            _Query.am_AddRangeWhereClause(JA_JobCategoryEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
            _Query.am_AddRangeWhereClause(JA_JobCategoryEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);
            // The query is returned unrun; it is executed later to retrieve data.
            return _Query;
        }
        #endregion
    }
}
