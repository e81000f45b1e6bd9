/*
 * A search panel in the explorer bar for option tab entities. On each view switch it rebuilds its
 * field panel for the chosen view code. Every search it runs is limited to records whose option
 * type is "Option Group". The static constructor enrolls the assembly's resource culture, and
 * am_SetParentProperties gives the base the field panel and the entity type to search.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.OptionTab
{
	public partial class OptionTabExpBarSearch_FWOGRES2 : AB_ExplorerBarBase
	{
		static OptionTabExpBarSearch_FWOGRES2()
		{
			RG_StaticInit();
		}

		public OptionTabExpBarSearch_FWOGRES2()
			: base()
		{ }
				
		#region [ ( Regioned ) Default Static Constructor ]
		
		private static void RG_StaticInit()
		{
			System.Globalization.CultureInfo
				_ResourceCultureInfo = WPF.OptionTab.Properties.Resources.Culture;
			AB_SystemController.ap_SystemPropertyMethods.
				am_EnrollResourceCultureInfo(typeof(OptionTabExpBarSearch_FWOGRES2),
					_ResourceCultureInfo);
		}
		
		#endregion [ ( Regioned ) Default Static Constructor ]
		
		#region [ ( Regioned ) Component Resource Set Parent Properties ]
		
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			
			// The base is handed the same panel that RG_ViewSwitched fills.
			this.ap_FieldsPanel = (Panel)this.Field_StackPanel;
			
			base.ap_SearchEntityType = typeof(AB_OptionTabEntity);
		}
		
		#endregion [ ( Regioned ) Component Resource Set Parent Properties ]
		
		#region [ ( Regioned ) Method ( ViewSwitched ) ]
		
		/// <summary>
		/// The panel is emptied first so fields from the previous view never remain. Each known
		/// view code starts with the option type field and then adds the fields specific to that
		/// view.
		/// </summary>
		private void RG_ViewSwitched(string currentView)
		{
			//	Clear any fields attached to
			//	FieldsPanel.
			this.Field_StackPanel.Children.Clear();
			// For example, "FWOGV90" shows option type, create user, create date and create time,
			// while "FWOGV91" shows the same fields without the user. An unknown code leaves the
			// panel empty.
			switch (currentView)
			{
				case "FWOGV00":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					break;
				}
				case "FWOGV01":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_Name);
					break;
				}
				case "FWOGV02":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_Description);
					break;
				}
				case "FWOGV90":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_CreateUser);
					this.Field_StackPanel.Children.Add(this.Field_CreateDate);
					this.Field_StackPanel.Children.Add(this.Field_CreateTime);
					break;
				}
				case "FWOGV91":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_CreateDate);
					this.Field_StackPanel.Children.Add(this.Field_CreateTime);
					break;
				}
				case "FWOGV92":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_LastChangedUser);
					this.Field_StackPanel.Children.Add(this.Field_LastChangedDate);
					this.Field_StackPanel.Children.Add(this.Field_LastChangedTime);
					break;
				}
				case "FWOGV93":
				{
					this.Field_StackPanel.Children.Add(this.Field_OptionType);
					this.Field_StackPanel.Children.Add(this.Field_LastChangedDate);
					this.Field_StackPanel.Children.Add(this.Field_LastChangedTime);
					break;
				}
				default: break;
			}
		}
		
		#endregion [ ( Regioned ) Method ( ViewSwitched ) ]

		#region [ Overridable Methods ]

		protected override void am_ViewSwitched(string currentView)
		{
			this.RG_ViewSwitched(currentView); 
		}

		/// <summary>
		/// Only the local setup runs here; the base version is not called.
		/// </summary>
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
		/// Starts from the search entity's default query and adds OptionType = "Option Group".
		/// Whatever the user types in the fields, results stay within option groups.
		/// </summary>
		protected override AB_Query am_BuildFilter()
		{
			AB_Query _BaseQuery = this.ap_SearchEntity.am_BuildDefaultQuery() as AB_Query;

			_BaseQuery.am_AddWhereClause(AB_OptionTabEntity.OptionTypeProperty.ap_PropertyName, "=", "Option Group");

			return _BaseQuery;
		}

		#endregion [ Overridable Methods ]
	}
}
