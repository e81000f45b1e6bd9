/*
 * Explorer-bar search panel for system entities. It shows name, description and number fields. On
 * every view switch it rebuilds the panel with those three fields in a fixed order. Its filter is
 * the search entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemMViewModel;

namespace WPF.SystemM
{
	public partial class SystemMExpBarSearch_RFWSYEBS1 : AB_ExplorerBarBase
	{
		static SystemMExpBarSearch_RFWSYEBS1()
		{
			RG_StaticInit();
		}
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SystemMExpBarSearch_RFWSYEBS1), WPF.SystemM.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			this.ap_FieldsPanel = this.Field_StackPanel;
			this.ap_SearchEntityType = typeof(AB_SystemEntity);
		}
		/// <summary>
		/// currentView is not used: every view gets the same three fields.
		/// </summary>
		private void RG_ViewSwitched(string currentView)
		{
			// Clearing first is needed because a WPF element can have only one parent, so adding
			// the same fields again would fail.
			this.Field_StackPanel.Children.Clear();
			this.Field_StackPanel.Children.Add(this.Field_SystemName);
			this.Field_StackPanel.Children.Add(this.Field_SystemDescription);
			this.Field_StackPanel.Children.Add(this.Field_SystemNumber);
		}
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
			AB_Query Query = new AB_Query();
			// The filter comes entirely from the search entity's default query, and no
			// field-specific conditions are added here.
			Query = this.ap_SearchEntity.am_BuildDefaultQuery();
			return Query;
		}
	}
}
