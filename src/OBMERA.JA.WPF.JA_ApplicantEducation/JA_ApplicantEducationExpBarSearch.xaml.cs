/*
 * Search panel for education records. After loading its XAML, it sets the search entity type. It
 * keeps three date ranges (created, last changed, deleted) in six start/end fields. Reset and the
 * clear button each run the base logic first and then null all six fields. am_BuildFilter starts
 * from the search entity's default query and adds one range clause per date pair.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
 
namespace OBMERA.JA.WPF.JA_ApplicantEducation
{
	/// <summary>
	/// Interaction logic for JA_ApplicantEducationExpBarSearch.xaml
	/// </summary>

	public partial class JA_ApplicantEducationExpBarSearch : AB_ExplorerBarBase
	{

         #region Constructors

        /// <summary>
        /// Runs once, before the first use of the type, so the resource culture is enrolled before
        /// any instance is built.
        /// </summary>
        static JA_ApplicantEducationExpBarSearch()
        {
           //If need to associate meta-data for the bindable properties.
           RG_StaticInit();
        }
        #endregion

        #region Logic for Static resources

        static void RG_StaticInit()
        {
            //Strongly typed resource access
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantEducationExpBarSearch), OBMERA.JA.WPF.JA_ApplicantEducation.Properties.Resources.Culture);
        }
        #endregion

        #region Logic for Parent Properties

        void RG_SetParentProperties()
        {
            InitializeComponent(); 
            // Set after InitializeComponent, so the XAML fields already exist when the entity type
            // is assigned.
            this.ap_SearchEntityType = typeof(JA_ApplicantEducationEntity); 
        }

        /// <summary>
        /// Sets all the parent transport properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_ViewSwitched(string currentView)
        {
        }
        #endregion

        #region Override Methods

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// The base reset runs first; the six date-range fields are then nulled.
        /// </summary>
        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
            // Leaves every date bound empty after a reset, so a later am_BuildFilter passes null
            // for both ends of each range.
            this.Field_StartCreateDateTime.ap_Value = null;
            this.Field_EndCreateDateTime.ap_Value = null;
            this.Field_StartLastChangeDateTime.ap_Value = null;
            this.Field_EndLastChangeDateTime.ap_Value = null;
            this.Field_StartDeletedDateTime.ap_Value = null;
            this.Field_EndDeletedDateTime.ap_Value = null;
        }

        /// <summary>
        /// Does the same clearing as am_ResetSearchEntity, but for the clear button. A new range
        /// field has to be nulled in both methods.
        /// </summary>
        protected override void am_OnClearButtonClicked()
        {
            base.am_OnClearButtonClicked();
            this.Field_StartCreateDateTime.ap_Value = null;
            this.Field_EndCreateDateTime.ap_Value = null;
            this.Field_StartLastChangeDateTime.ap_Value = null;
            this.Field_EndLastChangeDateTime.ap_Value = null;
            this.Field_StartDeletedDateTime.ap_Value = null;
            this.Field_EndDeletedDateTime.ap_Value = null;
        }

        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

        /// <summary>
        /// Builds the query from the current field values, so clearing them first changes which
        /// range values are passed.
        /// </summary>
        protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
        {
            var query = this.ap_SearchEntity.am_BuildDefaultQuery(); 
            // Each call passes one entity property, its start and end field values, and true. The
            // three calls add their clauses to the default query in the order created, last
            // changed, deleted.
            query.am_AddRangeWhereClause(JA_ApplicantEducationEntity.CreateDateTimeProperty, this.Field_StartCreateDateTime.ap_Value, this.Field_EndCreateDateTime.ap_Value, true);
		        query.am_AddRangeWhereClause(JA_ApplicantEducationEntity.LastChangeDateTimeProperty, this.Field_StartLastChangeDateTime.ap_Value, this.Field_EndLastChangeDateTime.ap_Value, true);
		        query.am_AddRangeWhereClause(JA_ApplicantEducationEntity.DeletedDateTimeProperty, this.Field_StartDeletedDateTime.ap_Value, this.Field_EndDeletedDateTime.ap_Value, true); 
            return query;
        }

        #endregion

    }// eof class
}
