/*
 * Provides the explorer-bar search panel for user security questions. Setup loads the XAML and
 * sets AB_UserSecurityQuestionEntity as the search entity type. The reset override only defers to
 * the base, and the view-switch and keys-loaded hooks do nothing. Filters come straight from the
 * search entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.UserSecurityQuestion
{
	/// <summary>
	/// Interaction logic for UserSecurityQuestionExpBarSearch.xaml
	/// </summary>
	public partial class UserSecurityQuestionExpBarSearch : AB_ExplorerBarBase
	{
	
		static UserSecurityQuestionExpBarSearch()
		{
			// Enrolls the type's resource culture once, before the first instance is created.
			RG_StaticInit();
		}	
		
		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.UserSecurityQuestion.UserSecurityQuestionExpBarSearch), WPF.UserSecurityQuestion.Properties.Resources.Culture);			
		}
	
		
		void RG_SetParentProperties()
		{
			//Load XAML node attributes for the control
			this.InitializeComponent();
			
			//Set up Search Entity property -- REQUIRED
			this.ap_SearchEntityType = typeof(AB_UserSecurityQuestionEntity);
		}

		
		protected override void am_ViewSwitched(string currentView)
		{

		}		
		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();			
		}

		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
			

		}

		
		/// <summary>
		/// Adds nothing to the base reset, so the search entity is cleared exactly as the base does
		/// it.
		/// </summary>
		protected override void am_ResetSearchEntity()
		{
			//Reset the search entity to Null(s):
			base.am_ResetSearchEntity();


		}

		protected override void am_AfterSubBrowserKeysLoaded()
		{

		}
		
		protected override AB_Query am_BuildFilter()
		{
			// No conditions are added, so the search returns whatever the search entity's default
			// query selects.
			return this.ap_SearchEntity.am_BuildDefaultQuery();
		}
		
	}
}
