/*
 * Shows one checkbox per column entity in ap_Columns, plus a select-all state in ap_AllSelected
 * and a modified flag with a matching icon visibility. It keeps each column's ap_AllowFilter and
 * its AB_FilterColumn setting in step. The popup counts as modified when any column with
 * ap_CanFilter has ap_AllowFilter switched off. Toggling select-all writes its value to every
 * column. Toggling one column recomputes the select-all and modified state. Two flags stop these
 * two paths from re-entering each other, and the filter button only raises ae_FilterClicked for
 * the host to act on.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.OfficeInterop;
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_FilterSettingsPopup.xaml
    /// </summary>
    public partial class AB_FilterSettingsPopup : UserControl
    {
        #region Events
        /// <summary>
        /// Event of Filter Click
        /// </summary>
        public event EventHandler ae_FilterClicked;
        #endregion Events

        #region Properties
        /// <summary>
        /// Set true while the ap_AllSelected callback writes ap_AllowFilter to every column.
        /// CheckBox_Checked then ignores the checkbox events those writes raise, instead of
        /// recomputing the select-all state in the middle of the loop.
        /// </summary>
        private bool _IsSelectingAll;
        /// <summary>
        /// Set true while CheckBox_Checked updates ap_AllSelected. The change callback then returns
        /// early and does not overwrite every other column with the new select-all value.
        /// </summary>
        private bool _isCheckBoxClicked;
        #endregion Properties

        #region DepdendencyProperties
        /// <summary>
        /// ObservableCollection of DataContainer Column
        /// </summary>
        public ObservableCollection<AB_DataContainerColumnEntity> ap_Columns
        {
            get { return (ObservableCollection<AB_DataContainerColumnEntity>)GetValue(ap_ColumnsProperty); }
            set { SetValue(ap_ColumnsProperty, value); }
        }

        /// <summary>
        /// <code>DependencyProperty</code> for <code>ap_Columns</code>
        /// </summary>
        public static readonly DependencyProperty ap_ColumnsProperty =
            DependencyProperty.Register("ap_Columns", typeof(ObservableCollection<AB_DataContainerColumnEntity>), typeof(AB_FilterSettingsPopup), new UIPropertyMetadata(null));

        /// <summary>
        /// bool Property for IsModified
        /// </summary>
        public bool ap_IsModified
        {
            get { return (bool)GetValue(ap_IsModifiedProperty); }
            set { SetValue(ap_IsModifiedProperty, value); }
        }

        /// <summary>
        /// <code>DependencyProperty</code> for <code>ap_IsModifiedIconVisible</code>
        /// </summary>
        public static readonly DependencyProperty ap_IsModifiedIconVisibleProperty =
            DependencyProperty.Register("ap_IsModifiedIconVisible", typeof(Visibility), typeof(AB_FilterSettingsPopup), new UIPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// <code>DependencyProperty</code> for <code>ap_IsModified</code>
        /// </summary>
        public static readonly DependencyProperty ap_IsModifiedProperty =
            DependencyProperty.Register("ap_IsModified", typeof(bool), typeof(AB_FilterSettingsPopup), new UIPropertyMetadata(false));

        /// <summary>
        /// <code>Visibility</code> Property for IsModifiedIconVisibility
        /// </summary>
        public Visibility ap_IsModifiedIconVisible
        {
            get { return (Visibility)GetValue(ap_IsModifiedIconVisibleProperty); }
            set { SetValue(ap_IsModifiedIconVisibleProperty, value); }
        }

        #endregion DependencyProperties

        #region Constructors
        /// <summary>
        /// Constructor to initialises <code>AB_FilterSettingsPopup</code>
        /// </summary>
        public AB_FilterSettingsPopup()
        {
            InitializeComponent();
            // Binding the control to itself lets the XAML resolve ap_Columns, ap_AllSelected and
            // the modified properties directly.
            this.DataContext = this;
            this.Loaded += new RoutedEventHandler(AB_FilterSettingsPopup_Loaded);
        }
        #endregion Constructors

        #region Private Methods
        /// <summary>
        /// Method to Hadnle Loaded event of AB_FilterSettingsPopup Control
        /// </summary>
        private void AB_FilterSettingsPopup_Loaded(object sender, RoutedEventArgs e)
        {
            bool v_ModifiedState = this._CheckModifiedState();
            // On load, the select-all checkbox shows checked only when no filterable column has
            // filtering switched off.
            this.SelectAllCheckBox.IsChecked = !v_ModifiedState;
        }

        /// <summary>
        /// Event Handler for Filter_Click Event
        /// </summary>
        private void FilterButton_Click(object sender, RoutedEventArgs e)
        {
            // Forwards the button as sender; with no subscribers the click does nothing.
            if (this.ae_FilterClicked != null) this.ae_FilterClicked(sender, e);
        }
        #endregion

        #region AllSelected Property region
        private static void ap_AllSelectedChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            AB_FilterSettingsPopup v_Owner = (AB_FilterSettingsPopup)dependencyObject;
            // Skip when the change came from a single checkbox; otherwise unchecking one column
            // would set ap_AllSelected to false and clear every column.
            if (v_Owner._isCheckBoxClicked) return;
            v_Owner._IsSelectingAll = true;
            foreach (AB_DataContainerColumnEntity v_Column in v_Owner.ap_Columns)
            {
                // Every column in ap_Columns gets the new value, including columns whose
                // ap_CanFilter is false, and the same value is pushed to the column's
                // AB_FilterColumn setting.
                v_Column.ap_AllowFilter = (bool)dependencyPropertyChangedEventArgs.NewValue;
                AB_FilterColumn.Setap_AllowFilter(v_Column.Column, v_Column.ap_AllowFilter);
            }
            // Recomputed after the loop: selecting all gives false, and clearing all gives true
            // when at least one column has ap_CanFilter.
            v_Owner._SetChangedState(v_Owner._CheckModifiedState());
            v_Owner._IsSelectingAll = false;
        }

        /// <summary>
        /// <code>DependencyProperty</code> for <code>ap_AllSelected</code>
        /// </summary>
        public static readonly DependencyProperty ap_AllSelectedProperty =
            DependencyProperty.Register("ap_AllSelected", typeof(bool), typeof(AB_FilterSettingsPopup), new PropertyMetadata(true, ap_AllSelectedChangedCallback));

        /// <summary>
        /// bool Property for AllSelected
        /// </summary>
        public bool ap_AllSelected
        {
            get { return (bool)GetValue(ap_AllSelectedProperty); }
            set { SetValue(ap_AllSelectedProperty, value); }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Ignored during a select-all pass, whose per-column changes would otherwise each
            // re-enter this handler.
            if (!_IsSelectingAll)
            {
                // Handle Checkbox click and set AllowFilter
                CheckBox v_CheckBox = sender as CheckBox;
                if (v_CheckBox != null)
                {
                    AB_DataContainerColumnEntity v_DataContainerColumn = v_CheckBox.DataContext as AB_DataContainerColumnEntity;
                    if (v_DataContainerColumn != null)
                    {
                        // Copies the column entity's current ap_AllowFilter to its AB_FilterColumn
                        // setting.
                        AB_FilterColumn.Setap_AllowFilter(v_DataContainerColumn.Column, v_DataContainerColumn.ap_AllowFilter);
                    }
                }

                // he _IsSelectingAll property is set when select-all checkbox is toggled, so don't toggle if we're in a select-all operation.
                this._isCheckBoxClicked = true;
                bool v_ModifiedState = this._CheckModifiedState();
                // Example: with three filterable columns and one unchecked, the modified state is
                // true, so ap_AllSelected becomes false and the icon shows. Because
                // _isCheckBoxClicked is set, the change callback leaves the other columns alone.
                ap_AllSelected = !v_ModifiedState;
                this._SetChangedState(v_ModifiedState);
                this._isCheckBoxClicked = false;
                
            }
        }
        #endregion

        #region Private Methods
        private bool _CheckModifiedState()
        {
            bool v_IsModified = false;
            if (ap_Columns != null)
            {
                // Columns with ap_CanFilter false never count as modified; a null ap_Columns gives
                // false.
                v_IsModified = ap_Columns
                    .Any(item => (item.ap_CanFilter) && (!item.ap_AllowFilter));
            }

            return v_IsModified;
        }

        private void _SetChangedState(bool isModified)
        {
            ap_IsModified = isModified;
            // The icon visibility is always derived from ap_IsModified here, so the two stay in
            // agreement.
            ap_IsModifiedIconVisible = ap_IsModified ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion Private Methods
    }
}
