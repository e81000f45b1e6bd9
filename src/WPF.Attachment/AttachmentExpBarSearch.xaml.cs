/*
 * Search panel for attachments. am_SetParentProperties loads the XAML and sets the search entity
 * type. am_ViewSwitched hides four system fields in "Media Library" modules. am_StartSearch fills
 * in ModuleNumber and AttachmentType just before the base search runs. am_BuildFilter then returns
 * the search entity's default query.
 */
#pragma warning disable 1591

using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AttachmentViewModel;
using WPF.Attachment.Properties;

namespace WPF.Attachment
{
	public partial class AttachmentExpBarSearch : AB_ExplorerBarBase
	{
		static AttachmentExpBarSearch()
		{
			RG_StaticInit();
		}
		
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AttachmentExpBarSearch), WPF.Attachment.Properties.Resources.Culture);
		}
		
		private void RG_SetParentProperties()
		{
			InitializeComponent();
			ap_SearchEntityType = typeof(AB_AttachmentEntity);
		}
		
		protected override void am_ViewSwitched(string currentView)
		{
			// The comparison is exact and case-sensitive, so a ModuleType of "media library" keeps
			// all four fields visible.
			if (ap_InitializationArgs.ap_ModuleEntity.ModuleType == "Media Library")
			{
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.SystemNumberProperty).ap_Visibility = Visibility.Collapsed;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ApplicationNumberProperty).ap_Visibility = Visibility.Collapsed;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ModuleNumberProperty).ap_Visibility = Visibility.Collapsed;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.AttachmentTypeProperty).ap_Visibility = Visibility.Collapsed;
			}
			else
			{
				// Making the fields visible again here restores them when this same search entity
				// was hidden on an earlier switch.
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.SystemNumberProperty).ap_Visibility = Visibility.Visible;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ApplicationNumberProperty).ap_Visibility = Visibility.Visible;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.ModuleNumberProperty).ap_Visibility = Visibility.Visible;
				ap_SearchEntity.am_GetPropertyModelObject(AB_AttachmentEntity.AttachmentTypeProperty).ap_Visibility = Visibility.Visible;
			}
		}


		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_StartSearch()
		{
			AB_AttachmentEntity rg_Search = ap_SearchEntity as AB_AttachmentEntity;
			// If the search entity is not an AB_AttachmentEntity, nothing is filled in and the
			// base search runs as is.
			if (rg_Search != null)
			{
				//Set the Module Number and Attachment Type
				if (ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.BrowserCollection)
				{
					// The first two branches overwrite any AttachmentType the user entered with
					// "MediaLibrary". The last branch keeps a user value such as "Link" and fills
					// in "Attachment" only when the field is blank or whitespace.
					rg_Search.ModuleNumber = ap_ModuleExplorerEntity.ModuleNumber;
					rg_Search.AttachmentType = "MediaLibrary";
				}
				else if (ap_InitializationArgs.ap_ModuleEntity.ModuleType == "Media Library")
				{
					rg_Search.ModuleNumber = ap_InitializationArgs.ap_ModuleEntity.ModuleNumber;
					rg_Search.AttachmentType = "MediaLibrary";
				}
				else if (string.IsNullOrWhiteSpace(rg_Search.AttachmentType))
				{
					rg_Search.AttachmentType = "Attachment";
				}
			}
			//Call Base
			base.am_StartSearch();
		}
		
		/// <summary>
		/// This override is empty and does not call the base, so the base's handling of loaded
		/// sub-browser keys never runs for this panel.
		/// </summary>
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}
		
		protected override AB_Query am_BuildFilter()
		{
			AB_Query rg_FilterClause = new AB_Query();
			// The filter is exactly the search entity's default query, built from the values set
			// in am_StartSearch.
			return ap_SearchEntity.am_BuildDefaultQuery();
		}
		
		public AttachmentExpBarSearch()
		{
		}
	}
}
#pragma warning restore 1591
