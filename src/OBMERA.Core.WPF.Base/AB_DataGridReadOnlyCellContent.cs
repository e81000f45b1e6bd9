/*
 * Renders the read-only content of one data grid cell. For Text, Date and Time visualizations it
 * shows a text block, and for CheckBox a centered check box, each bound through the supplied
 * content binding. When the DataContext becomes a business entity, it resolves that entity's
 * property model and binds the cell's error flag, enabled and read-only state, background and
 * foreground to it. Error and changed-since-save states are shown as red or yellow borders, and
 * the error message appears in a tooltip. OnApplyTemplate finds the enclosing DataGridCell and
 * binds the filtered flag from the host presenter or owning grid. It also hooks the cell's text
 * input so typing starts an edit, and Loaded and Unloaded re-attach and detach those hooks. While
 * filtering is on, the text block is swapped for a highlight text block fed with the host's filter
 * tokens.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows.Data;
using System;
using System.Windows.Input;
using System.Reflection;
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base {

    /// <summary>
    /// Business Framework Wpf abstraction to representing data part of element
    /// </summary>
    public class AB_DataGridReadOnlyCellContent : ContentControl {

        /// <summary>
        /// Depedency property representing attached Element Host(Grid/Control) 
        /// </summary>
        public static readonly DependencyProperty ap_DataPresenterParentProperty = DependencyProperty.Register("ap_DataPresenterParent", typeof(AB_IDataPresenter), typeof(AB_DataGridReadOnlyCellContent), new PropertyMetadata(null));

        /// <summary>
        /// Set in OnApplyTemplate only when no data presenter parent is given, taken from the
        /// enclosing cell's column. It is the fallback source of the filtered flag, the filter
        /// tokens and the filtered property names.
        /// </summary>
        private AB_DataGrid _DataGridOwner;

        /// <summary>
        /// True while Content is the highlight text block. It stops
        /// _CreateAppropriateControlAndBind from replacing that block or rebinding its Text.
        /// </summary>
        bool _InHighlightMode = false;

        /// <summary>
        /// Depedency Property representing DataPresenterParent(ListViewPresenter / ButtonOptionsPresenter) for which this cell is drawn
        /// </summary>
        public AB_IDataPresenter ap_DataPresenterParent {
            get { return (AB_IDataPresenter)GetValue( ap_DataPresenterParentProperty ); }
            set { SetValue( ap_DataPresenterParentProperty, value ); }
        }
        /// <summary>
        /// Dependency of type boolean indicating whether any filter is set at it's parents
        /// </summary>
        public static readonly DependencyProperty ap_IsGridFilteredProperty = DependencyProperty.Register( "ap_IsGridFiltered", typeof( bool ), typeof( AB_DataGridReadOnlyCellContent ), new PropertyMetadata( false, _OnFilterRegxPropertyChanged ) );

        /// <summary>
        /// Dependency Property representing IsReadOnly state
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool),
                                                                       typeof(AB_DataGridReadOnlyCellContent), new PropertyMetadata(false, new PropertyChangedCallback(IsReadOnlyPropertyChanged)));

        /// <summary>
        /// Points the default style key at this type, so a theme style keyed by this type is
        /// applied to every instance.
        /// </summary>
        static AB_DataGridReadOnlyCellContent() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_DataGridReadOnlyCellContent), new FrameworkPropertyMetadata(typeof(AB_DataGridReadOnlyCellContent)));
        }

        /// <summary>
        /// Property representing whether grid is filtered
        /// </summary>
        public bool ap_IsGridFiltered {
            get { return (bool)GetValue( ap_IsGridFilteredProperty ); }
            set { SetValue( ap_IsGridFilteredProperty, value ); }
        }
        /// <summary>
        /// Runs whenever the filtered flag changes. Check box cells and cells without property
        /// metadata never take part in highlighting.
        /// </summary>
        private static void _OnFilterRegxPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e ) {

            AB_DataGridReadOnlyCellContent _this = o as AB_DataGridReadOnlyCellContent;


            if (_this.ap_VisualizationType == AB_DataColumnVisualizations.CheckBox)
                return;

            if (_this.ap_PropertyMetaData == null)
                return;

            Dictionary <string, HashSet<string>> _HighlightPropertyNames = null;
            List<string> _FilteringWords = null;
            // The presenter parent takes precedence over the grid owner. When neither is set, both
            // collections are passed on as null.
            if (_this.ap_DataPresenterParent != null) {
                _HighlightPropertyNames = _this.ap_DataPresenterParent.ap_FilteredEntityPropertyNames;
                _FilteringWords = _this.ap_DataPresenterParent.ap_FilterTokens;
            }
            else if (_this._DataGridOwner != null) {
                _HighlightPropertyNames = _this._DataGridOwner.ap_FilteredEntityPropertyNames;
                _FilteringWords = _this._DataGridOwner.ap_FilterTokens;
            }
            _this._FilterRegXPropertyChanged((bool)e.NewValue , _HighlightPropertyNames, _FilteringWords);

        }

        /// <summary>
        /// When filtering turns on, it finds the entity that owns the shown value and checks
        /// whether this cell's property is among the filtered names. If so and the value is not
        /// null, it replaces Content with a highlight text block. When filtering turns off and a
        /// highlight block is shown, it rebinds that block's Text to the content binding and leaves
        /// highlight mode.
        /// </summary>
        void _FilterRegXPropertyChanged(bool isFiltered, Dictionary<string, HashSet<string>> filteredEntityPropertyNames, List<string> filterTokens)
        {
            if (isFiltered)
            {
                AB_BusinessObjectEntityBase r = this.DataContext as AB_BusinessObjectEntityBase;
                {
                    FrameworkElement fe = null;
                    if (r == null)
                        fe = VisualTreeHelper.GetParent(this) as FrameworkElement;
                    // Walks up the visual tree to the first FrameworkElement whose DataContext is
                    // an entity. It stops with no entity when a parent is not a FrameworkElement.
                    while (fe != null && r == null)
                    {
                        r = fe.DataContext as AB_BusinessObjectEntityBase;
                        if (r == null)
                            fe = VisualTreeHelper.GetParent(fe) as FrameworkElement;
                    }
                    PropertyInfo highlitedProperty = null;

                    bool _DoHighlight = false;
                    // Only membership in any of the value sets counts; the keys are ignored. For
                    // example, with {"Customer": {"Name","City"}} a cell whose property name is
                    // "City" is highlighted.
                    foreach (HashSet<string> ids in filteredEntityPropertyNames.Values)
                    {
                        if(ids.Contains(this.ap_PropertyMetaData.ap_PropertyName))
                        {
                            _DoHighlight = true;
                            break;
                        }
                    }
                    // All three conditions are needed: an entity was found, the name is filtered,
                    // and the entity's property map knows the property. Otherwise Content is left
                    // as it was.
                    if (r != null && _DoHighlight && r.ap_EntityInfo.ap_AllProperties.TryGetValue(ap_PropertyMetaData.ap_PropertyName, out highlitedProperty))
                    {
                        // The current value is read by reflection. A null value leaves the content
                        // unchanged and the cell out of highlight mode.
                        object value = highlitedProperty.GetValue(r, null);
                        if (value != null)
                        {
                            _InHighlightMode = true;
                           

                            AB_ResultHightLightTextBlock srt = new AB_ResultHightLightTextBlock() { ap_BoundPropertyInfo = highlitedProperty, ap_FilterTokens = filterTokens, ap_FilteredEntityPropertyNames = filteredEntityPropertyNames };

                            // The highlight block's foreground follows ap_CellForegroundBrush, so
                            // the model-driven text colour stays in effect while highlighting.
                            Binding fg = new Binding("ap_CellForegroundBrush");
                            fg.Source = this;
                            fg.Mode = BindingMode.TwoWay;

                            srt.SetBinding(TextBlock.ForegroundProperty, fg);
                            this.Content = srt;

                            // The current value is bound through the same content binding used for
                            // the plain text block, so the highlight block tracks later value
                            // changes.
                            srt.SetBinding(AB_ResultHightLightTextBlock.ap_CurrentValueProperty, ap_ContentBinding);

                        
                        }
                    }
                }
            }
            else if (_InHighlightMode)
            {
                ((TextBlock)this.Content).SetBinding(TextBlock.TextProperty, this.ap_ContentBinding);
                // Clearing the flag lets the next call to _CreateAppropriateControlAndBind build a
                // plain text block again.
                _InHighlightMode = false;
            }
        }

        /// <summary>
        /// Property representing the IsReadOnly state
        /// </summary>
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set {SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// Callback which will be invoked when IsReadOnly value has changed
        /// </summary>
        /// <param name="sender">Dependency Object upon which dependency property is changed</param>
        /// <param name="e">EventArgs which has old and new values</param>
        private static void IsReadOnlyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Senders of other types are ignored. The boxed old and new values reach the instance
            // method as nullable booleans.
            if (sender is AB_DataGridReadOnlyCellContent) 
                ((AB_DataGridReadOnlyCellContent)sender)._OnIsReadOnlyPropertyChanged(e.OldValue as bool?, e.NewValue as bool?);
        }
        /// <summary>
        /// Enables or disables the check box to match the new state. It then replays the current
        /// error flag, because am_OnErrorFlagChanged decides visibility of errors by the property
        /// model's read-only state. A read-only change can therefore show or hide the red border
        /// without the flag itself changing.
        /// </summary>
        private void _OnIsReadOnlyPropertyChanged(bool? OldValue, bool? NewValue) {
            // Enable or disable the checkbox
            if (NewValue.HasValue && this.ap_VisualizationType == AB_DataColumnVisualizations.CheckBox) {
                ((CheckBox)Content).IsEnabled = !NewValue.Value;
            }

            if (ap_ContentBinding != null && this.DataContext is AB_BusinessObjectEntityBase)
            {
                AB_PropertyModel pm = null;
                try
                {
                    // The content binding's path is used as the property name. Any failure in the
                    // lookup is swallowed, leaving the model null.
                    pm = (this.DataContext as AB_BusinessObjectEntityBase).am_GetPropertyModelObject(this.ap_ContentBinding.Path.Path);
                }
                catch { }
                this.am_OnErrorFlagChanged(null, this.ap_ErrorFlag, pm);
            }
        }

        /// <summary>
        /// DP representing ap_ErrorFlag
        /// </summary>
        public static readonly DependencyProperty ap_ErrorFlagProperty = DependencyProperty.Register("ap_ErrorFlag", typeof(bool), typeof(AB_DataGridReadOnlyCellContent), 
                                                                            new PropertyMetadata(false, new PropertyChangedCallback(OnErrorFlagPropertyChanged)));
        /// <summary>
        /// Property representing whether dependency property on this control has errorflag
        /// </summary>
        public bool ap_ErrorFlag {
            get {
                return (bool)GetValue(ap_ErrorFlagProperty);
            }
            set {
                SetValue(ap_ErrorFlagProperty, value);
            }
        }
        /// <summary>
        /// Eventhandler  which will be called when errorflag is changed.
        /// Here we need to show NORSAVAN validation messages n highlight control
        /// </summary>
        /// <param name="obj">depedencny object on which depedency property has changed</param>
        /// <param name="e">EventArgs which has old and new values</param>
        private static void OnErrorFlagPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
            // Looks up the property model named by the content binding path, swallowing lookup
            // failures. With a null model and a true flag, neither branch of am_OnErrorFlagChanged
            // applies, so the display stays unchanged.
            AB_DataGridReadOnlyCellContent c = obj as AB_DataGridReadOnlyCellContent;

            AB_PropertyModel pm = null;
            if (c.ap_ContentBinding != null && c.DataContext is AB_BusinessObjectEntityBase) {
                try {
                    pm = (c.DataContext as AB_BusinessObjectEntityBase).am_GetPropertyModelObject(c.ap_ContentBinding.Path.Path);
                }
                catch { }
            }

            c.am_OnErrorFlagChanged(e.OldValue as bool?, e.NewValue as bool?, pm);
        }

        /// <summary>
        /// Virtual method to take care of validation flags
        /// </summary>
        /// <param name="OldValue"></param>
        /// <param name="NewValue"></param>
        /// <param name="BoundPropertyModel"></param>
        protected virtual void am_OnErrorFlagChanged(bool? OldValue, bool? NewValue, AB_PropertyModel BoundPropertyModel) {

            // Shows an error when the flag is true, a model is present, and the model is either
            // editable or allows errors in read-only mode. Example: flag true, model read-only,
            // ap_ShowErrorsInReadOnlyMode false skips this branch and takes the next one, which
            // clears the error look without clearing the message.
            if (NewValue == true && BoundPropertyModel != null && (!BoundPropertyModel.ap_IsReadOnly || BoundPropertyModel.ap_ShowErrorsInReadOnlyMode)) {
                if (BoundPropertyModel.ap_ErrorMessage != null) {
                    // A new tooltip is created on each error display, with its open and close
                    // handlers attached to that instance. It is only created when the model
                    // carries an error message.
                    ap_ToolTip = new ToolTip();
                    ap_ToolTip.Opened += new RoutedEventHandler(ap_ToolTip_Opened);
                    ap_ToolTip.Closed += new RoutedEventHandler(ap_ToolTip_Closed);
                    ap_ToolTip.Style = this.ap_ToolTipStyle;
                    ap_ToolTip.Content = BoundPropertyModel.ap_ErrorMessage.Text;
                    ap_ToolTip.PlacementTarget = this;
                    ap_ToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    ToolTipService.SetToolTip(this, ap_ToolTip);
                }
                // The red border is set even when there is no message to put in a tooltip.
                this.BorderBrush = Brushes.Red;
                this.BorderThickness = new Thickness(1);
            }
            else if ((NewValue == false || (NewValue == true && BoundPropertyModel != null && BoundPropertyModel.ap_IsReadOnly))) {
                // Restores the yellow changed-since-save marker after an error clears, so removing
                // the red border does not hide that state.
                if (ap_IsValueChanged == true) {
                    this.BorderBrush = Brushes.Yellow;
                    this.BorderThickness = new Thickness(1);
                }
                else {
                    this.BorderBrush = null;
                    this.BorderThickness = new Thickness(0);
                }
                ToolTipService.SetToolTip(this, null);
                ap_ToolTip = null;
                if (BoundPropertyModel != null && NewValue == false) {
                    // The model's error message is discarded only when the flag has actually
                    // turned false, not when the error is merely hidden for a read-only model.
                    BoundPropertyModel.ap_ErrorMessage = null;
                }
            }
        }

        /// <summary>
        /// Dependency property for Tooltip sytle
        /// </summary>
        public static readonly DependencyProperty ap_ToolTipStyleProperty = DependencyProperty.Register("ap_ToolTipStyle", typeof(System.Windows.Style), typeof(AB_DataGridReadOnlyCellContent), 
                                                                            new PropertyMetadata(null));

        /// <summary>
        /// Dependency property for Tooltip sytle
        /// </summary>
        public System.Windows.Style ap_ToolTipStyle {
            get {
                return (System.Windows.Style)GetValue(ap_ToolTipStyleProperty);
            }
            set {
                SetValue(ap_ToolTipStyleProperty, value);
            }
        }
        /// <summary>
        /// Depedency Properety representating ToolTip control
        /// </summary>
        protected ToolTip ap_ToolTip;

        /// <summary>
        /// Representing closing event of ToolTip
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        void ap_ToolTip_Closed(object sender, RoutedEventArgs e) {
            // Moves the tooltip's template to its "Closed" visual state. It does nothing once the
            // tooltip field has been cleared.
            if (ap_ToolTip != null) {
                VisualStateManager.GoToState(ap_ToolTip, "Closed", true);
            }
        }

        /// <summary>
        /// Representing Opening event of ToolTip
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        void ap_ToolTip_Opened(object sender, RoutedEventArgs e) {
            // Moves the tooltip's template to its "Open" visual state so a template can animate
            // its appearance.
            if (ap_ToolTip != null) {
                VisualStateManager.GoToState(ap_ToolTip, "Open", true);
            }
        }

        /// <summary>
        /// The enclosing grid cell, found in OnApplyTemplate by walking logical parents. It stays
        /// null when this control is not hosted in a DataGridCell, and then no cell events are
        /// hooked.
        /// </summary>
        private DataGridCell _Cell = null;
        /// <summary>
        /// Null until a visualization is assigned. No content control is built until both this and
        /// the content binding are set.
        /// </summary>
        private AB_DataColumnVisualizations? _VisualizationType = null;
        /// <summary>
        /// Property representing VisualizationType
        /// </summary>
        public AB_DataColumnVisualizations? ap_VisualizationType {
            get { return _VisualizationType; }
            // Rebuilds the content control only when the value actually changes.
            set {
                if (_VisualizationType != value) {
                    _VisualizationType = value;
                    this._CreateAppropriateControlAndBind();
                }
            }
        }

        private System.Windows.Data.Binding _ContentBinding;
        /// <summary>
        /// Property representing Binding
        /// </summary>
        public System.Windows.Data.Binding ap_ContentBinding {
            get { return _ContentBinding; }
            // Assigning a different binding rebuilds the content control and rebinds it.
            set {
                if (_ContentBinding != value) {
                    _ContentBinding = value;
                    this._CreateAppropriateControlAndBind();
                }
            }
        }

        /// <summary>
        /// Only the Path of this binding is used, to build a new one-way binding against each new
        /// entity in am_OnDataContextChanged.
        /// </summary>
        private System.Windows.Data.Binding _IsValueChanged;
        /// <summary>
        /// DP representing ap_IsValueChangedBinding
        /// </summary>
        public System.Windows.Data.Binding ap_IsValueChangedBinding {
            get { return _IsValueChanged; }
            set {if (_IsValueChanged != value) { _IsValueChanged = value;} }
        }

        /// <summary>
        /// Binding used to set the background color of the cell
        /// </summary>
        public System.Windows.Data.Binding ap_BackgroundColorBinding { get; set; }

        /// <summary>
        /// DP representing ap_DefaultBackgroundColor
        /// </summary>
        public static readonly DependencyProperty ap_DefaultBackgroundColorProperty = DependencyProperty.Register("ap_DefaultBackgroundColor", typeof(Brush),
                                                                 typeof(AB_DataGridReadOnlyCellContent), new PropertyMetadata(SystemColors.WindowBrush));
        /// <summary>
        /// Property representing Default Background Color
        /// </summary>
        public Brush ap_DefaultBackgroundColor {
            // The value is captured when the background converter is built on a DataContext
            // change. Later changes do not reach an existing converter.
            get { return (Brush)GetValue(ap_DefaultBackgroundColorProperty); }
            set {
                SetValue(ap_DefaultBackgroundColorProperty, value);
            }
        }

        /// <summary>
        /// DP representing Whether some change is happened to the value since last save
        /// </summary>
        public static readonly DependencyProperty ap_IsValueChangedProperty = DependencyProperty.Register("ap_IsValueChanged",
                                                              typeof(bool?), typeof(AB_DataGridReadOnlyCellContent), new PropertyMetadata(null, OnIsValueChanged));
        /// <summary>
        /// Property representing Whether some change is happened to the value since last save
        /// </summary>
        public bool? ap_IsValueChanged {
            get { return (bool?)GetValue(ap_IsValueChangedProperty); }
            set {
                SetValue(ap_IsValueChangedProperty, value);
            }
        }

        /// <summary>
        /// Callback which will be invoked when IsValueChange has changced
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        public static void OnIsValueChanged(object Sender, DependencyPropertyChangedEventArgs e) {
            // An active error flag takes precedence, so the border is left alone while the cell is
            // in error. True sets a yellow 1‑pixel border and false removes it. A null new value
            // fails the is-check and leaves the border as it is.
            if (Sender is AB_DataGridReadOnlyCellContent) {
                AB_DataGridReadOnlyCellContent c = Sender as AB_DataGridReadOnlyCellContent;
                if (e.NewValue is bool? && !c.ap_ErrorFlag) {
                    if (e.NewValue != null && (bool)e.NewValue) {
                        c.BorderBrush = Brushes.Yellow;
                        c.BorderThickness = new Thickness(1);
                    }
                    else {
                        c.BorderBrush = null;
                        c.BorderThickness = new Thickness(0);
                    }
                }
            }
        }
        /// <summary>
        /// Property representing Property Metadata for which this Cell is bound to
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData { get; set; }

        /// <summary>
        /// DP representing ap_CellForegroundBrush
        /// </summary>
        public static readonly DependencyProperty ap_CellForegroundBrushProperty =
            DependencyProperty.Register("ap_CellForegroundBrush", typeof(System.Windows.Media.Brush),
            typeof(AB_DataGridReadOnlyCellContent), new PropertyMetadata(null));


        /// <summary>
        /// Gets or sets the cell foreground brush.
        /// </summary>
        /// <value>
        /// The cell foreground brush.
        /// </value>
        public System.Windows.Media.Brush ap_CellForegroundBrush { get { return (Brush)GetValue(ap_CellForegroundBrushProperty); } set { SetValue(ap_CellForegroundBrushProperty, value); } }

        /// <summary>
        /// c'tor for AB_DataGridReadOnlyCellContent
        /// </summary>
        /// <param name="ContentBinding">Binding for content - Mostlikely it will have same propertyName as PropertyMetaData</param>
        /// <param name="VisualizationType">Type of Visualization</param>
        /// <param name="PropertyMetaData">Property metadata to which this cell content will be bound to</param>
        /// <param name="dataPresenter">Any host (Control/Grid) which can host this</param>
        public AB_DataGridReadOnlyCellContent(System.Windows.Data.BindingBase ContentBinding, AB_DataColumnVisualizations? VisualizationType, AB_IPropertyMetadata PropertyMetaData, AB_IDataPresenter dataPresenter)
            :this(ContentBinding,VisualizationType,PropertyMetaData) {
            // The presenter is assigned after the chained constructor runs. In OnApplyTemplate and
            // the filter handler it takes precedence over the grid owner.
            ap_DataPresenterParent = dataPresenter;

        }

        /// <summary>
        /// Set once a property name was resolved against an entity DataContext. Until then, each
        /// content rebuild replays the DataContext change so the model bindings get wired.
        /// </summary>
        private bool _BoundPropertyModelFound = false;

        /// <summary>
        /// c'tor for AB_DataGridReadOnlyCellContent
        /// </summary>
        /// <param name="ContentBinding">Binding for content - Mostlikely it will have same propertyName as PropertyMetaData</param>
        /// <param name="VisualizationType">Type of Visualization</param>
        /// <param name="PropertyMetaData">Property metadata to which this cell content will be bound to</param>
        public AB_DataGridReadOnlyCellContent(System.Windows.Data.BindingBase ContentBinding, AB_DataColumnVisualizations? VisualizationType, AB_IPropertyMetadata PropertyMetaData) {

            // Handlers for load and unload are attached first so the cell event hooks can follow
            // the control's lifetime.
            this.Unloaded += new RoutedEventHandler(AB_DataGridReadOnlyCellContent_Unloaded);
            this.Loaded += new RoutedEventHandler(AB_DataGridReadOnlyCellContent_Loaded);

            //We need to store the AB_IPropertyMetadata reference since we need it to register events on the corresponding propertyModelObject
            ap_PropertyMetaData = PropertyMetaData;

            if (VisualizationType.HasValue)
                ap_VisualizationType = VisualizationType.Value;
            // Only a plain Binding is kept. Any other BindingBase becomes null, and then no
            // content control is built.
            ap_ContentBinding = ContentBinding as Binding;
            // This control cannot take keyboard focus itself. Typing and keys are handled through
            // the enclosing cell's events instead.
            this.Focusable = false;
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(_DataContextChanged);
            // Uses a dynamic resource reference, so the tooltip style follows resource changes. It
            // stays null when no such resource is found.
            this.SetResourceReference(ap_ToolTipStyleProperty, "AB_ValidationToolTipDefaultStyle");
            this.Background = Brushes.Transparent; // The background is transparent; the grid background is set instead
        }

        /// <summary>
        /// Re-attaches cell handlers after a previous unload detached them. Each handler is removed
        /// before it is added, so attaching here and in OnApplyTemplate never subscribes twice. The
        /// filter binding is restored only for the grid-owner case and only when it is missing.
        /// </summary>
        private void AB_DataGridReadOnlyCellContent_Loaded(object sender, RoutedEventArgs e)
        {
            
            if (_TextCompEventHandler == null)
                _TextCompEventHandler = new TextCompositionEventHandler(cell_TextInput);

            if (_Cell != null)
            {
                if (_DataGridOwner != null && BindingOperations.GetBinding(this, AB_DataGridReadOnlyCellContent.ap_IsGridFilteredProperty) == null)
                {
                    Binding _IsGridFilteredBinding = new Binding(AB_DataGrid.ap_IsFilteredProperty.Name);
                    _IsGridFilteredBinding.Source = _DataGridOwner;
                    _IsGridFilteredBinding.Mode = BindingMode.OneWay;
                    this.SetBinding(AB_DataGridReadOnlyCellContent.ap_IsGridFilteredProperty, _IsGridFilteredBinding);
                }
                _Cell.TextInput -= _TextCompEventHandler;
                _Cell.TextInput += _TextCompEventHandler;


                if (ap_VisualizationType == AB_DataColumnVisualizations.Date)
                {
                    if (_CellPreviewDownHandler == null)
                        _CellPreviewDownHandler = new KeyEventHandler(_Cell_PreviewKeyDown);

                    _Cell.PreviewKeyDown -= _CellPreviewDownHandler;
                    _Cell.PreviewKeyDown += _CellPreviewDownHandler;
                }
            }
        }

        /// <summary>
        /// Detaches the cell handlers so the cell holds no references to this control while
        /// unloaded. The filtered binding is cleared only when it came from the grid owner. The
        /// handler instances are kept so Loaded can add the same delegates back.
        /// </summary>
        private void AB_DataGridReadOnlyCellContent_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_Cell != null)
            {
                if (ap_VisualizationType == AB_DataColumnVisualizations.Date)
                {
                    if (_CellPreviewDownHandler != null)
                        _Cell.PreviewKeyDown -= _CellPreviewDownHandler;
                }
                if (_TextCompEventHandler != null)
                    _Cell.TextInput -= _TextCompEventHandler;
                if (_DataGridOwner != null)
                    BindingOperations.ClearBinding(this, AB_DataGridReadOnlyCellContent.ap_IsGridFilteredProperty);
            }
        }

        /// <summary>
        /// Cached so the same delegate instance is used for both removal and addition.
        /// </summary>
        TextCompositionEventHandler _TextCompEventHandler;

        /// <summary>
        /// Public default c'tor
        /// </summary>
        public AB_DataGridReadOnlyCellContent()
            : this(null, null, null) {
        }

        /// <summary>
        /// Needs both a content binding and a visualization, otherwise it returns. Visualization
        /// values other than those handled here leave Content as it is. After binding the content,
        /// it replays the DataContext change if no property model has been wired yet.
        /// </summary>
        private void _CreateAppropriateControlAndBind() {
            if (this.ap_ContentBinding == null || !ap_VisualizationType.HasValue) return;
            switch (ap_VisualizationType.Value) {
                case AB_DataColumnVisualizations.Text:
                case AB_DataColumnVisualizations.Date:
                case AB_DataColumnVisualizations.Time:
                    // Keeps an existing highlight block rather than replacing it with a plain text
                    // block.
                    if (!_InHighlightMode || this.Content == null)
                    {
                        TextBlock un = new TextBlock();
                        un.TextTrimming = TextTrimming.CharacterEllipsis;
                        Binding fg = new Binding("ap_CellForegroundBrush");
                        fg.Source = this;
                        fg.Mode = BindingMode.OneWay;
                        // Until the model's foreground is bound, ap_CellForegroundBrush is null,
                        // and the text is drawn black.
                        fg.TargetNullValue = Brushes.Black;
                        un.SetBinding(TextBlock.ForegroundProperty, fg);
                        this.Content = un;
                    }
                    break;
                case AB_DataColumnVisualizations.CheckBox:
                    // A check box is always rebuilt. Its enabled state follows this control's
                    // IsEnabled, which is bound to the property model's ap_IsEnabled.
                    CheckBox c = new CheckBox() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                    c.SetResourceReference(CheckBox.StyleProperty, "AB_CheckBoxDefaultStyle");
                    Binding _IsEnableBinding = new Binding("IsEnabled");
                    _IsEnableBinding.Source = this;
                    _IsEnableBinding.Mode = BindingMode.OneWay;
                    c.SetBinding(CheckBox.IsEnabledProperty, _IsEnableBinding);
                    this.Content = c;
                    break;
            }
            // In highlight mode the shown block already gets its value through ap_CurrentValue, so
            // Text is not rebound here.
            if (!_InHighlightMode)
            {
                if (this.Content is TextBlock)
                    ((TextBlock)this.Content).SetBinding(TextBlock.TextProperty, this.ap_ContentBinding);
                else if (this.Content is CheckBox)
                    ((CheckBox)this.Content).SetBinding(CheckBox.IsCheckedProperty, this.ap_ContentBinding);
            }
            if (!_BoundPropertyModelFound && this.DataContext != null)
            {
                // Synthetic event arguments with a null old value stand in for a real DataContext
                // change.
                _DataContextChanged(this, new DependencyPropertyChangedEventArgs(DataContextProperty, null, this.DataContext));
            }
        }

        void _SetUpChangedBinding() {
            
        }

        /// <summary>
        /// Wireup default event handlers for binding and validation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // The property name comes from the metadata first and from the binding path second. A
            // non-entity DataContext passes a null model and null entity on. The found flag is set
            // whenever a name was resolved, even if the lookup yields no model.
            AB_PropertyModel pm = null;
            if (e.NewValue is AB_BusinessObjectEntityBase) {
                string propname = null;
                if (ap_PropertyMetaData != null)
                    propname = ap_PropertyMetaData.ap_PropertyName;
                else if (ap_ContentBinding != null && !string.IsNullOrEmpty(ap_ContentBinding.Path.Path))
                    propname = ap_ContentBinding.Path.Path;
                if (propname != null) {
                    pm = (e.NewValue as AB_BusinessObjectEntityBase).am_GetPropertyModelObject(propname);
                    _BoundPropertyModelFound = true;
                }
            }
            am_OnDataContextChanged(sender, e, pm, e.NewValue as AB_BusinessObjectEntityBase);
        }

        /// <summary>
        /// Virtual method to manage DataContext changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="BoundPropertyModel"></param>
        /// <param name="NewDataContext"></param>
        protected virtual void am_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e, AB_PropertyModel BoundPropertyModel, AB_BusinessObjectEntityBase NewDataContext) {
            // Nothing is bound without a property model, so bindings made for an earlier entity
            // stay in place. Each SetBinding replaces the previous binding on the same property.
            if (BoundPropertyModel != null) {
                Binding _ErrorFlagBinding = new Binding("ap_IsInError");
                _ErrorFlagBinding.Source = BoundPropertyModel;
                _ErrorFlagBinding.Mode = BindingMode.OneWay;
                // The model's ap_IsInError drives ap_ErrorFlag, which in turn triggers the red
                // border and tooltip logic.
                this.SetBinding(AB_DataGridReadOnlyCellContent.ap_ErrorFlagProperty, _ErrorFlagBinding);

                Binding _IsEnableBinding = new Binding("ap_IsEnabled");
                _IsEnableBinding.Source = BoundPropertyModel;
                _IsEnableBinding.Mode = BindingMode.TwoWay;
                // Enabled and read-only state are bound two-way to the model. IsReadOnly also
                // gates cell_TextInput and re-evaluates the error display.
                this.SetBinding(AB_DataGridReadOnlyCellContent.IsEnabledProperty, _IsEnableBinding);

                Binding _IsReadOnlyBinding = new Binding("ap_IsReadOnly");
                _IsReadOnlyBinding.Source = BoundPropertyModel;
                _IsReadOnlyBinding.Mode = BindingMode.TwoWay;
                this.SetBinding(AB_DataGridReadOnlyCellContent.IsReadOnlyProperty, _IsReadOnlyBinding);

                // Only check box cells bind visibility. The model's ap_IsVisible is converted so
                // that false collapses the check box.
                if (this.ap_VisualizationType == AB_DataColumnVisualizations.CheckBox) {
                    Binding _VisibilityBinding = new Binding("ap_IsVisible");
                    _VisibilityBinding.Source = BoundPropertyModel;
                    _VisibilityBinding.Mode = BindingMode.OneWay;
                    _VisibilityBinding.Converter = new BooleanToVisibilityConverter();
                    ((CheckBox)this.Content).SetBinding(CheckBox.VisibilityProperty, _VisibilityBinding);
                }
                // Only the path of the supplied binding is reused, against the new entity; the
                // supplied binding's other settings are not copied.
                if (this.ap_IsValueChangedBinding != null && ap_IsValueChangedBinding.Path != null
                        && NewDataContext != null) {
                    Binding _IsValueChangedBinding = new Binding(ap_IsValueChangedBinding.Path.Path);
                    _IsValueChangedBinding.Source = NewDataContext;
                    _IsValueChangedBinding.Mode = BindingMode.OneWay;
                    this.SetBinding(AB_DataGridReadOnlyCellContent.ap_IsValueChangedProperty, _IsValueChangedBinding);
                }
                // An explicit background binding path wins. Otherwise the model's background brush
                // and this control's IsReadOnly are combined through the converter. That converter
                // is given the default background, the read-only brush resource (null if missing)
                // and null.
                if (this.ap_BackgroundColorBinding != null && ap_BackgroundColorBinding.Path != null && NewDataContext != null) {
                    Binding _BackgroundColorBrushBinding = new Binding(ap_BackgroundColorBinding.Path.Path);
                    _BackgroundColorBrushBinding.Mode = BindingMode.OneWay;
                    _BackgroundColorBrushBinding.Source = NewDataContext;
                    this.SetBinding(Control.BackgroundProperty, _BackgroundColorBrushBinding);
                }
                else {
                    MultiBinding _BackgroundColorBinding = new MultiBinding();
                    _BackgroundColorBinding.Bindings.Add(new Binding("ap_BackgroundColorBrush") { Source = BoundPropertyModel, Mode = BindingMode.OneWay });
                    _BackgroundColorBinding.Bindings.Add(new Binding("IsReadOnly") { Source = this, Mode = BindingMode.OneWay });
                    _BackgroundColorBinding.Converter = new AB_InputControlBackgroundConverter(this.ap_DefaultBackgroundColor, this.TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, null);
                    this.SetBinding(Control.BackgroundProperty, _BackgroundColorBinding);
                }
                // The model's foreground brush feeds ap_CellForegroundBrush, which the text blocks
                // bind to. A null brush falls back to black.
                Binding _ForegroundBinding = new Binding("ap_ForegroundColorBrush");
                _ForegroundBinding.Mode = BindingMode.OneWay;
                _ForegroundBinding.Source = BoundPropertyModel;
                _ForegroundBinding.TargetNullValue = Brushes.Black;

                this.SetBinding(AB_DataGridReadOnlyCellContent.ap_CellForegroundBrushProperty, _ForegroundBinding);
            }
        }

        /// <summary>
        /// Starts from the logical parent, or the visual parent when there is none, and walks
        /// logical parents up to the enclosing DataGridCell. It binds the filtered flag from the
        /// presenter, or from the column's grid owner. It then hooks text input, and for Date cells
        /// also PreviewKeyDown.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            FrameworkElement c;
            if (this.Parent != null)
                c = this.Parent as FrameworkElement;
            else
                c = VisualTreeHelper.GetParent(this) as FrameworkElement;
            // The match is on the exact runtime type, so a subclass of DataGridCell is not found.
            _Cell = _GetParent(c, typeof(DataGridCell)) as DataGridCell;
            if (_Cell != null) {
                if (ap_DataPresenterParent != null)
                {
                    Binding _IsGridFilteredBinding = new Binding("ap_IsFiltered");
                    _IsGridFilteredBinding.Source = ap_DataPresenterParent;
                    _IsGridFilteredBinding.Mode = BindingMode.OneWay;
                    this.SetBinding(AB_DataGridReadOnlyCellContent.ap_IsGridFilteredProperty, _IsGridFilteredBinding);
                }
                else
                {
                    AB_IDataGridColumn datagridColumn = _Cell.Column as AB_IDataGridColumn;
                    if (datagridColumn != null)
                    {
                        _DataGridOwner = datagridColumn.ap_DataGridOwner;
                        if (_DataGridOwner != null)
                        {
                            Binding _IsGridFilteredBinding = new Binding(AB_DataGrid.ap_IsFilteredProperty.Name);
                            _IsGridFilteredBinding.Source = _DataGridOwner;
                            _IsGridFilteredBinding.Mode = BindingMode.OneWay;
                            this.SetBinding(AB_DataGridReadOnlyCellContent.ap_IsGridFilteredProperty, _IsGridFilteredBinding);
                        }
                    }
                }

                if (_TextCompEventHandler == null)
                    _TextCompEventHandler = new TextCompositionEventHandler(cell_TextInput);
                _Cell.TextInput -= _TextCompEventHandler;
                _Cell.TextInput += _TextCompEventHandler;

                if (ap_VisualizationType == AB_DataColumnVisualizations.Date)
                {
                    if (_CellPreviewDownHandler == null)
                        _CellPreviewDownHandler = new KeyEventHandler(_Cell_PreviewKeyDown);

                    _Cell.PreviewKeyDown -= _CellPreviewDownHandler;
                    _Cell.PreviewKeyDown += _CellPreviewDownHandler;
                }

            }
        }

        /// <summary>
        /// When the cell is editing and Enter is pressed, focus moves to the cell itself. The event
        /// is not marked handled, so it continues to other handlers. Any exception is swallowed.
        /// </summary>
        private void _Cell_PreviewKeyDown(object sender, KeyEventArgs e)
        {
           
            try
            {
                // In WPF Key.Return and Key.Enter share the same value, so either check matches
                // the same key.
                if (_Cell.IsEditing && (e.Key == Key.Return || e.Key == Key.Enter))
                {
                    _Cell.Focus();
                    
                }
            }
            catch { }
        }

        /// <summary>
        /// Begins an edit when the user types into a selected, non-editing cell. Editing starts
        /// only if this content belongs to the cell's column. The match is by metadata reference,
        /// or by binding path when there is no metadata. Example: content path "Name" against a
        /// column bound to "City" never starts an edit.
        /// </summary>
        private void cell_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e) {
            if (_Cell.Column is AB_IDataGridColumn) {
                bool _ColumnEditBubbleUpApprove = true;
                // The metadata objects are compared by reference, not by property name.
                if (ap_PropertyMetaData != null && ((AB_IDataGridColumn)_Cell.Column).ap_PropertyMetaData != this.ap_PropertyMetaData) {
                    _ColumnEditBubbleUpApprove = false;
                }
                else if (ap_PropertyMetaData == null && ap_ContentBinding != null && ap_ContentBinding.Path != null && _Cell.Column is DataGridBoundColumn) {

                    DataGridBoundColumn boundColumn = _Cell.Column as DataGridBoundColumn;
                    if (boundColumn.Binding is Binding && ((Binding)boundColumn.Binding).Path != null && ((Binding)boundColumn.Binding).Path.Path != ap_ContentBinding.Path.Path)
                        _ColumnEditBubbleUpApprove = false;
                }

                // The text input must contain a real character, and the control must be neither
                // read-only nor disabled. The original text arguments are passed to the column so
                // the typed text can seed the edit.
                if (_ColumnEditBubbleUpApprove && _Cell.IsSelected && !_Cell.IsEditing && HasNonEscapeCharacters(e) && !IsReadOnly && IsEnabled) {
                    ((AB_IDataGridColumn)_Cell.Column).am_BeginCellEdit(e);
                }
            }
        }


        /// <summary>
        /// Determines whether the text input contains any character other than Escape.
        /// </summary>
        static bool HasNonEscapeCharacters(TextCompositionEventArgs textArgs) {
            if (textArgs != null) {
                string text = textArgs.Text;
                for (int i = 0; i < text.Length; i++) {
                    if (text[i] != '\u001b') {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Recurses up the logical Parent chain. It returns null at the top, or when a parent is
        /// not a FrameworkElement, since the as-cast yields null.
        /// </summary>
        private FrameworkElement _GetParent(FrameworkElement Ele, Type ParentType) {
            if (Ele != null) {
                if (Ele.GetType() == ParentType) {
                    return Ele;
                }
                else if (Ele.Parent != null) {
                    return _GetParent(Ele.Parent as FrameworkElement, ParentType);
                }
                else
                    return null;
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// Cached the same way as the text input handler, but only created for Date cells.
        /// </summary>
        private KeyEventHandler _CellPreviewDownHandler;
    }
}
