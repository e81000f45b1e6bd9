/*
 * Search panel in the explorer bar that filters workflow instance records. The static constructor
 * enrolls this assembly's resource culture for the type, and am_SetParentProperties loads the XAML
 * and sets the search entity type. Sixteen range controls form eight start/end pairs, covering
 * priority and seven date-time columns. am_BuildFilter reads them straight from the controls, and
 * both the reset and clear hooks null every one of them after the base work. am_BuildFilter starts
 * from the search entity's default query, attaches custom field criteria, adds one range clause
 * per pair and finally removes the WorkflowNamespace condition.
 */
using OBMERA.Core.WPF.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;

namespace OBMERA.WF.WPF.WF_WorkflowInstance
{
    /// <summary>
    /// Interaction logic for WF_WorkflowInstanceExpBarSearch.xaml
    /// </summary>

    public partial class WF_WorkflowInstanceExpBarSearch : AB_ExplorerBarBase
    {
        #region Constructors...
        static WF_WorkflowInstanceExpBarSearch()
        {
            RG_StaticInit();
        }

        #endregion

        #region RG_ sections
        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WF_WorkflowInstanceExpBarSearch), OBMERA.WF.WPF.WF_WorkflowInstance.Properties.Resources.Culture);
        }       
        private void RG_SetParentProperties()
        {
            // Loads the XAML first so the Field_ controls and CustomFieldSearchControl used
            // elsewhere in this class exist.
            InitializeComponent();
            // Tells the base which entity type this search panel works over.
            this.ap_SearchEntityType    = typeof(OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity);
        }

        #endregion       


        #region Protected Methods...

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

        /// <summary>
        /// Runs the base reset first, then nulls the sixteen range controls. am_BuildFilter reads
        /// these controls directly rather than through the search entity, so they are cleared here
        /// explicitly.
        /// </summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
            this.Field_StartPriority.ap_Value                                                 = null;                  
            this.Field_EndPriority.ap_Value                                                   = null; 
            this.Field_StartStartDateTime.ap_Value                                            = null; 
            this.Field_EndStartDateTime.ap_Value                                              = null; 
            this.Field_StartCompletedDateTime.ap_Value                                        = null; 
            this.Field_EndCompletedDateTime.ap_Value                                          = null; 
            this.Field_StartDeadlineDateTime.ap_Value                                         = null; 
            this.Field_EndDeadlineDateTime.ap_Value                                           = null; 
            this.Field_FromInitiatedDateTime.ap_Value                                         = null;
            this.Field_ToInitiatedDateTime.ap_Value                                           = null;
            this.Field_StartCreateDateTime.ap_Value                                           = null;
            this.Field_EndCreateDateTime.ap_Value                                             = null;
            this.Field_StartLastChangeDateTime.ap_Value                                       = null;
            this.Field_EndLastChangeDateTime.ap_Value                                         = null;
            this.Field_StartDeletedDateTime.ap_Value                                          = null;
            this.Field_EndDeletedDateTime.ap_Value                                            = null;
        }

        /// <summary>
        /// Clears the same sixteen controls in the same order as am_ResetSearchEntity. A new range
        /// pair added to the form has to be nulled in both methods and read in am_BuildFilter.
        /// </summary>
        protected override void am_OnClearButtonClicked()
        {
                base.am_OnClearButtonClicked();
                this.Field_StartPriority.ap_Value                                                   = null;                  
                this.Field_EndPriority.ap_Value                                                     = null; 
                this.Field_StartStartDateTime.ap_Value                                              = null; 
                this.Field_EndStartDateTime.ap_Value                                                = null; 
                this.Field_StartCompletedDateTime.ap_Value                                          = null; 
                this.Field_EndCompletedDateTime.ap_Value                                            = null; 
                this.Field_StartDeadlineDateTime.ap_Value                                           = null; 
                this.Field_EndDeadlineDateTime.ap_Value                                             = null; 
                this.Field_FromInitiatedDateTime.ap_Value                                           = null;
                this.Field_ToInitiatedDateTime.ap_Value                                             = null;
                this.Field_StartCreateDateTime.ap_Value                                             = null;
                this.Field_EndCreateDateTime.ap_Value                                               = null;
                this.Field_StartLastChangeDateTime.ap_Value                                         = null;
                this.Field_EndLastChangeDateTime.ap_Value                                           = null;
                this.Field_StartDeletedDateTime.ap_Value                                            = null;
                this.Field_EndDeletedDateTime.ap_Value                                              = null;
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
        {
            // Starts from the query the search entity builds for itself, and the range clauses
            // below are added to that same query object.
            OBMERA.Core.NORSAVAN.Base.AB_Query query = this.ap_SearchEntity.am_BuildDefaultQuery();    
            // The pattern match guards only the custom field step: if the search entity has
            // another type, custom criteria are skipped but the range clauses are still added.
            if (this.ap_SearchEntity is WF_WorkflowInstanceEntity wf_workflowinstanceSearchEntity)
            {
                wf_workflowinstanceSearchEntity.CustomFieldSearchEntities = CustomFieldSearchControl.GetCustomSearchEntities();
            }
            // Each call passes the start and end control values for one column, with the same
            // trailing true flag; either bound may be null after a reset or clear.
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.PriorityProperty,    this.Field_StartPriority.ap_Value,       this.Field_EndPriority.ap_Value, true);  
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.StartDateTimeProperty,    this.Field_StartStartDateTime.ap_Value,       this.Field_EndStartDateTime.ap_Value, true);  
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.CompletedDateTimeProperty,    this.Field_StartCompletedDateTime.ap_Value,       this.Field_EndCompletedDateTime.ap_Value, true);  
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.DeadlineDateTimeProperty,    this.Field_StartDeadlineDateTime.ap_Value,       this.Field_EndDeadlineDateTime.ap_Value, true);  
            // Initiated is the one pair handled by the date-specific method, which takes a second
            // true flag, and its controls use From/To names instead of Start/End.
            query.am_AddDateRangeWhereClause(WF_WorkflowInstanceEntity.InitiatedDateTimeProperty,   this.Field_FromInitiatedDateTime.ap_Value, this.Field_ToInitiatedDateTime.ap_Value, true, true);
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.CreateDateTimeProperty,  this.Field_StartCreateDateTime.ap_Value, this.Field_EndCreateDateTime.ap_Value, true);
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.LastChangeDateTimeProperty,  this.Field_StartLastChangeDateTime.ap_Value, this.Field_EndLastChangeDateTime.ap_Value, true);
            query.am_AddRangeWhereClause(WF_WorkflowInstanceEntity.DeletedDateTimeProperty,  this.Field_StartDeletedDateTime.ap_Value, this.Field_EndDeletedDateTime.ap_Value, true);
            // Done last, after all range clauses are in place, so the returned query ends without
            // a WorkflowNamespace condition whatever the default query contained.
            query.am_RemoveWhereClause(WF_WorkflowInstanceEntity.WorkflowNamespaceProperty.ap_PropertyName);
            return query;
       }

        #endregion
    }

}
