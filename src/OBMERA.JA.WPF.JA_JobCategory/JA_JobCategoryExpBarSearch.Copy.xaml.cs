using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using System;

namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// JA_JobCategoryExpBarSearch is a AB_ExplorerBarBase object for performing searches
    /// on the JA_JobCategoryEntity entity.
    /// </summary> 
    public partial class JA_JobCategoryExpBarSearch : AB_ExplorerBarBase
    {
       static JA_JobCategoryExpBarSearch()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
               typeof(JA_JobCategoryExpBarSearch), Properties.Resources.Culture);
        }

       /// <summary>
       /// Sets the publicly accessible properties of this explorer bar subclass
       /// </summary>
       private void RG_SetParentProperties()
        {
            InitializeComponent();
            this.ap_SearchEntityType = typeof(JA_JobCategoryEntity);
        }

        /// <summary>
        /// Performs any special processing needed when the view has switched.
        /// </summary>
        /// <param name="currentView">The current view.</param>
        override protected void am_ViewSwitched(String currentView)
        {
            
        }

        /// <summary>
        /// Sets the publicly accessible properties of this explorer bar.
        /// </summary>
        override protected void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        ///<summary>
        /// This routine is called after the initialization method.
        ///</summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        #region SearchArea Methods
        ///<summary>
        /// Clears all of the search fields.
        ///</summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();

            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        /// <summary>
        /// This routine is executed when the Clear button is clicked in order to clear fields
        /// in the explorer bar prior to executing a new search.
        /// </summary>
        override protected void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();

            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        /// <summary>
        /// This routine is called after SubBrowserKeys are created by the Find button.
        /// </summary>
        override protected void am_AfterSubBrowserKeysLoaded()
        {
           return;
        }

        /// <summary>
        /// This routine builds an AB_FilterClause object to represent the specific filter
        /// for this view
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query query = ap_SearchEntity.am_BuildDefaultQuery();


            query.am_AddRangeWhereClause(JA_JobCategoryEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobCategoryEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobCategoryEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);

            return query;
        }
        #endregion
    }
}
