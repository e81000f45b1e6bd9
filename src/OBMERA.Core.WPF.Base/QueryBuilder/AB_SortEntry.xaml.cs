/*
 * Editor view for one sort row bound to an AB_SortEntity. Built with an entity, it makes that
 * entity its DataContext and disables the sort-order box and delete button until a field with a
 * non-empty name is chosen. Choosing a field copies the property name into SortField, and choosing
 * a sort order maps the item's Tag to a Sequence. Delete raises OnDelete with the row's Ordinal so
 * the owner can remove the row.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base.QueryBuilder
{
	/// <summary>
	/// Interaction logic for AB_SortEntry.xaml
	/// </summary>
	public partial class AB_SortEntry : UserControl
	{
		AB_SortEntity ap_SortEntity = null;

		public delegate void Deleted(int i);
		public event Deleted OnDelete;

		public delegate void FieldChange(int i, string Value);
		public event FieldChange OnFieldChange;

		public AB_SortEntry()
		{
			InitializeComponent();
		}

		public AB_SortEntry(AB_SortEntity se)
		{
			InitializeComponent();

			ap_SortEntity = se;
			this.DataContext = ap_SortEntity;

			EnableControls(false);
		}

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			// Needs an OnDelete subscriber and an entity from the other constructor, as neither is
			// checked for null here.
			OnDelete(ap_SortEntity.Ordinal);
		}

		private void comboBox_Field_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

			if (e.AddedItems.Count > 0 && e.AddedItems[0] != null)
			{
				// Items are expected to be AB_IPropertyMetadata; the name read from the item
				// decides whether the other controls are enabled.
				AB_IPropertyMetadata fm = e.AddedItems[0] as AB_IPropertyMetadata;

				ap_SortEntity.SortField = fm.ap_PropertyName;

				if (string.IsNullOrEmpty(ap_SortEntity.SortField))
				{
					EnableControls(false);
				}
				else
				{
					EnableControls(true);
				}
			}
		}

		private void EnableControls(bool IsEnabled)
		{
			comboBox_SortOrder.IsEnabled = IsEnabled;
			buttonDelete.IsEnabled = IsEnabled;
		}


		private void comboBox_Entity_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void comboBox_SortOrder_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Skips selection events raised before an entity is attached, as with the
			// parameterless constructor.
			if (ap_SortEntity != null)
			{

				ComboBoxItem sItem = comboBox_SortOrder.SelectedItem as ComboBoxItem;
				string SortType = sItem.Tag as string;

				// Tag "Ascending" selects Ascending; any other tag, including none, selects
				// Descending.
				if (SortType == "Ascending")
					ap_SortEntity.SortOrder = Sequence.Ascending;
				else
					ap_SortEntity.SortOrder = Sequence.Descending;

			}
		}
	}
}
