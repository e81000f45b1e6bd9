/*
 * Lets the user assemble a query from a stack of filter rows and a stack of sort rows. Each row is
 * backed by an entity held in a list that parallels its panel. Every entity's Ordinal equals its
 * row's index in the panel: adding uses the list count, and deleting removes by index and then
 * renumbers the later rows. Choosing a field on the last row appends a new blank row. Search
 * checks parenthesis balance and stores the built query in ap_Query; Cancel and closing only hide
 * the window, leaving ap_Query for the caller to read.
 */
namespace OBMERA.Core.WPF.Base.QueryBuilder {
    
    /// <summary>
    /// Interaction logic for AB_QueryBuilderWindow.xaml
    /// </summary>
    public partial class AB_QueryBuilderWindow : System.Windows.Window {
        
        /// <summary>
        /// Supplies modules, fields, comparisons and the final query; the entity constructor scopes
        /// it to one business entity.
        /// </summary>
        private AB_SearchController sc;
        
        /// <summary>
        /// Kept in the same order as stack_Filters.Children, so ordinals index into that panel.
        /// </summary>
        private System.Collections.Generic.List<AB_FilterEntity> ap_FilterList;
        
        private System.Collections.Generic.List<AB_SortEntity> ap_SortList;

        /// <summary>
        /// Result of the last successful Search; set to null by Cancel and left unchanged when the
        /// parenthesis check fails.
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_Query ap_Query;
        
        public AB_QueryBuilderWindow() {
            this.InitializeComponent();
            this.ap_FilterList = new System.Collections.Generic.List<AB_FilterEntity>();
            this.ap_SortList = new System.Collections.Generic.List<AB_SortEntity>();
            this.sc = new AB_SearchController();
            this.AddFilterEntry();
            this.AddSortEntry();
        }
        
        public AB_QueryBuilderWindow(OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase entity) {
            this.InitializeComponent();
            this.Title = "Custom Search: " + entity.ap_EntityName;
            this.ap_FilterList = new System.Collections.Generic.List<AB_FilterEntity>();
            this.ap_SortList = new System.Collections.Generic.List<AB_SortEntity>();
            this.sc = new AB_SearchController(entity);
            this.AddFilterEntry();
            this.AddSortEntry();
        }
        
        /// <summary>
        /// Ordinal is taken from the count before adding, so it equals the index the new row gets
        /// in stack_Filters. The handler is attached before Module is set, so the Module
        /// notification reaches _FilterChanged. If there are no modules, FirstOrDefault leaves
        /// Module null.
        /// </summary>
        private void AddFilterEntry() {
            System.Collections.ObjectModel.ObservableCollection<string> comparisons = this.sc.am_GetValidComparisons(null);
            AB_FilterEntity fe = new AB_FilterEntity();
            fe.Ordinal = this.ap_FilterList.Count;
            fe.ModuleList = this.sc.am_GetValidModules();
            fe.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._FilterChanged);
            fe.Module = System.Linq.Enumerable.FirstOrDefault<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>(fe.ModuleList);
            fe.ap_ComparisonList = comparisons;
            this.ap_FilterList.Add(fe);
            AB_FilterEntry entry = new AB_FilterEntry(fe);
            entry.OnDelete += new AB_FilterEntry.Deleted(this.DeleteFilter);
            entry.ap_FieldList = this.sc.am_GetFields(fe.Module);
            this.stack_Filters.Children.Add(entry);
            this.ScrollViewerFilter.ScrollToBottom();
        }
        
        private void AddSortEntry() {
            AB_SortEntity se = new AB_SortEntity();
            se.Ordinal = this.ap_SortList.Count;
            se.ModuleList = this.sc.am_GetValidModules();
            se.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this._SortChanged);
            se.Module = System.Linq.Enumerable.FirstOrDefault<OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>(se.ModuleList);
            se.FieldList = this.sc.am_GetFields(se.Module);
            this.ap_SortList.Add(se);
            AB_SortEntry entry = new AB_SortEntry(se);
            entry.OnDelete += new AB_SortEntry.Deleted(this.DeleteSort);
            this.stack_Sorts.Children.Add(entry);
            this.ScrollViewerSort.ScrollToBottom();
        }
        
        /// <summary>
        /// Removes the panel child at index i, which depends on ordinals matching panel positions.
        /// The loop breaks right after Remove because changing a List inside foreach makes the next
        /// step throw. Ordinals above i then drop by one: rows 0,1,2,3 with row 1 deleted become
        /// 0,1,2.
        /// </summary>
        private void DeleteFilter(int i) {
            this.stack_Filters.Children.RemoveAt(i);
            foreach (AB_FilterEntity item in this.ap_FilterList) {
                if ((item.Ordinal == i)) {
                    this.ap_FilterList.Remove(item);
                    break;
                }
            }
            // Renumber the ordinals
            foreach (AB_FilterEntity item in this.ap_FilterList) {
                if ((item.Ordinal > i)) {
                    item.Ordinal = (item.Ordinal - 1);
                }
            }
        }
        
        private void DeleteSort(int i) {
            this.stack_Sorts.Children.RemoveAt(i);
            foreach (AB_SortEntity item in this.ap_SortList) {
                if ((item.Ordinal == i)) {
                    this.ap_SortList.Remove(item);
                    break;
                }
            }
            // Renumber the ordinals
            foreach (AB_SortEntity item in this.ap_SortList) {
                if ((item.Ordinal > i)) {
                    item.Ordinal = (item.Ordinal - 1);
                }
            }
        }
        
        /// <summary>
        /// A field chosen on the last row appends a blank row, while earlier rows add nothing. A
        /// Module change reloads that entity's FieldList.
        /// </summary>
        private void _FilterChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            AB_FilterEntity item = (sender as AB_FilterEntity);
            if ((e.PropertyName == "FirstField")) {
                if ((item.Ordinal == (this.stack_Filters.Children.Count - 1))) {
                    this.AddFilterEntry();
                }
            }
            if ((e.PropertyName == "Module")) {
                item.FieldList = this.sc.am_GetFields(item.Module);
            }
        }
        
        private void _SortChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            AB_SortEntity item = (sender as AB_SortEntity);
            switch (e.PropertyName) {
                case "SortField":
                    if ((item.Ordinal == (this.stack_Sorts.Children.Count - 1))) {
                        this.AddSortEntry();
                        break;
                    }
                    break;
                case "Module":
                    // A null Module, which occurs when no modules exist, leaves the field list
                    // unchanged.
                    if ((item.Module == null)) {
                        break;
                    }
                    item.FieldList = this.sc.am_GetFields(item.Module);
                    break;
            }
        }
        
        private void SortFieldChange(int Ordinal, string Value) {
            if (((Ordinal == (this.stack_Sorts.Children.Count - 1)) 
                        && (string.IsNullOrEmpty(Value) == false))) {
                this.AddSortEntry();
            }
        }
        
        /// <summary>
        /// Left values are zero or negative and right values zero or positive, so the total is 0
        /// only when opening and closing counts match across all rows. For example, "((" on one row
        /// (-2) and ")" on two others (1+1) sum to 0. On a mismatch, the window stays open.
        /// </summary>
        private void buttonSearch_Click(object sender, System.Windows.RoutedEventArgs e) {
            if (((System.Linq.Enumerable.Sum(this.ap_FilterList, (System.Func<AB_FilterEntity, int>)(item => item.RightParen)) 
                        + System.Linq.Enumerable.Sum(this.ap_FilterList, (System.Func<AB_FilterEntity, int>)(item => item.LeftParen))) != 0)) {
                System.Windows.MessageBox.Show("Parentheses do not match");
                return;
            }
            else {
                this.ap_Query = this.sc.am_GetQuery(this.ap_FilterList, this.ap_SortList);
            }
            this.Hide();
        }
        
        private bool _ValidateParens() {
            foreach (AB_FilterEntity Item in this.ap_FilterList) {
            }
            return true;
        }
        
        /// <summary>
        /// Re-adds one blank row per panel so ordinals restart at 0.
        /// </summary>
        private void buttonClear_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ap_FilterList.Clear();
            this.stack_Filters.Children.Clear();
            this.AddFilterEntry();
            this.ap_SortList.Clear();
            this.stack_Sorts.Children.Clear();
            this.AddSortEntry();
        }
        
        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.ap_Query = null;
            this.Hide();
        }
        
        private void Window_Closed(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// Hides instead of closing, so the window and its rows survive and it can be shown again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true;
            this.Hide();
        }
    }
}
