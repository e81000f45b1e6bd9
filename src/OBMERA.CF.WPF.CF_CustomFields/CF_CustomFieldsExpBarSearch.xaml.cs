/*
 * Explorer-bar search panel for custom field records, built on AB_ExplorerBarBase. The static
 * constructor enrolls the resource culture once per type, and setup loads the XAML and sets the
 * search entity type. When the filter is built, three pairs of start and end pickers become range
 * clauses on the create, last-change and deleted date times. Resetting the search entity and
 * clicking Clear both null all six pickers after the base has done its part.
 */
using System.Windows;
using System.Windows.Controls;


using OBMERA.Core.WPF.Base;
using OBMERA.CF.WPF.CF_CustomFields.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;

namespace OBMERA.CF.WPF.CF_CustomFields
{
	/// <summary>
	/// Interaction logic for CF_CustomFieldsExpBarSearch.xaml
	/// </summary>
	public partial class CF_CustomFieldsExpBarSearch : AB_ExplorerBarBase
	{
		static CF_CustomFieldsExpBarSearch()
		{
			RG_StaticInit();
		}
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldsExpBarSearch), OBMERA.CF.WPF.CF_CustomFields.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			InitializeComponent();
			this.ap_SearchEntityType = typeof(CF_CustomFieldsEntity);
		}
		protected override void am_ViewSwitched(string currentView)
		{
		}
		/// <summary>
		/// Unlike the detail form, this override does not call the base version after its own
		/// setup.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
        
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		protected override void am_ResetSearchEntity()
		{
			base.am_ResetSearchEntity();
			// The date pickers are cleared here in addition to the base reset, so the next filter
			// starts from empty date bounds.
			this.Field_StartCreateDateTime.ap_Value = null;
			this.Field_EndCreateDateTime.ap_Value = null;
			this.Field_StartLastChangeDateTime.ap_Value = null;
			this.Field_EndLastChangeDateTime.ap_Value = null;
			this.Field_StartDeletedDateTime.ap_Value = null;
			this.Field_EndDeletedDateTime.ap_Value = null;
		}
        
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
		/// Starts from the search entity's default query and adds one range per date pair, passing
		/// the start value, then the end value, and the same true flag for all three.
		/// </summary>
		protected override AB_Query am_BuildFilter()
		{
			AB_Query query_1 = ap_SearchEntity.am_BuildDefaultQuery();
			query_1.am_AddRangeWhereClause(CF_CustomFieldsEntity.CreateDateTimeProperty,this.Field_StartCreateDateTime.ap_Value,this.Field_EndCreateDateTime.ap_Value,true);
			query_1.am_AddRangeWhereClause(CF_CustomFieldsEntity.LastChangeDateTimeProperty,this.Field_StartLastChangeDateTime.ap_Value,this.Field_EndLastChangeDateTime.ap_Value,true);
			query_1.am_AddRangeWhereClause(CF_CustomFieldsEntity.DeletedDateTimeProperty,this.Field_StartDeletedDateTime.ap_Value,this.Field_EndDeletedDateTime.ap_Value,true);
			return query_1;
		}



    }
}
