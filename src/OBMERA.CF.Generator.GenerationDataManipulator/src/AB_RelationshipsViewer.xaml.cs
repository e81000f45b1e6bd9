using System.Collections.ObjectModel;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.Generator.GenerationDataManipulator
{
    /// <summary>
    /// Lists the drop down relationships and deletes the selected one from the collection it was given.
    /// </summary>
    public partial class AB_RelationshipsViewer : Window
    {
        private ObservableCollection<AB_DropDownRelationship> _Relationships;

        public AB_RelationshipsViewer(ObservableCollection<AB_DropDownRelationship> relationships)
        {
            InitializeComponent();
            _Relationships = relationships;
            dgRelationships.ItemsSource = _Relationships;
        }

        private void bDelete_Click(object sender, RoutedEventArgs e)
        {
            AB_DropDownRelationship relationship = dgRelationships.SelectedItem as AB_DropDownRelationship;
            if (relationship == null) return;

            // The FK field may take part in a drop down again.
            AB_GenerationViewColumnEntity fkColumn = relationship.FKGenerationColumnObject as AB_GenerationViewColumnEntity;
            if (fkColumn != null) fkColumn.IsDDAlreadyAdded = false;

            _Relationships.Remove(relationship);
        }

        private void bClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
