/*
 * Lets the user build a custom view for one module. It lists the module's columns in a grid where
 * they can be ticked and reordered. On Add, it passes the ticked columns, in grid order, along
 * with the typed name and description to the shared wizard object, which creates the view and adds
 * it to the module. Key columns start ticked and the uncheck handlers never clear them, so they
 * stay in the view.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.WizardShared;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_AddViewWindow.xaml
    /// </summary>
    public partial class AB_AddViewWindow : Window
    {
        private AB_GenerationWizardShared _shared;

        private AB_GenerationModuleExplorerEntity _modExp;

        private AB_GenerationModuleEntity _moduleEntity;

        /// <summary>
        /// Grid source: a new collection holding the same column objects as the module's
        /// AllColumns. Flag changes made here therefore also show on the module's columns, while
        /// reordering stays local to this list.
        /// </summary>
        private ObservableCollection<AB_GenerationViewColumnEntity> _viewColumns;

        /// <summary>
        /// Receives the name and description typed by the user through data binding; bAdd_Click
        /// reads only these two values from it.
        /// </summary>
        public AB_GenerationModuleExplorerViewEntity ViewToAdd = new AB_GenerationModuleExplorerViewEntity();

        public AB_AddViewWindow(AB_GenerationWizardShared sharedObject, AB_GenerationModuleExplorerEntity modExp, AB_GenerationModuleEntity modEntity)
        {
            InitializeComponent();
            _moduleEntity = modEntity;
            _shared = sharedObject;
            _viewColumns = new ObservableCollection<AB_GenerationViewColumnEntity>(_moduleEntity.AllColumns);
            // Resets every column's inclusion flag, keys on and all others off, so each opening
            // starts from the same selection whatever earlier use set on these shared column
            // objects.
            foreach (var column in _viewColumns)
            {
                if (column.IsKey)
                {
                    column.IsIncludedInCustomView = true;
                }                
                else
                {
                    column.IsIncludedInCustomView = false;
                }
            }
            dgColumns.ItemsSource = _viewColumns;

            ViewToAdd.ap_RecordMode = AB_RecordMode.New;

            tViewName.DataContext = ViewToAdd;
            tViewDescription.DataContext = ViewToAdd;

            _modExp = modExp;
        }

        private void bAdd_Click(object sender, RoutedEventArgs e)
        {
            // Both fields are required; null or empty text shows an error and leaves the window
            // open.
            if(string.IsNullOrEmpty(ViewToAdd.Name) || string.IsNullOrEmpty(ViewToAdd.Description))
            {
                MessageBox.Show("Please fill in the View Name and Description", "Error");
                return;
            }
            // Collects the ticked columns in their current grid order, so moves made with the Top,
            // Up, Down and Bottom buttons decide the column order passed on.
            ObservableCollection<AB_GenerationViewColumnEntity> Columns = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach(var item in _viewColumns)
            {
                if (item.IsIncludedInCustomView)
                {
                    Columns.Add(item);
                }
            }
            // Only reached when nothing is ticked, which given the key rule means the module has
            // no key column and every other column was left unticked.
            if (Columns.Count == 0)
            {
                MessageBox.Show("Please select at least one key for the view", "Error");
                return;
            }
            // The view is built first and then attached to _moduleEntity; the window closes only
            // after both calls return.
            var viewEnt = _shared.am_CreateDefaultView(ViewToAdd.Name, ViewToAdd.Description, Columns);
            _shared.am_AddViewToModule(viewEnt, _moduleEntity);
            this.Close();
        }
       
        private void bCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region Context Menu Handlers
        private void CheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            // With no selected rows nothing happens; otherwise every selected column is ticked,
            // keys included.
            if(dgColumns.SelectedItems.Count == 0)
            {
                return;
            }
            else
            {
                foreach(object item in dgColumns.SelectedItems)
                {
                    ((AB_GenerationViewColumnEntity)item).IsIncludedInCustomView = true;
                }
            }
        }

        private void UncheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgColumns.SelectedItems.Count == 0)
            {
                return;
            }
            else
            {
                // Key columns are skipped, so they can never be removed from the view.
                foreach (AB_GenerationViewColumnEntity item in dgColumns.SelectedItems)
                {
                    if(!item.IsKey)
                    item.IsIncludedInCustomView = false;
                }
            }
        }

        private void CheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgColumns.ItemsSource == null)
            {
                return;
            }
            else
            {
                foreach (object item in dgColumns.ItemsSource)
                {
                    ((AB_GenerationViewColumnEntity)item).IsIncludedInCustomView = true;
                }
            }
        }

        private void UncheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgColumns.ItemsSource == null)
            {
                return;
            }
            else
            {
                // Leaves only the key columns ticked, the same state the constructor sets.
                foreach (AB_GenerationViewColumnEntity item in dgColumns.ItemsSource)
                {
                    if(!item.IsKey)
                    item.IsIncludedInCustomView = false;
                }
            }
        }
        #endregion

        #region Move Column Commands
        private void bTop_Click(object sender, RoutedEventArgs e)
        {

            // Copies the grid's current selection into its own collection and hands it to the
            // helper with _viewColumns. Any reordering the helper makes there appears in the bound
            // grid and becomes the order bAdd_Click passes on.
            ObservableCollection<AB_GenerationViewColumnEntity> SelectedColumn = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach (AB_GenerationViewColumnEntity MenuItem in this.dgColumns.SelectedItems)
            {
                SelectedColumn.Add(MenuItem);
            }

            CollectionHelperMethods.MoveItemsTop(SelectedColumn, _viewColumns);
        }

        private void bUp_Click(object sender, RoutedEventArgs e)
        {
            // bUp, bDown and bBottom repeat bTop_Click's copy-then-call pattern, each with the
            // matching helper method.
            ObservableCollection<AB_GenerationViewColumnEntity> SelectedColumn = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach (AB_GenerationViewColumnEntity MenuItem in this.dgColumns.SelectedItems)
            {
                SelectedColumn.Add(MenuItem);
            }

            CollectionHelperMethods.MoveItemsUp(SelectedColumn, _viewColumns);
        }

        private void bDown_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<AB_GenerationViewColumnEntity> SelectedColumn = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach (AB_GenerationViewColumnEntity MenuItem in this.dgColumns.SelectedItems)
            {
                SelectedColumn.Add(MenuItem);
            }

            CollectionHelperMethods.MoveItemsDown(SelectedColumn, _viewColumns);
        }

        private void bBottom_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<AB_GenerationViewColumnEntity> SelectedColumn = new ObservableCollection<AB_GenerationViewColumnEntity>();
            foreach (AB_GenerationViewColumnEntity MenuItem in this.dgColumns.SelectedItems)
            {
                SelectedColumn.Add(MenuItem);
            }

            CollectionHelperMethods.MoveItemsBottom(SelectedColumn, _viewColumns);
        }
        #endregion
    }
}
