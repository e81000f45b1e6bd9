/*
 * Edits the views of a module's first explorer inside a wizard step. Before the step is shown it
 * takes the module from DataContext, sorts that explorer's views by name and binds the tree to the
 * explorer. Selecting a view binds the property group to it and enables the edit controls, with
 * delete allowed only when the shared object says so. Adding, renaming, deleting and default-view
 * changes go through the shared object or modal dialogs. Unchecking the default view moves the
 * default to another checked view, or refuses when none is left. Two small classes at the end
 * expose a fixed top-level tree element.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.WizardShared;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ComponentModel;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ViewsWizardPart.xaml
    /// </summary>
    public partial class AB_ViewsWizardPart : AB_WizardPartBase
    {
        #region Fields

        private ObservableCollection<AB_GenerationModuleExplorerEntity> _views;
        private AB_GenerationWizardShared _sharedObject;
        /// <summary>
        /// Module being edited, reread from DataContext on every am_BeforeStepShown; all handlers
        /// act on it.
        /// </summary>
        private AB_GenerationModuleEntity _moduleEntity;

        public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ViewsWizardPart.StartStep1";
        #endregion Fields

        #region Constructors

        public AB_ViewsWizardPart()
            : this(null)
        {
        }

        public AB_ViewsWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }
        #endregion Constructors

        #region Public Methods

        public override void am_InitializeOrResetWizardPart()
        {
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // DataContext must be an AB_GenerationModuleEntity with at least one explorer; the
            // first explorer's default collection view, assumed to be a ListCollectionView, is
            // sorted ascending by view name, so "Alpha" comes before "Beta".
            _moduleEntity = DataContext as AB_GenerationModuleEntity;
            ((CollectionViewSource.GetDefaultView(_moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews)) as ListCollectionView)
                .SortDescriptions.Add(new SortDescription(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, ListSortDirection.Ascending));
            // Only the first explorer is bound, so views of any other explorer do not appear in
            // the tree.
            treeListView.DataContext = _moduleEntity.GenerationModuleExplorers[0];
        }
        #endregion Public Methods

        #region Protected Methods

        protected override void am_EnrollWizardSteps()
        {
            // Enrolls one step with fixed English title, description and icon, plus a second step
            // identifier as the last argument.
            am_AddStep(new AB_WizardStep("OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Views",
                                         "Views",
                                         "Views Options",
                                         "Views.png",
                                         "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
        }

        #endregion Protected Methods
        #region private Methods
        void treeListView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Only view entities enable editing; any other node or no selection disables the
            // controls and clears the property group's DataContext.
            if (treeListView.SelectedItem is AB_GenerationModuleExplorerViewEntity)
            {
                AB_GenerationModuleExplorerViewEntity v = (AB_GenerationModuleExplorerViewEntity)treeListView.SelectedItem;
                gbProperties.DataContext = v;
                // Delete is enabled per view by the shared object; rename and the other edit
                // controls are always enabled for a view.
                bDeleteView.IsEnabled = _sharedObject.am_CanDeleteView(v, _moduleEntity);
                bRenameView.IsEnabled = true;
                gbProperties.IsEnabled = true;
                hideMaxCount.IsEnabled = true;
                tbViewName.IsEnabled = true;
                tbViewDescription.IsEnabled = true;
                tbViewDescription.IsReadOnly = false;
                
            }
            else
            {
                tbViewDescription.IsReadOnly = true;
                tbViewDescription.IsEnabled = false;
                tbViewName.IsEnabled = false;
                hideMaxCount.IsEnabled = false;
                gbProperties.IsEnabled = false;
                gbProperties.DataContext = null;
                bDeleteView.IsEnabled = false;
                bRenameView.IsEnabled = false;
            }
        }

        /// <summary>
        /// Acts only when the box becomes true and the selection is a view; that view is made the
        /// module's default through the shared object.
        /// </summary>
        void DefaultViewCB_Checked(object sender, EventArgs e)
        {
            var DefaultViewCB = sender as AB_CheckBoxWithLabel;
            if (DefaultViewCB.ap_Value == true)
            {
                if (treeListView.SelectedItem == null || !(treeListView.SelectedItem is AB_GenerationModuleExplorerViewEntity))
                {
                    return;
                }
                var x = (AB_GenerationModuleExplorerViewEntity)treeListView.SelectedItem;
                _sharedObject.am_SetDefaultView(x, _moduleEntity);
            }
        }

        /// <summary>
        /// Deletes only when a view is selected; otherwise the click does nothing.
        /// </summary>
        private void bDeleteView_Click(object sender, RoutedEventArgs e)
        {
            if (treeListView.SelectedItem is AB_GenerationModuleExplorerViewEntity)
            {
                _sharedObject.am_DeleteView((AB_GenerationModuleExplorerViewEntity)treeListView.SelectedItem, _moduleEntity);
            }
                
        }

        private void bAddView_Click(object sender, RoutedEventArgs e)
        {
            // The dialog gets the shared object, the first explorer and the module; ShowDialog
            // blocks until it closes.
            var win = new AB_AddViewWindow(_sharedObject, _moduleEntity.GenerationModuleExplorers[0], _moduleEntity);
            win.ShowDialog();
        }

        private void bRenameView_Click(object sender, RoutedEventArgs e)
        {
            if (treeListView.SelectedItem is AB_GenerationModuleExplorerViewEntity)
            {
                // The modal window receives the selected view entity itself, so edits apply to it
                // directly.
                var _detailsWindow = new AB_RenameViewWindow((AB_GenerationModuleExplorerViewEntity)treeListView.SelectedItem);
                _detailsWindow.ShowDialog();
            }
        }

        private void ViewSelectedCB_Unchecked(object sender, RoutedEventArgs e)
        {
            // The unchecked view comes from the checkbox's DataContext.
            var v = (sender as CheckBox).DataContext as AB_GenerationModuleExplorerViewEntity;

            // Only the default view needs handling: the first view in collection order with
            // IsChecked true becomes default, e.g. with A (default) unchecked, B unchecked and C
            // checked, C becomes default.
            if (v.DefaultView)
            {
                var viewE = _moduleEntity.GenerationModuleExplorers[0].GenerationModuleExplorerViews.FirstOrDefault(x => x.IsChecked);
                if (viewE != null)
                {
                    _sharedObject.am_SetDefaultView(viewE, _moduleEntity);
                }
                else
                {
                    // With no checked view left, this one is re-checked, the user is warned and
                    // the module revalidated; the messages are not read.
                    v.IsChecked = true;
                    MessageBox.Show("At least one view must be selected.");
                    var messages = new ObservableCollection<AB_Message>();
                    _moduleEntity.am_ValidateEntity(out messages);
                }
            }
        }

        private void ViewSelectedCB_Checked(object sender, RoutedEventArgs e)
        {
            // Every check revalidates the module; the messages output is discarded here.
            var messages = new ObservableCollection<AB_Message>();
            _moduleEntity.am_ValidateEntity(out messages);
        }

        

        private void bCollapseAll_Click(object sender, RoutedEventArgs e)
        {
            // Changes only top-level tree items; nested nodes keep their own expansion state.
            if (treeListView.Items != null && treeListView.Items.Count > 0)
            {
                foreach (var item in treeListView.Items)
                {
                    var tvi = treeListView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                    tvi.IsExpanded = false;
                }
            }
        }

        private void bExpandAll_Click(object sender, RoutedEventArgs e)
        {
            // Same as collapse, but expands the top-level items.
            if (treeListView.Items != null && treeListView.Items.Count > 0)
            {
                foreach (var item in treeListView.Items)
                {
                    var tvi = treeListView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                    tvi.IsExpanded = true;
                }
            }
        }
        #endregion private Methods
    }

    #region TreeListView
    /// <summary>
    /// Holder exposing a single top-level element.
    /// </summary>
    public class AB_TreeListViewCollection
    {
        public AB_TopLevelElement TopElement { get; set; }
    }

    /// <summary>
    /// Top-level element whose Name, Description and Type are fixed strings; only Views can be set.
    /// </summary>
    public class AB_TopLevelElement
    {
        #region Properties

        public string Name
        {
            get
            {
                return "Search";
            }
        }
        public string Description
        {
            get
            {
                return "Search";
            }
        }

        public string Type
        {
            get
            {
                return "ExplorerBar";
            }
        }

        public ObservableCollection<AB_ModuleExplorerViewEntity> Views { get; set; }

        #endregion Properties
    }
    #endregion
}
