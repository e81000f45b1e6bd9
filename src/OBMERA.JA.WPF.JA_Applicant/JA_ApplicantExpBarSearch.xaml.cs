/*
 * Provides the search panel for applicant records. The type's resource culture is registered once,
 * when the type is first used. Parent-property setup loads the XAML and sets the entity type the
 * search works with. Eighteen date fields, forming nine start/end pairs, are turned into range
 * clauses on a query. Reset and the clear button both run the base logic first and then empty the
 * same eighteen fields, so each pair read by am_BuildFilter has a matching clear in both places.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows .Navigation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;

namespace OBMERA.JA.WPF.JA_Applicant
{
	/// <summary>
	/// Interaction logic for JA_ApplicantExpBarSearch.xaml
	/// </summary>
	 public partial class JA_ApplicantExpBarSearch : AB_ExplorerBarBase
    {
		/// <summary>
		/// A static constructor runs once, before the first instance is created or any static
		/// member is used, so the culture is registered before any panel is built.
		/// </summary>
		static JA_ApplicantExpBarSearch()
		{
			RG_StaticInit();
		}
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantExpBarSearch), Properties.Resources.Culture);
		}

		/// <summary>
		/// InitializeComponent has to run first because it creates the named Field_ controls from
		/// the XAML, which the reset, clear and filter methods all reference.
		/// </summary>
		private void RG_SetParentProperties()
		{
			InitializeComponent();
			// Gives the base search the applicant entity type, whose property descriptors
			// am_BuildFilter uses for its range clauses.
			this.ap_SearchEntityType = typeof(JA_ApplicantEntity);
		}

		/// <summary>
		/// Empty override, so switching views leaves the search fields unchanged.
		/// </summary>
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
		/// The base reset runs first and the date pickers are emptied afterwards. A date pair added
		/// to am_BuildFilter must also be cleared here and in am_OnClearButtonClicked, or its old
		/// bounds would carry into the next search.
		/// </summary>
		protected override void am_ResetSearchEntity()
		{
			base.am_ResetSearchEntity();
  			Field_StartApplicantCreateDateTime.ap_Value = null;
			Field_EndApplicantCreateDateTime.ap_Value = null;
			Field_StartApplicantLastChangeDateTime.ap_Value = null;
			Field_EndApplicantLastChangeDateTime.ap_Value = null;
			Field_StartPreviousEmploymentStartDate.ap_Value = null;
			Field_EndPreviousEmploymentStartDate.ap_Value = null;
			Field_StartPreviousEmploymentEndDate.ap_Value = null;
			Field_EndPreviousEmploymentEndDate.ap_Value = null;
			Field_StartMilitaryStart.ap_Value = null;
			Field_EndMilitaryStart.ap_Value = null;
			Field_StartMilitaryDischarge.ap_Value = null;
			Field_EndMilitaryDischarge.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;
		}

		/// <summary>
		/// Clears the same eighteen date fields as am_ResetSearchEntity, after the base clear has
		/// run.
		/// </summary>
		protected override void am_OnClearButtonClicked()
		{
			base.am_OnClearButtonClicked();
 			Field_StartApplicantCreateDateTime.ap_Value = null;
			Field_EndApplicantCreateDateTime.ap_Value = null;
			Field_StartApplicantLastChangeDateTime.ap_Value = null;
			Field_EndApplicantLastChangeDateTime.ap_Value = null;
			Field_StartPreviousEmploymentStartDate.ap_Value = null;
			Field_EndPreviousEmploymentStartDate.ap_Value = null;
			Field_StartPreviousEmploymentEndDate.ap_Value = null;
			Field_EndPreviousEmploymentEndDate.ap_Value = null;
			Field_StartMilitaryStart.ap_Value = null;
			Field_EndMilitaryStart.ap_Value = null;
			Field_StartMilitaryDischarge.ap_Value = null;
			Field_EndMilitaryDischarge.ap_Value = null;
			Field_StartCreateDateTime.ap_Value = null;
			Field_EndCreateDateTime.ap_Value = null;
			Field_StartLastChangeDateTime.ap_Value = null;
			Field_EndLastChangeDateTime.ap_Value = null;
			Field_StartDeletedDateTime.ap_Value = null;
			Field_EndDeletedDateTime.ap_Value = null;
		}

		/// <summary>
		/// Empty override, so loading sub-browser keys needs no extra work here.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		/// <summary>
		/// Builds on the entity's default query and adds one range clause per date pair, nine in
		/// all. Each clause takes the Start field's value as the first bound and the End field's
		/// value as the second, with the same final argument every time.
		/// </summary>
		protected override AB_Query am_BuildFilter()
		{
 			AB_Query query = ap_SearchEntity.am_BuildDefaultQuery();
  			query.am_AddRangeWhereClause(JA_ApplicantEntity.ApplicantCreateDateTimeProperty, Field_StartApplicantCreateDateTime.ap_Value, Field_EndApplicantCreateDateTime.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.ApplicantLastChangeDateTImeProperty, Field_StartApplicantLastChangeDateTime.ap_Value, Field_EndApplicantLastChangeDateTime.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.PreviousEmploymentStartDateProperty, Field_StartPreviousEmploymentStartDate.ap_Value, Field_EndPreviousEmploymentStartDate.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.PreviousEmploymentEndDateProperty, Field_StartPreviousEmploymentEndDate.ap_Value, Field_EndPreviousEmploymentEndDate.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.MilitaryStartProperty, Field_StartMilitaryStart.ap_Value, Field_EndMilitaryStart.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.MilitaryDischargeProperty, Field_StartMilitaryDischarge.ap_Value, Field_EndMilitaryDischarge.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
			query.am_AddRangeWhereClause(JA_ApplicantEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);
			return query;
 		}
	}
}
