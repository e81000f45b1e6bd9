/*
 * Provides a WPF data grid column that builds its own display and editing elements for
 * business-object properties, choosing a text field, date picker, check box or time picker from
 * ap_ColumnVisualizationType. Setting ap_PropertyMetaData creates a binding from the property name
 * when none exists, and each binding change re-runs the format and converter setup, which also
 * feeds the separate clipboard binding. Editing elements are built in GenerateEditingElement and
 * display elements in GenerateElement; the entity remembered by the first lets the second validate
 * that one property once editing ends. Paste parses clipboard text into the property's type, and
 * parse failures are queued in static shared state that later shows a single batched message box
 * on the dispatcher. Copy returns values of read-only properties by reflection, and Date columns
 * copy the displayed text.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Cells are only rendered correctly when ap_ColumnVisualizationType and either
    /// ap_PropertyMetaData or Binding are set before the grid generates cells, because both
    /// generate methods read them each time a cell element is built.
    /// </summary>
    public class AB_DataGridBoundColumn : DataGridBoundColumn, AB_IDataGridColumn, AB_IDataContainerGridColumn
    {
        #region Constructors

        public AB_DataGridBoundColumn()
            : base()
        {
            this.ap_AllowFilter = true;
            // Subscribes the column to its own copy event so Date columns can replace the copied
            // value with the text shown in the cell.
            this.CopyingCellClipboardContent += AB_DataGridBoundColumn_CopyingCellClipboardContent;
        }

        #endregion Constructors

        #region Properties

        public bool ap_AllowFilter
        {
            get { return (bool)GetValue(ap_AllowFilterProperty); }
            set { SetValue(ap_AllowFilterProperty, value); }
        }

        /// <summary>
        /// Null when the column belongs to a plain DataGrid rather than an AB_DataGrid;
        /// GenerateElement then passes no data presenter to the read-only cell content.
        /// </summary>
        public AB_DataGrid ap_DataGridOwner
        {
            get
            {
                return DataGridOwner as AB_DataGrid;
            }
        }

        /// <summary>
        /// Storing metadata also supplies a default Binding on ap_PropertyName when none is set
        /// yet, then runs _SetBindingConverterIfNeeded, so assigning metadata before or after
        /// Binding both end with the format and converter applied.
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData
        {
            get
            {
                return _PropertyMetaData;
            }
            set
            {
                _PropertyMetaData = value;

                // An existing Binding is kept as it is, so metadata set after a custom binding
                // never replaces its path.
                if (Binding == null && _PropertyMetaData != null)
                {
                    Binding b = new Binding(_PropertyMetaData.ap_PropertyName);
                    Binding = b;
                }

                _SetBindingConverterIfNeeded();
            }
        }

        /// <summary>
        /// DataTemplate added to the right side of the cell
        /// </summary>
        public DataTemplate ap_RightContentTemplate
        {
            get
            {
                return (DataTemplate)GetValue(ap_RightContentTemplateProperty);
            }
            set
            {
                SetValue(ap_RightContentTemplateProperty, value);
            }
        }

        /// <summary>
        /// Handed to each AB_DataGridReadOnlyCellContent that GenerateElement creates; it has no
        /// effect on editing elements.
        /// </summary>
        public Binding ap_BackgroundColorBinding { get; set; }

        /// <summary>
        /// Selects the editing control in GenerateEditingElement, the display style in
        /// GenerateElement, and the parsing rules in OnPastingCellClipboardContent; a value outside
        /// the four handled cases gives no editing control at all.
        /// </summary>
        public AB_DataColumnVisualizations ap_ColumnVisualizationType { get; set; }

        /// <summary>
        /// The reset button only appears when this is true and both resettable bindings are set,
        /// the binding has a path, and the row is an AB_BusinessObjectEntityBase whose property
        /// model is enabled and not read-only.
        /// </summary>
        public bool ap_IsValueResettable { get; set; }

        /// <summary>
        /// Used twice: in editing it drives the visibility of the reset button area, and in display
        /// it is handed to the read-only content as its changed indicator. A Boolean-to-visibility
        /// converter is put on this same object the first time an editing element needs it.
        /// </summary>
        public Binding ap_ResettableIsChangedBinding { get; set; }

        /// <summary>
        /// Its path has to name a property held directly in the entity's ap_AllProperties, because
        /// the reset handler looks it up there by name; a nested path finds nothing and the click
        /// does nothing.
        /// </summary>
        public Binding ap_RessattableInitialValueBinding { get; set; }

        /// <summary>
        /// Binding used for the read only content of the cell
        /// </summary>
        public Binding ap_ReadOnlyBinding { get; set; }

        /// <summary>
        /// Hides the base property so callers get a typed Binding; a non-Binding binding stored in
        /// the base reads back as null here.
        /// </summary>
        public new Binding Binding
        {
            get
            {
                return base.Binding as Binding;
            }
            set
            {
                // if someone has not set the readonlybinding already, then the binding for readonly(copypaste) is set using the same binding as a clone.
                if (ClipboardContentBinding == Binding)
                {
                    // A non-null binding with a path is copied into a separate instance, so
                    // converters or formats set later on the main binding do not change the
                    // clipboard binding. A null binding, or one without a path, is passed through
                    // unchanged.
                    ClipboardContentBinding = (value != null && value.Path != null) ? _CreateCloneBinding(value, true) : value;
                }

                base.Binding = value;
                // Re-run after every binding change because the new binding may arrive without the
                // converter and string format that the metadata calls for.
                _SetBindingConverterIfNeeded();
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers receive the generated control in ap_Control and may swap it out; the column
        /// returns whatever ap_Control holds after the handlers run. It fires for every display
        /// element, but for editing elements only when the column is not a CheckBox column.
        /// </summary>
        public event EventHandler<AB_DataGridElementGeneratedEventArgs> ae_DataGridCellElementGenerated;

        #endregion Events

        #region Methods

        /// <summary>
        /// Only properties that have no setter on the entity are handled here: their value is read
        /// by reflection and returned as is, which avoids going through the column binding. Every
        /// other case falls back to the base behaviour.
        /// </summary>
        public override object OnCopyingCellClipboardContent(object item)
        {
            try
            {
                PropertyInfo propertyInfo;

                // if read only
                if (ap_PropertyMetaData != null && item is AB_BusinessObjectEntityBase &&
                    (item as AB_BusinessObjectEntityBase).ap_EntityInfo.ap_AllProperties.TryGetValue(ap_PropertyMetaData.ap_PropertyName, out propertyInfo) &&
                    !propertyInfo.CanWrite)
                {
                    // Returns the raw typed value, not formatted text, so a read-only number or
                    // date reaches the clipboard without the binding's StringFormat.
                    return propertyInfo.GetValue(item, null);
                }

            return base.OnCopyingCellClipboardContent(item);
            }
            catch
            {
                // Any exception, for example from a property getter, makes the cell copy as null
                // instead of stopping the copy.
                return null;       // Could not get accurate property type for the value
            }
        }

        /// <summary>
        /// Does nothing if metadata or binding is missing, or if a converter is already set, so a
        /// converter supplied by the caller is never replaced. Each call rebuilds the format from
        /// the metadata alone.
        /// </summary>
        private void _SetBindingConverterIfNeeded()
        {
            if (ap_PropertyMetaData != null && Binding != null && Binding.Converter == null)
            {
                // format attributes
                if (ap_PropertyMetaData.ap_AttributesForProperty.Length > 0)
                {
                    // When several format attributes are present, the last one in the array sets
                    // the StringFormat.
                    foreach (object attributeObj in ap_PropertyMetaData.ap_AttributesForProperty)
                    {
                        if (attributeObj is AB_ApplyFormatBaseAttribute)
                        {
                            Binding.StringFormat = ((AB_ApplyFormatBaseAttribute)attributeObj).ap_Format;
                        }
                    }
                }

                // ap_Format overrides the attribute formats if available
                if (!string.IsNullOrWhiteSpace(ap_PropertyMetaData.ap_Format))
                {
                    Binding.StringFormat = ap_PropertyMetaData.ap_Format;
                }

                // use global converter if date or numeric based
                if (_PropertyMetaData.ap_TypeOfDbData == AB_TypeOfDbData.DateTimeDate)
                {
                    // Date-only columns always get the date-string converter, whatever
                    // StringFormat ended up on the binding.
                    Binding.Converter = new AB_DateTimeToDateStringConverter();
                }
                else if (ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<int>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(int) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<short>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(short) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<double>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(double) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<float>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(float) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<decimal>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(decimal) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(Nullable<long>) ||
                        ap_PropertyMetaData.ap_PropertyType == typeof(long))
                {
                    // Numeric columns only get the string-to-number converter when no format has
                    // been set. For example, an int? property with no format gets the converter,
                    // while a decimal property with ap_Format "N2" keeps StringFormat "N2" and
                    // gets no converter.
                    if (String.IsNullOrEmpty(Binding.StringFormat))
                    {
                        Binding.Converter = new AB_StringToNumberValueConverter();
                    }
                }

                // also set the converter for a seperate readonly(copypaste) binding if any
                if (ClipboardContentBinding != null && ClipboardContentBinding is Binding && ((Binding)ClipboardContentBinding).Converter == null)
                {
                    ((Binding)ClipboardContentBinding).Converter = Binding.Converter;
                }

            }
        }

        /// <summary>
        /// Overriding base class to have custom controls loaded for editing the cell. It generates controls based on what is defined on ap_VisualizationType.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // Remembered so that GenerateElement, which the grid calls when this cell leaves edit
            // mode, can tell that this row was just edited and validate its property.
            _LastEditingEntity = dataItem as AB_BusinessObjectEntityBase;

            AB_InputControlWithLabel ibl = null;
            // Each of the four visualizations creates a matching input control; for any other
            // value the control stays null, and later steps add nothing for it.
            switch (ap_ColumnVisualizationType)              // set an input base
            {
                case AB_DataColumnVisualizations.Text:
                    ibl = new AB_FieldWithLabel
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center
                    };
                    break;

                case AB_DataColumnVisualizations.Date:
                    ibl = new AB_DatePicker
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center
                    };
                    break;

                case AB_DataColumnVisualizations.CheckBox:
                    ibl = new AB_CheckBoxWithLabel(true)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    };
                    break;

                case AB_DataColumnVisualizations.Time:
                    ibl = new AB_TimePicker
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center
                    };
                    break;
            }

            if (ibl != null)
            {
                ibl.ap_SubmitMessagesToParentWindow = false;        // items in the datagrid should have the error on the mouseover instead.
                ibl.ap_LabelVisibility = System.Windows.Visibility.Collapsed;
                ibl.ap_DoNotSetUpdateSourceTriggerOnBinding = true;
                // The editing control shares this very Binding instance with the column rather
                // than a copy, so converter and format changes made on the column reach it.
                ibl.ap_Binding = Binding;
                ibl.Background = System.Windows.Media.Brushes.White;       // when a psoition is being edited the background has to be distinctivly identifiable
                ibl.ap_PropertyMetaData = ap_PropertyMetaData;
            }

            // CheckBox cells return the wrapped control straight away, so they never get a reset
            // button or the right-side template and do not raise ae_DataGridCellElementGenerated.
            if (ap_ColumnVisualizationType == AB_DataColumnVisualizations.CheckBox)    // border to have better appearance
            {
                var bdr = new Border
                {
                    Child = ibl,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                    VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                    Background = System.Windows.Media.Brushes.White
                };

                return bdr;
            }
            else
            {
                // add a reset button on the control for resetting to "Original value"
                if (ap_IsValueResettable && ap_ResettableIsChangedBinding != null && ap_RessattableInitialValueBinding != null && Binding != null && Binding.Path != null &&
                    dataItem is AB_BusinessObjectEntityBase)
                {
                    AB_BusinessObjectEntityBase vm = dataItem as AB_BusinessObjectEntityBase;
                    // The property model is looked up by the binding's path text, so the reset
                    // button is only offered for paths that the entity knows as property models.
                    AB_PropertyModel pModel = vm.am_GetPropertyModelObject(Binding.Path.Path);
                    if (pModel != null && !pModel.ap_IsReadOnly && pModel.ap_IsEnabled)
                    {
                        // button to reset to original value added.
                        var rc = new FrameworkElementFactory(typeof(Button));
                        // The button is built through a FrameworkElementFactory and placed in a
                        // DataTemplate, because the input control accepts its right-side content
                        // as a template.
                        rc.SetValue(Button.ContentProperty, "R");

                        // The initial value is read now, only to decide whether the button gets a
                        // tooltip; a null initial value gives a button without one.
                        object initialValue = _GetInitialValue(dataItem);
                        if (initialValue != null)
                            rc.SetValue(Button.ToolTipProperty, "Reset initial value");

                        // Fixing the DataContext to the row lets the click handler find the entity
                        // from the button itself.
                        rc.SetValue(Button.DataContextProperty, dataItem);
                        rc.AddHandler(Button.ClickEvent, new RoutedEventHandler(_ResetInitialValueToCurrentValue));

                        var dt = new DataTemplate { VisualTree = rc };

                        // This sets the right-side template of the input control, which is
                        // separate from the column's own ap_RightContentTemplate handled below.
                        ibl.ap_RightContentTemplate = dt;
                        if (ap_ResettableIsChangedBinding.Converter == null)
                        {
                            ap_ResettableIsChangedBinding.Converter = new AB_BooleanToVisibilityConverter();
                        }
                        // The reset area is shown or hidden by the entity's changed flag, so the
                        // button only appears while the value differs from its initial value, as
                        // the bound property reports it.
                        ibl.SetBinding(AB_InputControlWithLabel.ap_RightContentAreaVisibilityProperty, ap_ResettableIsChangedBinding);
                    }
                }

                FrameworkElement element;
                if (ap_RightContentTemplate != null)     // extra content docked to the right of the input control
                {
                    // The template presenter is added first and docked right; with LastChildFill
                    // the input control added afterwards takes up the remaining width.
                    var dockpanel = new DockPanel { Background = System.Windows.Media.Brushes.White, LastChildFill = true };

                    var cp = new ContentPresenter();
                    cp.DataContext = dataItem;

                    // Bound OneWay to the column itself rather than copied, so a template assigned
                    // to the column later also reaches cells that are already being edited.
                    var templateBind = new Binding("ap_RightContentTemplate") { Source = this, Mode = BindingMode.OneWay };
                    cp.SetBinding(ContentPresenter.ContentTemplateProperty, templateBind);

                    DockPanel.SetDock(cp, Dock.Right);
                    dockpanel.Children.Add(cp);
                    if (ibl != null)
                        dockpanel.Children.Add(ibl);

                    element = dockpanel;
                }
                else
                {
                    element = ibl;
                }

                AB_DataGridElementGeneratedEventArgs eArgs = new AB_DataGridElementGeneratedEventArgs()
                {
                    ap_Cell = cell,
                    ap_Control = element,
                    ap_IsEditingElement = true,
                    ap_Item = dataItem
                };

                if (ae_DataGridCellElementGenerated != null)
                    ae_DataGridCellElementGenerated(this, eArgs);

                // Returns what the event handlers left in ap_Control, which is the generated
                // element when nobody replaced it.
                return eArgs.ap_Control;
            }
        }

        /// <summary>
        /// Overriding base class to have custom controls loaded for normal state of the cell(status when the cell is not in editing mode).  //eg: this method is called when user selects another control.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // A null Binding gives a null read-only binding, and the read-only content is built
            // without one.
            Binding readOnlyBinding = null;
            if (Binding != null)
            {
                if (ap_ReadOnlyBinding != null && ap_ReadOnlyBinding != null)
                {
                    readOnlyBinding = ap_ReadOnlyBinding;
                }
                else
                {
                    // this readonly binding is used for enabling copypaste funtionality.
                    Binding originalBind = (Binding);
                    // A separate clone is used so the display element never shares the Binding
                    // instance that the editing control holds.
                    readOnlyBinding = _CreateCloneBinding(originalBind);
                }
            }

            AB_IDataPresenter dataContext = null;
            if (ap_DataGridOwner != null)
            {
                dataContext = ap_DataGridOwner.ap_DataPresenterBase;
            }

            AB_DataGridReadOnlyCellContent cc = new AB_DataGridReadOnlyCellContent(readOnlyBinding, ap_ColumnVisualizationType, ap_PropertyMetaData, dataContext) { ap_BackgroundColorBinding = ap_BackgroundColorBinding };
            if (ap_ResettableIsChangedBinding != null)
            {
                cc.ap_IsValueChangedBinding = ap_ResettableIsChangedBinding;
            }

            // if the entity is in editing mode, then the last column that is edited should be validated when its readonly.
            if (_LastEditingEntity == dataItem)
            {
                AB_BusinessObjectEntityBase boeb = dataItem as AB_BusinessObjectEntityBase;
                if (boeb != null && Binding != null && Binding.Path != null && !string.IsNullOrEmpty(Binding.Path.Path))
                {
                    ObservableCollection<AB_Message> errorDictTemp;
                    if (ap_PropertyMetaData != null)
                    {
                        // Validation is limited to this column's property; the messages returned
                        // through the out parameter are not used here and are left to the entity.
                        boeb.am_ValidateEntity(out errorDictTemp, new AB_IPropertyMetadata[] { ap_PropertyMetaData });
                    }
                    else
                    {
                        AB_IPropertyMetadata propertyMetadata;
                        // Without column metadata, the entity's own metadata for the bound path is
                        // used, and nothing is validated when the path has no entry.
                        if (boeb.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(Binding.Path.Path, out propertyMetadata))
                        {
                            boeb.am_ValidateEntity(out errorDictTemp, new AB_IPropertyMetadata[] { propertyMetadata });
                        }
                    }
                }
            }

            // Cleared on every display build, so a row that was never edited in this column cannot
            // trigger validation later.
            _LastEditingEntity = null;

            AB_DataGridElementGeneratedEventArgs eArgs = new AB_DataGridElementGeneratedEventArgs()
            {
                ap_Cell = cell,
                ap_Control = cc,
                ap_IsEditingElement = false,
                ap_Item = dataItem
            };

            if (ae_DataGridCellElementGenerated != null)
                ae_DataGridCellElementGenerated(this, eArgs);

            return eArgs.ap_Control;
        }

        /// <summary>
        /// Runs after the base copy logic has filled e.Content. Only Date columns are changed, so
        /// the pasted-back text matches what the user saw rather than the full date and time value.
        /// </summary>
        private void AB_DataGridBoundColumn_CopyingCellClipboardContent(object sender, DataGridCellClipboardEventArgs e)
        {
            // this is because if date columns missing hours and minutes for example by default wpf time control picks up 09 hours and 30 minutes if the value has only a date portion. 
            if (ap_ColumnVisualizationType == AB_DataColumnVisualizations.Date)
            {
                try
                {
                    // Depends on the display element being a ContentControl whose content is a
                    // TextBlock; any other layout throws, the exception is ignored, and the
                    // content from the base copy is kept.
                    e.Content = (((this.GetCellContent(e.Item) as ContentControl).Content) as TextBlock).Text;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Converts clipboard text into the property's type before handing it to the base paste,
        /// and adds a queued error message instead of pasting when a value cannot be converted.
        /// Disabled or read-only properties are left untouched without any message.
        /// </summary>
        public override void OnPastingCellClipboardContent(object item, object cellContent)
        {
            if (item == null)
                return;

            AB_BusinessObjectEntityBase boeb = null;
            PropertyInfo pi = null;

            if (item is AB_BusinessObjectEntityBase && ap_PropertyMetaData != null)
            {
                boeb = item as AB_BusinessObjectEntityBase;
                // The property model must exist for the column's property name, because its flags
                // are read without a null check.
                AB_PropertyModel pModel = boeb.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);
                if (!pModel.ap_IsEnabled || pModel.ap_IsReadOnly)
                {
                    return;
                }

                // The PropertyInfo is looked up by the binding's path; when it is not found, pi
                // stays null, every type-based conversion below is skipped, and the raw content
                // goes to the base paste.
                boeb.ap_EntityInfo.ap_AllProperties.TryGetValue(Binding.Path.Path, out pi);
            }

            bool isValueInCellContentOk = true;                   // some value conversion are made to paste "data".
            bool setValue = false;
            string cellContentString = null;                        //isnullable on int,double,decimals,bools
            if (cellContent != null)
            {
                // The text is cleaned using the column metadata first; a result that is empty or
                // only whitespace is treated as no value, which is what lets nullable properties
                // be cleared by pasting blank cells.
                cellContentString = AB_GridCopyPasteHelper.am_CleanDataBeforePaste(cellContent.ToString(), ap_PropertyMetaData);
                if (string.IsNullOrWhiteSpace(cellContentString))
                    cellContentString = null;
            }

            switch (ap_ColumnVisualizationType)
            {
                // Text columns only convert when the target is an int, decimal, long or double
                // property, nullable or not; any other property type receives the pasted content
                // unchanged apart from the length check.
                case AB_DataColumnVisualizations.Text:
                    bool isValueInCellContentNOk = false;
                    if (boeb != null && Binding != null && Binding.Path != null)
                    {
                        if (pi != null)
                        {
                            if ((pi.PropertyType == typeof(Nullable<int>) || pi.PropertyType == typeof(int)))
                            {
                                // Blank input for a nullable int marks the property to be set to
                                // null. Blank input for a plain int goes through TryParse with
                                // null, fails and is reported; for example "42" becomes 42, while
                                // "4x" is reported as not numeric.
                                if (pi.PropertyType == typeof(Nullable<int>) && cellContentString == null)
                                {
                                    setValue = true;
                                    cellContent = null;
                                }
                                else
                                {
                                    int intValue;
                                    if (Int32.TryParse(cellContentString, out intValue))
                                    {
                                        cellContent = intValue;
                                    }
                                    else
                                    {
                                        isValueInCellContentNOk = true;
                                    }
                                }
                            }
                            else if ((pi.PropertyType == typeof(decimal) || pi.PropertyType == typeof(Nullable<decimal>)))
                            {
                                if (pi.PropertyType == typeof(Nullable<decimal>) && cellContentString == null)
                                {
                                    setValue = true;
                                    cellContent = null;
                                }
                                else
                                {
                                    decimal decimalValue;
                                    if (Decimal.TryParse(cellContentString, out decimalValue))
                                    {
                                        cellContent = decimalValue;
                                    }
                                    else
                                    {
                                        isValueInCellContentNOk = true;
                                    }
                                }
                            }
                            else if ((pi.PropertyType == typeof(long) || pi.PropertyType == typeof(Nullable<long>)))
                            {
                                if (pi.PropertyType == typeof(Nullable<long>) && cellContentString == null)
                                {
                                    setValue = true;
                                    cellContent = null;
                                }
                                else
                                {
                                    long longValue;
                                    if (Int64.TryParse(cellContentString, out longValue))
                                    {
                                        cellContent = longValue;
                                    }
                                    else
                                    {
                                        isValueInCellContentNOk = true;
                                    }
                                }
                            }
                            else if ((pi.PropertyType == typeof(double) || pi.PropertyType == typeof(Nullable<double>)))
                            {
                                if (pi.PropertyType == typeof(Nullable<double>) && cellContentString == null)
                                {
                                    setValue = true;
                                    cellContent = null;
                                }
                                else
                                {
                                    double doubleValue;
                                    if (Double.TryParse(cellContentString, out doubleValue))
                                    {
                                        cellContent = doubleValue;
                                    }
                                    else
                                    {
                                        isValueInCellContentNOk = true;
                                    }
                                }
                            }
                        }
                    }

                    // The message shows the pasted content as it is, because content that fails to
                    // parse is never replaced.
                    if (isValueInCellContentNOk)
                    {
                        isValueInCellContentOk = false;
                        am_AddPasteErrorMessage(this, cellContent.ToString(),
                            _GetUserFriendlyColumnIdentifier("numeric"), "numeric format");
                    }

                    // Length limits are only checked for values that passed the numeric step and
                    // are not blank, and they use the cleaned text rather than the raw clipboard
                    // text.
                    if (isValueInCellContentOk && ap_PropertyMetaData != null && ap_PropertyMetaData.ap_AttributesForProperty != null && cellContentString != null)
                    {
                        // checking max length for textboxes for example
                        foreach (object o in ap_PropertyMetaData.ap_AttributesForProperty)
                        {
                            AB_Length LengthObj = o as AB_Length;
                            // The first AB_Length attribute that is broken reports and stops the
                            // loop; for example, with a maximum of 5 the text "abcdef" (length 6)
                            // is rejected, and so is any text shorter than the minimum.
                            if (LengthObj != null
                                && (cellContentString.Length > LengthObj.ap_MaxLength ||
                                    cellContentString.Length < LengthObj.ap_MinLength
                                    )
                                )
                            {
                                isValueInCellContentOk = false;
                                am_AddPasteErrorMessage(this, cellContent.ToString(), _GetUserFriendlyColumnIdentifier(""), "column where the Max Length is: " + LengthObj.ap_MaxLength);
                                break;
                            }
                        }
                    }
                    break;

                case AB_DataColumnVisualizations.Date:
                    // Content that is already a DateTime is passed on as is; only other values are
                    // parsed.
                    if (cellContent != null && !(cellContent is DateTime) && !(cellContent is Nullable<DateTime>))
                    {
                        if (pi != null && (pi.PropertyType == typeof(Nullable<DateTime>) && cellContentString == null))
                        {
                            setValue = true;
                            cellContent = null;
                        }
                        else
                        {
                            DateTime dateTimeValue;
                            // Parsing uses the raw content text rather than the cleaned text and
                            // follows DateTime.TryParse with the current culture; a plain
                            // non-nullable date cell with blank content ends up here and fails.
                            if (!DateTime.TryParse(cellContent.ToString(), out dateTimeValue))
                            {
                                isValueInCellContentOk = false;
                                am_AddPasteErrorMessage(this, cellContent.ToString(), _GetUserFriendlyColumnIdentifier("date"), "date format");
                            }
                            else
                            {
                                cellContent = dateTimeValue;
                            }
                        }
                    }
                    break;

                case AB_DataColumnVisualizations.CheckBox:
                    // Blank content for a nullable bool property marks it to be set to null before
                    // any parsing.
                    if (pi != null && (pi.PropertyType == typeof(Nullable<bool>) && cellContentString == null))
                    {
                        setValue = true;
                        cellContent = null;
                    }
                    else if (cellContent != null && (!(cellContent is bool) && !(cellContent is Nullable<bool>)))
                    {
                        bool booleanValue;
                        // Boolean.TryParse accepts "true" and "false" without regard to case;
                        // anything else falls through to the single-letter and digit forms below.
                        if (Boolean.TryParse(cellContent.ToString(), out booleanValue))
                        {
                            cellContent = booleanValue;
                        }
                        else
                        {
                            // parse using formats for boolean values.
                            // whether the conversion is successful or not is determined later
                            string noactivestring = cellContent.ToString().Trim().ToUpper();
                            // After trimming and upper-casing, "y" and "1" mean true and "n" and
                            // "0" mean false; any other text stays a string and is reported below.
                            if (noactivestring == "Y" || noactivestring == "1")
                                cellContent = true;
                            else if (noactivestring == "N" || noactivestring == "0")
                                cellContent = false;
                        }
                    }

                    // Anything that is still not a bool at this point is reported, including null.
                    // This also covers the nullable branch above, so blank content for a nullable
                    // bool both shows an error and is set to null further down, while the base
                    // paste is skipped.
                    if (!(cellContent is bool) && !(cellContent is Nullable<bool>))
                    {
                        // Content that is not a string, including null, is shown in the message as
                        // "Blank".
                        string cellContentStr = cellContent as string ?? "Blank";
                        isValueInCellContentOk = false;

                        string userFriendlyColumnIdentifier = _GetUserFriendlyColumnIdentifier("checkbox");

                        string displayFormat = "flag format";

                        am_AddPasteErrorMessage(this, cellContentStr, userFriendlyColumnIdentifier, displayFormat);
                    }

                    break;

                case AB_DataColumnVisualizations.Time:
                    // Time columns follow the date pattern: blank content clears a nullable
                    // TimeSpan, content that is already a TimeSpan passes through, and other text
                    // must pass TimeSpan.TryParse, for example "08:30".
                    if (pi != null && (pi.PropertyType == typeof(Nullable<TimeSpan>) && cellContentString == null))
                    {
                        setValue = true;
                        cellContent = null;
                    }
                    else if (cellContent != null && (!(cellContent is TimeSpan) && !(cellContent is Nullable<TimeSpan>)))
                    {
                        TimeSpan timeValue;
                        if (!TimeSpan.TryParse(cellContent.ToString(), out timeValue))
                        {
                            isValueInCellContentOk = false;
                            am_AddPasteErrorMessage(this, cellContent.ToString(), _GetUserFriendlyColumnIdentifier("time"), "time format");
                        }
                        else
                        {
                            cellContent = timeValue;
                        }
                    }
                    break;
            }

            // if value to needs to be reset(example in !pi.PropertyType == typeof(Nullable<bool>) && cellContentString == null above)
            if (setValue && pi != null)
                pi.SetValue(item, null, null);

            if (isValueInCellContentOk)
                base.OnPastingCellClipboardContent(item, cellContent);
        }

        /// <summary>
        /// Chooses the name shown in paste errors: a string header first, then the binding path,
        /// and only then the caller's fallback, so the fallback appears only for columns with a
        /// non-string header and no path.
        /// </summary>
        private string _GetUserFriendlyColumnIdentifier(string fallbackValue)
        {
            string column;
            // determine user friendly name for the column
            if (Header is string)
                column = Header as string;
            else if (Binding != null && Binding.Path != null)
                column = Binding.Path.Path;
            else
                column = fallbackValue;
            return column;
        }

        /// <summary>
        /// Static so that errors from every column in a paste go into one shared list; the column
        /// argument only provides a dispatcher. A null value is shown as empty text.
        /// </summary>
        public static void am_AddPasteErrorMessage(DataGridColumn column, string value, string columnIdentifier, string columnInfo)
        {
            if (value == null)
                value = "";

            // The specific message is formatted from the resource with the value, the column
            // information and the column identifier, in that order.
            string s = string.Format(DescriptionResource.DataGridPasteSpecificErrorMessage, value, columnInfo, columnIdentifier);
            if (_MessagesToShow == null)
            {
                // Each new batch starts with the general paste error text, stored under its own
                // text, so the batch opens with it and a second copy is never added.
                _MessagesToShow = new Dictionary<string, string>();
                // setting this pasteMsgPart to get set in this message alone
                string pasteMsgPart = DescriptionResource.DataGridPasteErrorMessage;
                _MessagesToShow.Add(pasteMsgPart, pasteMsgPart);
            }

            // The formatted text is its own key, so the same error from many pasted rows is listed
            // only once.
            if (!_MessagesToShow.ContainsKey(s))
            {
                _MessagesToShow.Add(s, s);

                if (!_MessageDisplayPending)
                {
                    _MessageDisplayPending = true;
                    // Shown later at Input priority, so that every cell of a multi-cell paste can
                    // add its error first and the user sees one message box rather than one per
                    // cell.
                    column.Dispatcher.BeginInvoke(new ThreadStart(_ShowMessages), DispatcherPriority.Input, null);
                }
            }
        }

        /// <summary>
        /// Takes the queued messages, clears the queue and shows them in one modal box. The list is
        /// cleared before the box opens, so errors added while it is open start a new list; because
        /// the pending flag is still set then, they are not scheduled separately and are picked up
        /// by the check after the box closes.
        /// </summary>
        private static void _ShowMessages()
        {
            string m = "";
            foreach (string s in _MessagesToShow.Values)
            {
                m += s + "\n";
            }
            _MessagesToShow = null;
            MessageBox.Show(m, DescriptionResource.DataGridPasteErrorMsgBoxCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            _MessageDisplayPending = false;
            if (_MessagesToShow != null)
            {
                _MessageDisplayPending = true;
                Dispatcher.CurrentDispatcher.BeginInvoke(new ThreadStart(_ShowMessages), DispatcherPriority.Input, null);
            }
        }

        /// <summary>
        /// Copies the property's current value into the property named by the initial-value
        /// binding, using reflection on the entity that is the button's DataContext, so the current
        /// value becomes the new initial value. Both paths must be direct property names on the
        /// entity, otherwise nothing changes.
        /// </summary>
        private void _ResetInitialValueToCurrentValue(object sender, RoutedEventArgs e)
        {
            Button b = sender as Button;
            if (Binding != null && Binding.Path != null && ap_RessattableInitialValueBinding != null && ap_RessattableInitialValueBinding.Path != null &&
                e.OriginalSource as Button != null && b != null && b.DataContext is AB_BusinessObjectEntityBase)
            {
                AB_BusinessObjectEntityBase vm = b.DataContext as AB_BusinessObjectEntityBase;
                // update the ap_InitialValue property on your column declaration class with a property value that is of type object and doesnt check
                PropertyInfo pCurrent, pOriginal;
                if (vm.ap_EntityInfo.ap_AllProperties.TryGetValue(Binding.Path.Path, out pCurrent) && vm.ap_EntityInfo.ap_AllProperties.TryGetValue(ap_RessattableInitialValueBinding.Path.Path, out pOriginal))
                {
                    pOriginal.SetValue(vm, pCurrent.GetValue(vm, null), null);
                }
            }
        }

        /// <summary>
        /// Reads the value of the initial-value binding for one item at once, without placing the
        /// item in the visual tree: a cloned binding with the item as Source is attached to a
        /// helper object and forced to update its target. Returns null when no initial-value
        /// binding is set.
        /// </summary>
        private object _GetInitialValue(object dataItem)
        {
            if (ap_RessattableInitialValueBinding != null)
            {
                Binding bClone = _CreateCloneBinding(ap_RessattableInitialValueBinding);
                // The clone does not copy Source, so the source has to be set here or the binding
                // would have nothing to resolve against.
                bClone.Source = dataItem;

                AB_ValueRetrievalHelper vrH = new AB_ValueRetrievalHelper();
                vrH.SetBinding(AB_ValueRetrievalHelper.dummyPropForGettingInitialValueProperty, bClone);
                // UpdateTarget makes the binding push the value into the helper property straight
                // away, so the next line can read it.
                vrH.GetBindingExpression(AB_ValueRetrievalHelper.dummyPropForGettingInitialValueProperty).UpdateTarget();
                return vrH.dummyPropForGettingInitialValue;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds a new Binding on the same path and copies most of its settings, but not Source,
        /// RelativeSource or ElementName, so the clone resolves against the DataContext of whatever
        /// element it is set on. The existing binding must have a non-null Path, because Path.Path
        /// is read first.
        /// </summary>
        private Binding _CreateCloneBinding(Binding existingBind, bool SetSource = true)
        {
            Binding bClone = new Binding(existingBind.Path.Path) { AsyncState = existingBind.AsyncState, BindingGroupName = existingBind.BindingGroupName, BindsDirectlyToSource = existingBind.BindsDirectlyToSource, Converter = existingBind.Converter, ConverterCulture = existingBind.ConverterCulture, ConverterParameter = existingBind.ConverterParameter, FallbackValue = existingBind.FallbackValue, IsAsync = existingBind.IsAsync, Mode = existingBind.Mode, NotifyOnSourceUpdated = existingBind.NotifyOnSourceUpdated, NotifyOnTargetUpdated = existingBind.NotifyOnTargetUpdated, NotifyOnValidationError = existingBind.NotifyOnValidationError, StringFormat = existingBind.StringFormat, TargetNullValue = existingBind.TargetNullValue, UpdateSourceExceptionFilter = existingBind.UpdateSourceExceptionFilter, UpdateSourceTrigger = existingBind.UpdateSourceTrigger, ValidatesOnDataErrors = existingBind.ValidatesOnDataErrors, ValidatesOnExceptions = existingBind.ValidatesOnExceptions, XPath = existingBind.XPath };      // this binding has almost all the properties of the existing bind
            if (existingBind != null && existingBind.ValidationRules != null && existingBind.ValidationRules.Count > 0)
            {
                foreach (ValidationRule vr in existingBind.ValidationRules)
                {
                    // The rule instances themselves are shared with the original binding, not
                    // copied.
                    bClone.ValidationRules.Add(vr);
                }
            }

            return bClone;
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            if (editingEventArgs is TextCompositionEventArgs)
            {
                TextCompositionEventArgs x = editingEventArgs as TextCompositionEventArgs;
                // A backspace that starts editing is replaced by an empty text composition, so the
                // editing helpers below never receive the backspace as typed text.
                if (x.TextComposition.Text == "\b")
                {
                    TextComposition tc = new TextComposition(InputManager.Current, x.Source as IInputElement, "");
                    TextCompositionEventArgs txc = new TextCompositionEventArgs(x.Device, tc);
                    editingEventArgs = txc;
                }
            }

            // since the off custom controls link through default controls inside them
            if (editingElement is AB_FieldWithLabel)
            {
                // The custom field wraps a standard TextBox, so preparing the edit is left to a
                // text-column helper working on that inner box.
                return _HelperTextColumn.am_PrepareCellForEdit(((AB_FieldWithLabel)editingElement).ap_FieldTextBox, editingEventArgs);
            }
            else if (editingElement is Border && ((Border)editingElement).Child is AB_CheckBoxWithLabel)
            {
                AB_CheckBoxWithLabel cb = ((Border)editingElement).Child as AB_CheckBoxWithLabel;
                object retobj = _HelperCheckBoxColumn.am_PrepareCellForEdit(cb.ap_CheckBox, editingEventArgs);
                if (editingEventArgs is TextCompositionEventArgs)
                {
                    TextCompositionEventArgs tCEA = editingEventArgs as TextCompositionEventArgs;
                    // A space that starts editing flips the check box after the helper has run; a
                    // check box in the indeterminate state is left as it is.
                    if (tCEA.Text == " " && cb.ap_CheckBox.IsChecked.HasValue)
                    {
                        cb.ap_CheckBox.IsChecked = !cb.ap_CheckBox.IsChecked.Value;
                    }
                }

                return retobj;
            }
            else if (editingElement is AB_DatePicker)
            {
                DatePicker dp = ((AB_DatePicker)editingElement).ap_DatePicker;
                // The date picker's current selection is returned as the value from before
                // editing.
                Nullable<DateTime> retobj = dp.SelectedDate;
                if (editingEventArgs is TextCompositionEventArgs || editingEventArgs is KeyEventArgs)
                {
                    // this is required when a user does not open the drop down and is typing into the control
                    try
                    {
                        // Finds the picker's inner text box by its template part name; if the
                        // template lacks it, the resulting exception is ignored and the picker
                        // keeps its default behaviour.
                        System.Windows.Controls.Primitives.DatePickerTextBox dptb = dp.Template.FindName("PART_TextBox", dp) as System.Windows.Controls.Primitives.DatePickerTextBox;
                        dptb.Focus();
                        if (editingEventArgs is TextCompositionEventArgs)
                        {
                            // The character that started the edit becomes the whole text, with the
                            // caret placed after it, so typing continues naturally.
                            dptb.Text = ((TextCompositionEventArgs)editingEventArgs).Text;
                            dptb.CaretIndex = dptb.Text.Length;
                        }
                        else if (dptb.Text.Length > 0)    // this will help when theres existing value 
                            dptb.SelectAll();
                    }
                    catch
                    { }
                }

                return retobj;
            }
            else
            {
                object retobj = base.PrepareCellForEdit(editingElement, editingEventArgs);
                return retobj;
            }
        }

        /// <summary>
        /// Called from consuming programs after setting current cell. Helps to start editing the cell when the control is focused.
        /// </summary>
        /// <param name="e"></param>
        public virtual void am_BeginCellEdit(System.Windows.Input.InputEventArgs e)
        {
            // BeginEdit returns true only when the grid actually entered edit mode, and only then
            // is the input event marked as handled.
            DataGrid dg = this.DataGridOwner;
            if (dg != null && dg.BeginEdit(e))
            {
                e.Handled = true;
            }
        }

        public virtual void am_SetEditableCell(AB_BusinessObjectEntityBase item)
        {
            if (DataGridOwner != null)
            {
                // Moves the current cell to the given item in this column before asking the grid
                // to edit it, so BeginEdit acts on that cell.
                DataGridOwner.CurrentCell = new DataGridCellInfo(item, this);
                DataGridOwner.BeginEdit();
            }
        }

        public virtual void am_OnDeletePressed(object objectToDelete)
        {
            AB_BusinessObjectEntityBase boeb = objectToDelete as AB_BusinessObjectEntityBase;
            // Nothing happens for items that are not entities or for columns without metadata;
            // otherwise the property model must exist and be enabled and writable.
            if(boeb != null && ap_PropertyMetaData !=null)
            {
                AB_PropertyModel pModel = boeb.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);
                if (pModel.ap_IsEnabled && !pModel.ap_IsReadOnly)
                    _SetPropertyToDefaultValue(boeb);
            }
        }

        private void _SetPropertyToDefaultValue(AB_BusinessObjectEntityBase boeb)
        {
            PropertyInfo pi;
            // Properties without a setter, or missing from the entity's property table, are
            // skipped.
            if (boeb != null && ap_PropertyMetaData != null && boeb.ap_EntityInfo.ap_AllProperties.TryGetValue(ap_PropertyMetaData.ap_PropertyName, out pi) && pi.CanWrite)
            {
                object defaultValue = ap_PropertyMetaData.ap_DefaultValueAsObject;
                try
                {
                    // Any exception raised by the setter, for example when the default value does
                    // not fit the property type, is ignored and leaves the current value in place.
                    pi.SetValue(boeb, defaultValue, null);
                }
                catch { }
            }
        }
        #endregion Methods

        #region Fields

        /// <summary>
        /// ap_AllowFilter (DependencyProperty). The datagrid looks for this property for displaying add filter button on the headers.
        /// </summary>
        public static readonly DependencyProperty ap_AllowFilterProperty = DependencyProperty.Register("ap_AllowFilter", typeof(bool), typeof(AB_DataGridBoundColumn), new UIPropertyMetadata(true));

        /// <summary>
        /// Previously edited entity to get the validation messages to show below the cell
        /// </summary>
        private AB_BusinessObjectEntityBase _LastEditingEntity;

        /// <summary>
        /// Helper to create textboxes for editing
        /// </summary>
        private readonly static AB_HelperDataGridTextCol _HelperTextColumn = new AB_HelperDataGridTextCol();

        /// <summary>
        /// Helper to create checkboxes for editing
        /// </summary>
        private readonly static AB_HelperDataGridCheckBoxCol _HelperCheckBoxColumn = new AB_HelperDataGridCheckBoxCol();

        /// <summary>
        /// Backing store for ap_PropertyMetaData; _SetBindingConverterIfNeeded reads it directly in
        /// one place and through the property elsewhere.
        /// </summary>
        private AB_IPropertyMetadata _PropertyMetaData;

        /// <summary>
        /// Shared by every column: true from the moment a message display is scheduled until the
        /// message box has closed, so only one display is queued at a time.
        /// </summary>
        private static bool _MessageDisplayPending = false;

        /// <summary>
        /// For avoiding the same error occurring in a single bit of lines. Storing the error against the column with any info. Contains distinct items.
        /// </summary>
        /// <remarks>
        /// key =  the display message
        /// </remarks>
        private static Dictionary<string, string> _MessagesToShow;

        /// <summary>
        /// ap_RightContentTemplate (DependencyProperty)
        /// to add any extra content to the right of the cell
        /// </summary>
        public static readonly DependencyProperty ap_RightContentTemplateProperty = DependencyProperty.Register("ap_RightContentTemplate", typeof(DataTemplate), typeof(AB_DataGridBoundColumn), new PropertyMetadata((PropertyChangedCallback)null));

        #endregion Fields
    }
}
