/*
 * Edits one row of a query filter: conjunction, entity, field, comparison, filter text and opening
 * and closing parentheses. All of these values are written into the AB_FilterEntity passed to the
 * constructor. Module notifications from that entity swap the field list shown. Choosing a field
 * enables the rest of the row, and the delete button raises OnDelete with the row's Ordinal so the
 * owning window can remove it. Parentheses are stored as signed counts, negative for opening and
 * positive for closing, so rows balance when their values sum to zero.
 */
namespace OBMERA.Core.WPF.Base.QueryBuilder {
    
    /// <summary>
    /// Interaction logic for AB_FilterEntry.xaml
    /// </summary>
    public partial class AB_FilterEntry : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Identifies the <see cref="OBMERA.Core.WPF.Base.QueryBuilder.AB_FilterEntry.LeftParen" /> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty LeftParenProperty = System.Windows.DependencyProperty.Register("LeftParen", typeof(System.Collections.Generic.Dictionary<string, int>), typeof(AB_FilterEntry), new System.Windows.UIPropertyMetadata(null));
        
        /// <summary>
        /// Identifies the <see cref="OBMERA.Core.WPF.Base.QueryBuilder.AB_FilterEntry.RightParen" /> dependency property.
        /// </summary>
        public static readonly System.Windows.DependencyProperty RightParenProperty = System.Windows.DependencyProperty.Register("RightParen", typeof(System.Collections.Generic.Dictionary<string, int>), typeof(AB_FilterEntry), new System.Windows.UIPropertyMetadata(null));
        
        /// <summary>
        /// Signature of OnDelete; receives the Ordinal of the row whose delete button was clicked.
        /// </summary>
        public delegate void Deleted(int Ordinal);
        
        private OBMERA.Core.NORSAVAN.Base.AB_QueryWhereClause _WhereClause;
        
        private AB_PropertyList _FieldList;
        
        private const int GROUP_DEPTH = 5;
        
        public AB_FilterEntity ap_FilterEntity;

        /// <summary>
        /// Builds a new clause on every read from the entity's Module concatenated with FirstField,
        /// its Comparison and its SecondField.
        /// </summary>
        public OBMERA.Core.NORSAVAN.Base.AB_QueryWhereClause ap_WhereClause {
            get {
                return new OBMERA.Core.NORSAVAN.Base.AB_QueryWhereClause(this.ap_FilterEntity.Module + this.ap_FilterEntity.FirstField, this.ap_FilterEntity.Comparison, this.ap_FilterEntity.SecondField);
            }
            set {
                this._WhereClause = value;
            }
        }
        
        /// <summary>
        /// Setting the list also makes it the field combo box's items; a later Module change
        /// replaces those items with the entity's FieldList.
        /// </summary>
        public AB_PropertyList ap_FieldList {
            get {
                return this._FieldList;
            }
            set {
                this._FieldList = value;
                this.comboBox_Field.ItemsSource = this._FieldList;
            }
        }
        
        public event AB_FilterEntry.Deleted OnDelete;
        
        /// <summary>
        /// Gets/Sets the LeftParen dependency property.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> LeftParen {
            get {
                return ((System.Collections.Generic.Dictionary<string, int>)(this.GetValue(LeftParenProperty)));
            }
            set {
                this.SetValue(LeftParenProperty, value);
            }
        }
        
        public System.Collections.Generic.Dictionary<string, int> RightParen {
            get {
                return ((System.Collections.Generic.Dictionary<string, int>)(this.GetValue(RightParenProperty)));
            }
            set {
                this.SetValue(RightParenProperty, value);
            }
        }
        
        /// <summary>
        /// Unboxes the left box's selected value as int, so a value must be selected; it is zero or
        /// negative, as filled by am_LoadParens.
        /// </summary>
        public int ap_Leftparen {
            get {
                return ((int)(this.comboBox_LeftParen.SelectedValue));
            }
        }
        
        public int ap_Rightparen {
            get {
                return ((int)(this.comboBox_RightParen.SelectedValue));
            }
        }
        
        public AB_FilterEntry() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Needs a non-null entity, since every handler and EnableControls read ap_FilterEntity.
        /// </summary>
        public AB_FilterEntry(AB_FilterEntity e) {
            this.InitializeComponent();
            this.ap_FilterEntity = e;
            this.am_LoadParens(5);
            this.comboBox_Conjunction.DataContext = this.ap_FilterEntity;
            this.comboBox_Entity.DataContext = this.ap_FilterEntity;
            this.comboBox_Field.DataContext = this.ap_FilterEntity;
            this.comboBox_Comparison.DataContext = this.ap_FilterEntity;
            this.textBox_Filter.DataContext = this.ap_FilterEntity;
            // The window attaches its own handler to the same entity, and that handler reloads
            // FieldList when Module changes.
            this.ap_FilterEntity.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.ap_FilterEntity_PropertyChanged);
            // Set the data binding programatically
            System.Windows.Data.Binding SecondFieldbinding = new System.Windows.Data.Binding("SecondField");
            SecondFieldbinding.Source = this.ap_FilterEntity;
            this.textBox_Filter.SetBinding(System.Windows.Controls.TextBox.TextProperty, SecondFieldbinding);
            // The row starts disabled until a field is chosen; this must come after
            // ap_FilterEntity is assigned because EnableControls reads its Ordinal.
            this.EnableControls(false);
        }
        
        /// <summary>
        /// Fills both parenthesis tables. With Depth 5, the left table maps "" to 0 and "(" to -1,
        /// up to "((((" mapping to -4; the right table maps "" to 0 and ")" to 1, up to "))))"
        /// mapping to 4. Each key is one character longer than the last, so keys never collide.
        /// Depth 0 leaves both tables empty.
        /// </summary>
        private void am_LoadParens(int Depth) {
            this.LeftParen = new System.Collections.Generic.Dictionary<string, int>();
            this.RightParen = new System.Collections.Generic.Dictionary<string, int>();
            string leftparen = "";
            string rightparen = "";
            for (int i = 0; i < Depth; i++) {
                this.LeftParen.Add(leftparen, i * -1);
                this.RightParen.Add(rightparen, i);
                leftparen = leftparen + "(";
                rightparen = rightparen + ")";
            }
        }
        
        /// <summary>
        /// When Module changes, the field box shows that module's FieldList, displayed by
        /// ap_Description.
        /// </summary>
        private void ap_FilterEntity_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            AB_FilterEntity item = sender as AB_FilterEntity;
            if ((e.PropertyName == "Module")) {
                this.comboBox_Field.ItemsSource = item.FieldList;
                this.comboBox_Field.DisplayMemberPath = "ap_Description";
            }
        }
        
        /// <summary>
        /// Copies the chosen property's ap_PropertyName into FirstField; if this is the last row,
        /// the window then appends a new blank row. An empty AddedItems, as when the selection is
        /// cleared, disables the row again.
        /// </summary>
        private void comboBox_Field_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if ((e.AddedItems != null && e.AddedItems.Count > 0)) {
                OBMERA.Core.NORSAVAN.Base.AB_IPropertyMetadata item = e.AddedItems[0] as OBMERA.Core.NORSAVAN.Base.AB_IPropertyMetadata;
                this.ap_FilterEntity.FirstField = item.ap_PropertyName;
                this.EnableControls(true);
            }
            else {
                // Disable controls if nothing has been selected
                this.EnableControls(false);
            }
        }
        
        private void PropChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
        }
        
        /// <summary>
        /// The first row (Ordinal 0) never gets a conjunction because no row precedes it. Later
        /// rows default to the first conjunction and push it into Opperator, so an enabled row
        /// always carries one.
        /// </summary>
        private void EnableControls(bool IsEnabled) {
            if ((this.ap_FilterEntity.Ordinal != 0)) {
                this.comboBox_Conjunction.IsEnabled = IsEnabled;
                if ((this.comboBox_Conjunction.SelectedIndex < 0)) {
                    this.comboBox_Conjunction.SelectedIndex = 0;
                }
                this.ap_FilterEntity.Opperator = this.comboBox_Conjunction.SelectedItem as string;
            }
            else {
                this.comboBox_Conjunction.IsEnabled = false;
            }
            this.comboBox_Comparison.IsEnabled = IsEnabled;
            this.comboBox_LeftParen.IsEnabled = IsEnabled;
            this.comboBox_RightParen.IsEnabled = IsEnabled;
            this.textBox_Filter.IsEnabled = IsEnabled;
            this.button1.IsEnabled = IsEnabled;
        }
        
        /// <summary>
        /// Passes the current Ordinal; the window renumbers ordinals after each delete, so this
        /// number matches the row's panel position.
        /// </summary>
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e) {
            this.OnDelete.Invoke(this.ap_FilterEntity.Ordinal);
        }
        
        /// <summary>
        /// Opening parentheses are stored negative so the window can check balance by summing every
        /// row.
        /// </summary>
        private void comboBox_LeftParen_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ap_FilterEntity.LeftParen = ((int)(this.comboBox_LeftParen.SelectedValue));
        }
        
        private void comboBox_RightParen_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ap_FilterEntity.RightParen = ((int)(this.comboBox_RightParen.SelectedValue));
        }
        
        private void comboBox_Comparison_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ap_FilterEntity.Comparison = ((string)(this.comboBox_Comparison.SelectedValue));
        }
        
        private void comboBox_Conjunction_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            this.ap_FilterEntity.Opperator = ((string)(this.comboBox_Conjunction.SelectedValue));
        }
    }
}
