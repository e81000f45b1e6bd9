/*
 * Search panel of an explorer bar for MExtEntity records that adds three date-range filters
 * (creation, last change, deletion) to the default query. Each range is held in a start field and
 * an end field. The reset path and the clear-button path both empty all six fields after their
 * base calls, so the next query carries no date limits. For a sub-browser,
 * am_LoadKeysForSubBrowser maps the current view name to a reference type and copies the matching
 * parent key onto the search entity.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base;

using NORSAVAN.MExtDataEntity;
using NORSAVAN.MExtDataMaps;

#endregion

namespace WPF.MExt
{
	public partial class MExtExpBarSearch : AB_ExplorerBarBase
	{

		#region Initialization(static)

		static MExtExpBarSearch()
		{
			RG_StaticInit();
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MExtExpBarSearch), Properties.Resources.Culture);
		}


		#endregion

		#region Constructors(instance)

		private void RG_SetParentProperties()
		{
			InitializeComponent();

			this.ap_SearchEntityType = typeof(MExtEntity);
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

			// am_BuildFilter reads these date fields directly rather than through the search
			// entity, so they are emptied here after the base reset.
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
			
			
			
			// These are the same six fields as in am_ResetSearchEntity, so a new date filter must
			// be cleared in both places.
			this.Field_StartCreateDateTime.ap_Value = null;
			this.Field_EndCreateDateTime.ap_Value = null;
			
			
			
			this.Field_StartLastChangeDateTime.ap_Value = null;
			this.Field_EndLastChangeDateTime.ap_Value = null;
			
			
			
			
			
			this.Field_StartDeletedDateTime.ap_Value = null;
			this.Field_EndDeletedDateTime.ap_Value = null;
			
		}

		
		
		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}

		protected override void am_LoadKeysForSubBrowser(List<AB_KeyValueHolder> searchParentKeys)
		{
			// The base call runs first; the switch then overwrites ReferenceType and ReferenceKey
			// on the search entity.
			base.am_LoadKeysForSubBrowser(searchParentKeys);
			
			// Each view name maps to a fixed reference type and to the parent key that holds its
			// id; for example, view AC_MultilingualExt_Module with ModuleNumber 12 sets
			// ReferenceType MODULE and ReferenceKey "12". The key named for the view must be
			// present in searchParentKeys, because the Find result is dereferenced directly. A
			// view name not listed here leaves both properties unchanged.
			switch (this.ap_CurrentView.ViewName)
			{
				case "AC_MultilingualExt_System":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "SYSTEM";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "SystemNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Application":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "APPLICATION";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "ApplicationNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Module":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "MODULE";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "ModuleNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Command":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "COMMAND";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "CommandID").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_CommandBar":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "COMMANDBAR";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "CommandBarNumber").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_Option":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "OPTION";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "OptionID").ap_KeyValue.ToString();
					break;
					
				case "AC_MultilingualExt_View":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "VIEW";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "ViewName").ap_KeyValue.ToString();
					break;
					
				// This view takes its key from the parent key named ap_UniqueKey rather than from
				// a number or id key.
				case "AC_MultilingualExt_SBInterface":
					((MExtEntity)this.ap_SearchEntity).ReferenceType = "SBINTERFACE";
					((MExtEntity)this.ap_SearchEntity).ReferenceKey = searchParentKeys.Find(f => f.ap_KeyName == "ap_UniqueKey").ap_KeyValue.ToString();
					break;
					
			}
		}

		protected override AB_Query am_BuildFilter()
		{
			AB_Query query = base.ap_SearchEntity.am_BuildDefaultQuery();
			
			// Each range pairs a start field and an end field with one entity property, and all
			// three ranges are added to the same default query.
			query.am_AddRangeWhereClause(MExtEntity.CreateDateTimeProperty, this.Field_StartCreateDateTime.ap_Value, this.Field_EndCreateDateTime.ap_Value, true);
			
			query.am_AddRangeWhereClause(MExtEntity.LastChangeDateTimeProperty, this.Field_StartLastChangeDateTime.ap_Value, this.Field_EndLastChangeDateTime.ap_Value, true);

			
			
			query.am_AddRangeWhereClause(MExtEntity.DeletedDateTimeProperty, this.Field_StartDeletedDateTime.ap_Value, this.Field_EndDeletedDateTime.ap_Value, true);
			
			return query;
		}

		#endregion
	}
}
