/*
 * Extends the WPF DataGrid into a data container that callers drive through plain methods: setting
 * items and selection, building columns from property metadata, and reading back headers, binding
 * paths, cells and sort state. Grid events are re-raised as the container's own ae_ events,
 * carrying header text and sort member paths instead of raw WPF arguments. These cover sorting,
 * column reorder, finished column resizes, selection, and a double-click or Enter that opens a
 * record. One mode property (read-only or editable) switches style, edit tracking, row adding and
 * the drag-drop behavior together. Turning row adding on is gated by the presenter's security
 * check and can be deferred until security is ready.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using Dragablz;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataGrid : DataGrid, AB_IDataContainerGrid, AB_IDataContainer
    {
        /// <summary>
        /// Null until ap_IsHighlightInline first reads the configuration; after that it caches the
        /// parsed value for the life of this grid instance.
        /// </summary>
        private bool? _InlineHighlight = null;
        /// <summary>
        /// Set by the ActualWidth listener whenever any column's width changes and cleared on the
        /// next left mouse-up, so a drag resize that changes the width many times is reported once.
        /// </summary>
        private bool _ColumnWidthChanging = false;
        /// <summary>
        /// Re-entrancy guard for _HandleMainDataGridCellEditEnding: the row commit it starts raises
        /// CellEditEnding again, and this flag stops that nested call from starting another commit.
        /// </summary>
        private bool _IsManualEditCommit = false;
        /// <summary>
        /// Command name handed to the presenter's security check before row adding is allowed to
        /// turn on.
        /// </summary>
        private string _CanUserAddRowCommand = "NEW";
        private string _CanUserEditCommand = "OPEN";

        public static readonly DependencyProperty ap_HighlightBrushProperty
            = DependencyProperty.Register(
                    nameof(ap_HighlightBrush),
                    typeof(Brush),
                    typeof(AB_DataGrid),
                    new PropertyMetadata(new SolidColorBrush(Colors.Yellow)));

        public System.Windows.Media.Brush ap_HighlightBrush
        {
            get { return (Brush)GetValue(ap_HighlightBrushProperty); }
            set { SetValue(ap_HighlightBrushProperty, value); }
        }

        public static readonly DependencyProperty ap_DefaultBrushProperty
            = DependencyProperty.Register(
                    nameof(ap_DefaultBrush),
                    typeof(Brush),
                    typeof(AB_DataGrid),
                    new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public System.Windows.Media.Brush ap_DefaultBrush
        {
            get { return (Brush)GetValue(ap_DefaultBrushProperty); }
            set { SetValue(ap_DefaultBrushProperty, value); }
        }

        /// <summary>
        /// Filter state set from outside the grid; ClearFilter resets it together with
        /// ap_FilterTokens and ap_FilteredEntityPropertyNames.
        /// </summary>
        public static readonly DependencyProperty ap_IsFilteredProperty
            = DependencyProperty.Register(
                    nameof(ap_IsFiltered),
                    typeof(bool),
                    typeof(AB_DataGrid),
                    new PropertyMetadata(false));

        public bool ap_IsFiltered
        {
            get { return (bool)GetValue(ap_IsFilteredProperty); }
            set { SetValue(ap_IsFilteredProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so the tokens start as null; ClearFilter also puts them
        /// back to null rather than to an empty list, and readers must handle null.
        /// </summary>
        public static readonly DependencyProperty ap_FilterTokensProperty
            = DependencyProperty.Register(
                    nameof(ap_FilterTokens),
                    typeof(List<string>),
                    typeof(AB_DataGrid));

        public List<string> ap_FilterTokens
        {
            get { return (List<string>)GetValue(ap_FilterTokensProperty); }
            set { SetValue(ap_FilterTokensProperty, value); }
        }

        /// <summary>
        /// Reads the configuration key once per grid. A missing or unparsable value (anything
        /// bool.TryParse rejects, such as "yes") falls back to true, so inline highlighting stays
        /// on unless the value parses as false.
        /// </summary>
        public bool ap_IsHighlightInline
        {
            get
            {
                if (_InlineHighlight == null)
                {
                    bool result;
                    if (!bool.TryParse(AB_DataPropertyController.am_GetConfigurationValue("Filter.InlineHighlight"), out result)) result = true;
                    _InlineHighlight = result;
                }
                return _InlineHighlight.Value;
            }
        }

        public string ap_CanUserAddRowCommand
        {
            get => _CanUserAddRowCommand;
            set => _CanUserAddRowCommand = value;
        }

        public string ap_CanUserEditCommand
        {
            get => _CanUserEditCommand;
            set => _CanUserEditCommand = value;
        }

        /// <summary>
        /// Registered on AB_DataGrid under the same name as DataGrid's own property and backs the
        /// hiding CanUserAddRows below; with a default of false, the inherited DataGrid value is
        /// changed through _CanUserAddRowsCallBack whenever this property changes.
        /// </summary>
        public static readonly DependencyProperty CanUserAddRowsProperty
            = DependencyProperty.Register(
                    nameof(CanUserAddRows),
                    typeof(bool),
                    typeof(AB_DataGrid),
                    new PropertyMetadata(false, _CanUserAddRowsCallBack));

        /// <summary>
        /// Turning row adding on applies at once when there is no presenter. With a presenter whose
        /// security is ready, it applies only if the check for ap_CanUserAddRowCommand passes;
        /// otherwise the property is forced back to false. Turning it off always applies directly.
        /// </summary>
        private static void _CanUserAddRowsCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var dg = (AB_DataGrid)sender;

            if ((bool)e.NewValue)
            {
                if (dg.ap_DataPresenter != null)
                {
                    if (dg.ap_DataPresenter.am_IsSecurityReady())
                    {
                        if (dg.ap_DataPresenter.am_CheckSecurityForDataGrid(dg.ap_CanUserAddRowCommand))
                        {
                            dg._SetBaseCanUserAddRows((bool)e.NewValue);
                        }
                        else
                        {
                            // Writing false re-enters this callback with NewValue false, and that
                            // nested call is what switches the inherited property off; the denied
                            // request is not remembered.
                            dg.SetValue(e.Property, false);
                        }
                    }
                    else
                    {
                        // Security is not ready yet, so a replay that sets the property to true is
                        // queued and the property is set to false now. When the queued action
                        // runs, the value changes from false to true, the callback fires again and
                        // this time takes the security-ready branch above.
                        dg.ap_DataPresenter.am_RegisterSecurityAction(() => dg.SetValue(e.Property, true));
                        dg.SetValue(e.Property, false);
                    }
                }
                else
                {
                    dg._SetBaseCanUserAddRows((bool)e.NewValue);
                }
            }
            else
            {
                dg._SetBaseCanUserAddRows(false);
            }
        }

        /// <summary>
        /// Writes the inherited DataGrid.CanUserAddRows, which the new property below hides; the
        /// grid shows or hides its new-item placeholder row from this inherited value.
        /// </summary>
        public void _SetBaseCanUserAddRows(bool val)
        {
            base.CanUserAddRows = val;
        }

        /// <summary>
        /// Because this member is declared with new, code holding the grid as a plain DataGrid
        /// reads and writes the inherited property directly and skips the security callback; only
        /// access typed as AB_DataGrid goes through CanUserAddRowsProperty.
        /// </summary>
        public new bool CanUserAddRows
        {
            get => (bool)GetValue(CanUserAddRowsProperty);
            set => SetValue(CanUserAddRowsProperty, value);
        }

        /// <summary>
        /// When set, requests to turn row adding on go through its security checks in
        /// _CanUserAddRowsCallBack; when null, they are applied without any check.
        /// </summary>
        public AB_DataPresenter ap_DataPresenter { get; set; }

        /// <summary>
        /// Created empty in the constructor and emptied by ClearFilter; the internal setter keeps
        /// code outside this assembly from replacing the dictionary.
        /// </summary>
        public Dictionary<string, HashSet<string>> ap_FilteredEntityPropertyNames { get; internal set; }

        public AB_DataPresenterBase ap_DataPresenterBase { get; set; }

        public AB_ItemsControlDragDropBehavior ap_DefaultDragDropBehavior { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor first, so _Initialize and its first mode pass
        /// run before ap_DataPresenterBase is assigned.
        /// </summary>
        public AB_DataGrid(AB_DataPresenterBase dataPresenterBase)
            : this()
        {
            this.ap_DataPresenterBase = dataPresenterBase;
        }

        /// <summary>
        /// The presenter is assigned only after _Initialize has run, so no security check happens
        /// during construction; the first check happens when CanUserAddRows is next set to true.
        /// </summary>
        public AB_DataGrid(AB_DataPresenter dataPresenter)
            : this()
        {
            this.ap_DataPresenter = dataPresenter;
        }

        public AB_DataGrid()
            : base()
        {
            ap_FilteredEntityPropertyNames = new Dictionary<string, HashSet<string>>();
            _Initialize();
        }

        /// <summary>
        /// The first am_OnDataGridModeChanged call runs with the default ReadOnly mode, so it
        /// removes edit handlers that were never attached (a no-op), applies ap_Style and re-adds
        /// the drag-drop behavior that was already added.
        /// </summary>
        private void _Initialize()
        {
            //Must be at the start
            am_AddDefaultDragDropBehavior();

            // The grid is not in a visual tree yet, so TryFindResource can only resolve these keys
            // from application or theme resources; if neither key is found, both styles stay null
            // and Style is set to null.
            if (ap_EditStyle == null) ap_EditStyle = TryFindResource("AB_DataGridEditStyle") as Style;
            if (ap_Style == null) ap_Style = TryFindResource("AB_DataGridDefaultStyle") as Style;
            Style = ap_Style;

            // DataGrid itself defaults CanUserAddRows to true, so the inherited value is forced
            // off here to keep the new-item placeholder row hidden until row adding is granted.
            _SetBaseCanUserAddRows(false);
            am_OnDataGridModeChanged();

            this.Sorting += AB_DataGrid_Sorting;
            this.ColumnReordered += AB_DataGrid_ColumnReordered;
            this.SelectionChanged += AB_DataGrid_SelectionChanged;
            this.SelectedCellsChanged += AB_DataGrid_SelectedCellsChanged;
            this.MouseDoubleClick += AB_DataGrid_MouseDoubleClick;
            this.PreviewKeyDown += AB_DataGrid_PreviewKeyDown;
            // Width listeners are attached per column as columns arrive; they feed the resize
            // tracking that the left mouse-up handler reports.
            this.Columns.CollectionChanged += Columns_CollectionChanged;
            this.PreviewMouseLeftButtonUp += AB_DataGrid_PreviewMouseLeftButtonUp;
            this.PreviewMouseRightButtonDown += AB_DataGrid_PreviewMouseRightButtonDown;
        }

        /// <summary>
        /// Creates the behavior once, typed for AB_BusinessObjectEntityBase items, and reuses it
        /// afterwards; the Contains check keeps the same instance from entering the behaviors
        /// collection twice as the mode switches back and forth.
        /// </summary>
        public virtual void am_AddDefaultDragDropBehavior()
        {
            if (ap_DefaultDragDropBehavior == null)
            {
                ap_DefaultDragDropBehavior = new AB_ItemsControlDragDropBehavior() { ap_ItemType = typeof(AB_BusinessObjectEntityBase) };
            }

            if (!Interaction.GetBehaviors(this).Contains(ap_DefaultDragDropBehavior)) Interaction.GetBehaviors(this).Add(ap_DefaultDragDropBehavior);
        }

        /// <summary>
        /// Detaches the behavior but keeps the instance, so a later am_AddDefaultDragDropBehavior
        /// puts the same behavior back.
        /// </summary>
        public virtual void am_RemoveDefaultDragDropBehavior()
        {
            if (ap_DefaultDragDropBehavior != null && Interaction.GetBehaviors(this).Contains(ap_DefaultDragDropBehavior)) Interaction.GetBehaviors(this).Remove(ap_DefaultDragDropBehavior);
        }

        /// <summary>
        /// A right-click on a column header opens ap_HeaderContextMenu with that header as
        /// PlacementTarget, and am_GetColumnForHeaderContextMenu later reads the target to find
        /// which column was clicked. If no header menu is set, the click is left unhandled.
        /// </summary>
        private void AB_DataGrid_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walk up the visual tree to find a DataGridColumnHeader element.
            var headerElement = FindElementType(e.OriginalSource, typeof(DataGridColumnHeader));
            if (headerElement != null)
            {
                DataGridColumnHeader header = headerElement as DataGridColumnHeader;
                if (ap_HeaderContextMenu != null)
                {
                    ap_HeaderContextMenu.PlacementTarget = header;
                    ap_HeaderContextMenu.IsOpen = true;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Recursive walk up the visual tree from o. The match compares exact runtime types, so an
        /// element whose type derives from elementType does not match. The walk gives null as soon
        /// as it reaches any DataGrid.
        /// </summary>
        public object FindElementType(object o, Type elementType)
        {
            if (o == null || o is DataGrid)
            {
                // If we reach the DataGrid element, it means the click didn't occur in a DataGridColumnHeader.
                return null;
            }

            if (o.GetType() == elementType)
            {
                // The current element in the tree is a DataGridColumnHeader, so return it.
                return o;
            }

            if (o is DependencyObject)
            {
                DependencyObject parent;
                try
                {
                    // VisualTreeHelper.GetParent throws for an element that is neither a Visual
                    // nor a Visual3D, such as a Run inside text, so a click whose source is that
                    // kind of content also ends the search with null.
                    parent = VisualTreeHelper.GetParent(o as DependencyObject);
                }
                catch (Exception)
                {
                    // Occurs if the visual is not attached to a visual tree.
                    return null;
                }

                // Walk up the tree.
                return FindElementType(parent, elementType);
            }
            return null;
        }

        /// <summary>
        /// Keeps one ActualWidth listener per column in Columns. Clear raises a Reset notification
        /// that carries no OldItems, so columns removed by Clear are not unsubscribed here;
        /// am_ClearColumns unsubscribes them itself for that reason.
        /// </summary>
        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyDescriptor aspd = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));

            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (DataGridColumn column in e.OldItems.Cast<DataGridColumn>())
                {
                    aspd.RemoveValueChanged(column, _ColumnWidthPropertyChanged);
                }
            }
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (DataGridColumn column in e.NewItems.Cast<DataGridColumn>())
                {
                    aspd.AddValueChanged(column, _ColumnWidthPropertyChanged);
                }
            }
        }

        /// <summary>
        /// The column whose width changed most recently since the last mouse-up. If several columns
        /// change width before the button is released, only the last one notified is reported.
        /// </summary>
        private DataGridColumn _ColumnChangingWidth { get; set; } = null;

        private void _ColumnWidthPropertyChanged(object sender, EventArgs e)
        {
            _ColumnWidthChanging = true;
            _ColumnChangingWidth = sender as DataGridColumn;
        }

        /// <summary>
        /// Reports a resize once on mouse-up instead of on every width step, giving the column's
        /// SortMemberPath and its declared Width. A width change with no following left mouse-up
        /// over the grid, for example after a window resize, stays pending and is reported at the
        /// next left mouse-up.
        /// </summary>
        private void AB_DataGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_ColumnWidthChanging)
            {
                _ColumnWidthChanging = false;
                if (_ColumnChangingWidth != null)
                {
                    am_FireColumnWidthChanged(this, new AB_ColumnWidthChangedEventArgs(_ColumnChangingWidth.SortMemberPath, _ColumnChangingWidth.Width));
                    _ColumnChangingWidth = null;
                }
            }
        }

        public event EventHandler<AB_OpenRecordEventArgs> ae_OpenRecord;
        /// <summary>
        /// Raised for a double-click that reaches a row, or for Enter in a non-editable grid; the
        /// argument is always built from the current SelectedItem.
        /// </summary>
        protected virtual void am_FireOpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            if (ae_OpenRecord != null)
            {
                ae_OpenRecord(sender, e);
            }
        }


        private void AB_DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A record is opened only when the helper finds a DataGridRow for the click source.
            // The argument is SelectedItem cast to AB_BusinessObjectEntityBase, which is null when
            // the selection is of another type.
            var _row = AB_SystemController.ap_SystemPropertyMethods.am_TryFindParent<DataGridRow>(e.OriginalSource as DependencyObject);
            if (_row == null) return;
            am_FireOpenRecord(this, new AB_OpenRecordEventArgs(this.SelectedItem as AB_BusinessObjectEntityBase));
        }

        private void AB_DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // In a non-editable grid, Enter opens the selected record and is marked handled in the
            // preview phase, which stops the DataGrid's own Enter handling that moves to the next
            // row. In editable mode, Enter keeps its normal commit-and-move behavior.
            if (ap_DataGridMode != AB_DataGridMode.Editable && (e.Key == Key.Enter || e.Key == Key.Return))
            {
                am_FireOpenRecord(this, new AB_OpenRecordEventArgs(this.SelectedItem as AB_BusinessObjectEntityBase));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets all three filter members together; the token list becomes null, not empty.
        /// </summary>
        public void ClearFilter()
        {
            ap_IsFiltered = false;
            ap_FilterTokens = null;
            ap_FilteredEntityPropertyNames.Clear();
        }

        #region ap_UniqueIdentifier DP

        public static readonly DependencyProperty ap_UniqueIdentifierProperty
            = DependencyProperty.Register(nameof(ap_UniqueIdentifier), typeof(string), typeof(AB_DataGrid), new PropertyMetadata(null));

        public string ap_UniqueIdentifier
        {
            get { return (string)GetValue(ap_UniqueIdentifierProperty); }
            set { SetValue(ap_UniqueIdentifierProperty, value); }
        }

        #endregion ap_UniqueIdentifier DP

        #region ap_Style DP
        public static readonly DependencyProperty ap_StyleProperty
            = DependencyProperty.Register(nameof(ap_Style), typeof(System.Windows.Style), typeof(AB_DataGrid),
                                            new PropertyMetadata(null, Style_DependencyPropertyChanged));

        public System.Windows.Style ap_Style
        {
            get { return (System.Windows.Style)GetValue(ap_StyleProperty); }
            set { SetValue(ap_StyleProperty, value); }
        }

        /// <summary>
        /// Style changes are routed through am_OnStyleChanged so the visible Style follows the
        /// mode: setting ap_Style while the grid is editable and ap_EditStyle is set leaves Style
        /// on the edit style.
        /// </summary>
        private static void Style_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var _dataGrid = dependencyObject as AB_DataGrid;
            if (_dataGrid == null) return;
            _dataGrid.am_OnStyleChanged();
        }

        /// <summary>
        /// A mode value other than ReadOnly or Editable throws here, while am_OnDataGridModeChanged
        /// treats any non-Editable value as read-only.
        /// </summary>
        protected void am_OnStyleChanged()
        {
            switch (ap_DataGridMode)
            {
                case AB_DataGridMode.ReadOnly:
                    Style = ap_Style;
                    break;
                case AB_DataGridMode.Editable:
                    Style = ap_EditStyle ?? ap_Style;
                    break;
                default:
                    throw new ArgumentOutOfRangeException($"The DataGridMode:{ap_DataGridMode} is not handled for am_OnStyleChanged for the AB_DataGrid");
            }
        }

        #endregion ap_Style DP

        #region ap_EditStyle DP

        /// <summary>
        /// No change callback is registered, so assigning ap_EditStyle while the grid is already
        /// editable does not restyle it until the mode or ap_Style changes.
        /// </summary>
        public static readonly DependencyProperty ap_EditStyleProperty
            = DependencyProperty.Register(nameof(ap_EditStyle), typeof(System.Windows.Style), typeof(AB_DataGrid), new PropertyMetadata(null));

        public System.Windows.Style ap_EditStyle
        {
            get { return (System.Windows.Style)GetValue(ap_EditStyleProperty); }
            set { SetValue(ap_EditStyleProperty, value); }
        }

        #endregion ap_EditStyle DP

        #region ap_IsReadOnly DP

        public static readonly DependencyProperty ap_IsReadOnlyProperty
            = DependencyProperty.Register(nameof(ap_IsReadOnly), typeof(bool), typeof(AB_DataGrid), new PropertyMetadata(false));

        public bool ap_IsReadOnly
        {
            get { return (bool)GetValue(ap_IsReadOnlyProperty); }
            set { SetValue(ap_IsReadOnlyProperty, value); }
        }

        #endregion ap_IsReadOnly DP

        public void am_ScrollIntoView(object o)
        {
            this.ScrollIntoView(o);
        }

        public void am_SelectAll()
        {
            this.SelectAll();
        }

        /// <summary>
        /// Returns the grid's own SelectedItems collection, so later selection changes show through
        /// the returned list.
        /// </summary>
        public IList am_GetSelectedItems()
        {
            return this.SelectedItems;
        }

        public object am_GetSelectedItem()
        {
            return this.SelectedItem;
        }

        public void am_SetSelectedItem(object item)
        {
            this.SelectedItem = item;
        }

        public void am_SetSelectionMode(SelectionMode selectionMode)
        {
            switch (selectionMode)
            {
                case System.Windows.Controls.SelectionMode.Single:
                    this.SelectionMode = DataGridSelectionMode.Single;
                    break;

                case System.Windows.Controls.SelectionMode.Multiple:
                    this.SelectionMode = DataGridSelectionMode.Extended; //No Multiple in DataGrid mode
                    break;

                case System.Windows.Controls.SelectionMode.Extended:
                    this.SelectionMode = DataGridSelectionMode.Extended; //No Multiple in DataGrid mode
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(selectionMode));
            }
        }

        public void am_SetItemsSource(IEnumerable itemsSource)
        {
            this.ItemsSource = itemsSource;
        }

        public IEnumerable am_GetItemsSource()
        {
            return this.ItemsSource;
        }

        /// <summary>
        /// Items follows the grid's view, so its order reflects sorting and filtering, unlike the
        /// collection returned by am_GetItemsSource.
        /// </summary>
        public IList am_GetItems()
        {
            return this.Items;
        }

        public void am_SetSelectedIndex(int index)
        {
            this.SelectedIndex = index;
        }

        public int am_GetSelectedIndex()
        {
            return this.SelectedIndex;
        }

        public void am_CancelEdit()
        {
            this.CancelEdit();
        }

        /// <summary>
        /// The width listeners have to be removed before Clear; once the columns are cleared, they
        /// can no longer be reached through Columns.
        /// </summary>
        public void am_ClearColumns()
        {
            PropertyDescriptor aspd = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
            foreach (DataGridColumn column in Columns) aspd.RemoveValueChanged(column, _ColumnWidthPropertyChanged);
            Columns.Clear();
        }

        /// <summary>
        /// Reflects only the flag kept by the edit handlers, which are attached only in Editable
        /// mode; after the mode leaves Editable, the flag keeps whatever value it had at that
        /// moment.
        /// </summary>
        public bool am_IsEditing()
        {
            return ap_IsDataGridCellInEditMode;
        }

        #region AB_DataGridMode DP

        public static readonly DependencyProperty ap_DataGridModeProperty
            = DependencyProperty.Register(nameof(ap_DataGridMode),  typeof(AB_DataGridMode), typeof(AB_DataGrid),                                                    
                    new PropertyMetadata(AB_DataGridMode.ReadOnly, DataGridMode_DependencyPropertyChanged ));

        public AB_DataGridMode ap_DataGridMode
        {
            get { return (AB_DataGridMode)GetValue(ap_DataGridModeProperty); }
            set { SetValue(ap_DataGridModeProperty, value); }
        }

        public bool ap_FreezeDataGridMode { get; set; }

        private static void DataGridMode_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var _dataGrid = dependencyObject as AB_DataGrid;
            if (_dataGrid == null) return;
            _dataGrid.am_OnDataGridModeChanged();
        }

        /// <summary>
        /// Switching to Editable attaches the edit-tracking handlers and swaps to the edit style.
        /// It also requests row adding from ap_CanUserAddRows, which still passes through the
        /// security callback, and removes drag-drop. Any other mode reverses all four. The property
        /// callback fires only on an actual change of value.
        /// </summary>
        protected virtual void am_OnDataGridModeChanged()
        {
            if (ap_DataGridMode == AB_DataGridMode.Editable)
            {
                this.CellEditEnding += _HandleMainDataGridCellEditEnding;
                this.PreparingCellForEdit += _HandleMainDataGridPreparingCellForEdit;

                this.Style = ap_EditStyle ?? ap_Style;
                this.CanUserAddRows = ap_CanUserAddRows;
                am_RemoveDefaultDragDropBehavior();
            }
            else
            {
                this.CellEditEnding -= _HandleMainDataGridCellEditEnding;
                this.PreparingCellForEdit -= _HandleMainDataGridPreparingCellForEdit;

                this.Style = ap_Style;
                this.CanUserAddRows = false;
                am_AddDefaultDragDropBehavior();
            }
        }

        /// <summary>
        /// Set to true when a cell is prepared for editing and to false when an edit ends. The
        /// value is mirrored into AB_SystemController.ap_IsDataGridInEditMode, which every editable
        /// AB_DataGrid writes, so it shows the most recent grid's state.
        /// </summary>
        protected bool ap_IsDataGridCellInEditMode { get; set; } = false;


        /// <summary>
        /// Turns a committed cell edit into a row commit, so the item is updated when the cell is
        /// left rather than only when the row is left; cancelled edits are not committed. The
        /// nested CellEditEnding raised by CommitEdit only resets the edit flags. Any exception
        /// from the commit is swallowed, and the guard flag is still cleared afterwards.
        /// </summary>
        private void _HandleMainDataGridCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            ap_IsDataGridCellInEditMode = false;
            AB_SystemController.ap_IsDataGridInEditMode = false;

            if (!_IsManualEditCommit && e != null && e.EditAction == DataGridEditAction.Commit)
            {
                _IsManualEditCommit = true;
                var dataGrid = (DataGrid)sender;
                try
                {
                    dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
                }
                catch
                {
                    //Do Nothing
                }
                _IsManualEditCommit = false;
            }
        }

        private void _HandleMainDataGridPreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            ap_IsDataGridCellInEditMode = true;
            AB_SystemController.ap_IsDataGridInEditMode = true;
        }

        #endregion AB_DataGridMode DP

        /// <summary>
        /// One selection event serves both selection units. In FullRow mode the grid's
        /// SelectionChanged is forwarded unchanged; in cell modes SelectedCellsChanged is converted
        /// to row items. Each handler returns early in the other mode, so a listener gets only one
        /// of the two for a change.
        /// </summary>
        public event SelectionChangedEventHandler ae_SelectionChanged;

        /// <summary>
        /// Cells are reduced to their distinct row items, and the arguments are passed to
        /// SelectionChangedEventArgs as removed first, then added. Example: moving from cell A to
        /// cell B in the same row R yields removed [R] and added [R]; selecting cells in rows R1,
        /// R1 and R2 yields added [R1, R2].
        /// </summary>
        private void AB_DataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            if (this.SelectionUnit == DataGridSelectionUnit.FullRow) return;

            IList addedCells = new List<object>(), removedCells = new List<object>();
            if (e.AddedCells != null)
            {
                addedCells = _GetUniqueItemsFromDataGridCells(e.AddedCells);
            }

            if (e.RemovedCells != null)
            {
                removedCells = _GetUniqueItemsFromDataGridCells(e.RemovedCells);
            }

            am_FireSelectionChanged(sender, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removedCells, addedCells));
        }

        /// <summary>
        /// Deduplicates by item, keeping the order of first occurrence and comparing with each
        /// item's Equals and GetHashCode. If listTypeToReturn is not an IList, the result is null
        /// and no cells are read; both callers pass no type, so they get a List&lt;object&gt;.
        /// </summary>
        private IList _GetUniqueItemsFromDataGridCells(IEnumerable<DataGridCellInfo> cells, Type listTypeToReturn = null)
        {
            if (listTypeToReturn == null) listTypeToReturn = typeof(List<object>);

            var listToReturn = Activator.CreateInstance(listTypeToReturn) as IList;
            var hashset = new HashSet<object>();

            if (listToReturn != null)
            {
                foreach (DataGridCellInfo item in cells)
                {
                    if (!hashset.Contains(item.Item))
                    {
                        hashset.Add(item.Item);
                        listToReturn.Add(item.Item);
                    }
                }
            }
            return listToReturn;
        }

        private void AB_DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(this.SelectionUnit == DataGridSelectionUnit.FullRow)) return;
            am_FireSelectionChanged(sender, e);
        }

        protected virtual void am_FireSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ae_SelectionChanged != null) ae_SelectionChanged(sender, e);
        }

        public void am_SetStyle(Style style)
        {
            this.Style = style;
        }

        public event EventHandler<AB_SortingEventArgs> ae_Sorting;

        /// <summary>
        /// Both directions are read before any sorting, so the current direction is the state
        /// before this click. Handled is copied back from the listeners' arguments, so a listener
        /// that sets it stops the DataGrid's built-in sort.
        /// </summary>
        private void AB_DataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            var ae = new AB_SortingEventArgs(e.Column.SortMemberPath, am_GetColumnHeader(e.Column), GetNewSortDirection(e.Column), GetCurrentSortDirection(e.Column));
            am_FireSorting(this, ae);
            e.Handled = ae.Handled;
        }

        /// <summary>
        /// Next direction for a header click: Ascending becomes Descending, and both unsorted
        /// (null) and Descending become Ascending. Repeated clicks therefore cycle Ascending,
        /// Descending, Ascending and never return to unsorted.
        /// </summary>
        public static AB_SortDirection GetNewSortDirection(DataGridColumn column)
        {
            var sortdirection = AB_SortDirection.Ascending;

            var lsd = column.SortDirection;
            if (lsd != null && lsd.Value == ListSortDirection.Ascending)
            {
                sortdirection = AB_SortDirection.Descending;
            }

            return sortdirection;
        }

        /// <summary>
        /// A column with no SortDirection (null) reports None; otherwise the WPF direction maps one
        /// to one.
        /// </summary>
        public static AB_SortDirection GetCurrentSortDirection(DataGridColumn column)
        {
            AB_SortDirection? sortdirection = AB_SortDirection.None;

            var lsd = column.SortDirection;
            switch (lsd)
            {
                case ListSortDirection.Ascending:
                    sortdirection = AB_SortDirection.Ascending;
                    break;

                case ListSortDirection.Descending:
                    sortdirection = AB_SortDirection.Descending;
                    break;
            }

            return sortdirection.Value;
        }

        protected virtual void am_FireSorting(object sender, AB_SortingEventArgs e)
        {
            if (ae_Sorting != null)
            {
                ae_Sorting(sender, e);
            }
        }

        public event EventHandler<AB_ColumnReorderedEventArgs> ae_ColumnReordered;

        private void AB_DataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            am_FireColumnReordered(this, new AB_ColumnReorderedEventArgs(e.Column.SortMemberPath, e.Column.DisplayIndex));
        }

        protected virtual void am_FireColumnReordered(object sender, AB_ColumnReorderedEventArgs e)
        {
            if (ae_ColumnReordered != null)
            {
                ae_ColumnReordered(sender, e);
            }
        }

        /// <summary>
        /// Maps header text to binding path. A duplicate header gets a counter appended to the name
        /// already built: with "Qty" and "Qty0" present, a third "Qty" tries "Qty0" and then
        /// "Qty01". Two empty headers become "" and "0". Renaming happens before the filter test,
        /// and excluded columns never enter the dictionary, so they cause no suffixes.
        /// </summary>
        public Dictionary<string, string> am_BuildColumnDictionary(bool isForFilter = false)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            foreach (DataGridColumn column in Columns)
            {
                var ndx = 0;
                var bindingPath = am_GetBindingPathForDataGridColumn(column);
                var colHeader = am_GetColumnHeader(column);

                while (result.ContainsKey(colHeader))
                {
                    colHeader = $"{colHeader}{ndx++}";
                }

                if (isForFilter)
                {
                    if (!AB_FilterColumn.Getap_AllowFilter(column)) continue;
                }

                result.Add(colHeader, bindingPath);
            }

            return result;
        }

        /// <summary>
        /// DisplayIndex here is the position in the Columns collection, not the column's own
        /// DisplayIndex, so the two can differ after the user drags columns. ap_CanFilter is always
        /// true; ap_AllowFilter comes from the attached AB_FilterColumn value.
        /// </summary>
        public ObservableCollection<AB_DataContainerColumnEntity> am_GetColumns()
        {
            var _columns = new ObservableCollection<AB_DataContainerColumnEntity>();
            var _disIndex = 0;
            foreach (var _column in Columns)
            {
                var colHeader = am_GetColumnHeader(_column);
                _columns.Add(new AB_DataContainerColumnEntity()
                {
                    Column = _column,
                    Header = colHeader,
                    SortMemberPath = _column.SortMemberPath,
                    DisplayIndex = _disIndex,
                    ap_CanFilter = true,
                    ap_AllowFilter = AB_FilterColumn.Getap_AllowFilter(_column)
                });
                _disIndex++;
            }
            return _columns;
        }

        public string am_GetColumnHeader(DependencyObject dependencyObject)
        {
            var _dependencyObject = dependencyObject as DataGridColumn;
            if (_dependencyObject == null) return null;
            return am_GetDataGridColumnHeader(_dependencyObject);
        }

        /// <summary>
        /// A string header is used as is. A FrameworkElement header uses its Tag when that is a
        /// string; otherwise it uses its ToString when that differs from the type's full name,
        /// meaning ToString is overridden, and otherwise the text the helper extracts. Null headers
        /// and any other header type give an empty string.
        /// </summary>
        public static string am_GetDataGridColumnHeader(DataGridColumn column)
        {
            var _result = String.Empty;
            if (column.Header != null)
            {
                if (column.Header is string)
                {
                    _result = column.Header as string;
                }
                else if (column.Header is FrameworkElement)
                {
                    var _element = column.Header as FrameworkElement;

                    if (_element.Tag is string) _result = _element.Tag as string;
                    else
                    {
                        var fullName = _element.GetType().FullName;
                        _result = _element.ToString() != fullName ? _element.ToString() : AB_WPFHelperMethods.am_GetTextBlockContent(_element);
                    }
                }
            }
            return _result;
        }

        /// <summary>
        /// Branch order matters: the text and check box column types are tested before the general
        /// bound-column branch. An AB_DataGridBoundColumn with an ap_ReadOnlyBinding reports that
        /// binding's path; without one it goes on to the later branch. Template columns report
        /// SortMemberPath. Any other column gives an empty string.
        /// </summary>
        public static string am_GetBindingPathForDataGridColumn(DataGridColumn column)
        {
            var _result = String.Empty;
            var _column = column as DataGridTextColumn;
            if (_column != null)
            {
                _result = (_column.Binding as Binding).Path.Path;
            }
            else if (column is DataGridCheckBoxColumn)
            {
                _result = ((column as DataGridCheckBoxColumn).Binding as Binding).Path.Path;
            }
            else if (column is DataGridTemplateColumn)
            {
                if (!String.IsNullOrWhiteSpace(column.SortMemberPath))
                {
                    _result = column.SortMemberPath;
                }
            }
            else if (column is AB_DataGridBoundColumn && ((AB_DataGridBoundColumn)column).ap_ReadOnlyBinding != null)
            {
                _result = ((AB_DataGridBoundColumn)column).ap_ReadOnlyBinding.Path.Path;
            }
            else if (column is DataGridBoundColumn)
            {
                _result = ((column as DataGridBoundColumn).Binding as Binding).Path.Path;
            }
            return _result;
        }

        /// <summary>
        /// Filtering is always reported as available at grid level; per-column permission comes
        /// from AB_FilterColumn.Getap_AllowFilter.
        /// </summary>
        public bool am_CanFilterRecords()
        {
            return true;
        }

        public event EventHandler<AB_ColumnWidthChangedEventArgs> ae_ColumnWidthChanged;
        protected virtual void am_FireColumnWidthChanged(object sender, AB_ColumnWidthChangedEventArgs e)
        {
            if (ae_ColumnWidthChanged != null)
            {
                ae_ColumnWidthChanged(sender, e);
            }
        }

        /// <summary>
        /// Anything that is not a DataGridColumn is ignored without an error.
        /// </summary>
        public void am_AddColumn(DependencyObject column)
        {
            var _column = column as DataGridColumn;
            if (_column == null) return;

            Columns.Add(_column);
        }

        /// <summary>
        /// Builds the column without adding it, unlike am_AddOverrideColumn. The factories are
        /// called with setHeader true, so columnDescription is used only when the metadata
        /// description left Header null; columnWidth replaces whatever width the factory set.
        /// </summary>
        public DependencyObject am_CreateColumn(AB_IPropertyMetadata propertyMetadata, Type entityType, Binding columnBinding
            , AB_DataGridMode dataGridMode, string columnDescription, DataGridLength columnWidth)
        {
            var returnColumn = dataGridMode == AB_DataGridMode.ReadOnly ?
                am_CreateReadOnlyColumn(propertyMetadata, entityType, columnBinding, true, true) :
                am_CreateEditEnabledColumn(propertyMetadata, entityType, columnBinding, true, true);

            returnColumn.Width = columnWidth;
            if (returnColumn.Header == null) returnColumn.Header = columnDescription;

            return returnColumn;
        }

        /// <summary>
        /// A column supplied by the override container is used as given, with its header filled
        /// from the view column only when missing; if it is not a DataGridColumn, nothing is added
        /// and null is returned. Otherwise a column is built for the mode and added through
        /// am_AddColumn, and its header comes from the metadata alone.
        /// </summary>
        public DependencyObject am_AddOverrideColumn(AB_ColumnOverrideContainer overrideContainer, AB_IPropertyMetadata propertyMetadata, Type entityType, Binding columnBinding, AB_DataGridMode dataGridMode, AB_ViewColumnEntity viewColumn, DataGridLength columnWidth)
        {
            DataGridColumn _column;

            if (overrideContainer.ap_Column != null)
            {
                var _ocolumn = overrideContainer.ap_Column as DataGridColumn;
                if (_ocolumn != null)
                {
                    if (_ocolumn.Header == null) _ocolumn.Header = viewColumn.ColumnDescription;
                    _ocolumn.Width = columnWidth;
                    Columns.Add(_ocolumn);
                }
                return _ocolumn;
            }
            else
            {
                if (dataGridMode == AB_DataGridMode.ReadOnly)
                {
                    _column = am_CreateReadOnlyColumn(propertyMetadata, entityType, columnBinding, true, true);
                }
                else
                {
                    _column = am_CreateEditEnabledColumn(propertyMetadata, entityType, columnBinding, true, true);
                }
                if (_column != null)
                {
                    _column.Width = columnWidth;
                    this.am_AddColumn(_column);
                }
                return _column;
            }
        }

        /// <summary>
        /// Bool and bool? properties get a check box column with the shared styles; every other
        /// type gets an AB_FilterTextColumn. The metadata property has to be declared directly on
        /// entityType, not inherited, because the lookup uses DeclaredOnly before reading its
        /// AB_TemplateColumnAttribute attributes.
        /// </summary>
        public DataGridColumn am_CreateReadOnlyColumn(AB_IPropertyMetadata propMetaData, Type entityType, Binding columnBinding = null, bool setHeader = true, bool setBinding = true)
        {
            if (columnBinding == null)
            {
                // Default binding: one-way to the metadata property name. A passed binding is
                // changed in place (Converter, StringFormat), so it must not already be in use,
                // because WPF refuses changes to a Binding once it has been used.
                columnBinding = new Binding(propMetaData.ap_PropertyName) { Mode = BindingMode.OneWay };
            }

            var propertyType = propMetaData.ap_PropertyType;
            var _attrs = entityType.GetProperty(propMetaData.ap_PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).
                                                                GetCustomAttributes(typeof(AB_TemplateColumnAttribute), false);

            DataGridColumn _column;

            if (propertyType != null && (propertyType == typeof(bool) || propertyType == typeof(bool?)))
            {
                _column = new DataGridCheckBoxColumn()
                {
                    ElementStyle = _DefaultElementStyle,
                    EditingElementStyle = _DefaultEditingElementStyle
                };
            }
            else
            {
                _column = new AB_FilterTextColumn() { ap_PropertyMetaData = propMetaData };
                bool _isNumericColumn = AB_BaseHelperMethods.am_IsNumericType(propertyType);
                bool _formatSet = false;

                // Numeric columns get right-aligned cells and mark the alignment as set, so a
                // later AB_RightAlign attribute adds nothing. When configured, zeros are shown
                // blank through a converter placed on the binding.
                if (_isNumericColumn)
                {
                    var _rightStyle = TryFindResource("AB_DataGridRightAlignCellStyle") as Style;
                    _column.CellStyle = _rightStyle ?? new Style();
                    _formatSet = true;
                    if (AB_DataPropertyController.ap_UseBlankForZeroInGrid) columnBinding.Converter = new AB_NumericZeroConverter();
                }

                if (_attrs.Length > 0)
                {
                    foreach (AB_TemplateColumnAttribute _attr in _attrs)
                    {
                        var _atype = _attr.GetType();
                        if (_atype == typeof(AB_RightAlign) && !_formatSet)
                        {
                            if (_column.CellStyle == null)
                            {
                                var _rightStyle = TryFindResource("AB_DataGridRightAlignCellStyle") as Style;
                                _column.CellStyle = _rightStyle ?? new Style();
                            }
                        }
                        // Center alignment applies only if no cell style exists yet, so a numeric
                        // column stays right-aligned, and among alignment attributes only the
                        // first one that finds no cell style sets it.
                        if (_atype == typeof(AB_CenterAlign))
                        {
                            if (_column.CellStyle == null)
                            {
                                var _centerStyle = TryFindResource("AB_DataGridCenterAlignCellStyle") as Style;
                                _column.CellStyle = _centerStyle ?? new Style();
                            }
                        }
                        else if (_attr is AB_ApplyFormatBaseAttribute)
                        {
                            // A format attribute sets StringFormat; if there are several, the last
                            // one processed wins, and a non-blank metadata format below overrides
                            // them all. Example: attribute "N2" with metadata format "N0" ends as
                            // "N0".
                            columnBinding.StringFormat = (_attr as AB_ApplyFormatBaseAttribute).ap_Format;
                        }
                    }
                }

                if (!String.IsNullOrWhiteSpace(propMetaData.ap_Format))
                {
                    columnBinding.StringFormat = propMetaData.ap_Format;
                }
            }

            // Check box columns are bound columns too, so both kinds receive the binding here; a
            // column whose Binding is already set keeps it.
            var textColumn = _column as DataGridBoundColumn;

            if (setBinding && textColumn != null && textColumn.Binding == null)
            {
                textColumn.Binding = columnBinding;
            }

            // The metadata description becomes the header only when nothing set one earlier; with
            // setHeader false, the header stays null.
            if (setHeader && _column.Header == null) _column.Header = propMetaData.ap_Description;

            return _column;
        }

        /// <summary>
        /// Visualization follows the property type, nullable forms included: bool becomes CheckBox,
        /// DateTime becomes Date, TimeSpan becomes Time, and anything else becomes Text.
        /// </summary>
        public DataGridColumn am_CreateEditEnabledColumn(AB_IPropertyMetadata propMetaData, Type entityType, Binding columnBinding, bool setHeader = true, bool setBinding = true)
        {
            if (columnBinding == null)
            {
                columnBinding = new Binding(propMetaData.ap_PropertyName) { Mode = BindingMode.OneWay };
            }

            var propertyType = propMetaData.ap_PropertyType;

            // The mode is forced from the property itself: a writable property gets TwoWay, and a
            // read-only property or missing property info gets OneWay, whatever mode the passed
            // binding had.
            if (propMetaData.ap_PropertyInfo != null && propMetaData.ap_PropertyInfo.CanWrite) columnBinding.Mode = BindingMode.TwoWay;
            else columnBinding.Mode = BindingMode.OneWay;

            var _returnType = new AB_DataGridBoundColumn();

            if (propertyType == typeof(bool?) || propertyType == typeof(bool))
            {
                _returnType.ap_ColumnVisualizationType = AB_DataColumnVisualizations.CheckBox;
            }
            else if (propertyType == typeof(DateTime?) || propertyType == typeof(DateTime))
            {
                _returnType.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Date;
            }
            else if (propertyType == typeof(TimeSpan) || propertyType == typeof(TimeSpan?))
            {
                _returnType.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Time;
            }
            else
            {
                _returnType.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Text;
            }

            var _attrs = entityType.GetProperty(propMetaData.ap_PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).
                                                                GetCustomAttributes(typeof(AB_TemplateColumnAttribute), false);

            bool _isNumericColumn = AB_BaseHelperMethods.am_IsNumericType(propertyType);
            bool _formatSet = false;

            // Same numeric handling as the read-only builder, but with the edit resource keys for
            // the right-aligned style.
            if (_isNumericColumn)
            {
                var _rightStyle = TryFindResource("AB_DataGridEditRightAlignCellStyle") as Style;
                _returnType.CellStyle = _rightStyle ?? new Style();
                _formatSet = true;
                if (AB_DataPropertyController.ap_UseBlankForZeroInGrid) columnBinding.Converter = new AB_NumericZeroConverter();
            }

            // Here the alignment and format tests form a single else-if chain, and only format
            // attributes set StringFormat; the metadata ap_Format is not applied in this builder.
            if (_attrs.Length != 0)
            {
                foreach (AB_TemplateColumnAttribute _attr in _attrs)
                {
                    var _atype = _attr.GetType();
                    if (_atype == typeof(AB_RightAlign) && !_formatSet)
                    {
                        if (_returnType.CellStyle == null)
                        {
                            var _rightStyle = TryFindResource("AB_DataGridEditRightAlignCellStyle") as Style;
                            _returnType.CellStyle = _rightStyle ?? new Style();
                        }
                    }
                    else if (_atype == typeof(AB_CenterAlign))
                    {
                        if (_returnType.CellStyle == null)
                        {
                            var _centerStyle = TryFindResource("AB_DataGridEditCenterAlignCellStyle") as Style;
                            _returnType.CellStyle = _centerStyle ?? new Style();
                        }
                    }
                    else if (_attr is AB_ApplyFormatBaseAttribute)
                    {
                        columnBinding.StringFormat = (_attr as AB_ApplyFormatBaseAttribute).ap_Format;
                    }
                }
            }

            _returnType.Binding = columnBinding;
            _returnType.ap_PropertyMetaData = propMetaData;

            var returnType = _returnType as DataGridBoundColumn;

            if (setBinding && returnType != null && returnType.Binding == null)
            {
                returnType.Binding = columnBinding;
            }

            if (setHeader && _returnType.Header == null) _returnType.Header = propMetaData.ap_Description;

            return _returnType as DataGridColumn;
        }

        #region DataGrid CheckBox column resources

        private static System.Windows.Style __defaultElementStyle;

        /// <summary>
        /// Built on first use from the application-level AB_CheckBoxDefaultStyle (BasedOn is null
        /// if the key is missing), then sealed and cached in a static field, so every read-only
        /// check box column in every grid shares one instance. Hit testing and focus are switched
        /// off, so clicking the check box cannot toggle it.
        /// </summary>
        private static System.Windows.Style _DefaultElementStyle
        {
            get
            {
                if (__defaultElementStyle == null)
                {
                    var checkBoxDefaultStyle = Application.Current.TryFindResource("AB_CheckBoxDefaultStyle") as Style;
                    var st = new Style(typeof(CheckBox), checkBoxDefaultStyle);
                    st.Setters.Add(new Setter(UIElement.IsHitTestVisibleProperty, false));
                    st.Setters.Add(new Setter(UIElement.FocusableProperty, false));
                    st.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center));
                    st.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center));
                    st.Seal();
                    __defaultElementStyle = st;
                }
                return __defaultElementStyle;
            }
        }

        private static System.Windows.Style __defaultEditingElementStyle;

        /// <summary>
        /// The editing counterpart has the same base style and centering but stays clickable and
        /// focusable, so the value can be changed while the cell is in edit mode.
        /// </summary>
        private static System.Windows.Style _DefaultEditingElementStyle
        {
            get
            {
                if (__defaultEditingElementStyle == null)
                {
                    var checkBoxDefaultStyle = Application.Current.TryFindResource("AB_CheckBoxDefaultStyle") as Style;
                    var st = new Style(typeof(CheckBox), checkBoxDefaultStyle);
                    st.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center));
                    st.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center));
                    st.Seal();
                    __defaultEditingElementStyle = st;
                }
                return __defaultEditingElementStyle;
            }
        }

        #endregion DataGrid CheckBox column resources

        public void am_SetContextMenu(System.Windows.Controls.ContextMenu contextMenu)
        {
            this.ContextMenu = contextMenu;
        }

        #region ap_HeaderContextMenu DP

        /// <summary>
        /// The right-click handler sets this menu's PlacementTarget to the clicked header before
        /// opening it.
        /// </summary>
        public static readonly DependencyProperty ap_HeaderContextMenuProperty
            = DependencyProperty.Register(nameof(ap_HeaderContextMenu), typeof(System.Windows.Controls.ContextMenu), typeof(AB_DataGrid), new PropertyMetadata(null));

        public System.Windows.Controls.ContextMenu ap_HeaderContextMenu
        {
            get { return (System.Windows.Controls.ContextMenu)GetValue(ap_HeaderContextMenuProperty); }
            set { SetValue(ap_HeaderContextMenuProperty, value); }
        }

        #endregion ap_HeaderContextMenu DP

        #region ap_CanUserAddRows DP

        /// <summary>
        /// The requested row-adding setting. It reaches CanUserAddRows only while the mode is
        /// Editable, and am_OnDataGridModeChanged reapplies it on each switch to Editable.
        /// </summary>
        public static readonly DependencyProperty ap_CanUserAddRowsProperty
            = DependencyProperty.Register(
                    nameof(ap_CanUserAddRows),
                    typeof(bool),
                    typeof(AB_DataGrid),
                    new PropertyMetadata(false, CanUserAddRows_DependencyPropertyChanged));

        public bool ap_CanUserAddRows
        {
            get { return (bool)GetValue(ap_CanUserAddRowsProperty); }
            set { SetValue(ap_CanUserAddRowsProperty, value); }
        }

        private static void CanUserAddRows_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var _dataGrid = dependencyObject as AB_DataGrid;
            if (_dataGrid == null) return;

            _dataGrid.am_OnCanUserAddRowsChanged();
        }

        /// <summary>
        /// In any other mode the new value is only stored; it takes effect on the next switch to
        /// Editable.
        /// </summary>
        protected virtual void am_OnCanUserAddRowsChanged()
        {
            if (ap_DataGridMode == AB_DataGridMode.Editable) this.CanUserAddRows = ap_CanUserAddRows;
        }

        #endregion ap_CanUserAddRows DP

        /// <summary>
        /// Clears bindings set on the column objects' own dependency properties, then removes every
        /// column together with its width listener through am_ClearColumns.
        /// </summary>
        public virtual void am_ClearColumnBindings()
        {
            if (Columns != null)
            {
                foreach (var _col in Columns)
                {
                    BindingOperations.ClearAllBindings(_col);
                }
                am_ClearColumns();
            }
        }

        /// <summary>
        /// The column is collapsed, not removed: it stays in Columns, so am_BuildColumnDictionary
        /// and am_GetColumns still list it.
        /// </summary>
        public virtual void am_HideColumn(DependencyObject dependencyObject)
        {
            var column = dependencyObject as DataGridColumn;
            if (column == null) return;
            column.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Depends on the right-click handler having set PlacementTarget; if the menu was opened on
        /// anything other than a column header, the result is null.
        /// </summary>
        public DependencyObject am_GetColumnForHeaderContextMenu()
        {
            if (ap_HeaderContextMenu == null) return null;
            var _headerElement = ap_HeaderContextMenu.PlacementTarget as DataGridColumnHeader;
            if (_headerElement == null) return null;
            return _headerElement.Column;
        }

        /// <summary>
        /// Produces one entry per selected cell, not per row, with indices worked out by
        /// _GetDataContainerCellInfo.
        /// </summary>
        public IEnumerable<AB_DataContainerCellInfo> am_GetSelectedCells()
        {
            var _selectedcells = new List<AB_DataContainerCellInfo>();
            if (SelectedCells != null)
            {
                foreach (var cell in SelectedCells)
                {
                    var _cell = _GetDataContainerCellInfo(cell);
                    _selectedcells.Add(_cell);
                }
            }
            return _selectedcells;
        }

        /// <summary>
        /// ColumnIndex is the position in Columns, and RowIndex is the position in Items, the
        /// sorted and filtered view. Either is -1 when not found, as when CurrentCell holds no
        /// cell.
        /// </summary>
        private AB_DataContainerCellInfo _GetDataContainerCellInfo(DataGridCellInfo cellInfo)
        {
            AB_DataContainerCellInfo _returnCell;

            _returnCell = new AB_DataContainerCellInfo()
            {
                Column = cellInfo.Column,
                ColumnIndex = Columns.IndexOf(cellInfo.Column),
                RowIndex = Items.IndexOf(cellInfo.Item),
                Item = cellInfo.Item
            };

            return _returnCell;
        }

        /// <summary>
        /// When Column is not a DataGridColumn, ColumnIndex has to be a valid index into Columns
        /// for the fallback.
        /// </summary>
        private DataGridCellInfo? _GetDataGridCellInfo(AB_DataContainerCellInfo cellInfo)
        {
            if (cellInfo == null) return null;
            DataGridColumn _column = cellInfo.Column as DataGridColumn;

            //This is for if the Column is passed between WPF / WinForms which for some reason does not marshall correctly
            if (_column == null) _column = Columns[cellInfo.ColumnIndex];

            var _cell = new DataGridCellInfo(cellInfo.Item, _column);

            return _cell;
        }

        /// <summary>
        /// In FullRow mode it returns before touching the selection. Otherwise it replaces the
        /// whole cell selection, and a null argument just clears it.
        /// </summary>
        public void am_SetSelectedCells(IEnumerable<AB_DataContainerCellInfo> selectedCellInfos)
        {
            if (this.SelectionUnit == DataGridSelectionUnit.FullRow) return;
            this.SelectedCells.Clear();
            if (selectedCellInfos != null)
            {
                foreach (var cell in selectedCellInfos)
                {
                    var _nullableDataGridCellInfo = _GetDataGridCellInfo(cell);
                    if (_nullableDataGridCellInfo == null) continue;
                    SelectedCells.Add(_nullableDataGridCellInfo.Value);
                }
            }
        }

        /// <summary>
        /// When no cell is current, Item and Column are null and both indices are -1.
        /// </summary>
        public AB_DataContainerCellInfo am_GetCurrentCell()
        {
            var _cell = _GetDataContainerCellInfo(CurrentCell);
            return _cell;
        }

        /// <summary>
        /// A null argument leaves the current cell unchanged; otherwise the cell becomes current
        /// and keyboard focus is moved to its container.
        /// </summary>
        public void am_SetCurrentCell(AB_DataContainerCellInfo currentCellInfo)
        {
            var _cell = _GetDataGridCellInfo(currentCellInfo);
            if (_cell == null) return;
            CurrentCell = _cell.Value;
            _SetFocusToCell();
        }

        public void am_HandlePastingCellClipboardContent(DependencyObject column, object item, string textToPaste)
        {
            var _column = column as DataGridColumn;
            if (_column == null) return;
            _column.OnPastingCellClipboardContent(item, textToPaste);
        }

        /// <summary>
        /// CellOrRowHeader is reported as Cell, and any value not listed is reported as FullRow.
        /// </summary>
        public AB_GridSelectionUnit am_GetSelectionUnit()
        {
            switch (SelectionUnit)
            {
                case DataGridSelectionUnit.Cell:
                case DataGridSelectionUnit.CellOrRowHeader:
                    return AB_GridSelectionUnit.Cell;

                case DataGridSelectionUnit.FullRow:
                default:
                    return AB_GridSelectionUnit.FullRow;
            }
        }

        /// <summary>
        /// Any value other than Cell sets FullRow.
        /// </summary>
        public void am_SetSelectionUnit(AB_GridSelectionUnit selectionUnit)
        {
            switch (selectionUnit)
            {
                case AB_GridSelectionUnit.Cell:
                    SelectionUnit = DataGridSelectionUnit.Cell;
                    break;

                case AB_GridSelectionUnit.FullRow:
                default:
                    SelectionUnit = DataGridSelectionUnit.FullRow;
                    break;
            }
        }

        /// <summary>
        /// Focus is moved only when ItemsSource is an IList and the current item is an
        /// AB_BusinessObjectEntityBase; otherwise the method returns without focusing. The row
        /// index comes from ItemsSource order and is passed to GetRow, which indexes the grid's
        /// item view, so the two agree while the view is unsorted and unfiltered.
        /// </summary>
        private void _SetFocusToCell()
        {
            var cell = CurrentCell;

            var _rowIndex = -1;
            var _columnIndex = -1;

            if (ItemsSource is IList && cell.Item is AB_BusinessObjectEntityBase)
            {
                var _list = ItemsSource as IList;

                _rowIndex = _list.IndexOf(cell.Item);

                // When the list does not hold this exact instance, the first entry with an equal
                // ap_UniqueKey gives the row index.
                if (_rowIndex == -1)
                {
                    var _item = (CurrentCell.Item as AB_BusinessObjectEntityBase);
                    for (int i = 0; i < _list.Count; i++)
                    {
                        if (_list[i] is AB_BusinessObjectEntityBase && (_list[i] as AB_BusinessObjectEntityBase).ap_UniqueKey == _item.ap_UniqueKey)
                        {
                            _rowIndex = i;
                            break;
                        }
                    }
                }

                _columnIndex = this.Columns.IndexOf(CurrentCell.Column);
            }
            else
            {
                return;
            }

            if (_rowIndex >= 0 && _columnIndex >= 0)
            {
                DataGridCell _cell = GetCell(_rowIndex, _columnIndex);
                _cell?.Focus();
            }
        }

        /// <summary>
        /// Gets the row first, scrolled into view if it is virtualized, then the cell container by
        /// column index from the row's cells presenter. If the presenter is not found, for example
        /// because the row template is not applied yet, the result is null.
        /// </summary>
        public DataGridCell GetCell(int row, int column)
        {
            var _row = GetRow(row);
            if (_row != null)
            {
                var presenter = GetVisualChild<DataGridCellsPresenter>(_row);
                if (presenter == null) return null;
                DataGridCell _cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);

                if (_cell == null)
                {
                    //scroll the cell into view first to turn on the UI Virtualization:
                    this.ScrollIntoView(_row.Item, Columns[column]);

                    _cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                }
                return _cell;
            }
            return null;
        }

        /// <summary>
        /// The index must be within Items, because Items[index] is read whenever the container is
        /// not realized.
        /// </summary>
        public DataGridRow GetRow(int index)
        {
            var _row = (DataGridRow)ItemContainerGenerator.ContainerFromIndex(index);

            if (_row == null)
            {
                //scroll the row into view first to turn on the UI Virtualization
                ScrollIntoView(Items[index]);
                _row = (DataGridRow)ItemContainerGenerator.ContainerFromIndex(index);
            }
            return _row;
        }

        /// <summary>
        /// Depth-first search that returns the first match in child order, searching each child's
        /// whole subtree before moving on to its next sibling; the result is null when nothing
        /// matches.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            var child = default(T);

            int numvisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numvisuals; i++)
            {
                var v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }

            return child;
        }

        /// <summary>
        /// Prepares the grid for use inside an add/remove presenter by dropping drag-drop, which
        /// am_OnDataGridModeChanged re-adds on any later switch to a non-editable mode.
        /// </summary>
        public virtual void am_SetupForAddRemovePresenter()
        {
            am_RemoveDefaultDragDropBehavior();
        }

        /// <summary>
        /// Sets only the sort indicator of the first column whose SortMemberPath matches; Items are
        /// not re-sorted, other columns keep their indicators, and an unknown path changes nothing.
        /// </summary>
        public virtual void am_SetColumnSort(string sortMemberPath, ListSortDirection sortDirection)
        {
            var datagridcolumn = Columns.FirstOrDefault(dc => dc.SortMemberPath == sortMemberPath);
            if (datagridcolumn != null)
            {
                datagridcolumn.SortDirection = sortDirection;
            }
        }
    }
}
