/*
 * Shows a grid of generation-view column entities between two task panes, a navigator on the left
 * and database fields on the right. The window, the grid and both panes bind to the same
 * CodeEnhancerController singleton, which holds the shared state and does all the work. Five
 * dependency properties enable or disable the toolbar buttons. They are recomputed from the grid
 * selection whenever the selection changes or a selected item raises one of three property
 * changes. Toolbar and context-menu handlers filter the selected items and forward them to the
 * controller. Apply Updates writes the accepted changes into the source code, and closing the
 * window saves the controller's settings.
 */
using OBMERA.CF.CodeEnhancer.Properties;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.CodeEnhancer
{
    /// <summary>
    /// Interaction logic for CodeEnhancerWindow.xaml
    /// </summary>
    public partial class CodeEnhancerWindow : Window
    {
        /// <summary>
        /// All five ButtonEnabled properties default to false, so the toolbar stays disabled until
        /// SetToolBarButtonStates first runs. The XAML binds each toolbar button's IsEnabled to one
        /// of them by finding the ancestor Window. The context-menu items have no such binding and
        /// are always enabled, so the click handlers do their own filtering.
        /// </summary>
        public static readonly DependencyProperty AcceptButtonEnabledProperty = DependencyProperty.Register("AcceptButtonEnabled", typeof(bool), typeof(CodeEnhancerWindow), new PropertyMetadata(false));
        public bool AcceptButtonEnabled
        {
            get
            {
                return (bool)GetValue(AcceptButtonEnabledProperty);
            }
            set
            {
                SetValue(AcceptButtonEnabledProperty, value);
            }
        }

        public static readonly DependencyProperty ResetButtonEnabledProperty = DependencyProperty.Register("ResetButtonEnabled", typeof(bool), typeof(CodeEnhancerWindow), new PropertyMetadata(false));
        public bool ResetButtonEnabled
        {
            get
            {
                return (bool)GetValue(ResetButtonEnabledProperty);
            }
            set
            {
                SetValue(ResetButtonEnabledProperty, value);
            }
        }

        public static readonly DependencyProperty IgnoreButtonEnabledProperty = DependencyProperty.Register("IgnoreButtonEnabled", typeof(bool), typeof(CodeEnhancerWindow), new PropertyMetadata(false));
        public bool IgnoreButtonEnabled
        {
            get
            {
                return (bool)GetValue(IgnoreButtonEnabledProperty);
            }
            set
            {
                SetValue(IgnoreButtonEnabledProperty, value);
            }
        }


        public static readonly DependencyProperty DetectButtonEnabledProperty = DependencyProperty.Register("DetectButtonEnabled", typeof(bool), typeof(CodeEnhancerWindow), new PropertyMetadata(false));
        public bool DetectButtonEnabled
        {
            get
            {
                return (bool)GetValue(DetectButtonEnabledProperty);
            }
            set
            {
                SetValue(DetectButtonEnabledProperty, value);
            }
        }

        public static readonly DependencyProperty RemoveButtonEnabledProperty = DependencyProperty.Register("RemoveButtonEnabled", typeof(bool), typeof(CodeEnhancerWindow), new PropertyMetadata(false));
        public bool RemoveButtonEnabled
        {
            get
            {
                return (bool)GetValue(RemoveButtonEnabledProperty);
            }
            set
            {
                SetValue(RemoveButtonEnabledProperty, value);
            }
        }

        public CodeEnhancerWindow()
        {
            InitializeComponent();
            // The grid's bindings use the singleton, and the task panes created in _SetupTaskPanes
            // get the same instance, so every view sees the same field state.
            this.DataContext = CodeEnhancerController.Instance;
            Loaded += PostGenerationToolWindow_Loaded;
            Closing += PostGenerationToolWindow_Closing;
        }

        /// <summary>
        /// Runs on every close, including the one started by CancelBtn_Click. The close is never
        /// cancelled here.
        /// </summary>
        private void PostGenerationToolWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (var item in EntityFieldsDataGrid.ap_SelectedItems.OfType<AB_GenerationViewColumnEntity>())
            {
                item.PropertyChanged -= SelectedItem_PropertyChanged;
            }

            CodeEnhancerController.Instance.SaveSettings();
        }

        private void PostGenerationToolWindow_Loaded(object sender, RoutedEventArgs e)
        {
            EntityFieldsDataGrid.am_SetDataPresentationStyle(
                TryFindResource("CodeEnhancerEntityDataGridStyle") as Style);
            _SetupTaskPanes();
            _SetupDataPresenter();
        }

        private void _SetupDataPresenter()
        {
            // Loads an empty command-bar collection before adding the EntityToolBar resource.
            // FindResource throws if the key is missing, so the null check only catches a resource
            // that is not a ToolBar.
            EntityFieldsDataGrid.ap_ToolBarTray.am_LoadCommandBars(new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarEntity>(), "DataPresenter", false);
            var toolbar = FindResource("EntityToolBar") as ToolBar;

            if (toolbar != null)
            {
                EntityFieldsDataGrid.ap_ToolBarTray.am_AddToolbar(toolbar);
            }
        }

        /// <summary>
        /// Each pane is told it was Created before it is handed to the manager. Each then gets its
        /// dock selected after it is added.
        /// </summary>
        private void _SetupTaskPanes()
        {
            var navigatorTaskPane = new NavigatorTaskPane
                                    {
                                        DataContext = CodeEnhancerController.Instance
                                    };
            navigatorTaskPane.am_TaskPaneHostStateChanged(AB_TaskPaneHostState.Created);
            TaskPaneManager.am_AddTaskPane(new AB_TaskPaneHolder("NAVIGATOR", navigatorTaskPane, Dock.Left, false));
            navigatorTaskPane.ap_IsDockSelected = true;

            var databaseFieldsTaskPane = new DatabaseFieldsTaskPane
                                         {
                                             DataContext = CodeEnhancerController.Instance
                                         };
            databaseFieldsTaskPane.am_TaskPaneHostStateChanged(AB_TaskPaneHostState.Created);
            TaskPaneManager.am_AddTaskPane(new AB_TaskPaneHolder("DATABASEFIELDS", databaseFieldsTaskPane, Dock.Right, false));
            databaseFieldsTaskPane.ap_IsDockSelected = true;

            TaskPaneManager.am_SetDefaultAutoHideState(false, true, true, true);
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The message appears only if UpdateSourceCode returns without throwing. The grid keeps
        /// its current state until the system is rebuilt.
        /// </summary>
        private void UpdateBtn_Click(object sender, RoutedEventArgs e)
        {
            CodeEnhancerController.Instance.UpdateSourceCode();
            MessageBox.Show("Source Code has been successfully updated.  A build of the system is needed for the Code Enhancer to detect the updates.");
        }

        /// <summary>
        /// Only the items that are currently selected stay subscribed to PropertyChanged. Removed
        /// items are detached before the states are recomputed, and added items are attached
        /// afterwards. For example, moving the selection from A to B unhooks A and hooks B. Without
        /// the unhook, edits to A would still refresh the buttons, and A would stay referenced by
        /// the window.
        /// </summary>
        private void EntityFieldsDataGrid_Onae_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.RemovedItems != null)
            {
                foreach (var item in e.RemovedItems.OfType<AB_GenerationViewColumnEntity>().Select(item => item))
                {
                    item.PropertyChanged -= SelectedItem_PropertyChanged;
                }
            }

            SetToolBarButtonStates(EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>());

            if (e.AddedItems != null)
            {
                foreach (var item in e.AddedItems.OfType<AB_GenerationViewColumnEntity>().Select(item => item))
                {
                    item.PropertyChanged += SelectedItem_PropertyChanged;
                }
            }
        }

        private void SelectedItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these three properties trigger a refresh. Changes to other flags that
            // SetToolBarButtonStates reads do not update the buttons until the selection changes.
            if (e.PropertyName == AB_GenerationViewColumnEntity.IsFieldModifiedPropertyName ||
                e.PropertyName == "IsChangeDetected" ||
                e.PropertyName == AB_GenerationViewColumnEntity.IgnoreChangesProperty.ap_PropertyName
               )
            {
                SetToolBarButtonStates(EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>());
            }
        }

        /// <summary>
        /// Every button starts disabled, so a null selection leaves them all off. Each button is
        /// then enabled if any one selected item qualifies. For example, a single item with
        /// IgnoreChanges true and IsChangeDetected true gets Detect enabled, while Ignore and
        /// Accept stay disabled.
        /// </summary>
        public void SetToolBarButtonStates(IEnumerable<AB_GenerationViewColumnEntity> selectedItems)
        {
            AcceptButtonEnabled = false;
            ResetButtonEnabled = false;
            IgnoreButtonEnabled = false;
            RemoveButtonEnabled = false;
            DetectButtonEnabled = false;

            if (selectedItems == null)
            {
                return;
            }

            ResetButtonEnabled = selectedItems.Any(x => x.IsFieldModified);
            AcceptButtonEnabled = selectedItems.Any(x => x.AllDatabaseChangesApplied == false && x.IgnoreChanges == false);
            // Remove applies either to a field in the entity that is not yet marked for deletion,
            // or to a field marked for adding that is not in the entity.
            RemoveButtonEnabled = selectedItems.Any(x => (x.IsFieldInEntity && x.DeleteField == false) || (x.AddField && x.IsFieldInEntity == false));
            IgnoreButtonEnabled = selectedItems.Any(x => x.IgnoreChanges == false && x.IsChangeDetected);
            DetectButtonEnabled = selectedItems.Any(x => x.IgnoreChanges);
        }

        /// <summary>
        /// Only modified items are forwarded, with one controller call per item.
        /// </summary>
        private void resetBtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (var entity in EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>().Where(x => x.IsFieldModified))
            {
                CodeEnhancerController.Instance.ResetToEntityValuesForField(entity);
            }
        }

        private void ignoreBtn_Click(object sender, RoutedEventArgs e)
        {
            var items = EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>();

            // Already-ignored items are filtered out, and the rest are passed in a single call
            // with the flag true.
            CodeEnhancerController.Instance.IgnoreChangesForFields(items.Where(x => x.IgnoreChanges == false), true);
        }

        /// <summary>
        /// Items are forwarded one at a time, and only when they match the Accept button's rule:
        /// AllDatabaseChangesApplied is false and IgnoreChanges is false.
        /// </summary>
        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_GenerationViewColumnEntity entity in EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>().Where(entity => entity.AllDatabaseChangesApplied == false && entity.IgnoreChanges == false))
            {
                CodeEnhancerController.Instance.AcceptChangesForField(entity);
            }
        }

        private void detectBtn_Click(object sender, RoutedEventArgs e)
        {
            var items = EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>();

            // Only ignored items are passed, matching the Detect button's rule.
            CodeEnhancerController.Instance.DetectChangesForFields(items.Where(x => x.IgnoreChanges));
        }

        /// <summary>
        /// Unlike the other handlers, this one has no filter, so every selected item reaches
        /// RemoveFieldFromEntity. That includes items excluded by the Remove button's rule when the
        /// command comes from the context menu.
        /// </summary>
        private void removeBtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (var entity in EntityFieldsDataGrid.ap_SelectedItems.Cast<AB_GenerationViewColumnEntity>())
            {
                CodeEnhancerController.Instance.RemoveFieldFromEntity(entity);
            }
        }
    }
}
