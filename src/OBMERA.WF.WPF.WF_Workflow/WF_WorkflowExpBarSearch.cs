/*
 * A search panel in the explorer bar that builds a query for workflow entities. The static
 * constructor enrolls the resource culture once for the type. am_SetParentProperties loads the
 * XAML and sets the search entity type. Reset and clear each call the base, then null the same six
 * date-range fields. am_BuildFilter starts from the search entity's default query and adds one
 * range clause for each of those three date pairs.
 */
namespace OBMERA.WF.WPF.WF_Workflow
{
	#region -- using --

    using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.WPF.Base;
	using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
	using ap = OBMERA.WF.WPF.WF_Workflow.Properties;

	#endregion
	
	/// <summary>
	/// Interaction logic for WF_WorkflowExpBarSearch.xaml
	/// </summary>
	/// <summary>
	/// <para>AB: ExpBarSearch for WF_WorkflowEntity.</para>
	/// </summary>
	public partial class WF_WorkflowExpBarSearch : AB_ExplorerBarBase
	{
		#region  -  Fields  -

		#endregion
		#region -- static constructors --

		/// <summary>
		/// Runs once, before the first instance is created or any static member is touched, so the
		/// culture is enrolled before any panel exists.
		/// </summary>
		static WF_WorkflowExpBarSearch()
		{
			RG_StaticInit();
		}

		#endregion -- static constructors --
		#region -- methods --

		/// <summary>
		/// <para>AB: Explicit static constructor to tell C# compiler not to mark type as beforefieldinit.</para>
		/// </summary>
		private static void RG_StaticInit()
		{
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WF_WorkflowExpBarSearch), ap.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();

			this.ap_SearchEntityType = typeof(WF_WorkflowEntity);
		}

        #endregion -- methods --

        #region -- methods: overrides --

        /// <summary>
        /// Empty override, so switching views leaves the search fields unchanged.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
        }

        /// <summary>
        /// Only the generated method runs here, and this override does not call the base
        /// am_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
		{
			//Just call generated method.
			RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		/// <summary>
		/// Nulls the same six fields as am_OnClearButtonClicked, so both paths leave every date
		/// range empty.
		/// </summary>
		protected override void am_ResetSearchEntity()
		{
			base.am_ResetSearchEntity();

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
		
		/// <summary>
		/// Empty override: no extra work after sub-browser keys load.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		/// <summary>
		/// <para>AB: Builds a filter/query from the default query of the search entity and adds the date range clauses.</para>
		/// </summary>
		/// <returns>AB_Query</returns>
		protected override AB_Query am_BuildFilter()
		{
			// The start/end pairs match the six fields nulled by reset and clear. Any new date
			// field has to be added in all three places.
			AB_Query filter = base.ap_SearchEntity.am_BuildDefaultQuery();
			filter.am_AddRangeWhereClause(WF_WorkflowEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
			filter.am_AddRangeWhereClause(WF_WorkflowEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
			filter.am_AddRangeWhereClause(WF_WorkflowEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);
			
			return filter;
		}

        #endregion -- methods: overrides --
	}
}
