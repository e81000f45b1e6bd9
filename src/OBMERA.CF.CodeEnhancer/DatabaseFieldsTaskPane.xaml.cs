/*
 * Hosts the Database Fields task pane, which is a busy spinner plus a data grid whose style is
 * applied once the pane loads. am_SetParentProperties gives the pane its command ID, its title and
 * a docked width of 400, and the close button in the template is hidden so the pane stays open.
 */
using OBMERA.CF.CodeEnhancer.Properties;
using OBMERA.Core.WPF.Base;


namespace OBMERA.CF.CodeEnhancer
{
	/// <summary>
	/// Interaction logic for DatabaseFieldsTaskPane.xaml
	/// </summary>
	public partial class DatabaseFieldsTaskPane : AB_TaskPanePresenter
	{
        public DatabaseFieldsTaskPane()
        {
            InitializeComponent();
            Loaded += DatabaseFieldsTaskPane_Loaded;
            
        }

        private void DatabaseFieldsTaskPane_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            DatabaseFieldsDataGrid.am_SetDataPresentationStyle(TryFindResource("CodeEnhancerDataGridStyle") as System.Windows.Style);
        }

        protected override void am_SetParentProperties()
        {
            base.am_SetParentProperties();
            ap_CommandID = "DATABASEFIELDS";
            ap_Title = "Database Fields";
            ap_PreferredWidthIfDockedToLeftOrRight = 400;
        }

        /// <summary>
        /// Allow access to UI defined in generic XAML template defined as Parentless.xaml in Themes
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The template must be applied before parts can be found. Unlike in the navigator
            // pane, the result here is not null-checked, so the template must contain a Button
            // named PART_BtnClose.
            base.OnApplyTemplate();
            {
                // hide the close button for the task pane
                ((System.Windows.Controls.Button)Template.FindName("PART_BtnClose", this)).Visibility = System.Windows.Visibility.Collapsed;

            }
        }
	}
}
