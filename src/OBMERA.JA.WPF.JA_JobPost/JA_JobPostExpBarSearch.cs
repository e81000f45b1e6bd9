namespace OBMERA.JA.WPF.JA_JobPost
{
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.NORSAVAN.Base;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using OBMERA.JA.NORSAVAN.JA_JobDataEntity;
    using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
    using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity; 

    /// <summary>
    /// An explorer bar to search a <see cref="JA_JobPostEntity">JA_JobPost</see>.
    /// </summary>
    public partial class JA_JobPostExpBarSearch : AB_ExplorerBarBase
    {
        static JA_JobPostExpBarSearch()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            #pragma warning disable 0612, 0618
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobPostExpBarSearch), JA_JobPost.Properties.Resources.Culture); 
            #pragma warning restore 0612, 0618
        }
    
        private void RG_SetParentProperties()
        {
            #pragma warning disable 0612, 0618
            InitializeComponent();
            ap_SearchEntityType = typeof(JA_JobPostEntity);
            #pragma warning restore 0612, 0618
        }

        /// <summary>
        /// Implementation for handling the switching of the view. 
        /// Override and implement this method to update the explorer bar based on the view displayed.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {           
        }

        /// <summary>
        /// Sets the properties in the parent controls after the component is initialized.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }          

        /// <summary>
        /// Called after the component is fully initialized.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();            
        }

        /// <summary>
        /// Resets the search entity. Implent this method to reset values when a view switch happened.
        /// </summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();                                                 
            this.Field_StartInternalPostDateTime.ap_Value = null;
            this.Field_EndInternalPostDateTime.ap_Value = null;
            this.Field_StartExternalPostDateTime.ap_Value = null;
            this.Field_EndExternalPostDateTime.ap_Value = null;
            this.Field_StartPostEndDateTime.ap_Value = null;
            this.Field_EndPostEndDateTime.ap_Value = null;
            this.Field_StartCreateDateTime.ap_Value = null;
            this.Field_EndCreateDateTime.ap_Value = null;
            this.Field_StartLastChangeDateTime.ap_Value = null;
            this.Field_EndLastChangeDateTime.ap_Value = null;
            this.Field_StartDeletedDateTime.ap_Value = null;
            this.Field_EndDeletedDateTime.ap_Value = null;
        }    
      
        /// <summary>
        /// Called when Clear is clicked, to reset the search criterias
        /// </summary>
        protected override void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();
            this.Field_StartInternalPostDateTime.ap_Value = null;
            this.Field_EndInternalPostDateTime.ap_Value = null;
            this.Field_StartExternalPostDateTime.ap_Value = null;
            this.Field_EndExternalPostDateTime.ap_Value = null;
            this.Field_StartPostEndDateTime.ap_Value = null;
            this.Field_EndPostEndDateTime.ap_Value = null;
            this.Field_StartCreateDateTime.ap_Value = null;
            this.Field_EndCreateDateTime.ap_Value = null;
            this.Field_StartLastChangeDateTime.ap_Value = null;
            this.Field_EndLastChangeDateTime.ap_Value = null;
            this.Field_StartDeletedDateTime.ap_Value = null;
            this.Field_EndDeletedDateTime.ap_Value = null;
        }
        
        /// <summary>
        /// Called after all keys for all sub browsers are loaded.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// Builds a filter from the data entered. Override and implement this method if the result of the search
        /// is not a straight forward where clause. For instance when an in clause is to be used in the query.
        /// </summary>
        /// <returns>An instance of <see cref="AB_Query"/>.</returns>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query filterQuery = ap_SearchEntity.am_BuildDefaultQuery();

            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.InternalPostDateTimeProperty, Field_StartInternalPostDateTime.ap_Value, Field_EndInternalPostDateTime.ap_Value, true);                              
            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.ExternalPostDateTimeProperty, Field_StartExternalPostDateTime.ap_Value, Field_EndExternalPostDateTime.ap_Value, true);                              
            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.PostEndDateTimeProperty, Field_StartPostEndDateTime.ap_Value, Field_EndPostEndDateTime.ap_Value, true);                              
            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);                              
            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);                              
            filterQuery.am_AddRangeWhereClause(JA_JobPostEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);                                       
            return filterQuery;
        }
    }
}
