/*
 * Builds the property-type search panel. Setup loads the XAML, makes Field_StackPanel the fields
 * panel and sets the search entity type. Each time the view switches, the panel is refilled with
 * only the fields that belong to that view. The filter is whatever the search entity's default
 * query returns.
 */
#pragma warning disable 1591

namespace WPF.PropType
{
	public partial class PropTypeExpBarSearch_RFWPTEBS1
	{
		static PropTypeExpBarSearch_RFWPTEBS1()
		{
			RG_StaticInit();
		}

		private static void RG_StaticInit()
		{
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropTypeExpBarSearch_RFWPTEBS1), WPF.PropType.Properties.Resources.Culture);
		}

		/// <summary>
		/// InitializeComponent has to run before Field_StackPanel is read, or the panel would still
		/// be null.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			
			this.ap_FieldsPanel = this.Field_StackPanel;
			
			this.ap_SearchEntityType = typeof(NORSAVAN.PropTypeDataEntity.PropTypeEntity);
		}
		
		private void RG_ViewSwitched(string currentView)
		{
			// Clearing first removes the previous view's fields. A WPF element can have only one
			// parent, so adding it again without clearing would throw.
			this.Field_StackPanel.Children.Clear();
			// A view code not listed here leaves the panel empty.
			switch(currentView)
			{
				case "FWPTV00":  
					this.Field_StackPanel.Children.Add(this.Field_PropertyTypeID);
					break;
				case "FWPTV01":  
					this.Field_StackPanel.Children.Add(this.Field_PropertyType);
					break;
				case "FWPTV02":  
					this.Field_StackPanel.Children.Add(this.Field_Description);
					break;
				// For example, FWPTV90 shows create user, date and time, while FWPTV91 shows only
				// the date and time.
				case "FWPTV90":  
					this.Field_StackPanel.Children.Add(this.Field_CreateUser);
					this.Field_StackPanel.Children.Add(this.Field_CreateDate);
					this.Field_StackPanel.Children.Add(this.Field_CreateTime);
					break;
				case "FWPTV91":  
					this.Field_StackPanel.Children.Add(this.Field_CreateDate);
					this.Field_StackPanel.Children.Add(this.Field_CreateTime);
					break;
				case "FWPTV92":  
					this.Field_StackPanel.Children.Add(this.Field_LastChangeUser);
					this.Field_StackPanel.Children.Add(this.Field_LastChangeDate);
					this.Field_StackPanel.Children.Add(this.Field_LastChangeTime);
					break;
				case "FWPTV93":  
					this.Field_StackPanel.Children.Add(this.Field_LastChangeDate);
					this.Field_StackPanel.Children.Add(this.Field_LastChangeTime);
					break;
			}
		}
		
		protected override void am_ViewSwitched(string currentView)
		{
			this.RG_ViewSwitched(currentView);
		}

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}
		
		/// <summary>
		/// The returned filter comes only from ap_SearchEntity.am_BuildDefaultQuery.
		/// </summary>
		protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
		{
			OBMERA.Core.NORSAVAN.Base.AB_Query qry = new OBMERA.Core.NORSAVAN.Base.AB_Query();
			return this.ap_SearchEntity.am_BuildDefaultQuery();
		}
	}
}
#pragma warning restore 1591
