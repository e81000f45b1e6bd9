/*
 * Defines an add dialog that exposes its parent list, flattened item list, parent index and add
 * command as dependency properties, and binds its own XAML to them. Radio buttons and a combo box
 * decide whether the OK button is enabled. After the dialog closes, callers read
 * SelectedParentItem and SelectedItem.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;

namespace WPF.ModuleM {
    /// <summary>
    /// ModuleMAddDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class ModuleMAddDialog : AB_DialogBase {
        public ObservableCollection<TreeEntity> ParentTreeEntityItems {
            get { return (ObservableCollection<TreeEntity>)GetValue(ParentTreeEntityItemsProperty); }
            set { SetValue(ParentTreeEntityItemsProperty, value); }
        }
        public static readonly DependencyProperty ParentTreeEntityItemsProperty = DependencyProperty.Register("ParentTreeEntityItems", typeof(ObservableCollection<TreeEntity>), typeof(ModuleMAddDialog));

        public int SelectedParentIndex {
            get { return (int)GetValue(SelectedParentIndexProperty); }
            set { SetValue(SelectedParentIndexProperty, value); }
        }
        public static readonly DependencyProperty SelectedParentIndexProperty = DependencyProperty.Register("SelectedParentIndex", typeof(int), typeof(ModuleMAddDialog), new PropertyMetadata(0));

        /// <summary>
        /// Returns null for any negative index, such as -1 when nothing is selected. Otherwise it
        /// reads by position, so the index must fall within ParentTreeEntityItems.
        /// </summary>
        public TreeEntity SelectedParentItem { get { if (SelectedParentIndex < 0) return null; return ParentTreeEntityItems.ElementAt(SelectedParentIndex); } }

        public ObservableCollection<TreeEntity> FlattenedTreeEntityItems {
            get { return (ObservableCollection<TreeEntity>)GetValue(FlattenedTreeEntityItemsProperty); }
            set { SetValue(FlattenedTreeEntityItemsProperty, value); }
        }
        public static readonly DependencyProperty FlattenedTreeEntityItemsProperty = DependencyProperty.Register("FlattenedTreeEntityItems", typeof(ObservableCollection<TreeEntity>), typeof(ModuleMAddDialog));

        public AddCommandIDs AddCommandID {
            get { return (AddCommandIDs)GetValue(AddCommandIDProperty); }
            set { SetValue(AddCommandIDProperty, value); }
        }
        /// <summary>
        /// Defaults to NewModule until a binding or caller sets another value.
        /// </summary>
        public static readonly DependencyProperty AddCommandIDProperty = DependencyProperty.Register("AddCommandID", typeof(AddCommandIDs), typeof(ModuleMAddDialog), new PropertyMetadata(AddCommandIDs.NewModule));

        /// <summary>
        /// Holds the last TreeEntity picked in the combo box. The radio handler never clears it.
        /// </summary>
        public TreeEntity SelectedItem { get; private set; }

        public ModuleMAddDialog() {
            InitializeComponent();
            // Setting the dialog as its own DataContext lets the XAML bindings resolve against the
            // dependency properties above.
            this.DataContext = this;
        }

        private void ADD_Radio_Checked(object sender, RoutedEventArgs e) {
            // Only the ADD_NewModule radio enables OK at once. Any other radio disables it until
            // the combo box yields a TreeEntity.
            if (sender.Equals(ADD_NewModule)) {
                ap_OkButtonIsEnabled = true;
            } else ap_OkButtonIsEnabled = false;
        }

        private void Dropdown_ae_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            var dropdown_ae = sender as ComboBox;
            // Senders that are not a ComboBox are ignored and leave the state unchanged.
            if (dropdown_ae!=null) {
                SelectedItem = dropdown_ae.SelectedItem as TreeEntity;
                // A cleared selection, or an item that is not a TreeEntity, gives null and
                // disables OK.
                ap_OkButtonIsEnabled = SelectedItem != null;
            }
        }
    }
}
