using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.WPF.JA_Applicant;
using OBMERA.JA.WPF.JA_Job;
using OBMERA.JA.WPF.JA_JobApplication.Properties;
using OBMERA.JA.WPF.JA_JobPost;
using OBMERA.JA.WPF.JA_JobPostLocation;

namespace OBMERA.JA.WPF.JA_JobApplication
{
    /// <summary>
    /// Create a Search Explorer Bar for the Job Application View
    /// </summary>
    public partial class JA_JobApplicationExpBarSearch
    {

        #region Constructors and Initialization

        /// <summary>
        /// Static Constructor
        /// </summary>
        static JA_JobApplicationExpBarSearch()
        {
            RG_StaticInit();
        }


        /// <summary>
        /// Link Resource Culture for Translations
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobApplicationExpBarSearch), Properties.Resources.Culture);
        }

        /// <summary>
        /// Set initial parent properties in the component constructor
        /// </summary>
        /// <remarks>This routine is generated and will be overwritten.  Do not make changes here</remarks>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_SearchEntityType = typeof(JA_JobApplicationEntity);
        }
        #endregion

        #region View Change Methods

        /// <summary>
        /// The views have been switched
        /// </summary>
        /// <param name="currentView">The identifier for the new current view</param>
        protected override void am_ViewSwitched(string currentView)
        {
        }

        #endregion

        #region General Properties and Methods

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Determine any initial settings once the component is loaded
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// Reset any search specific fields, called after the routine am_ResetSearchEntity() call.
        /// </summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
            Field_StartAvailableStartDate.ap_Value = null;
            Field_EndAvailableStartDate.ap_Value = null;
            Field_StartPreviousApplicationDate.ap_Value = null;
            Field_EndPreviousApplicationDate.ap_Value = null;
            Field_StartSignatureDate.ap_Value = null;
            Field_EndSignatureDate.ap_Value = null;
            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        /// <summary>
        /// Raised when the Clear button is clicked
        /// </summary>
        protected override void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();
            Field_StartAvailableStartDate.ap_Value = null;
            Field_EndAvailableStartDate.ap_Value = null;
            Field_StartPreviousApplicationDate.ap_Value = null;
            Field_EndPreviousApplicationDate.ap_Value = null;
            Field_StartSignatureDate.ap_Value = null;
            Field_EndSignatureDate.ap_Value = null;
            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        /// <summary>
        /// Method which runs after SubBrowser keys are loaded.
        /// 
        /// Override this method to manipulate data before the browse grid loads.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// Create the Filter to be sent to the database to search on
        /// </summary>
        /// <returns>AB_Query filter object</returns>
        protected override AB_Query am_BuildFilter()
        {
            var query = ap_SearchEntity.am_BuildDefaultQuery();

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.PreviousApplicationDateProperty, Field_StartPreviousApplicationDate.ap_Value, Field_EndPreviousApplicationDate.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.AvailableStartDateProperty, Field_StartAvailableStartDate.ap_Value, Field_EndAvailableStartDate.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.SignatureDateProperty, Field_StartSignatureDate.ap_Value, Field_EndSignatureDate.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);

            query.am_AddRangeWhereClause(JA_JobApplicationEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);

            return query;
        }


        #endregion

        #region Private Fields
        #endregion

    }
}
