using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.Linq;
using System.Runtime.CompilerServices;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.OfficeInterop;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// The DataPresenter is an extended DataGrid and contains multiple tools to enhance the look and interactivity
	/// of the DataGrid object and to display a list of db entities.
	/// The DataPresenter is used in multiple listing windows with each instance doing more or less what it needs to
	/// based on its current context.
	/// </summary>
	public class AB_DataPresenter : ContentControl, AB_IDataPresenter, IDisposable, INotifyPropertyChanged
	{
	    private string _Guid;

	    public string ap_Guid
	    {
	        get
	        {
	            if (string.IsNullOrEmpty(_Guid))
	                _Guid = Guid.NewGuid().ToString();
	            return _Guid;
	        }
	    }

		/// <summary>
		/// Sets the Mode of the grid between readonly and editable
		/// </summary>
		private AB_DataGridMode _DataGridMode;

	    /// <summary>
        /// Gets or sets the Mode of the DataGrid.
        /// </summary>
        public AB_DataGridMode ap_DataGridMode
        {
            get { return _DataGridMode; }
            set
            {
                if (_DataGridMode != value)
                {
                    _DataGridMode = value;
                    _SetUpGridDependingOnMode();

			        if (ae_DataGridModeChanged != null)
				        ae_DataGridModeChanged(this, new EventArgs());
                }
            }
        }

	    /// <summary>
        /// Gets or sets DataGridRowHeight
        /// </summary>
        public static readonly DependencyProperty ap_DataGridRowHeightProperty = DependencyProperty.Register("ap_DataGridRowHeight", 
	        typeof(double), 
            typeof(AB_DataPresenter),
	        new PropertyMetadata(double.NaN, (o, args) =>
	        {
		        if (args.NewValue == null)
			        return;

		        var collection = (AB_DataPresenter)o;

		        if (collection.ap_DataGrid == null)
			        return;

		        collection.ap_DataGrid.RowHeight = (double)args.NewValue;

	        }));

		public double ap_DataGridRowHeight
		{
			get { return (double)GetValue(ap_DataGridRowHeightProperty); }
			set { SetValue(ap_DataGridRowHeightProperty, value); }
		}

		/// <summary>
		/// The AB_SearchTextBox which is a filter of the values contained in a data
		/// set displayed by the control.
		/// </summary>
		public static readonly DependencyProperty ap_FilterTextBoxProperty = DependencyProperty.Register(
			"ap_FilterTextBox", typeof(AB_SearchTextBox), typeof(AB_DataPresenter));

		public AB_SearchTextBox ap_FilterTextBox
		{
			get { return (AB_SearchTextBox)GetValue(ap_FilterTextBoxProperty); }
			set { SetValue(ap_FilterTextBoxProperty, value); }
		}

		/// <summary>
		/// Visibility of the ap_FilterTextBox
		/// </summary>
		public static readonly DependencyProperty ap_FilterTextBoxVisibilityProperty =
			DependencyProperty.Register("ap_FilterTextBoxVisibility", typeof(Visibility), typeof(AB_DataPresenter),
			new UIPropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Visibility of the ap_FilterTextBox
		/// </summary>
		public Visibility ap_FilterTextBoxVisibility
		{
			get { return (Visibility)GetValue(ap_FilterTextBoxVisibilityProperty); }
			set { SetValue(ap_FilterTextBoxVisibilityProperty, value); }
		}

		/// <summary>
		/// PlaceholderText of the ap_FilterTextBox
		/// </summary>
		public static readonly DependencyProperty ap_FilterTextBoxPlaceholderTextProperty =
			DependencyProperty.Register("ap_FilterTextBoxPlaceholderText", typeof(string), typeof(AB_DataPresenter),
			new UIPropertyMetadata((PropertyChangedCallback)null));

		/// <summary>
		/// PlaceholderText of the ap_FilterTextBox
		/// </summary>
		public string ap_FilterTextBoxPlaceholderText
		{
			get { return (string)GetValue(ap_FilterTextBoxPlaceholderTextProperty); }
			set { SetValue(ap_FilterTextBoxPlaceholderTextProperty, value); }
		}

		// The Property Holder dependency attribute
		public static readonly DependencyProperty ap_DataGridProperty = DependencyProperty.Register("ap_DataGrid", typeof(AB_DataGrid), typeof(AB_DataPresenter));

		/// <summary>
		/// The property bag for the FilterState proerty (is the list filtered or not?)
		/// </summary>
		public static readonly DependencyProperty ap_IsFilteredProperty = DependencyProperty.Register("ap_IsFiltered", typeof(bool), typeof(AB_DataPresenter), new PropertyMetadata(false));

		// The property bag for the ap_FilterTokens properties
		public static readonly DependencyProperty ap_FilterTokensProperty = DependencyProperty.Register("ap_FilterTokens", typeof(List<string>), typeof(AB_DataPresenter), new PropertyMetadata(null));

		// ListBox Dependency Object so doesnt not get garbage collected
		public static readonly DependencyProperty ap_ListBoxProperty = DependencyProperty.Register("ap_ListBox", typeof(AB_ListBox), typeof(AB_DataPresenter));

		// TreeList Dependency Object so doesnt not get garbage collected
		public static readonly DependencyProperty ap_TreeListProperty = DependencyProperty.Register("ap_TreeList", typeof(AB_TreeListView), typeof(AB_DataPresenter));

		/// <summary>
		/// Returns a boolean indicating whether the list is the result of a search filtration.
		/// </summary>
		public bool ap_IsFiltered
		{
			get { return (bool)GetValue(ap_IsFilteredProperty); }
			protected set { SetValue(ap_IsFilteredProperty, value); }
		}

		/// <summary>
		/// Separate list of search tokens from the filter
		/// </summary>
		public List<string> ap_FilterTokens
		{
			get { return (List<string>)GetValue(ap_FilterTokensProperty); }
			protected set { SetValue(ap_FilterTokensProperty, value); }
		}

        private Dictionary<string, HashSet<string>> _FilteredEntityPropertyNames = new Dictionary<string, HashSet<string>>();
        public Dictionary<string, HashSet<string>> ap_FilteredEntityPropertyNames
        {
            get { return _FilteredEntityPropertyNames; }
            protected set { _FilteredEntityPropertyNames = value; }
        }

		/// <summary>
		/// DataGrid object containing a list of values
		/// </summary>
		public AB_DataGrid ap_DataGrid
		{
			get { return (AB_DataGrid)GetValue(ap_DataGridProperty); }
			set { SetValue(ap_DataGridProperty, value); }
		}
	    public AB_ListBox ap_ListBox
	    {
            get { return (AB_ListBox)GetValue(ap_ListBoxProperty); }
            set { SetValue(ap_ListBoxProperty, value); }
        }
	    public AB_TreeListView ap_TreeList
	    {
            get { return (AB_TreeListView)GetValue(ap_TreeListProperty); }
            set { SetValue(ap_TreeListProperty, value); }
        }

		/// <summary>
		/// Property that when true, will enable the button to export the AB_DataPresenter components
		/// to a Microsoft Excel Spreadsheet.
		/// </summary>
		public bool ap_ButtonExportToExcelIsEnabled
		{
			get { return (bool)GetValue(ap_ButtonExportToExcelIsEnabledProperty); }
			set { SetValue(ap_ButtonExportToExcelIsEnabledProperty, value); }
		}
		public static readonly DependencyProperty ap_ButtonExportToExcelIsEnabledProperty =
			DependencyProperty.Register("ap_ButtonExportToExcelIsEnabled", typeof(bool), typeof(AB_DataPresenter), new PropertyMetadata(true));

		/// <summary>
		/// Obsolete property that previously used to control the visibility of the button to export
		/// the AB_DataPresenter components to a Microsoft Excel Spreadsheet.
		/// </summary>
		[Obsolete]
		public Visibility ap_ShowExcelExport
		{
			get { return (Visibility)GetValue(ap_ShowExcelExportProperty); }
			set { SetValue(ap_ShowExcelExportProperty, value); }
        }
		[Obsolete]
		public static readonly DependencyProperty ap_ShowExcelExportProperty = DependencyProperty.Register("ap_ShowExcelExport",
		typeof(Visibility), typeof(AB_DataPresenter), new PropertyMetadata(Visibility.Visible));

		// Attribute to determine if the selection was mouse selected or not
		public bool ap_SelectionChangedByMouse { get; set; }

		/// <summary>
		/// Indicates that the items source is being repopulated from a filter result
		/// </summary>
		public bool ap_PopulatingItemsSourceBasedOnFilter { get; set; }

		/// <summary>
		/// Determines if the datagridcell is in edit mode or not
		/// </summary>
	    public bool ap_IsDataGridCellInEditMode { get; private set; }

		/// <summary>
		/// Holds a binding for defining custom paste
		/// </summary>
		private CommandBinding _PasteCmdBinding;

		/// <summary>
		/// Holds commandbinding for the Find Command
		/// </summary>
		private CommandBinding _FilterCommandBinding;

		public static readonly DependencyProperty ap_ContextMenuProperty = DependencyProperty.Register("ap_ContextMenu",
			typeof(ContextMenu), typeof(AB_DataPresenter), new PropertyMetadata(null));

		public ContextMenu ap_ContextMenu
		{
			get { return (ContextMenu)GetValue(ap_ContextMenuProperty); }
			set
			{
				SetValue(ap_ContextMenuProperty, value);

				ap_DataGrid.ContextMenu = value;
				ap_ListBox.ContextMenu = value;
				ap_TreeList.ContextMenu = value;

				if (!_IsFirstFilterPass)
				{
					_IsFirstFilterPass = true;
				}
			}
		}

		public static readonly DependencyProperty ap_HeaderContextMenuProperty = DependencyProperty.Register("ap_HeaderContextMenu",
			typeof(ContextMenu), typeof(AB_DataPresenter), new UIPropertyMetadata(null));

		public ContextMenu ap_HeaderContextMenu
		{
			get { return (ContextMenu)GetValue(ap_HeaderContextMenuProperty); }
			set { SetValue(ap_HeaderContextMenuProperty, value); }
        }

		public string ap_HeaderPath { get; set; }

		/// <summary>
		/// The export to excel button found in the template
		/// </summary>
		protected Button ap_ButtonExportToExcel;

		/// <summary>
		/// Prevents recursion while the row edit is committed manually
		/// </summary>
		private bool _IsManualEditCommit;

	    public static readonly DependencyProperty ap_FilterSettingsControlProperty = DependencyProperty.Register("ap_FilterSettingsControl",
		    typeof(AB_FilterSettingsControl), typeof(AB_DataPresenter), new UIPropertyMetadata(null));

	    public AB_FilterSettingsControl ap_FilterSettingsControl
	    {
		    get { return (AB_FilterSettingsControl)GetValue(ap_FilterSettingsControlProperty); }
		    set { SetValue(ap_FilterSettingsControlProperty, value); }
	    }

		public static readonly DependencyProperty ap_OverrideDefaultDragDropBehaviorProperty = DependencyProperty.Register(
			"ap_OverrideDefaultDragDropBehavior", typeof(bool), typeof(AB_DataPresenter), new PropertyMetadata(false, _OnOverrideDefaultDragDropBehavior));

		public bool ap_OverrideDefaultDragDropBehavior
		{
			get { return (bool)GetValue(ap_OverrideDefaultDragDropBehaviorProperty); }
			set { SetValue(ap_OverrideDefaultDragDropBehaviorProperty, value); }
		}

		private static void _OnOverrideDefaultDragDropBehavior(object sender, DependencyPropertyChangedEventArgs e)
		{
			var dataPresenter = sender as AB_DataPresenter;
			if (dataPresenter == null)
				return;

			if (dataPresenter.ap_OverrideDefaultDragDropBehavior)
			{
				if (dataPresenter._DragDropDataGridBehavior != null)
				{
					if (dataPresenter.ap_DataGridMode == AB_DataGridMode.ReadOnly)
					{
						dataPresenter.ap_DataGrid.am_RemoveDefaultDragDropBehavior();
					}
				}

				if (dataPresenter._ListBoxDragDropBehavior != null)
				{
					dataPresenter.ap_ListBox.am_RemoveDefaultDragDropBehavior();
				}

				if (dataPresenter._TreeListViewDragDropBehavior != null)
				{
					dataPresenter.ap_TreeList.am_RemoveDefaultDragDropBehavior();
				}
			}
			else
			{
				if (dataPresenter._DragDropDataGridBehavior != null)
				{
					if (dataPresenter.ap_DataGridMode == AB_DataGridMode.ReadOnly)
					{
						dataPresenter.ap_DataGrid.am_AddDefaultDragDropBehavior();
					}
				}

				if (dataPresenter._ListBoxDragDropBehavior != null)
				{
					dataPresenter.ap_ListBox.am_AddDefaultDragDropBehavior();
				}

				if (dataPresenter._TreeListViewDragDropBehavior != null)
				{
					dataPresenter.ap_TreeList.am_AddDefaultDragDropBehavior();
				}
			}
		}

		/// <summary>
		/// Enables the ability for a user to add a datarow by setting the security command id for the add row action
		/// </summary>
		public string ap_CanUserAddRowCommand
		{
			get { return ap_DataGrid.ap_CanUserAddRowCommand; }
			set { ap_DataGrid.ap_CanUserAddRowCommand = value; }
		}

		/// <summary>
		/// Enables the ability for a user to edit the grid by setting the security command id for the edit action
		/// </summary>
		public string ap_CanUserEditCommand
		{
			get { return ap_DataGrid.ap_CanUserEditCommand; }
			set { ap_DataGrid.ap_CanUserEditCommand = value; }
		}
		
		/// <summary>
		/// Forwards the DataGrid.CanUserAddRows because some binding seems to take priority over the datagrid default value at startup
		/// </summary>
		public bool ap_CanUserAddRows
		{
			get { return ap_DataGrid.CanUserAddRows; }
			set { ap_DataGrid.CanUserAddRows = value; }
		}

        #region Events

        /// <summary>
        /// Event that is fired when a selection in the data container has changed
        /// </summary>
        public event SelectionChangedEventHandler ae_SelectionChanged;

        /// <summary>
        /// Event that is fired when a key is pressed in the item collection object of this control
        /// </summary>
        public event KeyEventHandler ae_PreviewKeyDown;

        /// <summary>
        /// Event that is fired when the mouse gets double clicked on an item in the collection of the item collection of this control
        /// </summary>
        public event MouseButtonEventHandler ae_MouseDoubleClick;

        /// <summary>
        /// Event that is fired when the context menu of the item is opening
        /// </summary>
        public event ContextMenuEventHandler ae_ContextMenuOpening;

        /// <summary>
        /// Event that is fired when the grid header is clicked (to sort) 
        /// </summary>
        public event DataGridSortingEventHandler ae_Sorting;

		/// <summary>
		/// Event that is fired when a user clicks the treelist view header for the data presenter
		/// </summary>
		public event EventHandler<AB_TreeListViewSortingEventArgs> ae_TreeListSorting;

        /// <summary>
        /// Event thats fired when the excel export to the file has completed.
        /// </summary>
        public event EventHandler ae_ExportCompleted;

        /// <summary>
        /// Event that is fired when the excel export starts
        /// </summary>
        public event EventHandler ae_ExportStarted;

        /// <summary>
        /// Event that is fired when the filter operation starts
        /// </summary>
        public event EventHandler ae_FilterStarted;

        /// <summary>
        /// Event that is fired when items get cleared from the view
        /// </summary>
        public event EventHandler ae_FilterCleared;

        /// <summary>
        /// Event that is fired when the items get filled after a filter
        /// </summary>
        public event EventHandler<FilterCompleteEventArgs> ae_FilterCompleted;

        public event EventHandler<DataGridColumnEventArgs> ae_ColumnReordered;

        public event EventHandler ae_DataGridModeChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected virtual void am_FirePropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void _AttachEvents()
        {
            //AB_DataGrid Events
            ap_DataGrid.PreviewKeyDown += _DataContainerPreviewKeyDown;
            ap_DataGrid.PreviewMouseDown += _DataContainerPreviewMouseDown;
            ap_DataGrid.MouseDoubleClick += _DataContainerMouseDoubleClick;
            ap_DataGrid.ContextMenuOpening += _DataContainerContextMenuOpening;
            ap_DataGrid.Sorting += _DataGridSorting;
            ap_DataGrid.MouseRightButtonDown += ItemsControl_MouseRightButtonDown;
            ap_DataGrid.ColumnReordered += ap_DataGrid_ColumnReordered;
            ap_DataGrid.PreviewMouseRightButtonDown += ap_DataGrid_PreviewMouseRightButtonDown;

            //AB_ListBox Events
            ap_ListBox.SelectionChanged += _DataContainerSelectionChanged;
            ap_ListBox.PreviewKeyDown += _DataContainerPreviewKeyDown;
            ap_ListBox.PreviewMouseDown += _DataContainerPreviewMouseDown;
            ap_ListBox.MouseDoubleClick += _DataContainerMouseDoubleClick;
            ap_ListBox.ContextMenuOpening += _DataContainerContextMenuOpening;
            ap_ListBox.MouseRightButtonDown += ItemsControl_MouseRightButtonDown;

            //AB_TreeView Events
            ap_TreeList.SelectionChanged += _DataContainerSelectionChanged;
            ap_TreeList.PreviewKeyDown += _DataContainerPreviewKeyDown;
            ap_TreeList.PreviewMouseDown += _DataContainerPreviewMouseDown;
            ap_TreeList.ContextMenuOpening += _DataContainerContextMenuOpening;
            ap_TreeList.MouseDoubleClick += _DataContainerMouseDoubleClick;
            ap_TreeList.Sorting += _TreeListViewSorting;
            ap_TreeList.ae_TreeLoaded += _TreeListViewLoaded;
        }

		public object FindElementType(object o, Type ElementType)
		{
			if (o == null || o is DataGrid)
			{
				return null;
			}
			else if (o.GetType() == ElementType)
			{
				return o;
			}
			else if (o is DependencyObject)
			{
				DependencyObject parent;
				try
				{
					parent = VisualTreeHelper.GetParent(o as DependencyObject);
				}
				catch (Exception)
				{

					return null;
				}
				return FindElementType(parent, ElementType);
			}
			else return null;
		}

		private void ap_DataGrid_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			object SelectedHeader = FindElementType(e.OriginalSource, typeof(DataGridColumnHeader));
			if (SelectedHeader != null)
			{
				DataGridColumnHeader Header = SelectedHeader as DataGridColumnHeader;

				ap_HeaderPath = Header.Column.SortMemberPath;

				if (ap_HeaderContextMenu != null)
				{
					ap_HeaderContextMenu.PlacementTarget = Header;
					ap_HeaderContextMenu.IsOpen = true;
				}

				e.Handled = true;
			}
		}

		#region Style-Dependant methods
		private static Style _DefaultElementStyle
		{
			get
			{
				// Only need to do once because nothing in the style changes
				if (__defaultElementStyle == null)
				{
					var baseStyle = Application.Current.TryFindResource("AB_CheckBoxDefaultStyle") as Style;
					var defaultElementStyle = new Style(typeof(CheckBox), baseStyle);
					defaultElementStyle.Setters.Add(new Setter(IsHitTestVisibleProperty, false));
					defaultElementStyle.Setters.Add(new Setter(FocusableProperty, false));
					defaultElementStyle.Setters.Add(new Setter(HorizontalAlignmentProperty, HorizontalAlignment.Center));
					defaultElementStyle.Setters.Add(new Setter(VerticalAlignmentProperty, VerticalAlignment.Center));

					defaultElementStyle.Seal();
					__defaultElementStyle = defaultElementStyle;
				}
				return __defaultElementStyle;
			}
		}

		private static Style __defaultElementStyle;

		private static Style _DefaultEditingElementStyle
		{
			get
			{
				// Only need to do once because nothing in the style changes
				if (__defaultEditingElementStyle == null)
				{
					var baseStyle = Application.Current.TryFindResource("AB_CheckBoxDefaultStyle") as Style;
					var defaultEditingElementStyle = new Style(typeof(CheckBox), baseStyle);
					defaultEditingElementStyle.Setters.Add(new Setter(HorizontalAlignmentProperty, HorizontalAlignment.Center));
					defaultEditingElementStyle.Setters.Add(new Setter(VerticalAlignmentProperty, VerticalAlignment.Center));

					defaultEditingElementStyle.Seal();
					__defaultEditingElementStyle = defaultEditingElementStyle;
				}
				return __defaultEditingElementStyle;
			}
		}

		private static Style __defaultEditingElementStyle;

		#endregion

		/// <summary>
		/// Creates a readOnly version of a DataGridColumn
		/// </summary>
		/// <param name="PropMetaData">MetaData for the property this column represents</param>
		/// <param name="EntityType">Type of the entity this property is in</param>
		/// <param name="ColumnBinding">A binding to use for the column if desired. If left null a generic OneWay binding  to the property will be created</param>
		/// <param name="SetHeader">If true, sets the header of the column to the description property of the metadata for the column</param>
		/// <param name="SetBinding">If true, sets the binding of the column to the Binding provided or the default one if none is provided</param>
		/// <returns>A configured DataGridColumn</returns>
		public DataGridColumn am_CreateReadOnlyColumn(AB_IPropertyMetadata PropMetaData, Type EntityType, Binding ColumnBinding = null, bool SetHeader = true, bool SetBinding = true)
		{
			if (ColumnBinding == null)
			{
				ColumnBinding = new Binding(PropMetaData.ap_PropertyName) { Mode = BindingMode.OneWay };
			}

			var propertyType = PropMetaData.ap_PropertyType;
			var propertyInfo = EntityType.GetProperty(PropMetaData.ap_PropertyName, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
			var attributes = propertyInfo.GetCustomAttributes(typeof(AB_TemplateColumnAttribute), false);

			DataGridColumn Column;
			if (propertyType != null && (propertyType == typeof(bool) || propertyType == typeof(bool?)))
			{
				//Readonly booleans are shown as a checkbox
					Column = new DataGridCheckBoxColumn
					{
						ElementStyle = _DefaultElementStyle,
						EditingElementStyle = _DefaultEditingElementStyle
					};
			}
			else
			{
				Column = new AB_FilterTextColumn {ap_PropertyMetaData = PropMetaData};
				bool IsNumeric = AB_BaseHelperMethods.am_IsNumericType(propertyType);
				bool RightAlignChanged = false;

				if (IsNumeric)
				{
					//Numeric types should be right aligned always unless the entity criteria specifically overrides it like in the case of counts
					var InheritedResourceStyle = TryFindResource("AB_DataGridRightAlignCellStyle") as Style;
					Column.CellStyle = InheritedResourceStyle ?? new Style();
					RightAlignChanged = true;

                    if (_UseBlankforZero)
                        ColumnBinding.Converter = new AB_NumericZeroConverter();
                }

				// Parse Attributes
				if (attributes.Length != 0)
				{
					foreach (var attribute in attributes)
					{
						var type = attribute.GetType();

						if (type == typeof(AB_RightAlign) && !RightAlignChanged)
						{
							// Only adds the right align cell style if not null
							// Null implies the base style should be used
							if (Column.CellStyle == null)
							{
								var InheritedResourceStyle = TryFindResource("AB_DataGridRightAlignCellStyle") as Style;
								Column.CellStyle = InheritedResourceStyle ?? new Style();
							}
						}

						if (type == typeof(AB_CenterAlign))
						{
							if (Column.CellStyle == null)
							{
								var InheritedResourceStyle = TryFindResource("AB_DataGridCenterAlignCellStyle") as Style;
								Column.CellStyle = InheritedResourceStyle ?? new Style();
							}
						}
						else
						{
							var formatRequest = attribute as AB_ApplyFormatBaseAttribute;
							if (formatRequest != null)
								ColumnBinding.StringFormat = formatRequest.ap_Format;
						}
					}
				}

				if (!string.IsNullOrWhiteSpace(PropMetaData.ap_Format))
				{
					ColumnBinding.StringFormat = PropMetaData.ap_Format;
				}
			}

			if (SetBinding && Column is DataGridBoundColumn && ((DataGridBoundColumn)Column).Binding == null)
			{
				((DataGridBoundColumn)Column).Binding = ColumnBinding;
			}

			if (SetHeader && Column.Header == null)
				Column.Header = PropMetaData.ap_Description;

			return Column;
		}

		/// <summary>
		/// Creates a EditEnabled version of a DataGridColumn
		/// </summary>
		/// <param name="PropMetaData">MetaData for the property this column represents</param>
		/// <param name="EntityType">Type of the entity this property is in</param>
		/// <param name="ColumnBinding">A binding to use for the column should be set if application/model is available</param>
		/// <param name="SetHeader">If true, sets the header of the column to the description property of the metadata for the column</param>
		/// <param name="SetBinding">If true, sets the binding of the column to the Binding provided or the default one if none is provided</param>
		/// <returns>A configured DataGridColumn</returns>
		public DataGridColumn am_CreateEditEnabledColumn(AB_IPropertyMetadata PropMetaData, Type EntityType, Binding ColumnBinding, bool SetHeader = true, bool SetBinding = true)
		{
			if (ColumnBinding == null)
			{
				ColumnBinding = new Binding(PropMetaData.ap_PropertyName) { Mode = BindingMode.OneWay };
			}

			var propertyType = PropMetaData.ap_PropertyType;
			if (PropMetaData.ap_PropertyInfo != null && PropMetaData.ap_PropertyInfo.CanWrite)
				ColumnBinding.Mode = BindingMode.TwoWay;
			else
				ColumnBinding.Mode = BindingMode.OneWay;

			var Column = new AB_DataGridBoundColumn();
			if(propertyType == typeof(bool?) || propertyType == typeof(bool))
			{
				Column.ap_ColumnVisualizationType = AB_DataColumnVisualizations.CheckBox;
			}
            else if (propertyType == typeof(DateTime?) || propertyType == typeof(DateTime))
            {
                Column.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Date;
            }
            else if (propertyType == typeof(TimeSpan) || propertyType == typeof(TimeSpan?))
            {
                Column.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Time;
            }
            else
            {
               Column.ap_ColumnVisualizationType = AB_DataColumnVisualizations.Text;
            }

            var propertyInfo = EntityType.GetProperty(PropMetaData.ap_PropertyName, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
			var attributes = propertyInfo.GetCustomAttributes(typeof(AB_TemplateColumnAttribute), false);

			bool IsNumeric = AB_BaseHelperMethods.am_IsNumericType(propertyType);
			bool RightAlignChanged = false;
			
			if (IsNumeric)
			{
				//Numeric types should be right aligned always unless the entity criteria specifically overrides it
				var InheritedResourceStyle = TryFindResource("AB_DataGridEditRightAlignCellStyle") as Style;
				Column.CellStyle = InheritedResourceStyle ?? new Style();
				RightAlignChanged = true;

                if (_UseBlankforZero)
                    ColumnBinding.Converter = new AB_NumericZeroConverter();
            }

            // Parse Attributes
            if (attributes.Length != 0)
			{
				foreach (var attribute in attributes)
				{
					var type = attribute.GetType();

					if (type == typeof(AB_RightAlign) && !RightAlignChanged)
					{
						// Only adds the right align cell style if not null
						// Null implies the base style should be used
						if (Column.CellStyle == null)
						{
							var InheritedResourceStyle = TryFindResource("AB_DataGridEditRightAlignCellStyle") as Style;
							Column.CellStyle = InheritedResourceStyle ?? new Style();
						}
					}
					else if (type == typeof(AB_CenterAlign))
					{
						if (Column.CellStyle == null)
						{
							var InheritedResourceStyle = TryFindResource("AB_DataGridEditCenterAlignCellStyle") as Style;
							Column.CellStyle = InheritedResourceStyle ?? new Style();
						}
					}
					else
					{
						var formatRequest = attribute as AB_ApplyFormatBaseAttribute;
						if (formatRequest != null)
							ColumnBinding.StringFormat = formatRequest.ap_Format;
					}
				}
			}

			if (SetBinding)
				Column.Binding = ColumnBinding;
			Column.ap_PropertyMetaData = PropMetaData;

			if (SetBinding && Column != null && Column.Binding == null)
			{
				((DataGridBoundColumn)Column).Binding = ColumnBinding;
			}

			if (SetHeader && Column.Header == null)
				Column.Header = PropMetaData.ap_Description;

			return Column;
		}

		/// <summary>
		/// Fires when the datagrid columns are reordered
		/// </summary>
		private void ap_DataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
		{
			if (ae_ColumnReordered != null)
				ae_ColumnReordered(sender, e);
		}

		//Handles dropping entities into the datagrid
		private void dataGridOnDrop(object sender, DragEventArgs dragEventArgs)
		{
			if (dragEventArgs.Data.GetDataPresent(typeof(AB_DragDropDataObject)))
			{
				var data = dragEventArgs.Data.GetData(typeof(AB_DragDropDataObject)) as AB_DragDropDataObject;

			    foreach (AB_BusinessObjectEntityBase draggedEntity in data.ap_DraggedEntities)
			    {
			        var entityMatch = ap_Items.Cast<AB_BusinessObjectEntityBase>().Any(item => item.ap_UniqueKey ==
			                                                                    draggedEntity.ap_UniqueKey);
			        if (!entityMatch)
			        {
			            var itemsSourceList = ap_ItemsSource as IList;
			            if (itemsSourceList != null)
			                itemsSourceList.Add(draggedEntity);
			            else
			                ap_Items.Add(draggedEntity);
			        }
                }
			}
		}

		/// <summary>
		/// Handles additional logic steps when the treelist has loaded from the data presenter
		/// </summary>
		private void _TreeListViewLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			if (ap_DataGridMode == AB_DataGridMode.ReadOnly)
			{
				if (!ap_OverrideDefaultDragDropBehavior)
				{
					if (_TreeListViewDragDropBehavior == null)
						_TreeListViewDragDropBehavior = new AB_ItemsControlDragDropBehavior
						{
							ap_ItemType = typeof(AB_TreeListEntity)
						};

					ap_TreeList.am_AddDefaultDragDropBehavior();
				}
			}

			//Override treeview's mouse right button down on tree view items so the treeview doesn't try to select the item
			//before the action is registered by a context menu... 
			ap_TreeList.ap_Tree.MouseRightButtonDown += ItemsControl_MouseRightButtonDown;
		}

		/// <summary>
		/// Pass through the event from TreeListDataPresenter
		/// </summary>
		private void _TreeListViewSorting(object sender, AB_TreeListViewSortingEventArgs e)
		{
			if (ae_TreeListSorting != null)
			{
				ae_TreeListSorting(sender, e);
			}
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			if (!ReferenceEquals(e.OriginalSource, this))
				return;

			//Have to set focus here so bindings on the selected item will process prior to the actual focus call
			//Delay it to ensure that selection has been set as well
			var worker = new BackgroundWorker();
			worker.DoWork += (sender, eventArgs) => System.Threading.Thread.Sleep(500);

			if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
			{
				worker.RunWorkerCompleted += (sender, args) =>
				{
					if (ap_TreeList != null && ap_TreeList.ap_Tree != null)
					{
						if (ap_TreeList.ap_Tree.SelectedItem != null)
						{
							var selectedItem =
								ap_TreeList.ap_Tree.ItemContainerGenerator.ContainerFromItem(ap_TreeList.ap_Tree.SelectedItem) as
									TreeViewItem;

							if (selectedItem != null)
								selectedItem.Focus();
						}
					}
				};
			}
			else if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			{
				worker.RunWorkerCompleted += (sender, args) => ap_DataGrid.Focus();
			}

			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Sets the DataGrid mode in its human-readable form
		/// </summary>
		private void _SetUpGridDependingOnMode()
		{
			ap_DataGrid.CanUserDeleteRows = false;
			ap_DataGrid.RowHeight = ap_DataGridRowHeight;

			switch (ap_DataGridMode)
			{
				case AB_DataGridMode.ReadOnly:
					_SetGridReadOnly();
					break;
				case AB_DataGridMode.Editable:
					if (am_IsSecurityReady())
					{
						if (am_CheckSecurityForDataGrid(ap_DataGrid.ap_CanUserEditCommand))
						{
							_SetGridEditable();
						}
						else
						{
							// If user doesn't have security to edit, set the grid back to readonly
							_DataGridMode = AB_DataGridMode.ReadOnly;
							_SetGridReadOnly();
						}
					}
					else
					{
						am_RegisterSecurityAction(() => ap_DataGridMode = AB_DataGridMode.Editable);

						// If the security host isn't ready yet, set the grid to readonly for now and register an action for later
						_DataGridMode = AB_DataGridMode.ReadOnly;
						_SetGridReadOnly();
					}
					break;
			}
		}

	    /// <summary>
		/// Sets the properties required to set the DataPresenter into Editable mode
		/// </summary>
		private void _SetGridEditable()
		{
			ap_DataGrid.SelectionChanged -= _DataContainerSelectionChanged;

			if (ap_ConsiderOnlySelectedRowsToBeSelectedItems)
			{
				ap_DataGrid.SelectionChanged += _DataContainerSelectionChanged;
			}
			else
			{
				ap_DataGrid.SelectedCellsChanged += _DataGrid_SelectedCellsChanged;
			}

			var editableGridStyle = TryFindResource("AB_DataGridEditStyle") as Style;
			am_SetDataPresentationStyle(editableGridStyle);
			
			//Bind View Changed Event for CellEditEnding, edit completed
			ap_DataGrid.CellEditEnding += _HandleMainDataGridCellEditEnding;

			ap_DataGrid.PreparingCellForEdit += _HandleMainDataGridPreparingCellForEdit;

			if (_PasteCmdBinding == null)
				_PasteCmdBinding = new CommandBinding(ApplicationCommands.Paste, _PasteCmdExecuted, _PasteCmdCanExecute);

			if (!ap_DataGrid.CommandBindings.Contains(_PasteCmdBinding))
				ap_DataGrid.CommandBindings.Add(_PasteCmdBinding);

			if (!ap_OverrideDefaultDragDropBehavior)
			{
				if (_DragDropDataGridBehavior != null)
				{
					ap_DataGrid.am_RemoveDefaultDragDropBehavior();
				}
			}
		}

		/// <summary>
		/// Sets the properties required to set the DataPresenter into ReadOnly mode
		/// </summary>
		private void _SetGridReadOnly()
		{
			ap_DataGrid.SelectedCellsChanged -= _DataGrid_SelectedCellsChanged;
			ap_DataGrid.SelectionChanged -= _DataContainerSelectionChanged;
			ap_DataGrid.SelectionChanged += _DataContainerSelectionChanged;

			var readOnlyGridStyle = TryFindResource("AB_DataGridDefaultStyle") as Style;
			am_SetDataPresentationStyle(readOnlyGridStyle);

            ap_DataGrid.CellEditEnding -= _HandleMainDataGridCellEditEnding;
			ap_DataGrid.PreparingCellForEdit -= _HandleMainDataGridPreparingCellForEdit;

			if (_PasteCmdBinding != null)
				if (ap_DataGrid.CommandBindings.Contains(_PasteCmdBinding))
					ap_DataGrid.CommandBindings.Remove(_PasteCmdBinding);

			if (!ap_OverrideDefaultDragDropBehavior)
			{
				if (_DragDropDataGridBehavior == null)
					_DragDropDataGridBehavior = new AB_ItemsControlDragDropBehavior
					{
						ap_ItemType = typeof(AB_BusinessObjectEntityBase)
					};

				ap_DataGrid.am_AddDefaultDragDropBehavior();

				if (_ListBoxDragDropBehavior == null)
					_ListBoxDragDropBehavior = new AB_ItemsControlDragDropBehavior
					{
						ap_ItemType = typeof(AB_BusinessObjectEntityBase)
					};

				ap_ListBox.am_AddDefaultDragDropBehavior();
			}
		}

		//Below is used to enable or disable the datapresenter grid
		internal bool am_CheckSecurityForDataGrid(string commandID)
		{
			var host = _GetSecurityCommandBarHost();
			var commandIDState =
				new AB_CommandState
				{
					ap_CommandID = commandID
				};

			return host.am_GetCommandVisualState(commandIDState, null);
		}

		private AB_ICommandBarHost _GetSecurityCommandBarHost()
		{
			AB_ICommandBarHost host;
			// Only check for out-of-area security if we're in a module and not a selection form
			if (ap_InitializationArgs != null
				&& ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.Module
				&& ap_InitializationArgs.ap_ModuleExplorerBase != null
				&& ap_InitializationArgs.ap_ModuleExplorerBase.ap_CommandBarHost != null)
			{
				host = ap_InitializationArgs.ap_ModuleExplorerBase.ap_CommandBarHost;
			}
			else
			{
				var browser = (AB_Browser) Application.Current.MainWindow;
				host = browser.ap_CurrentCommandBarHost;
			}
			return host;
		}

		internal bool am_IsSecurityReady()
		{
			var host = _GetSecurityCommandBarHost();
			return host.ap_IsLoaded;
		}

		internal void am_RegisterSecurityAction(Action action)
		{
			var host = _GetSecurityCommandBarHost();
			host.am_RegisterPostLoadAction(action);
		}

		/// <summary>
		/// Handles the Ctrl+V in the datagrid overriding the default functionality
		/// </summary>
		private void _PasteCmdExecuted(object target, ExecutedRoutedEventArgs e)
		{
			var TextClipboard = Clipboard.GetText();

			//A paste over multiple cells happens when the clipboard holds a tab or more than one line break
			if (TextClipboard.Contains("\t") || (TextClipboard.IndexOf(Environment.NewLine, StringComparison.Ordinal) !=
					TextClipboard.LastIndexOf(Environment.NewLine, StringComparison.Ordinal)))
			{
				List<string[]> ListOfParsedClipboardLines = null;
				try
				{
					ListOfParsedClipboardLines = AB_DataGridClipboardHelper.am_ParseClipboardData();
				}
				catch
				{
					MessageBox.Show(DescriptionResource.ErrorParsingClipboardDataMsg);
				}

				if (ListOfParsedClipboardLines == null)
					return;

				//Ordering a collection of datagridcolumns by their display index in order to mimic excel paste behaviour
				var columns =
					new ObservableCollection<DataGridColumn>(ap_DataGrid.Columns.OrderBy(c => c.DisplayIndex));

				var cellRowIndex = ap_DataGrid.Items.IndexOf(ap_DataGrid.CurrentItem);
				var lastRowIndex = ap_DataGrid.Items.Count - 1;
				var cellColumnIndex = ap_DataGrid.SelectionUnit != DataGridSelectionUnit.FullRow ? columns.IndexOf(ap_DataGrid.CurrentColumn) : 0;
				var lastColumnIndex = ap_DataGrid.Columns.Count - 1;

				bool disallowPastes = false;

				//Hold on to selected cells before paste
				var beforePasteSelectedCells = ap_DataGrid.SelectedCells.ToList();

				//Unsubscribe from the selected cells changed event
				ap_DataGrid.SelectedCellsChanged -= _DataGrid_SelectedCellsChanged;

				//Entities that are added through the paste
				var entitiesHashSet = new ObservableCollection<AB_BusinessObjectEntityBase>();

				//Determine the amount of new entities we will need to have created in a datagrid for the paste to be accurate
				int numberOfNewEntitiesNeeded = cellRowIndex + ListOfParsedClipboardLines.Count - lastRowIndex;

				if (numberOfNewEntitiesNeeded > 0)
				{
					//Only add the new rows if the add row property is true
					if (ap_DataGrid.CanUserAddRows)
					{
						var editableView = CollectionViewSource.GetDefaultView(ap_Items) as IEditableCollectionView;
						if (editableView != null)
						{
							for (var i = 0; i < numberOfNewEntitiesNeeded; i++)
							{
								editableView.AddNew();
							}
							editableView.CommitNew();
						}

						lastRowIndex = ap_DataGrid.Items.Count - 2;

						//Set selection back to what it was
						am_SetDatagridSelection(cellRowIndex, cellColumnIndex);

						//Collect the newly added entities
						if (numberOfNewEntitiesNeeded > 0)
						{
							for (var i = 0; i < numberOfNewEntitiesNeeded; i++)
							{
								var entity = ap_Items[lastRowIndex - i] as AB_BusinessObjectEntityBase;
								if (entity != null)
								{
									entitiesHashSet.Add(entity);
								}
							}
						}
					}
				}

				var rowCountIndex = Math.Min(lastRowIndex, cellRowIndex + ListOfParsedClipboardLines.Count - 1);
                ap_DataGrid.UnselectAll();
                ap_DataGrid.UnselectAllCells();
                ap_DataGrid.SelectedCells.Clear();
                
			    ap_DataGrid.CurrentItem = ap_DataGrid.Items[cellRowIndex];
                var currentCellAfterPaste = new DataGridCellInfo();

			    var displayIndex = rowCountIndex - cellRowIndex;
				//In paste, start at the bottom item index and put in the indexed cell value in.
				for (var rowCount = rowCountIndex; rowCount >= cellRowIndex && displayIndex >= 0; rowCount--, displayIndex--)
				{
					//If the datagrids selection mode is a full row, need to add the relative row to the selectedItem
					if (ap_DataGrid.SelectionUnit == DataGridSelectionUnit.FullRow)
					{
						ap_DataGrid.SelectedItem = ap_DataGrid.Items[rowCount];
					}

					//Set the column depending on the parsed clipboard string data.
					var maximumColumnIndex = Math.Min(lastColumnIndex,
						cellColumnIndex + ListOfParsedClipboardLines[displayIndex].Length - 1);

					var clipboardIndex = maximumColumnIndex - cellColumnIndex;

					for (var columnCount = maximumColumnIndex;
						columnCount >= cellColumnIndex && clipboardIndex >= 0;
						columnCount--, clipboardIndex--)
					{
						var column = ap_DataGrid.ColumnFromDisplayIndex(columnCount);
						var item = ap_Items[rowCount];

						//If the navigated to cell is editable, paste action is permitted.
					    var itemValueToPaste = column as AB_IDataGridColumn;
					    var textToPaste = itemValueToPaste != null ? _CleanDataBeforePaste(ListOfParsedClipboardLines[displayIndex][clipboardIndex], itemValueToPaste.ap_PropertyMetaData): ListOfParsedClipboardLines[displayIndex][clipboardIndex];

                        if (disallowPastes == false && item is AB_BusinessObjectEntityBase && column is AB_IDataGridColumn)
						{
							var entity = item as AB_BusinessObjectEntityBase;
							var dataColumn = column as AB_IDataGridColumn;

							if (dataColumn.ap_PropertyMetaData != null)
							{
								var currentPropertyModel = entity.am_GetPropertyModelObject(dataColumn.ap_PropertyMetaData.ap_PropertyName);

								if (currentPropertyModel.ap_IsReadOnly || !currentPropertyModel.ap_IsEnabled)
								{
									MessageBox.Show(DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxTxt,
										DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxCaption,
										MessageBoxButton.OK, MessageBoxImage.Asterisk);
									disallowPastes = true;
								}
								else
								{
									column.OnPastingCellClipboardContent(item, textToPaste);
								}
							}
						}
						else
							column.OnPastingCellClipboardContent(item, textToPaste);

						//Grid sets cell selection for selection unit cell and cellorrowheader
						if (ap_DataGrid.SelectionUnit == DataGridSelectionUnit.Cell ||
							ap_DataGrid.SelectionUnit == DataGridSelectionUnit.CellOrRowHeader)
						{
							var select = new DataGridCellInfo(ap_DataGrid.Items[rowCount],
								ap_DataGrid.ColumnFromDisplayIndex(columnCount));

							currentCellAfterPaste = select;

							//Have to add to selected cells so the focus moves to the pasted cells
							if (!ap_DataGrid.SelectedCells.Contains(select))
								ap_DataGrid.SelectedCells.Add(select);
						}
					}
				}

				//Set the current active cell selected to the last cell pasted in order to mimic excel behavior
				if (currentCellAfterPaste.IsValid)
					ap_DataGrid.CurrentCell = currentCellAfterPaste;

				//Resubscribe to the event
				ap_DataGrid.SelectedCellsChanged += _DataGrid_SelectedCellsChanged;

				_DataGrid_SelectedCellsChanged(ap_DataGrid,
					new SelectedCellsChangedEventArgs(ap_DataGrid.SelectedCells.ToList(), beforePasteSelectedCells));

			}
			else
			{
				//Perform ctrl+V only when clipboard text is string, so that the paste is skipped if the clipboard content isn't text.
				if (!string.IsNullOrEmpty(TextClipboard))
				{
					if (TextClipboard.Length > 0 && TextClipboard[TextClipboard.Length - 1] == '\n')
						TextClipboard = TextClipboard.Substring(0, TextClipboard.Length - 1);
					if (TextClipboard.Length > 0 && TextClipboard[TextClipboard.Length - 1] == '\r')
						TextClipboard = TextClipboard.Substring(0, TextClipboard.Length - 1);

					if (!string.IsNullOrEmpty(TextClipboard))
					{
						bool disallowPastes = false;

						foreach (DataGridCellInfo cell in ap_DataGrid.SelectedCells)
						{
                            if (disallowPastes == false && cell.Item is AB_BusinessObjectEntityBase &&
							    cell.Column is AB_IDataGridColumn)
							{
								var entity = cell.Item as AB_BusinessObjectEntityBase;
								var dataColumn = cell.Column as AB_IDataGridColumn;
								if (dataColumn.ap_PropertyMetaData != null)
								{
									var cleanedText = _CleanDataBeforePaste(TextClipboard, dataColumn.ap_PropertyMetaData);

								    var currentPropertyModel =
								        entity.am_GetPropertyModelObject(dataColumn.ap_PropertyMetaData.ap_PropertyName);
								    if (currentPropertyModel.ap_IsReadOnly || !currentPropertyModel.ap_IsEnabled)
								    {
								        MessageBox.Show(DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxTxt,
								            DescriptionResource.DataGridCellsAreReadOnlyWarningMsgBoxCaption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
								        disallowPastes = true;
								    }
								    else
								    {
								        cell.Column.OnPastingCellClipboardContent(cell.Item, cleanedText);
								    }
								}
							    else
									cell.Column.OnPastingCellClipboardContent(cell.Item, TextClipboard);
							}
							else
								cell.Column.OnPastingCellClipboardContent(cell.Item, TextClipboard);
						}
						e.Handled = true;
					}
				}
			}
		}

		private void _FilterCommandExecuted(object target, ExecutedRoutedEventArgs e)
		{
			ap_FilterTextBox.am_Focus();
		}

		/// <summary>
		/// Handles Ctrl+F regardless of where the focus is in the data presenter
		/// </summary>
		private void _FilterCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Sets datagrid selection to the datagrid cell indexes, needed for pasting as well as the setting the datagrid selection mode to fullrow
		/// or the item selection to set this current datagrid row item selected
		/// </summary>
		public void am_SetDatagridSelection(int cellRowIndex, int cellColumnIndex)
		{
			ap_DataGrid.UnselectAll();
			ap_DataGrid.UnselectAllCells();

			ap_DataGrid.CurrentItem = ap_DataGrid.Items[cellRowIndex];
			switch (ap_DataGrid.SelectionUnit)
			{
				case DataGridSelectionUnit.FullRow:
					ap_DataGrid.SelectedItem = ap_DataGrid.Items[cellRowIndex];
					break;

				case DataGridSelectionUnit.Cell:
				case DataGridSelectionUnit.CellOrRowHeader:
					var selection = new DataGridCellInfo(ap_DataGrid.Items[cellRowIndex], ap_DataGrid.Columns[cellColumnIndex]);
					ap_DataGrid.CurrentCell = selection;
					break;
			}
		}

		//Clean the text going to be pasted into a numeric cell
		//such as negatives being represented in parenthesis and having to take out whitespace, percent and dollar signs
		private string _CleanDataBeforePaste(string TxtToClean, AB_IPropertyMetadata PropMetaDate)
		{
		    if (PropMetaDate.ap_PropertyType == typeof(decimal?) ||
		        PropMetaDate.ap_PropertyType == typeof(decimal) ||
		        PropMetaDate.ap_PropertyType == typeof(int?) ||
		        PropMetaDate.ap_PropertyType == typeof(int) ||
		        PropMetaDate.ap_PropertyType == typeof(double?) ||
		        PropMetaDate.ap_PropertyType == typeof(double) ||
		        PropMetaDate.ap_PropertyType == typeof(long?) ||
		        PropMetaDate.ap_PropertyType == typeof(long) ||
		        PropMetaDate.ap_PropertyType == typeof(double?) ||
		        PropMetaDate.ap_PropertyType == typeof(double) ||
		        PropMetaDate.ap_PropertyType == typeof(float?) ||
		        PropMetaDate.ap_PropertyType == typeof(float))
		    {
		        if (TxtToClean == null)
		            return TxtToClean;

		        TxtToClean = TxtToClean.Replace(" ", "")
		            .Replace("%", "")
		            .Replace("$", "");

		        if (TxtToClean.Length > 0)
		        {
		            if (TxtToClean[0] == '(' && TxtToClean[TxtToClean.Length - 1] == ')')
		            {
		                TxtToClean = "-" + TxtToClean.Replace("(", "").Replace(")", "");
		            }
		        }

		        var sb = string.Empty;
		        for (var i = 0; i < TxtToClean.Length; i++)
		        {
		            if (!Char.IsWhiteSpace(TxtToClean[i]))
		                sb += TxtToClean[i];
		        }
		        return sb;
		    }
		    else
		    {
		        //Not a number. Do not do any processing on the string characters.
		        return TxtToClean;
		    }
		}

		// Handles the Can Execute event of the Datagrid
		private void _PasteCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			if (Content == ap_DataGrid && ap_DataGridMode == AB_DataGridMode.Editable && ap_DataGrid.SelectedCells != null && ap_DataGrid.SelectedCells.Count > 0)
			{
				e.CanExecute = true;
				e.Handled = true;
			}
		}

		#region Numeric Datagrid Column Editing Functions
		
		private static void _OnPreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
		{
			var cell = sender as DataGridCell;
			if (!(cell.Column is AB_DataGridBoundColumn))
				return;

			var mouseButtonEventArgs = e as MouseButtonEventArgs;
			if (cell != null && mouseButtonEventArgs != null && (
				      mouseButtonEventArgs.OriginalSource is CheckBox ||
					 (mouseButtonEventArgs.OriginalSource is ContentPresenter && ((ContentPresenter)mouseButtonEventArgs.OriginalSource).Content is CheckBox) ||
					  mouseButtonEventArgs.Source is CheckBox) &&
					  !cell.IsEditing &&
					  !cell.IsReadOnly)
			{
				var checkBox = FindFirstControlInChildren(cell, "CheckBox") as CheckBox;
				if (checkBox != null && checkBox.IsEnabled)
				{
					var binding =
						checkBox.GetBindingExpression(ToggleButton.IsCheckedProperty);
					var obj = checkBox.DataContext;

					checkBox.Focus();
					if (checkBox.IsChecked != null)
						checkBox.IsChecked = !checkBox.IsChecked;
					else
						checkBox.IsChecked = false;

					if (binding != null)
						binding.UpdateSource();

					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Finds the first instance of a type of control in an objects children
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="controlType"></param>
		/// <returns></returns>
		private static DependencyObject FindFirstControlInChildren(DependencyObject obj, string controlType)
		{
			if (obj == null)
				return null;

			var queryResults = FindInVisualTreeDown(obj, controlType);

			if (queryResults.Count() == 0)
				return null;

			return queryResults.First();
		}

        /// <summary>
        /// Finds in visual tree down
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static IEnumerable<DependencyObject> FindInVisualTreeDown(DependencyObject obj, string type)
		{
			if (obj != null)
			{
				if (obj.GetType().ToString().EndsWith(type))
				{
					yield return obj;
				}

				for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
				{
					foreach (var child in FindInVisualTreeDown(VisualTreeHelper.GetChild(obj, i), type))
					{
						if (child != null)
						{
							yield return child;
						}
					}
				}
			}
		}

	    #endregion

		/// <summary>
		/// Handler for the edit ending event of the data grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _HandleMainDataGridCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
		{
			ap_IsDataGridCellInEditMode = false;
			AB_SystemController.ap_IsDataGridInEditMode = false;

			// Commit the row changes only if editing is committed and we have not already recursed
			if (!_IsManualEditCommit && e != null && e.EditAction == DataGridEditAction.Commit)
			{
				// Recursion prevention switch
				_IsManualEditCommit = true;
				var dataGrid = (DataGrid)sender;

				try
				{
					// Commit a 'row' in edit mode
					// This will ensure that changes made in one cell are fed to the nested datagrid 
					// and committed the first time the user loads a record in editing mode 
					dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
				}
				catch
				{
					if (Debugger.IsAttached)
						Debugger.Break();
				}

				_IsManualEditCommit = false;
			}
		}

		private void _HandleMainDataGridPreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
		{
			ap_IsDataGridCellInEditMode = true;
			AB_SystemController.ap_IsDataGridInEditMode = true;
		}

		#region Handle Selection of Items
		/// <summary>
		/// Handles selection events from the data presenter
		/// </summary>
		private void _DataContainerSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			_SignalSelectionChanged(sender, e);
		}

		/// <summary>
		/// Handles selected cells changed event on the datagrid to fire the selection changed event on the datapresenter
		/// </summary>
		private void _DataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
		{
			IList addedItems = new List<object>();
			IList removedItems = new List<object>();

			if (e.AddedCells != null)
			{
				addedItems = _GetUniqueItemsFromDataGridCells(e.AddedCells);
			}

			if (e.RemovedCells != null)
			{
				removedItems = _GetUniqueItemsFromDataGridCells(e.RemovedCells);
			}

			_SignalSelectionChanged(sender, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removedItems, addedItems));
		}

		/// <summary>
		/// Gets unique items from a list of datagridcells in order to validate if any rows were removed or added
		/// </summary>
		/// <param name="Cells"></param>
		/// <param name="ListTypeToReturn"></param>
		/// <returns></returns>
		private IList _GetUniqueItemsFromDataGridCells(IList<DataGridCellInfo> Cells, Type ListTypeToReturn = null)
		{
			if (ListTypeToReturn == null)
				ListTypeToReturn = typeof(List<object>);

			var Items = Activator.CreateInstance(ListTypeToReturn) as IList;

			HashSet<object> addedItemsHashSet = new HashSet<object>();
			foreach (var cell in Cells)
			{
				if (!addedItemsHashSet.Contains(cell.Item))
				{
					addedItemsHashSet.Add(cell.Item);
					Items.Add(cell.Item);
				}
			}

			return Items;
		}

		/// <summary>
		/// Fires the selection changed event on the datapresenter
		/// </summary>
		private void _SignalSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (ae_SelectionChanged != null)
			{
				ae_SelectionChanged(sender, e);
			}
		}

		/// <summary>
		/// Preview mouse down on datapresenter in order to determine how to watch for selections
		/// </summary>
		private void _DataContainerPreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			ap_SelectionChangedByMouse = true;
		}

		/// <summary>
		/// Preview keydown of the datapresenter in order to fire the previewkeydown event and to determine if we are in datagrid mode to fire delete pressed event
		/// </summary>
		private void _DataContainerPreviewKeyDown(object sender, KeyEventArgs e)
		{
			ap_SelectionChangedByMouse = false;

			if(ae_PreviewKeyDown != null)
			{
				ae_PreviewKeyDown(sender, e);
			}

			if(e.Key == Key.Delete && !e.Handled && ap_DataGridMode == AB_DataGridMode.Editable && ap_DataGrid != null && this.Content.Equals(ap_DataGrid) && !ap_IsDataGridCellInEditMode)
			{
				if(ap_DataGrid.SelectedCells.Count > 1)
				{
					string warningMessage = String.Format(DescriptionResource.ConfirmMultipleCellDeleteMessage, ap_DataGrid.SelectedCells.Count.ToString());
					var deleteFileResult = MessageBox.Show(warningMessage, DescriptionResource.ConfirmMultipleCellDeleteCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);

					if (deleteFileResult == MessageBoxResult.No)
						return;
				}

				foreach(DataGridCellInfo cell in ap_DataGrid.SelectedCells)
				{
					if (cell.Column is AB_IDataGridColumn)
						((AB_IDataGridColumn)cell.Column).am_OnDeletePressed(cell.Item);
				}
			}
		}

		/// <summary>
		/// Mouse doubleclick of the datapresenter in order to fire mousedoubleclick event
		/// </summary>
		private void _DataContainerMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (ae_MouseDoubleClick != null)
			{
				ae_MouseDoubleClick(sender, e);
			}
		}

        /// <summary>
        /// Context menu opening of the datapresenter in order to set selected item to right clicked item, then fire contextmenuopening event 
        /// </summary>
        private void _DataContainerContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			//If the right clicked item does not currently exist in the list of selected items, set the selection to be the right clicked
			//item before showing the context menu.
			if (_possibleRightClickEntity != null && !ap_SelectedItems.Contains(_possibleRightClickEntity))
			{
				ap_SelectedItem = _possibleRightClickEntity;
			}

			if (ae_ContextMenuOpening != null)
			{
				ae_ContextMenuOpening(sender, e);
			}
		}

		/// <summary>
		/// Caches the right clicked item in order to perform context menu tasks for the right clicked item that may not be currently selected
		/// </summary>
		private object _possibleRightClickEntity;

		private void ItemsControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			_possibleRightClickEntity = null;

			//Find the item under the mouse (if any) as we need to know what is under it when you right click.
			DependencyObject originalSource = (DependencyObject)e.OriginalSource;
			switch (ap_CurrentDataContainer)
			{
				case AB_DataContainers.DataGrid:
					//Get the datagridcell from the mouse position, like it was clicked.
					while (originalSource != null && !(originalSource is DataGridCell))
					{
						originalSource = LogicalTreeHelper.GetParent(originalSource);
					}

					if (originalSource == null)
						return;

					var cell = originalSource as DataGridCell;

					//Once we have the datagridcell, focusing on that cell won't cause its editing properties to kick in
					//which would throw a context menu informing the user that they are trying to edit a readonly cell.
					cell.Focus();

					//Get the item from datagrid row of the clicked cell.
					while (originalSource != null && !(originalSource is DataGridRow))
					{
						originalSource = VisualTreeHelper.GetParent(originalSource);
					}

					if (originalSource == null)
						return;

					var row = originalSource as DataGridRow;
					_possibleRightClickEntity = row.DataContext;
					break;

				case AB_DataContainers.TreeList:
					while (originalSource != null && !(originalSource is TreeListViewItem))
					{
						originalSource = VisualTreeHelper.GetParent(originalSource);
					}

					if (originalSource == null)
						return;

					var treeListViewItem = originalSource as TreeListViewItem;
					treeListViewItem.IsSelected = true;
					_possibleRightClickEntity = treeListViewItem.DataContext;
					break;
			}
		}

		#endregion

		#region Handle Sorting of Items

		/// <summary>
		/// Sets the sort direction on the headers for the AB_DataPresenter
		/// </summary>
		private ListSortDirection? _SetSortDirection(ListSortDirection? Direction)
		{
			if (Direction.HasValue && Direction.Value == ListSortDirection.Ascending)
			{
				return ListSortDirection.Descending;
			}
			else
			{
				return ListSortDirection.Ascending;
			}
		}

        /// <summary>
        /// Handles the data grid sorting.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridSortingEventArgs"/> instance containing the event data.</param>
        private void _DataGridSorting(object sender, DataGridSortingEventArgs e)
		{
			if (ae_Sorting != null)
				ae_Sorting(sender, e);
		}

        /// <summary>
        /// Sorts the headers.
        /// </summary>
        /// <param name="View">The view.</param>
        public void am_SortHeaders(AB_ModuleExplorerViewEntity View)
		{
			try
			{
				foreach (var item in ap_DataGrid.Columns)
				{
					var column = View.ViewColumns.Where(c => c.ViewField == item.SortMemberPath).FirstOrDefault();
					if (column != null)
					{
						if (column.SortDirection == "ASCENDING")
						{
							item.SortDirection = ListSortDirection.Ascending;
						}
						else
						{
							item.SortDirection = ListSortDirection.Descending;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion

	    public ItemsControl ap_CurrentItemsControl
	    {
	        get
	        {
	            if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
	                return ap_DataGrid;
	            else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
	                return ap_ListBox;
	            else if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
	                return ap_TreeList.ap_Tree;
	            else
	                return null;
	        }
	    }

	    public IEnumerable ap_ItemsSource
	    {
	        get { return (IEnumerable) GetValue(ap_ItemsSourceProperty); }
	        set { SetValue(ap_ItemsSourceProperty, value); }
	    }

        public static readonly DependencyProperty ap_ItemsSourceProperty =
            DependencyProperty.Register("ap_ItemsSource", typeof(IEnumerable), typeof(AB_DataPresenter), new UIPropertyMetadata(null, ap_ItemsSource_PropertyChanged));

	    private static void ap_ItemsSource_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
	    {
	        var dp = sender as AB_DataPresenter;
	        if (dp == null)
	            return;

	        // Reset the datagrid if it was in add or edit mode with the add or edit not committed.
			// This needs to happen BEFORE any item source manipulations are done.
	        if (dp.ap_DataGrid.ItemsSource is IEditableCollectionView)
	        {
		        var editableView = dp.ap_DataGrid.ItemsSource as IEditableCollectionView;

		        if (editableView.IsAddingNew)
			        editableView.CancelNew();

		        if (editableView.IsEditingItem)
			        editableView.CancelEdit();
	        }
	        else
	        {
		        dp.ap_DataGrid.CancelEdit();
	        }

		    dp.ap_DataGrid.ItemsSource = dp.ap_ItemsSource;

		    dp.ap_ListBox.ItemsSource = dp.ap_ItemsSource;

	        if (dp.ap_ItemsSource != null)
		    {
				dp.ItemsSource_CollectionChanged();
	        }
	        else
	        {
		        dp.ap_TreeList.ap_ItemsSource = null;
	        }

			//Reapply the current filter to the new items source
	        if (dp.ap_ItemsSource != null && dp.ap_FilterTextBox != null)
	        {
				dp._IsFirstFilterPass = true;

				if (!string.IsNullOrWhiteSpace(dp.ap_FilterTextBox.Text)) 
					dp.am_FilterItems(dp.ap_FilterTextBox.Text);
	        }
	    }

		/// <summary>
		/// Pushes the items source into the tree list using the first level transform or the registered transform.
		/// </summary>
		public void ItemsSource_CollectionChanged()
		{
			try
			{
				var firstLevelSetting = ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == 0);

				if (firstLevelSetting != null && firstLevelSetting.ap_DataTransform != null)
					ap_TreeList.ap_ItemsSource = AB_NORSAVANExtensionMethods.am_ToObservable<AB_TreeListEntity>(firstLevelSetting.ap_DataTransform(ap_ItemsSource));
				else if(_TreeListDataTransform != null)
					ap_TreeList.ap_ItemsSource = AB_NORSAVANExtensionMethods.am_ToObservable<AB_TreeListEntity>(_TreeListDataTransform(ap_ItemsSource));

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Regardless of where the ap_ItemsSource was set, we are registering a transform the three main controls will need
		/// to push the data into a tree listview
		/// </summary>
		/// <param name="method">Operation needed to transform your business entities to tree list entities</param>
		[Obsolete]
		public void am_RegisterTreeListDataTransform(AB_TreeListView.ad_TreeListDataTransform method)
		{
			_TreeListDataTransform = method;

			//if the data has been pushed to the presenter before making this call, reinvoke it
			if (ap_ItemsSource != null)
				ap_TreeList.ap_ItemsSource = AB_NORSAVANExtensionMethods.am_ToObservable<AB_TreeListEntity>(_TreeListDataTransform(ap_ItemsSource));
		}

		/// <summary>
		/// Method that transforms business entities to tree list entities.
		/// </summary>
		[Obsolete]
		private AB_TreeListView.ad_TreeListDataTransform _TreeListDataTransform;

		/// <summary>
		/// A neutral collection for all data presentations that exposes the underlying item collection of the datagrid in presenter.
		/// </summary>
		public IList ap_Items
		{
			get { return ap_DataGrid.Items; }
		}

		/// <summary>
		/// The columns of the datagrid available for filtering
		/// </summary>
		public ObservableCollection<AB_DataContainerColumnEntity> ap_FilterColumns
		{
			get { return ap_DataGrid.am_GetColumns(); }
		}

		/// <summary>
		/// The columns of the datagrid
		/// </summary>
		public ObservableCollection<DataGridColumn> ap_Columns
		{
			get { return ap_DataGrid.Columns; }
		}

	    /// <summary>
	    /// Enumerates the datacontainer type(s) used in this control
	    /// </summary>
	    public AB_DataContainers ap_CurrentDataContainer { get; set; }

		/// <summary>
		/// Indicates and allows setting of whether the data presenter can create and destroy rows on user request
		/// </summary>
		private bool _AddRemoveDataPresenter = false;

	    public bool ap_AddRemoveDataPresenter
	    {
	        get
	        {
	            return _AddRemoveDataPresenter;
	        }
	        set
	        {
	            _AddRemoveDataPresenter = value;

                if (_AddRemoveDataPresenter)
		        {
					// Allows us to more easily define custom drag and drop behavior in the module's business process class
					if (!ap_OverrideDefaultDragDropBehavior)
					{
						ap_DataGrid.Drop += dataGridOnDrop;
						ap_DataGrid.am_RemoveDefaultDragDropBehavior();
					}

			        ap_DataGrid.AllowDrop = true;

					// Hides the data filter row
					try
					{
						var layoutGrid = (Grid)Template.FindName("LayoutRoot", this);
						layoutGrid.RowDefinitions[0].Height = new GridLength(0);
					}
						// This should never happen, unless the XAML changes
					catch (Exception)
					{
					}

				}
	        }
	    }

		public int ap_SelectedIndex
        {
            get
            {
                if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
                {
                    _SelectedIndex = ap_DataGrid.SelectedIndex;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
                {
                    _SelectedIndex = ap_ListBox.SelectedIndex;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
                {
                }

                return _SelectedIndex;
            }
            set
            {
                _SelectedIndex = value;

                if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
                {
                    ap_DataGrid.SelectedIndex = _SelectedIndex;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
                {
                    ap_ListBox.SelectedIndex = _SelectedIndex;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
                {
                    if (_SelectedIndex == -1)
                    {
                        foreach (AB_TreeListEntity item in ap_TreeList.ap_Tree.Items)
                        {
                            var treeItem = ap_TreeList.ap_Tree.ItemContainerGenerator.ContainerFromItem(item) as TreeListViewItem;
                            if (treeItem != null)
                                treeItem.IsSelected = false;
                        }
                    }
                    else
                    {
                        var treeItem = ap_TreeList.ap_Tree.ItemContainerGenerator.ContainerFromIndex(_SelectedIndex) as TreeListViewItem;
                        if (treeItem != null)
                            treeItem.IsSelected = true;
                    }
                }
            }
        }

        public IList ap_SelectedItems
        {
            get
            {
                if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			    {
				    if ((ap_DataGridMode == AB_DataGridMode.ReadOnly || ap_ConsiderOnlySelectedRowsToBeSelectedItems))
					    _SelectedItems = ap_DataGrid.SelectedItems;
				    else if(ap_DataGridMode == AB_DataGridMode.Editable)
				    {
					    if(ap_DataGrid.SelectedItems != null && ap_DataGrid.SelectedItems.Count > 0) return ap_DataGrid.SelectedItems;
					    if (ap_DataGrid.SelectedCells != null && ap_DataGrid.SelectedCells.Count > 0)
					    {
							_SelectedItems = _GetUniqueItemsFromDataGridCells(ap_DataGrid.SelectedCells);
						}
						else
						    _SelectedItems = ap_DataGrid.SelectedItems;
				    }
			    }
                else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
			    {
				    _SelectedItems = ap_ListBox.SelectedItems;
			    }
			    else if(ap_CurrentDataContainer == AB_DataContainers.TreeList)
			    {
			        _SelectedItems = new List<object>{ap_TreeList.ap_SelectedItem};

			    }
                return _SelectedItems;
            }
        }

		public bool ap_ConsiderOnlySelectedRowsToBeSelectedItems { get; set; }

		public object ap_SelectedItem
        {
            get
            {
                if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			    {
					if ((ap_DataGridMode == AB_DataGridMode.ReadOnly || ap_DataGrid.SelectedItem != null) || ap_ConsiderOnlySelectedRowsToBeSelectedItems)
				    {
					    if(ap_DataGrid.SelectionMode == DataGridSelectionMode.Extended && ap_DataGrid.SelectedItems != null && ap_DataGrid.SelectedItems.Count > 1)
					    {
							//With multiple selected rows, the last one selected is taken as the selected item
							_SelectedItem = ap_DataGrid.SelectedItems[ap_DataGrid.SelectedItems.Count - 1];
					    }
					    else
						    _SelectedItem = ap_DataGrid.SelectedItem;
					}
					else if(ap_DataGridMode == AB_DataGridMode.Editable && ap_DataGrid.SelectedCells != null && ap_DataGrid.SelectedCells.Count > 0)
				    {
					    _SelectedItem = ap_DataGrid.SelectedCells[ap_DataGrid.SelectedCells.Count - 1].Item;
				    }
			    }
                else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
                {
                    _SelectedItem = ap_ListBox.SelectedItem;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
                {
                    _SelectedItem = ap_TreeList.ap_SelectedItem;
                }

                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;

                if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
                {
                    ap_DataGrid.SelectedItem = _SelectedItem;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
                {
                    ap_ListBox.SelectedItem = _SelectedItem;
                }
                else if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
                {
                    ap_TreeList.ap_SelectedItem = _SelectedItem;
                }
            }
        }

		private int _SelectedIndex = -1;

		/// <summary>
		/// IList Property representing the selected items.
		/// </summary>
		private IList _SelectedItems;

		/// <summary>
		/// Object Property representing the selected item.
		/// </summary>
		private object _SelectedItem;

		public Type ap_ExcelExporterType
		{
			get { return _ExcelExporterType; }
			set { _ExcelExporterType = value; }
		}
		private Type _ExcelExporterType = typeof(AB_ExcelExporter);

		/// <summary>
		/// Selection Mode can get microsoft Selection mode and set it to appropriate datacontainer mode
		/// </summary>
		public SelectionMode ap_SelectionMode
        {
            get { return _SelectionMode; }
            set
            {
                _SelectionMode = value;

                ap_ListBox.SelectionMode = _SelectionMode;
                
                if(_SelectionMode == SelectionMode.Single)
                {
                    ap_DataGrid.SelectionMode = DataGridSelectionMode.Single;
                }
                else if(_SelectionMode == SelectionMode.Extended || _SelectionMode == SelectionMode.Multiple)
                {
                    ap_DataGrid.SelectionMode = DataGridSelectionMode.Extended;
                }
            }
        }

        private SelectionMode _SelectionMode;

		// Attribute to hold the DataPresenter filtering mechanism
		private AB_DataPresenterFilter _DataPresenterFilter;

	    /// <summary>
		/// ap_ToolBarTray
		/// </summary>
		public static readonly DependencyProperty ap_ToolBarTrayProperty = DependencyProperty.Register("ap_ToolBarTray", typeof(AB_ToolBarTray), typeof(AB_DataPresenter), new PropertyMetadata(null));

		public AB_ToolBarTray ap_ToolBarTray
		{
			get { return (AB_ToolBarTray)GetValue(ap_ToolBarTrayProperty); }
			set { SetValue(ap_ToolBarTrayProperty, value); }
		}

		public ad_FilterColumnSelector ap_FilterColumnSelector;
		public ad_ExcelColumnSelector ap_ExcelColumnSelector;

		private bool _IsFirstFilterPass = true;

        public bool ap_ExcelExportAppendTimestampToFileName = true;

		/// <summary>
		/// General disposable pattern
		/// </summary>
		private bool _Disposed = false;

		/// <summary>
		/// Gets or sets the drag and drop behaviors of the data containers
		/// </summary>
		private AB_ItemsControlDragDropBehavior _DragDropDataGridBehavior;
		private AB_ItemsControlDragDropBehavior _ListBoxDragDropBehavior;
		private AB_ItemsControlDragDropBehavior _TreeListViewDragDropBehavior;

		static AB_DataPresenter()
		{
			EventManager.RegisterClassHandler(typeof(DataGridCell), PreviewMouseLeftButtonDownEvent, new RoutedEventHandler(_OnPreviewMouseLeftButtonDown));
		}

		/// <summary>
		/// Main constructor
		/// </summary>
		public AB_DataPresenter()
		{
			_DoConstructorIndependentInit();
		}

		/// <summary>
		/// Initialization shared by the constructors
		/// </summary>
		private void _DoConstructorIndependentInit()
		{
			//If the inheriting modules provide a new datapresenter style under this key, it replaces the default style
			SetResourceReference(StyleProperty,
					   "AB_DataPresenterDefaultStyle");

			ap_CurrentDataContainer = AB_DataContainers.DataGrid;

			AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

			ap_ToolBarTray = new AB_ToolBarTray();

			//Create the inner datagrid which is loaded also according to the base style.
			ap_DataGrid = new AB_DataGrid(this);
			ap_DataGrid.Columns.CollectionChanged += Columns_CollectionChanged;

			ap_ListBox = new AB_ListBox();
			ap_TreeList = new AB_TreeListView();

			this.Content = ap_DataGrid;

			ap_FilterTextBox = new AB_SearchTextBox();
            ap_FilterTextBox.IsEnabled = true;
		    ap_FilterTextBox.MaxLength = 50;
	        var b = new Binding(ap_FilterTextBoxPlaceholderTextProperty.Name) { Source = this, Mode = BindingMode.OneWay };
            ap_FilterTextBox.SetBinding(AB_SearchTextBox.LabelTextProperty, b);

			//SearchTextBox.Search Routed Event 
			ap_FilterTextBox.Search += ap_FilterTextBox_Search;
			//SearchTextBox.Clear Routed Event
			ap_FilterTextBox.ae_Clear += ap_FilterTextBox_ae_Clear;
			
            ap_FilterTextBoxPlaceholderText = DescriptionResource.FilterResults + string.Format(" ({0})", "Ctrl+F");

			//Create the filtering mechanism
			_DataPresenterFilter = new AB_DataPresenterFilter();
			_DataPresenterFilter.ae_FilterResultsAsyncCompleted += filter_ae_FilterResultsAsyncCompleted;

			ap_FilterSettingsControl = new AB_FilterSettingsControl();
			var b2 = new Binding("ap_FilterColumns") { Source = this, Mode = BindingMode.OneWay };
			ap_FilterSettingsControl.SetBinding(AB_FilterSettingsControl.ap_ColumnsProperty, b2);

			ap_FilterSettingsControl.ae_FilterRecords += ap_FilterSettingsControl_ae_FilterRecords;

			//Global excel export configuration
			var showExcelExportConfigValue = AB_DataPropertyController.am_GetConfigurationValue("Module.ShowExcelExport");

			if (!string.IsNullOrEmpty(showExcelExportConfigValue))
			{
				bool config;
				if (!Boolean.TryParse(showExcelExportConfigValue, out config))
					config = false;

				//If the configuration value for the module is set to false, hide the control
				ap_ShowExcelExport = config ? Visibility.Visible : Visibility.Collapsed;
			}
			
			//Initialize ExcelExportFilename to the module name
			if (ap_InitializationArgs != null && ap_InitializationArgs.ap_ModuleEntity != null)
			{
			    ap_ExcelExportFileName = ap_InitializationArgs.ap_ModuleEntity.ModuleName.am_StripInvalidFileNameCharsAndSpaces();
			}

			if (_FilterCommandBinding == null)
				_FilterCommandBinding = new CommandBinding(ApplicationCommands.Find, _FilterCommandExecuted, _FilterCommandCanExecute);

			if (!CommandBindings.Contains(_FilterCommandBinding))
				CommandBindings.Add(_FilterCommandBinding);

			_AttachEvents();

			_SetUpGridDependingOnMode();

			// required as there is a bug in wpf where ApplyTemplate doesn't get automatically
			// called if VisualChildrenCount == 0.
			if (this.VisualChildrenCount == 0)
				this.ApplyTemplate();
		}

		private void Columns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			am_FirePropertyChanged("ap_FilterColumns");
			am_FirePropertyChanged("ap_Columns");
		}

		private void ap_FilterSettingsControl_ae_FilterRecords(object sender, EventArgs e)
		{
			am_FilterItems(ap_FilterTextBox.Text);
		}

		protected AB_VisualComponentInitializationArgs ap_InitializationArgs
		{
			get;
			set;
		}

        protected Type ap_DetailType
		{
			get; 
			set;
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_DataPresenter" /> class.
        /// </summary>
        /// <param name="InitArgs">The initialize arguments.</param>
        /// <param name="DetailType">Type of the detail.</param>
        public AB_DataPresenter(AB_VisualComponentInitializationArgs InitArgs, Type DetailType)
		{
            ap_OverrideDefaultDragDropBehavior = InitArgs.ap_OverrideDefaultDragDropBehavior;
            ap_InitializationArgs = InitArgs;
		    ap_DetailType = DetailType;
		    _DoConstructorIndependentInit();

            AB_DragDropAttachedProperties.Setap_DetailType(ap_DataGrid, ap_DetailType);
            AB_DragDropAttachedProperties.Setap_ModuleEntity(ap_DataGrid, ap_InitializationArgs.ap_ModuleEntity);

            AB_DragDropAttachedProperties.Setap_DetailType(ap_ListBox, ap_DetailType);
            AB_DragDropAttachedProperties.Setap_ModuleEntity(ap_ListBox, ap_InitializationArgs.ap_ModuleEntity);
        }

        /// <summary>
        /// Called when [apply template].
        /// </summary>
        public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			ap_ButtonExportToExcel = (Button)Template.FindName("PART_ButtonExcel", this);

			if (ap_ButtonExportToExcel != null)
				ap_ButtonExportToExcel.Click += ap_ButtonExportToExcel_Click;
		}

		#region Event Handlers
		/// <summary>
		/// Event Handler to filter the list when a search occurs
		/// </summary>
		private void ap_FilterTextBox_Search(object sender, RoutedEventArgs e)
		{
			if (ae_FilterStarted != null)
				ae_FilterStarted(this, new EventArgs());
			am_FilterItems(ap_FilterTextBox.Text);
		}

		/// <summary>
		/// Event Handler to clear the list when the clear button on the filter is clicked
		/// </summary>
		private void ap_FilterTextBox_ae_Clear(object sender, RoutedEventArgs e)
		{
			if (ae_FilterCleared != null)
				ae_FilterCleared(this, new EventArgs());

			am_FilterItems("");
		}

		/// <summary>
		/// Event Handler for export to excel button
		/// </summary>
		private void ap_ButtonExportToExcel_Click(object sender, RoutedEventArgs e)
		{
			am_SendToExcelDoc();
		}
		#endregion

		/// <summary>
		/// Internal Original Items
		/// </summary>
		public IList ap_OriginalItems { get; private set; }

		/// <summary>
		/// Stores a string of the last filter properly saved using am_SaveFilter
		/// </summary>
		private string _SavedFilterString { get; set; }

		/// <summary>
		/// Indicates if the Filter of the entities shown in the data presenter has been saved.
		/// </summary>
		public bool ap_FilterSaved { get; private set; }

		/// <summary>
		/// Holds the filter displayed in the data presenter before it is cleared
		/// </summary>
		public void am_SaveFilter()
		{
			_SavedFilterString = ap_FilterTextBox.Text;
			ap_FilterSaved = true;

			am_FilterClear();
		}

		/// <summary>
		/// Restores the filter text that was saved using am_SaveFilter
		/// </summary>
		public void am_RetrieveFilter()
		{
			ap_FilterTextBox.Text = _SavedFilterString;
			ap_FilterSaved = false;
			_SavedFilterString = string.Empty;
		}

        /// <summary>
        /// Clears the filter and restores the original items
        /// </summary>
        /// <param name="ignoreFilterTextBoxSearchEvent"></param>
        public void am_FilterClear(bool ignoreFilterTextBoxSearchEvent = false)
	    {
		    if (ap_FilterTextBox != null)
		    {
				ap_DataGrid.ClearFilter();

				ap_FilterTextBox.Text = "";

			    //Reset the next pass to the original collection
				if (!_IsFirstFilterPass)
				{
					if (ap_ItemsSource != null)
					{
						var backupCollection =
							(IList)
								Activator.CreateInstance((Type)ap_OriginalItems.GetType());
						foreach (var originalCollectionItem in ap_OriginalItems)
							backupCollection.Add(originalCollectionItem);

						ap_ItemsSource = backupCollection;
					}

					_IsFirstFilterPass = true;
				}
			}

			if (ae_FilterCleared != null)
				ae_FilterCleared(this, new EventArgs());
		}

		/// <summary>
		/// Filters the items by the given text
		/// </summary>
		/// <param name="s"></param>
		public void am_FilterItems(string s)
		{
			//Don't filter if the itemssource has not yet been bound.
			if (ap_ItemsSource == null)
			{
				if (ae_FilterCompleted != null)
					ae_FilterCompleted(this, new FilterCompleteEventArgs(0, 0, false));
				return;
			}

            if (_IsFirstFilterPass)
		    {
				if (String.IsNullOrEmpty(s))
					return;

				_IsFirstFilterPass = false;

				//Get a new list of items so the original list isnt cleared
				ap_OriginalItems =
					(IList)Activator.CreateInstance(ap_ItemsSource.GetType());
				foreach (var item in ap_ItemsSource)
					ap_OriginalItems.Add(item);
			}

            var itemsSourceList = (IList) ap_ItemsSource;
            itemsSourceList.Clear();
            ap_SelectedIndex = -1;

			var dictColumnProps = ap_FilterColumnSelector != null ? ap_FilterColumnSelector(ap_DataGrid, true) : am_BuildColumnDictionary(ap_DataGrid, true);

			_DataPresenterFilter.am_FilterResultsAsync(
				new AB_FilterInputArgs
				{
					Items = ap_OriginalItems,
					Columns = dictColumnProps,
					FilterText = s
				});
		}

		void filter_ae_FilterResultsAsyncCompleted(AB_FilterReturnArgs retArgs)
		{
			ap_PopulatingItemsSourceBasedOnFilter = true;

			var itemsSourceList = (IList)ap_ItemsSource;

			var count = retArgs.Items.Count;

			//Update the data presentation with the filter properties
			ap_IsFiltered = retArgs.IsFiltered;
			ap_FilterTokens = retArgs.FilterTokens;
			ap_FilteredEntityPropertyNames = retArgs.MatchedEntityProperties;

			//Behaviors attached directly to the datagrid need the filter properties as well
			ap_DataGrid.ap_IsFiltered = retArgs.IsFiltered;
			ap_DataGrid.ap_FilterTokens = retArgs.FilterTokens;
			ap_DataGrid.ap_FilteredEntityPropertyNames = retArgs.MatchedEntityProperties;


			foreach (var item in retArgs.Items)
				itemsSourceList.Add(item);

			if (count > 0)
				ap_SelectedIndex = 0;

			ap_PopulatingItemsSourceBasedOnFilter = false;

			//If its a treelist, the itemssource update will not have been handled so we want to force an update
			ItemsSource_CollectionChanged();

			if (ae_FilterCompleted != null)
				ae_FilterCompleted(this, new FilterCompleteEventArgs(ap_OriginalItems.Count, count, retArgs.IsFiltered));
		}

		/// <summary>
		/// Scrolls the datacontainer to the item provided, but will not select it.
		/// </summary>
		/// <param name="o"></param>
		public void am_ScrollIntoView(object o)
		{
			if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			{
				ap_DataGrid.ScrollIntoView(o);
			}
			else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
			{
				ap_ListBox.ScrollIntoView(o);
			}
		}

		public void am_ScrollIntoView(object o, DataGridColumn column)
		{
			if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			{
				ap_DataGrid.ScrollIntoView(o, column);
			}
		}

		/// <summary>
		/// Scrolls view to the top of page, and brings passed in item to view
		/// </summary>
		/// <param name="o"></param>
		public void am_ScrollToTopOfView(object o)
		{
			if (ap_Items.Count > 0)
				am_ScrollIntoView(ap_Items[ap_Items.Count - 1]);
			am_ScrollIntoView(o);
		}

		public void am_SelectAll()
		{
			if (ap_CurrentDataContainer == AB_DataContainers.DataGrid)
			{
				ap_DataGrid.SelectAll();
			}
			else if (ap_CurrentDataContainer == AB_DataContainers.ListBox)
			{
				ap_ListBox.SelectAll();
			}
		}

		/// <summary>
		/// Applies the style and switches to the data container the style targets
		/// </summary>
		public void am_SetDataPresentationStyle(Style s)
		{
			if (s == null)
				return;

			if (s.TargetType == typeof(DataGrid))
			{
				_SwitchDataContainer(AB_DataContainers.DataGrid);
				ap_DataGrid.Style = s;
			}
			else if (s.TargetType == typeof(ListBox))
			{
				_SwitchDataContainer(AB_DataContainers.ListBox);
				ap_ListBox.Style = s;
			}
			else if (s.TargetType == typeof(AB_TreeListView))
			{
				_SwitchDataContainer(AB_DataContainers.TreeList);
				ap_TreeList.Style = s;
			}
		}

		/// <summary>
		/// Switches the content to the given data container
		/// </summary>
		/// <param name="container"></param>
		private void _SwitchDataContainer(AB_DataContainers container)
		{
			if (container != ap_CurrentDataContainer)
			{
				ap_CurrentDataContainer = container;

				switch (container)
				{
					case AB_DataContainers.DataGrid:
						Content = ap_DataGrid;
						break;
					case AB_DataContainers.ListBox:
						Content = ap_ListBox;
						break;
					case AB_DataContainers.TreeList:
						Content = ap_TreeList;
						break;
				}
			}
		}

        public string ap_ExcelExportFileName { get; set; }
        public string ap_ExcelExportLocation { get; set; }

        /// <summary>
        /// Exports the current items to excel in the background
        /// </summary>
        public void am_SendToExcelDoc()
		{
			ap_ButtonExportToExcelIsEnabled = false;

			var worker = new BackgroundWorker();
			worker.DoWork += _BackgroundWorkerExcelExport_DoWork;
			worker.RunWorkerCompleted += _BackgroundWorkerExcelExport_RunWorkerCompleted;

			var currentItemsSource = ap_Items.Cast<object>().ToList();

			//Build the columns
            var columns = ap_ExcelColumnSelector != null ? ap_ExcelColumnSelector(ap_DataGrid) : am_BuildColumnDictionary(ap_DataGrid);

			var arguments = new object[] {currentItemsSource, columns};

			worker.RunWorkerAsync(arguments);

			if (ae_ExportStarted != null)
				ae_ExportStarted(this, new EventArgs());
		}

		/// <summary>
		/// Background work for the exporting
		/// </summary>
		private void _BackgroundWorkerExcelExport_DoWork(object sender, DoWorkEventArgs e)
		{
			var arguments = (object[])e.Argument;
			_ExportToExcelDoc((IList)arguments[0], (Dictionary<string, string>)arguments[1]);
		}
		
		/// <summary>
		/// Complete of background work for export
		/// </summary>
		private void _BackgroundWorkerExcelExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ap_ButtonExportToExcelIsEnabled = true;

			if (e.Error != null)
				MessageBox.Show(DescriptionResource.EXPORTTOEXCELFAILED);

			if (ae_ExportCompleted != null)
				ae_ExportCompleted(this, new EventArgs());
		}

        /// <summary>
        /// Writes the entities to excel
        /// </summary>
        /// <param name="resultEntities"></param>
        /// <param name="columns"></param>
        private void _ExportToExcelDoc(IList resultEntities, Dictionary<string, string> columns)
		{
			var exportData = new AB_ExcelData(columns, resultEntities);
            exportData.am_SetSaveLocation(ap_ExcelExportFileName, ap_ExcelExportLocation, ap_ExcelExportAppendTimestampToFileName);

            var excelExporter = (AB_ExcelExporter)Activator.CreateInstance(ap_ExcelExporterType);
			excelExporter.ae_ExcelInitializationFailed += exporter_ae_ExcelInitializationFailed;
			var retVal = excelExporter.am_WriteGridToExcel(exportData);
		}

		private void exporter_ae_ExcelInitializationFailed(object sender, EventArgs e)
		{
            MessageBox.Show(DescriptionResource.EXPORTTOEXCELFAILED);
        }

        /// <summary>
        /// Builds a dictionary of column headers and binding paths
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <returns></returns>
        public Dictionary<string, string> am_BuildColumnDictionary(DataGrid dataGrid, bool IsForFilter = false)
		{
			var columns = new Dictionary<string, string>();
			var dpd = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));

			foreach (DataGridColumn dgColumn in dataGrid.Columns)
			{
				int j = 0;
				var path = am_GetBindingPathForDataGridColumn(dgColumn);
				var colHeader = am_GetColumnHeader(dgColumn);

				//To handle being able to have the same column header labels in the dictionary
				while (columns.ContainsKey(colHeader))
				{
					colHeader = string.Format("{0}{1}", colHeader, j++);
				}


                if (IsForFilter && dgColumn is AB_IDataGridColumn && ((AB_IDataGridColumn)dgColumn).ap_AllowFilter == false) 
                {
                    //Do nothing if we are building the dictionary for a filter and the column is NOT supposed to be filtered.
                }
                else
                    columns.Add(colHeader, path);
			}

			return columns;
		}

		/// <summary>
		/// Gets the header text of a column
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public string am_GetColumnHeader(DataGridColumn column)
		{
			var sHeader = string.Empty;

			if (column.Header != null)
			{
				if (column.Header is string)
				{
					sHeader = column.Header as string;
				}
				else if (column.Header is FrameworkElement)
				{
					var fe = column.Header as FrameworkElement;
					if (fe.Tag is string)
						sHeader = fe.Tag as string;
					else
					{
						string s = fe.ToString();
						string typeName = fe.GetType().FullName;

						if (fe.ToString() != typeName)
						{
							sHeader = fe.ToString();
						}
						else
						{
							//The column header is a control itself, so we need to find the text of a textblock within it
							sHeader = _GetTextBlockContent(fe);
						}
					}
				}
			}

			return sHeader;
		}

		/// <summary>
		/// Gets the binding path of a column
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public string am_GetBindingPathForDataGridColumn(DataGridColumn column)
		{
			var columnPath = string.Empty;

			if (column is DataGridTextColumn)
			{
				columnPath = (((column as DataGridTextColumn).Binding) as Binding).Path.Path;
			}
			else if (column is DataGridCheckBoxColumn)
			{
				columnPath = (((column as DataGridCheckBoxColumn).Binding) as Binding).Path.Path;
			}
			else if (column is DataGridTemplateColumn)
			{
				if (!string.IsNullOrWhiteSpace(column.SortMemberPath))
				{
					columnPath = column.SortMemberPath;
				}

			}
			else if (column is AB_DataGridBoundColumn && ((AB_DataGridBoundColumn)column).ap_ReadOnlyBinding != null)
			{
				columnPath = ((AB_DataGridBoundColumn)column).ap_ReadOnlyBinding.Path.Path;
			}
			else if (column is DataGridBoundColumn)
			{
				columnPath = (((column as DataGridBoundColumn).Binding) as Binding).Path.Path;
			}

			return columnPath;
		}

		private string _GetTextBlockContent(FrameworkElement Fe)
		{
			if (Fe is TextBlock)
			{
				return ((TextBlock)Fe).Text;
			}
			else
			{
				if (Fe != null)
				{
					var noOfChildren = VisualTreeHelper.GetChildrenCount(Fe);
					for (int i = 0; i < noOfChildren; i++)
					{
						string s = _GetTextBlockContent(VisualTreeHelper.GetChild(Fe, i) as FrameworkElement);
						if (!string.IsNullOrEmpty(s))
							return s;
					}
				}
				else
				{
					return null;
				}
			}
			return null;
		}

        /// <summary>
        /// Swaps the changed entity into the current results
        /// </summary>
        /// <param name="ChangedEntity">Business Entity to change</param>
        /// <param name="SetSelectedItemToChangedEntity">Selects the changed entity</param>
        public virtual bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase ChangedEntity, bool SetSelectedItemToChangedEntity = false)
	    {
			AB_BusinessObjectEntityBase entitySwappedIntoDataGrid;
		    return am_SwapEntityInCurrentResults(ChangedEntity, out entitySwappedIntoDataGrid, SetSelectedItemToChangedEntity);
	    }

		/// <summary>
		/// Swaps the changed entity into the current results
		/// </summary>
		/// <param name="ChangedEntity">Business Entity to change</param>
		/// <param name="EntitySwappedIntoDataGrid">Returns an out arg that is the the entity that was swapped into the datagrid to overwrite data</param>
		/// <param name="SetSelectedItemToChangedEntity">Selects the changed entity</param>
        public virtual bool am_SwapEntityInCurrentResults(AB_BusinessObjectEntityBase ChangedEntity, out AB_BusinessObjectEntityBase EntitySwappedIntoDataGrid, bool SetSelectedItemToChangedEntity = false)
		{
			//To avoid mouse indexing exceptions
			ap_SelectionChangedByMouse = false;
			EntitySwappedIntoDataGrid = null;

			//If the data was edited in the datagrid while still in editing mode, the datagrid already holds this entity and it does not need to be replaced
			var changeAlreadyExistsInDataGrid = (this.ap_DataGridMode == AB_DataGridMode.Editable && this.ap_IsDataGridCellInEditMode && this.ap_DataGrid.SelectedCells.Count > 0 && this.ap_DataGrid.SelectedCells[0].Item is AB_BusinessObjectEntityBase) ? ((AB_BusinessObjectEntityBase)this.ap_DataGrid.SelectedCells[0].Item).ap_UniqueKey == ChangedEntity.ap_UniqueKey : false;

		    if (changeAlreadyExistsInDataGrid)
		    {
				return true;
		    }

            var currentIndex = am_GetItemPosition(ChangedEntity);

            if (ap_ItemsSource is IList && currentIndex != -1)
            {
                //The old item and the new item must not be reference-equal so the collection change notification refreshes the view
				ChangedEntity = ChangedEntity.am_CreateDeepCopy();

				//The caller is able to determine if he should replace the working entity with it.
				EntitySwappedIntoDataGrid = ChangedEntity;

			    ChangedEntity.ap_RecordMode = AB_RecordMode.Modify;
				
				var items = ap_ItemsSource as IList;

				//Keep the selected cells to restore them after the swap
				List<DataGridCellInfo> cellSelected = null;
			    if (!SetSelectedItemToChangedEntity && ap_DataGridMode == AB_DataGridMode.Editable && !ap_IsDataGridCellInEditMode)
			    {
				    var currentCell = ap_DataGrid.CurrentCell;

				    var cellMatch = false;
				    foreach (var iterCell in ap_DataGrid.SelectedCells)
				    {
					    if(iterCell.Item is AB_BusinessObjectEntityBase && ((AB_BusinessObjectEntityBase) iterCell.Item).ap_UniqueKey == ChangedEntity.ap_UniqueKey)
					    {
						    cellMatch = true;
						    break;
					    }
				    }

				    if (cellMatch)
				    {
					    cellSelected = new List<DataGridCellInfo>(ap_DataGrid.SelectedCells);
				    }

			    }

			    items.RemoveAt(currentIndex);
			    items.Insert(currentIndex, ChangedEntity);

				//Restore selected cells so they contain the deep copy
				if (cellSelected != null)
			    {
				    ap_DataGrid.SelectedCells.Clear();
					foreach (var cell in cellSelected)
				    {
						if (cell.Item is AB_BusinessObjectEntityBase && ((AB_BusinessObjectEntityBase)cell.Item).ap_UniqueKey == ChangedEntity.ap_UniqueKey)
						{
							ap_DataGrid.SelectedCells.Add(new DataGridCellInfo(ChangedEntity, cell.Column));
						}
						else
							ap_DataGrid.SelectedCells.Add(cell);
				    }

				}
				
				if (SetSelectedItemToChangedEntity)
					ap_SelectedIndex = currentIndex;
				else
				{
					//Dispatched so it executes after the rebind process
					this.Dispatcher.BeginInvoke(new Action(_SetFocusToCell), DispatcherPriority.Background, new object[] {});

				}

				// Update the item source collection view to be aware of changes
				if (ap_CurrentDataContainer == AB_DataContainers.TreeList)
				{
					var firstLevelSetting = ap_TreeList.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == 0);
					if (firstLevelSetting == null || firstLevelSetting.ap_DataTransform == null)
						return false;

					var transformedChangedEntity = firstLevelSetting.ap_DataTransform(new List<object> {ChangedEntity});
					var entity = transformedChangedEntity.ElementAt(0);
					_FindTreeItem(entity, ap_TreeList.ap_ItemsSource, SetSelectedItemToChangedEntity);
				}
				else
				{
					ItemsSource_CollectionChanged();
				}
            }
            else
            {
                return false;
            }
            return true;
		}

		private void _FindTreeItem(AB_TreeListEntity changedTreeEntity, IEnumerable<AB_TreeListEntity> treeListCollection, bool setSelectedItemToChangedEntity)
		{
			foreach (var item in treeListCollection)
			{
				//Ignore same key but different type records
				if (item.ap_Entity.ap_UniqueKey == changedTreeEntity.ap_Entity.ap_UniqueKey &&
				    item.ap_Entity.ap_UniqueName == changedTreeEntity.ap_Entity.ap_UniqueName)
				{
					item.ap_Entity = changedTreeEntity.ap_Entity;

					if (setSelectedItemToChangedEntity && ap_SelectedItem == item)
					{
						_SignalSelectionChanged(ap_TreeList,
							new SelectionChangedEventArgs(AB_TreeListView.SelectionChangedEvent,
								new List<AB_TreeListEntity> {item}, new List<AB_TreeListEntity> {item}));
					}

					return;
				}

				if (item.ap_Children != null && item.ap_Children.Count > 0)
				{
					_FindTreeItem(changedTreeEntity, item.ap_Children, setSelectedItemToChangedEntity);
				}
			}
		}

        /// <summary>
        /// Method to be used after a save is completed in an edit window
        /// </summary>
        /// <param name="Level">VisualTreeLevel If Editable TreeView</param>
        /// <param name="ChangedEntity">Business Entity to change</param>
        /// <param name="SetSelectedItemToChangedEntity">Changes the focus to the saved entity if it is still in resultset</param>
        public virtual bool am_SwapChildEntityInCurrentResults(int Level, AB_BusinessObjectEntityBase ChangedEntity, bool SetSelectedItemToChangedEntity = false)
        {
            if(ap_ItemsSource is IList)
            {
                if(ap_CurrentDataContainer == AB_DataContainers.TreeList)
                {
                    AB_TreeListEntity Parent;
                    AB_TreeListEntity ChangeItem = ap_TreeList.am_GetTreeEntityFromBusinessEntity(ChangedEntity, Level);

                    if(ChangeItem != null)
                    {
                        Parent = ChangeItem.ap_Parent;
                        int index = Parent.ap_Children.IndexOf(ChangeItem);
                        Parent.ap_Children.RemoveAt(index);
                        AB_TreeListViewLevelSetting setting = ap_TreeList.ap_LevelSettings.ElementAtOrDefault(Level);
                        if (setting == null || setting.ap_DataTransform == null)
                            return false;
                        var transformedChangedEntity = setting.ap_DataTransform(new List<object> { ChangedEntity });
                        var transformedEntity = transformedChangedEntity.ElementAt(0);
                        Parent.ap_Children.Insert(index, transformedEntity);
                        if(SetSelectedItemToChangedEntity)
                            ap_SelectedItem = transformedEntity;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        private void _SetFocusToCell()
		{
			var cell = ap_DataGrid.CurrentCell;
			int rowindex, columnindex;
			if (ap_DataGrid.ItemsSource is IList && ap_DataGrid.CurrentCell.Item is AB_BusinessObjectEntityBase)
			{
				var list = ap_DataGrid.ItemsSource as IList;
				//The current cell may still hold the replaced object, so fall back to finding it by key
				rowindex = list.IndexOf(ap_DataGrid.CurrentCell.Item);
				if (rowindex == -1)
				{
					var currentItem = ap_DataGrid.CurrentCell.Item as AB_BusinessObjectEntityBase;
					for (var j = 0; j < list.Count; j++)
					{
						if (list[j] is AB_BusinessObjectEntityBase && ((AB_BusinessObjectEntityBase)list[j]).ap_UniqueKey == currentItem.ap_UniqueKey)
						{
							rowindex = j;
							break;
						}
					}
				}
			
				columnindex = ap_DataGrid.Columns.IndexOf(ap_DataGrid.CurrentCell.Column);
			}
			else
			{
				return;
			}

			if (rowindex >= 0 && columnindex >= 0)
			{
				DataGridCell dgc = GetCell(rowindex, columnindex);
				if (dgc != null) dgc.Focus();
			}
		}

		public DataGridCell GetCell(int row, int column)
		{
			//GetRow - the DataGridRow represented by this DataGridCell exists, else null.
			DataGridRow rowContainer = GetRow(row);

			//Get Cell From Row - the DataGridCell at the specified index in presenter, null if the indexed cell is outside the virtualized area.
			if (rowContainer != null)
			{
				DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
				if (presenter == null)
					return null;

				DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
				if (cell == null)
				{
				   ap_DataGrid.ScrollIntoView(rowContainer.Item, ap_DataGrid.Columns[column]);
				   cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
				}

				return cell;
			}

			return null;
		}

		public DataGridRow GetRow(int index)
		{
			DataGridRow row = (DataGridRow)ap_DataGrid.ItemContainerGenerator.ContainerFromIndex(index);
			if (row == null)
			{
				ap_DataGrid.ScrollIntoView(ap_DataGrid.Items[index]);
				row = (DataGridRow)ap_DataGrid.ItemContainerGenerator.ContainerFromIndex(index);
			}

			return row;
		}

		private static T GetVisualChild<T>(Visual parent) where T : Visual
		{
			T child = default(T);

			int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
			for (int i = 0; i < numVisuals; i++)
			{
				Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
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

		public int am_GetItemPosition(AB_BusinessObjectEntityBase entityToFind)
		{
			int position = -1;

			if (ap_ItemsSource != null)
			{
				int i = 0;
				foreach (AB_BusinessObjectEntityBase entity in ap_ItemsSource)
				{
					if (entity.ap_UniqueKey == entityToFind.ap_UniqueKey)
					{
						position = i;
						break;
					}
					i++;
				}
			}
			return position;
		}

        /// <summary>
        /// Attempts to set the selected item in a proper way to show the datapresenter component.
        /// It is important to set the selected item instead of just the index for things like datagrid row focus.
        /// It is important to Scroll the view since a user experience consideration for why it is selected.
        /// </summary>
        /// <param name="item">An item, which dependent on the datacontainer type could be an AB_BusinessObjectEntity for listboxes and datagrids, and an AB_TreeListEntity for tree lists</param>
		public void am_TrySetSelectedItem(object item)
		{
            if (this.ap_ItemsSource == null)
                return;

            string uniqueKey = "";
            var businessEntityItem = item as AB_BusinessObjectEntityBase;
            if (businessEntityItem != null)
            {
                uniqueKey = businessEntityItem.ap_UniqueKey;
            }
            else
            {
                var treeItem = item as AB_TreeListEntity;
                if (treeItem != null)
                {
                    uniqueKey = treeItem.ap_Entity.ap_UniqueKey;
                }
            }

            //Find item in underlying collection
            var itemToSelect =
                ap_ItemsSource.Cast<AB_BusinessObjectEntityBase>().FirstOrDefault(obj => obj.ap_UniqueKey == uniqueKey);

			if (itemToSelect == null)
				return;

            ap_SelectedItem = itemToSelect;

			am_ScrollIntoView(ap_SelectedItem);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool Disposing)
		{
			if (!_Disposed)
			{
				_Disposed = true;

				if (Disposing)
				{
					if (ap_ToolBarTray != null)
					{
						ap_ToolBarTray.Dispose();
					}

					if (ap_Columns != null)
					{
						foreach (var column in ap_Columns)
						{
							BindingOperations.ClearAllBindings(column);
						}
						ap_Columns.Clear();
					}
				}
			}
		}

		public void am_SwitchView()
		{
		}

		~AB_DataPresenter()
		{
			Dispose(false);
		}

        private bool _UseBlankforZero
        {
            get
            {
                bool zerosToBlank;
                bool.TryParse(AB_DataPropertyController.am_GetConfigurationValue("UseBlankForZeroInGrid"), out zerosToBlank);
                return zerosToBlank;
            }
        }

		public void am_Focus()
		{
			this.Focus();
		}

        public delegate Dictionary<string, string> ad_ExcelColumnSelector(DataGrid dataGrid);
		public delegate Dictionary<string, string> ad_FilterColumnSelector(DataGrid dataGrid, bool IsForFilter = false);
	}
}
