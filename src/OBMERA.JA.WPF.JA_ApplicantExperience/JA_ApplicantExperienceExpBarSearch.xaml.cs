/*
 * Search panel for applicant-experience records in an explorer bar. Loading the XAML also sets the
 * search entity type. am_BuildFilter starts from the search entity's default query and narrows it
 * by five date ranges, each read from a start/end field pair. Resetting the search entity and
 * clicking Clear both run the base behaviour and then null all ten range fields, so a later filter
 * reads null for each bound. The view-switch and sub-browser-key hooks are empty.
 */
#region Using Directives

using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Interfaces; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
// using OBMERA.Core.WPF.Base.Commands; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceController; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

#endregion

namespace OBMERA.JA.WPF.JA_ApplicantExperience
{
	public partial class JA_ApplicantExperienceExpBarSearch : AB_ExplorerBarBase
    {
		#region Constructors and Destructor

		/// <summary>
		/// Runs once, before first use of the type, so the culture is enrolled before any panel is
		/// created.
		/// </summary>
		static JA_ApplicantExperienceExpBarSearch()
    	{
    		RG_StaticInit();
    	}
    	
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantExperienceExpBarSearch), Properties.Resources.Culture);
			return;
		}

        private void RG_SetParentProperties() 
        {
			InitializeComponent();

			// Gives the base class the entity type to search; am_BuildFilter later calls
			// am_BuildDefaultQuery on ap_SearchEntity.
			ap_SearchEntityType = typeof(JA_ApplicantExperienceEntity);

        }
        #endregion
		         
        #region Other Methods

		protected override void am_ViewSwitched(string currentView)
		{
		}
		
		/// <summary>
		/// Unlike the detail form, this override does not call the base am_SetParentProperties.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized() 
		{
			base.am_OnInitialized();
			return;
		}
		
		protected override void am_ResetSearchEntity() 
		{
			base.am_ResetSearchEntity();

			// Each property has a Start/End field pair, e.g. Field_StartStartDate and
			// Field_EndStartDate bound StartDate, and both are cleared here.
			Field_StartStartDate.ap_Value = null;
			Field_EndStartDate.ap_Value = null;
			Field_StartEndDate.ap_Value = null;
			Field_EndEndDate.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;

			return;
		}
		
		protected override void am_OnClearButtonClicked()
		{
			base.am_OnClearButtonClicked();

			// Same ten nulls as am_ResetSearchEntity, applied after the base Clear handling.
			Field_StartStartDate.ap_Value = null;
			Field_EndStartDate.ap_Value = null;
			Field_StartEndDate.ap_Value = null;
			Field_EndEndDate.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;

			return;
		}
		
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}
				
 		protected override AB_Query am_BuildFilter()
		{
			// The default query comes first, and each range clause below is then added to it.
			AB_Query Filter = ap_SearchEntity.am_BuildDefaultQuery();

			// For StartDate the lower bound comes from Field_StartStartDate and the upper bound
			// from Field_EndStartDate. The other four lines follow the same Start/End pattern for
			// their own property.
			Filter.am_AddRangeWhereClause(JA_ApplicantExperienceEntity.StartDateProperty, Field_StartStartDate.ap_Value, Field_EndStartDate.ap_Value, true);
			Filter.am_AddRangeWhereClause(JA_ApplicantExperienceEntity.EndDateProperty, Field_StartEndDate.ap_Value, Field_EndEndDate.ap_Value, true);
			Filter.am_AddRangeWhereClause(JA_ApplicantExperienceEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
			Filter.am_AddRangeWhereClause(JA_ApplicantExperienceEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
			Filter.am_AddRangeWhereClause(JA_ApplicantExperienceEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);
			return Filter;
		}
		
        #endregion
    }
}
