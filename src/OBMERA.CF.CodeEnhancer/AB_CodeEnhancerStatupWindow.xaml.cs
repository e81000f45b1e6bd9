/*
 * Runs the startup dialog, which collects a search folder and a standards configuration and then
 * starts analysis of all modules or of a subset the user picks. The window's DataContext is the
 * shared CodeEnhancerController.Instance, so the folder textbox and the browse button write
 * straight into it, and every action reads and updates that same controller. ShowModuleSelector
 * switches the XAML between the two-button start view and the module selection grid, whose
 * AB_GeneratedModuleEntity rows are ticked through IsSelected. When the window is built with a
 * parent CodeEnhancerWindow, it opens directly in selection mode and hands the chosen modules back
 * to the controller instead of opening another main window.
 */
using OBMERA.Core.WPF.Base;
using OBMERA.CF.Generator.ConfigurationEditor;
using OBMERA.CF.WizardShared;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.CodeEnhancer.Properties;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Linq;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;

namespace OBMERA.CF.CodeEnhancer
{
	/// <summary>
	/// Interaction logic for AB_CodeEnhancerStatupWindow.xaml
	/// </summary>
	public partial class CodeEnhancerStatupWindow : Window
	{
        /// <summary>
        /// It is a dependency property so that the DataTrigger and the converter bound by
        /// ElementName react when it changes. The default of false shows the start buttons.
        /// </summary>
        public static readonly DependencyProperty ShowModuleSelectorProperty = DependencyProperty.Register("ShowModuleSelector", typeof(bool), typeof(CodeEnhancerStatupWindow), new PropertyMetadata(default(bool)));

        /// <summary>
        /// A non-null value means the window was opened from an existing main window. The Loaded,
        /// Cancel and Analyze Selected handlers all branch on it.
        /// </summary>
        public CodeEnhancerWindow ParentWindow { get; set; }

        public bool ShowModuleSelector
        {
	        get { return (bool) GetValue(ShowModuleSelectorProperty); }
	        set { SetValue(ShowModuleSelectorProperty, value); }
        }

        public CodeEnhancerStatupWindow()
        {
            // DO NOT DELETE OR CHANGE THIS CALL
            AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
            // Required after call to am_MergeSupportingResourcesIntoApplicationResources
            AB_SystemController.ap_ThemeModel.am_SetTheme(AB_SystemController.ap_ThemeModel.ap_Theme_Black);
            // DO NOT DELETE OR CHANGE THIS CALL
            AB_SystemController.ap_SystemPropertyMethods.am_MergeDefaultSkinForDesignMode();

            // The controller is assigned before InitializeComponent, so the XAML bindings such as
            // DirectoryToSearch have their source as soon as they are created.
            DataContext = CodeEnhancerController.Instance;
			InitializeComponent();
            // Setup waits until Loaded. By then the chained constructors have finished, so
            // ParentWindow has already been assigned when the handler checks it.
            Loaded += CodeEnhancerStatupWindow_Loaded;

        }

        public CodeEnhancerStatupWindow(string standardsConfiguration = null)
            : this()
        {
            // A null or empty path leaves the controller's current StandardsConfiguration
            // unchanged.
            if (!string.IsNullOrEmpty(standardsConfiguration))
            {
	            CodeEnhancerController.Instance.StandardsConfiguration = standardsConfiguration;
            }
        }

        public CodeEnhancerStatupWindow(CodeEnhancerWindow parentWindow)
			: this()
        {
	        ParentWindow = parentWindow;
        }

        private void CodeEnhancerStatupWindow_Loaded(object sender, RoutedEventArgs e)
        {
	        // TryFindResource returns null when the style is missing, and the as cast passes that
	        // null on instead of throwing.
	        ModulesDataGrid.am_SetDataPresentationStyle(TryFindResource("CodeEnhancerModuleSelectionDataGridStyle") as Style);
            if (ParentWindow != null)
            {
	            _SetupForModuleSelection();
            }
        }

        private void EditConfigBtn_Click(object sender, RoutedEventArgs e)
        {
			Window editor = new AB_ConfigurationEditor(CodeEnhancerController.Instance.StandardsConfiguration, default(EditMode));
			editor.Closed += editor_Closed;
			// ShowDialog blocks until the editor closes, so editor_Closed has already run when
			// this handler returns.
			editor.ShowDialog();
        }

		private void editor_Closed(object sender, System.EventArgs e)
		{
            // If the editor asks for its saved file to be used right away, the controller switches
            // to SavedPath and the reload is skipped. In every other case, including a sender that
            // is not an AB_ConfigurationEditor, AB_NamingStandardsBP reloads its configuration.
            AB_ConfigurationEditor editor = sender as AB_ConfigurationEditor;
            if (editor != null && editor.UseConfigRightAway)
            {
                CodeEnhancerController.Instance.StandardsConfiguration = editor.SavedPath;
                return;
            }
			AB_NamingStandardsBP.GetInstance().am_ReloadConfigIntoMemory();
		}

		private void BrowseForBtn_Click(object sender, RoutedEventArgs e)
		{
			// If the user cancels the dialog, DirectoryToSearch keeps its old value. The dialog is
			// disposed on both outcomes.
			var folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				CodeEnhancerController.Instance.DirectoryToSearch = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}

		private void AnalyzeAllButton_OnClick(object sender, RoutedEventArgs e)
		{
            // The main window is shown before analysis starts, and this dialog closes only after
            // AnalyzeAllModules returns.
            var win = new CodeEnhancerWindow();
            win.Show();
			CodeEnhancerController.Instance.AnalyzeAllModules();
		    Close();
        }

        private void LetMeChooseButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Switches to the selection grid, then asks the controller to load the modules without
            // analyzing them so the user can tick them.
            _SetupForModuleSelection();
            CodeEnhancerController.Instance.LoadModulesOnly();
        }

	    private void _SetupForModuleSelection()
	    {
		    ShowModuleSelector = true;
		    Title = DescriptionResource.CodeEnahncerLetMeChoose;
	    }

        private void _SetupForStartup()
        {
            ShowModuleSelector = false;
            Title = DescriptionResource.CodeEnhancerStartup;
        }

		private void SelectAllCheckBox_OnChecked(object sender, RoutedEventArgs e)
		{
			_SelectAll();
		}

	    private void _SelectAll()
	    {
		    // This only works while the grid's ItemsSource is an ObservableCollection of
		    // AB_GeneratedModuleEntity. Any other source, or none, makes the method do nothing.
		    ObservableCollection<AB_GeneratedModuleEntity> modules = ModulesDataGrid.ap_ItemsSource as ObservableCollection<AB_GeneratedModuleEntity>;
		    if (modules == null)
		    {
			    return;
		    }
		    foreach (AB_GeneratedModuleEntity module in modules)
		    {
			    module.IsSelected = true;
		    }
	    }

		private void SelectAllCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
		{
			_UnselectAll();
		}

        /// <summary>
        /// Does the same as _SelectAll with the same ItemsSource requirement, but clears IsSelected
        /// instead of setting it.
        /// </summary>
        private void _UnselectAll()
        {
	        ObservableCollection<AB_GeneratedModuleEntity> modules = ModulesDataGrid.ap_ItemsSource as ObservableCollection<AB_GeneratedModuleEntity>;
	        if (modules == null)
	        {
		        return;
	        }
	        foreach (AB_GeneratedModuleEntity module in modules)
	        {
		        module.IsSelected = false;
	        }
        }

		private void AnalyzeSelectedBtn_OnClick(object sender, RoutedEventArgs e)
		{
            // make sure something is selected
            var selectedModules = CodeEnhancerController.Instance.Modules.Where(x => x.IsSelected).ToList();
            // The selection is read from the controller's Modules by IsSelected. If nothing is
            // ticked, a message is shown and the window stays open.
            if (selectedModules.Count == 0)
            {
				MessageBox.Show(DescriptionResource.YouMustSelectOneOrMoreModulesToAnalyze);
                return;
            }
            else
            {
                // With a parent, the selection goes to UpdateModulesWithSelectedModules for the
                // main window that is already open. Without one, a new main window is shown and
                // fields are loaded for only the selected modules.
                if (ParentWindow != null)
                {
                    CodeEnhancerController.Instance.UpdateModulesWithSelectedModules(new ObservableCollection<AB_GeneratedModuleEntity>(selectedModules));
                }
                else
                {
                    var win = new CodeEnhancerWindow();
                    win.Show();
                    CodeEnhancerController.Instance.LoadFieldsForSelectedModules(new ObservableCollection<AB_GeneratedModuleEntity>(selectedModules));
                }
            }
            Close();

        }

        /// <summary>
        /// Without a parent, Cancel goes back to the start view instead of closing, so the folder
        /// and configuration choices are kept.
        /// </summary>
        private void CancelBtn_OnClick(object sender, RoutedEventArgs e)
        {
            // if parentless, we're at start-up loader
            if (ParentWindow == null)
            {
                _SetupForStartup();
            }
            else 
            {
                Close();
            }
        }

        private void CheckSelected_OnClick(object sender, RoutedEventArgs e)
        {
	        // ap_SelectedItems holds the highlighted grid rows, which is separate from the
	        // IsSelected tick. The hard cast requires every highlighted row to be an
	        // AB_GeneratedModuleEntity.
	        foreach (var selectedItem in ModulesDataGrid.ap_SelectedItems)
	        {
                ((AB_GeneratedModuleEntity) selectedItem).IsSelected = true;
            }
        }

        private void UncheckSelected_OnClick(object sender, RoutedEventArgs e)
        {
	        foreach (var selectedItem in ModulesDataGrid.ap_SelectedItems)
            {
                ((AB_GeneratedModuleEntity)selectedItem).IsSelected = false;
            }
        }

        /// <summary>
        /// The context menu shares _SelectAll and _UnselectAll with the Select All checkbox, but it
        /// does not change the checkbox's own state.
        /// </summary>
        private void CheckAll_OnClick(object sender, RoutedEventArgs e)
        {
			_SelectAll();
		}

        private void UncheckAll_OnClick(object sender, RoutedEventArgs e)
        {
			_UnselectAll();
		}
	}
}
