/*
 * Implements the Modules task pane, which is a grid of generated modules with an Accept All and
 * Reset All toolbar. Selecting a row publishes it as the controller's CurrentlySelectedModule, and
 * the toolbar buttons call accept and reset operations that act across the whole controller. The
 * grid's style and toolbar are set up on Loaded, while the template's close button, the task pane
 * menu and the context menu are hidden when the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.CodeEnhancer.Properties;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.CodeEnhancer
{
	/// <summary>
	/// Interaction logic for NavigatorTaskPane.xaml
	/// </summary>
	public partial class NavigatorTaskPane : AB_TaskPanePresenter
	{
		public NavigatorTaskPane()
		{
			InitializeComponent();
			Loaded += NavigatorTaskPane_Loaded;
		}

		private void NavigatorTaskPane_Loaded(object sender, RoutedEventArgs e)
		{
			_SetupDataPresenter();
		}

		private void _SetupDataPresenter()
		{
			ModuleDataGrid.am_SetDataPresentationStyle(TryFindResource("CodeEnhancerEntityNavigatorGridStyle") as Style);
			// The command bars are first loaded from an empty collection, so the tray has no
			// built-in bars before the toolbar from the XAML is added.
			ModuleDataGrid.ap_ToolBarTray.am_LoadCommandBars(new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarEntity>(), "DataPresenter", false, null);
			// FindResource throws if the key is missing, so the null check only covers a resource
			// that exists but is not a ToolBar.
			var tb = FindResource("NavigatorToolBar") as ToolBar;
			if (tb != null)
			{
				ModuleDataGrid.ap_ToolBarTray.am_AddToolbar(tb);
			}
		}


		/// <summary>
		/// Allow host to set properties of instance in My Partial Class after AB_TaskPanePresenter constructor, yet before methods called
		/// </summary>
		protected override void am_SetParentProperties()
		{
			base.am_SetParentProperties();
			// set activated CommandID, PreferredHeightIfDockedToTopOrBottom & PreferredWidthIfDockedToLeftOrRight properties as per your needs
			ap_CommandID = "NAVIGATOR"; // MUST be set to UI Command defined in command system
			ap_Title = DescriptionResource.Modules;
			ap_PreferredWidthIfDockedToLeftOrRight = 300;

		}

		/// <summary>
		/// Allow access to UI defined in generic XAML template defined as Parentless.xaml in Themes
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// Both template parts are null-checked, so a template without them is tolerated.
			var closeButton = Template.FindName("PART_BtnClose", this) as Button;
			if (closeButton != null)
			{
				closeButton.Visibility = System.Windows.Visibility.Collapsed;
			}

			var menu = Template.FindName("PART_TaskPaneMenu", this) as Menu;
			if (menu != null)
			{
				menu.Visibility = System.Windows.Visibility.Collapsed;
			}

			// .Net BUG - Menu Template does not accept flag to disappear if no items available to display.
			ContextMenu.Visibility = System.Windows.Visibility.Collapsed;
		}

		private void ModuleDataGrid_ae_SelectionChanged_1(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// A selection that is empty or not a module sets the current module to null.
			CodeEnhancerController.Instance.CurrentlySelectedModule = ModuleDataGrid.ap_SelectedItem as AB_GeneratedModuleEntity;
		}

		private void acceptAllBtn_Click(object sender, RoutedEventArgs e)
		{
			CodeEnhancerController.Instance.AcceptAllChanges();
		}

		private void resetAllBtn_Click(object sender, RoutedEventArgs e)
		{
			CodeEnhancerController.Instance.ResetAllFieldsToEntityValues();
		}
	}
}
