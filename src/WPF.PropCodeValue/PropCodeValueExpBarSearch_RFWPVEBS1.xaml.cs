/*
 * An explorer-bar search panel for property code value entities that shows a different set of
 * field controls for each view. During initialization, am_SetParentProperties loads the XAML,
 * registers Field_StackPanel as the fields panel and sets the search entity type. Whenever the
 * base switches views, am_ViewSwitched clears that panel and re-adds the fields that match the
 * view code, falling back to Value and Description for any other code. The static constructor
 * enrolls the resource culture for this type before any instance is created. am_BuildFilter
 * returns the search entity's default query with nothing added.
 */
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

using OBMERA.Core;
using OBMERA.Core.WPF;
using OBMERA.Core.NORSAVAN;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.AcceleratorShared;

using NORSAVAN.ObjectBusinessProcess;
using NORSAVAN.PropTypeBusinessProcess;
using NORSAVAN.PropCodeTableBusinessProcess;
using NORSAVAN.PropCodeValueBusinessProcess;
using NORSAVAN.PropCodeValueDataMaps;
using NORSAVAN.PropCodeValueDataEntity;

namespace WPF.PropCodeValue
{
    /// <summary>
    /// Interaction logic for PropCodeValueExpBarSearch.xaml
    /// </summary>
    public partial class PropCodeValueExpBarSearch_RFWPVEBS1 : AB_ExplorerBarBase
	{
        #region Static Constructor
        
		static PropCodeValueExpBarSearch_RFWPVEBS1() 
        {
			RG_StaticInit();
		}

		private static void RG_StaticInit() 
        {
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeValueExpBarSearch_RFWPVEBS1), WPF.PropCodeValue.Properties.Resources.Culture);
		}
		#endregion

        #region Custom Methods for Control Flow

		/// <summary>
		/// Set initial values for all parent properties.  Called from Constructor.
		/// </summary>
		private void RG_SetParentProperties() 
        {
			this.InitializeComponent();
			// This must follow InitializeComponent, because the XAML load is what assigns
			// Field_StackPanel; before it the field is null.
			ap_FieldsPanel = Field_StackPanel;
			// Used when explorer bar is consolidated.
			ap_SearchEntityType = typeof(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity);
		}

		/// <summary>
		/// Build panel for each view.
		/// </summary>
		private void RG_ViewSwitched(string currentView) 
        {
			// Clearing first removes the previous view's fields, since the same field controls are
			// reused across views (Field_Value appears in several cases).
			this.Field_StackPanel.Children.Clear();
			// Each case adds its fields in display order; for example, "FWPVV09" puts the table ID
			// field above Value.
			switch (currentView) 
            {
				case "FWPVV00":
	
					Field_StackPanel.Children.Add(Field_PropertyCodeValueID);
					break;
				case "FWPVV01":
	
					Field_StackPanel.Children.Add(Field_Value);
					break;
				case "FWPVV02":
	
					Field_StackPanel.Children.Add(Field_Description);
					break;
				case "FWPVV03":
	
					Field_StackPanel.Children.Add(Field_Code);
					break;
				case "FWPVV09":
	
					Field_StackPanel.Children.Add(Field_PropertyCodeTableID);
					Field_StackPanel.Children.Add(Field_Value);
					break;
				case "FWPVV11":
	
					Field_StackPanel.Children.Add(Field_Active);
					Field_StackPanel.Children.Add(Field_Value);
					break;
				case "FWPVV13":
	
					Field_StackPanel.Children.Add(Field_Active);
					Field_StackPanel.Children.Add(Field_Description);
					break;
				case "FWPVV15":
	
					Field_StackPanel.Children.Add(Field_Active);
					Field_StackPanel.Children.Add(Field_Code);
					break;
				case "FWPVV90":
	
					// The "FWPVV90" and "FWPVV91" audit views differ only by the create-user
					// field, as do the last-change pair below.
					Field_StackPanel.Children.Add(Field_CreateUser);
					Field_StackPanel.Children.Add(Field_CreateDate);
					Field_StackPanel.Children.Add(Field_CreateTime);
					break;
				case "FWPVV91":
	
					Field_StackPanel.Children.Add(Field_CreateDate);
					Field_StackPanel.Children.Add(Field_CreateTime);
					break;
				case "FWPVV92":
	
					Field_StackPanel.Children.Add(Field_LastChangeUser);
					Field_StackPanel.Children.Add(Field_LastChangeDate);
					Field_StackPanel.Children.Add(Field_LastChangeTime);
					break;
				case "FWPVV93":
	
					Field_StackPanel.Children.Add(Field_LastChangeDate);
					Field_StackPanel.Children.Add(Field_LastChangeTime);
					break;
				// Any view code not listed above lands here, including null, since a switch on a
				// null string takes the default branch.
				default:
					Field_StackPanel.Children.Add(Field_Value);
					Field_StackPanel.Children.Add(Field_Description);
					break;
			}
		}
        
		/// <summary>
		/// Called when the view has been switched.
		/// </summary>
		protected override void am_ViewSwitched(string currentView) 
        {
			RG_ViewSwitched(currentView);
		}
        
		/// <summary>
		/// Called from the Parent in the am_InitializeComponent function
		/// </summary>
		protected override void am_SetParentProperties() 
        {
			RG_SetParentProperties();
		}

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

		/// <summary>
		/// Empty override: nothing extra happens after the sub-browser keys load.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		#endregion

		/// <summary>
		/// Function: am_BuildFilter
		/// Purpose: returns a query filter
		/// </summary>
		protected override AB_Query am_BuildFilter() 
        {
			AB_Query query = new AB_Query();
			
			// The query returned is the one ap_SearchEntity builds, with no where clauses added
			// here.
			query = ap_SearchEntity.am_BuildDefaultQuery();
			
			return query;
		}
	}
}
