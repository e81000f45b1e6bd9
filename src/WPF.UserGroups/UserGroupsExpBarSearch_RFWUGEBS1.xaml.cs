/*
 * Provides the explorer-bar search panel for user groups. Setup loads the XAML and sets
 * UserGroupsEntity as the search entity type. The filter is just the search entity's default
 * query, with no conditions added here. The view-switch and keys-loaded hooks are overridden with
 * empty bodies, so no extra work runs on those events.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.UserGroupsDataEntity;

namespace WPF.UserGroups
{
	/// <summary>
	/// Interaction logic for UserGroupsExpBarSearch_RFWUGEBS1.xaml
	/// </summary>
	public partial class UserGroupsExpBarSearch_RFWUGEBS1 : AB_ExplorerBarBase
	{
	
		static UserGroupsExpBarSearch_RFWUGEBS1()
		{
			// Enrolls the type's resource culture once, before the first instance is created.
			RG_StaticInit();
		}	
		
		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.UserGroups.UserGroupsExpBarSearch_RFWUGEBS1), WPF.UserGroups.Properties.Resources.Culture);			
		}
	
		
		void RG_SetParentProperties()
		{
			//Load XAML node attributes for the control
			this.InitializeComponent();
			
			//Set up Search Entity property -- REQUIRED
			this.ap_SearchEntityType = typeof(UserGroupsEntity);
		}

		void RG_ViewSwitched(string currentView)
		{
        }		
        
		protected override void am_ViewSwitched(string currentView)
		{
			RG_ViewSwitched(currentView);
		}		

		protected override void am_SetParentProperties()
		{
			// Only the local setup runs here, and the base version is not called from this
			// override.
			this.RG_SetParentProperties();			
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
			// The query depends only on what the search entity holds, so an empty search entity
			// gives its default query unchanged.
			return this.ap_SearchEntity.am_BuildDefaultQuery();
		}
	}
}
