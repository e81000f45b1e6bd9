/*
 * Search panel of an explorer bar for ListingEntity records. The static constructor enrolls the
 * resource culture for the type once. am_SetParentProperties loads the XAML and sets the entity
 * type. am_BuildFilter returns the entity's default query, narrowed to one module when a module is
 * supplied under the default component role.
 */
#region Using Directives

using System;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base;

using NORSAVAN.ListingDataEntity;

#endregion

namespace WPF.Listing
{
	public partial class EventsExpBarSearch : AB_ExplorerBarBase
	{

		#region Initialization(static)

		static EventsExpBarSearch()
		{
			RG_StaticInit();
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(EventsExpBarSearch), Properties.Resources.Culture);
		}


		#endregion

		#region Constructors(instance)

		private void RG_SetParentProperties()
		{
			InitializeComponent();

			this.ap_SearchEntityType = typeof(ListingEntity);
		}

		#endregion

		#region Events - 

		protected override void am_ViewSwitched(String currentView)
		{

		}

		#endregion

		#region Methods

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

			
		}

		
		
		

		
		
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		protected override AB_Query am_BuildFilter()
		{
			AB_Query query = base.ap_SearchEntity.am_BuildDefaultQuery();
			// Without initialization args or a module entity, the default query is returned
			// untouched.
			if (this.ap_InitializationArgs != null && this.ap_InitializationArgs.ap_ModuleEntity != null)
			{
				// Only default(AB_ComponentRole) is narrowed, and other roles get the plain
				// default query; for example, module number 7 gives ModuleId = 7.
				if (this.ap_InitializationArgs.ap_ComponentRole == default(AB_ComponentRole))
				{
					query.am_OverrideWhereClause(ListingEntity.ModuleIdProperty.ap_PropertyName, "=", this.ap_InitializationArgs.ap_ModuleEntity.ModuleNumber);
				}
			}

			return query;
		}

		#endregion
	}
}
