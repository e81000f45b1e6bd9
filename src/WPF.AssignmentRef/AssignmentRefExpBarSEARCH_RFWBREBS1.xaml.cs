/*
 * Provides the search bar for assignment references. The static constructor enrolls the resource
 * culture for the type. am_SetParentProperties loads the XAML and gives the base class the field
 * panel and the entity type to search. Each view switch empties that panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xaml;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using NORSAVAN.AssignmentRefDataEntity;

namespace WPF.AssignmentRef
{
	public partial class AssignmentRefExpBarSEARCH_RFWBREBS1
	{
		static AssignmentRefExpBarSEARCH_RFWBREBS1()
		{
			RG_StaticInit();
		}

		#region CONSTRUCTORS...

		#endregion

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AssignmentRefExpBarSEARCH_RFWBREBS1),Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			ap_FieldsPanel = this.Field_StackPanel;
			ap_SearchEntityType = typeof(AssignmentRefEntity);
		}

		private void RG_ViewSwitched(string currentView)
		{
			// Every view switch empties the field panel, whatever view is named.
			Field_StackPanel.Children.Clear();
		}

		#region ABSTRACTS & OVERRIDES...

		protected override void am_ViewSwitched(string currentView)
		{
			RG_ViewSwitched(currentView);
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		protected override AB_Query am_BuildFilter()
		{
			var queryParts = new AB_Query();
			// The filter sent to the search is the search entity's default query.
			return ap_SearchEntity.am_BuildDefaultQuery();
		}

		#endregion

	}
}
