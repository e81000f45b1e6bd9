/*
 * Search panel in the explorer bar for option-value entities. The static constructor registers the
 * resource culture. am_SetParentProperties loads the XAML and gives the base the field panel and
 * the entity type to search. Each view switch empties the panel and refills it with the field
 * controls for the new view, so only that view's search fields appear. am_BuildFilter hands back
 * the search entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using WPF.Option;
using WPF.OptionRef;
using WPF.PropCodeValue;
using WPF.Users;

namespace WPF.OptionValue
{
	/// <summary>
	/// Interaction logic for OptionValueExpBarSearch_FWOVRES1.xaml
	/// </summary>
	public partial class OptionValueExpBarSearch_FWOVRES1 : AB_ExplorerBarBase
	{
		static OptionValueExpBarSearch_FWOVRES1()
		{
			RG_StaticInit();
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionValueExpBarSearch_FWOVRES1), Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			InitializeComponent();

			ap_FieldsPanel = Field_StackPanel;
			ap_SearchEntityType = typeof(AB_OptionValueEntity);
		}

		private void RG_ViewSwitched(string currentView)
		{
			// Clearing first matters because the same field controls are reused across views.
			// Adding an element that is still a child of the panel would throw in WPF.
			Field_StackPanel.Children.Clear();

			// A view code not listed here leaves the panel empty. For example, "FWOVV03" shows
			// display sequence first and then value, in that order.
			switch (currentView)
			{
                case "FWOVV00":
                    Field_StackPanel.Children.Add(Field_OptionValueID);
                    break;
                case "FWOVV01":
					Field_StackPanel.Children.Add(Field_ValueUC);
					break;
				case "FWOVV02":
					Field_StackPanel.Children.Add(Field_Description);
					break;
				case "FWOVV03":
					Field_StackPanel.Children.Add(Field_DisplaySequence);
					Field_StackPanel.Children.Add(Field_ValueUC);
					break;
				case "FWOVV04":
					Field_StackPanel.Children.Add(Field_OptionID);
					break;
				// Views 90 and 92 include the user along with date and time. Views 91 and 93 show
				// only date and time, for creation and last change respectively.
				case "FWOVV90":
					Field_StackPanel.Children.Add(Field_CreateUser);
					Field_StackPanel.Children.Add(Field_CreateDate);
					Field_StackPanel.Children.Add(Field_CreateTime);
					break;
				case "FWOVV91":
					Field_StackPanel.Children.Add(Field_CreateDate);
					Field_StackPanel.Children.Add(Field_CreateTime);
					break;
				case "FWOVV92":
					Field_StackPanel.Children.Add(Field_LastChangedUser);
					Field_StackPanel.Children.Add(Field_LastChangedDate);
					Field_StackPanel.Children.Add(Field_LastChangedTime);
					break;
				case "FWOVV93":
					Field_StackPanel.Children.Add(Field_LastChangedDate);
					Field_StackPanel.Children.Add(Field_LastChangedTime);
					break;
				// This view combines the option, sequence and value fields, in that order.
				case "FWOVV05":
					Field_StackPanel.Children.Add(Field_OptionID);
					Field_StackPanel.Children.Add(Field_DisplaySequence);
					Field_StackPanel.Children.Add(Field_ValueUC);
					break;
			}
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

			// The filter comes entirely from ap_SearchEntity's default query, and no control in
			// this panel is read here.
			return ap_SearchEntity.am_BuildDefaultQuery();
		}
	}
}
