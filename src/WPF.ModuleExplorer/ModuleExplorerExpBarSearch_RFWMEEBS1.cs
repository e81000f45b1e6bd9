/*
 * Provides the search panel of an explorer bar whose search entity type is
 * AB_ModuleExplorerEntity. Property setup builds the XAML tree and registers Field_StackPanel as
 * the base's fields panel. Switching views empties that same panel, and the filter returned is the
 * search entity's default query. Unlike MExtDetail, the setup hook here does not call the base
 * implementation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
namespace WPF.ModuleExplorer
{
	public partial class ModuleExplorerExpBarSearch_RFWMEEBS1 : OBMERA.Core.WPF.Base.AB_ExplorerBarBase
	{
		static ModuleExplorerExpBarSearch_RFWMEEBS1()
		{
			RG_StaticInit();
		}
		private static void RG_StaticInit()
		{
			// Performs the same once-per-type culture enrollment as the other screens, against the
			// ModuleExplorer assembly's resources.
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.ModuleExplorer.ModuleExplorerExpBarSearch_RFWMEEBS1), WPF.ModuleExplorer.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
#line 765 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			// Creates Field_StackPanel, so it must come before the assignment that reads that
			// element.
			this.InitializeComponent();
#line default
#line hidden
#line 767 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			this.ap_FieldsPanel = this.Field_StackPanel;
#line default
#line hidden
#line 768 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			this.ap_SearchEntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity);
		}
		private void RG_ViewSwitched(System.String currentView)
		{
#line 734 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			// Removes every child from the panel registered as ap_FieldsPanel, so any field
			// controls placed there are gone after a view switch; currentView is not examined.
			this.Field_StackPanel.Children.Clear();
#line default
#line hidden
		}
		protected override void am_ViewSwitched(string currentView)
		{
#line 736 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			this.RG_ViewSwitched(currentView);
#line default
#line hidden
		}
		protected override void am_SetParentProperties()
		{
#line 763 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			this.RG_SetParentProperties();
#line default
#line hidden
		}
		protected override void am_OnInitialized()
		{
#line 770 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			base.am_OnInitialized();
#line default
#line hidden
		}
		/// <summary>
		/// This empty override replaces whatever the base does after the sub-browser keys load with
		/// no action at all.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}
		protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
		{
#line 778 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			OBMERA.Core.NORSAVAN.Base.AB_Query RV_Query = new OBMERA.Core.NORSAVAN.Base.AB_Query();
#line default
#line hidden
#line 780 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpBarSearch_RFWMEEBS1.xaml.cs"
			// The result is whatever am_BuildDefaultQuery on ap_SearchEntity returns, so that
			// entity must already be set by the time a filter is built, or this throws
			// NullReferenceException.
			return this.ap_SearchEntity.am_BuildDefaultQuery();
#line default
#line hidden
		}
	}
}
