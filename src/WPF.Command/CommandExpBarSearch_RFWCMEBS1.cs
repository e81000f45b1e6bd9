/*
 * Builds the search panel of an explorer bar that searches command entities. The static
 * constructor enrolls the resource culture once for the type. When the base class asks for parent
 * properties, the XAML is loaded and the field panel and search entity type are handed to the
 * base. Each view switch rebuilds the panel to hold at most one input field, picked by the view
 * code. The filter comes from the search entity's default query.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.CommandDataMaps;
using NORSAVAN.CommandViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
namespace WPF.Command
{
	/// <summary>
    /// Interaction logic for ExpBarSearch_RFWCMEBS1.xaml
	/// </summary>
	public partial class CommandExpBarSearch_RFWCMEBS1 : AB_ExplorerBarBase
    {
		/// <summary>
		/// Runs once, before the type is first used, so the culture is enrolled once per type
		/// rather than once per instance.
		/// </summary>
		static CommandExpBarSearch_RFWCMEBS1()
		{
			RG_StaticInit();
		}
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.Command.CommandExpBarSearch_RFWCMEBS1), WPF.Command.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			// InitializeComponent must come first because it creates Field_StackPanel; assigning
			// the panel before it would hand the base a null.
			InitializeComponent();
			ap_FieldsPanel = Field_StackPanel;
			ap_SearchEntityType = typeof(AB_CommandEntity);
		}
		private void RG_ViewSwitched(string currentView)
		{
			// Clearing first stops fields from earlier views piling up. For example, "FWCMV02"
			// leaves only Field_CommandName, and an unmatched code leaves the panel empty.
			Field_StackPanel.Children.Clear();
			if (currentView == "FWCMV03") { Field_StackPanel.Children.Add(Field_Commanddescription); return;}
			if (currentView == "FWCMV02") { Field_StackPanel.Children.Add(Field_CommandName); return;}
			if (currentView == "FWCMV01") { Field_StackPanel.Children.Add(Field_CommandID); return;}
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
        #region Virtual Methods for ExplorerBar
		protected override AB_Query am_BuildFilter()
		{
			AB_Query vFilter = new AB_Query();
			// The returned filter is built entirely by ap_SearchEntity rather than in this method.
			return ap_SearchEntity.am_BuildDefaultQuery();
		}
        #endregion Virtual methods for ExplorerBar
	}
}
