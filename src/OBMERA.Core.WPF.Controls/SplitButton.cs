/*
 * A Button subclass that splits clicks in two: a click while the pointer is over the template's
 * SplitElement toggles that element's context menu, and any other click acts as a normal button
 * click. The menu items live in an observable collection. Its change handler wires each item's
 * click, copies the DataContext onto the item and keeps the selected index pointing at the same
 * item. Choosing an item records it as selected. When ap_SwapItems is on, the item's header also
 * becomes the button content, and later plain clicks re-raise that item's ae_Click. The menu
 * exists only after OnApplyTemplate has found it, and while open its offsets are recomputed on
 * every layout pass.
 */
using System; 

using System.Windows; 

using System.Windows.Controls; 

using System.Windows.Controls.Primitives; 

using System.Windows.Input; 


using System.Collections.ObjectModel; 

using System.Collections.Specialized; 




namespace OBMERA.Core.WPF.Controls { 
	/// <summary> 

	/// Toolbar.SplitButton that also can be used as an ordinary button

	/// </summary> 

    [TemplatePart(Name = SplitElementName, Type = typeof(UIElement))] 

    public class AB_SplitButton : Button 

    { 

        #region variables

        /// <summary>
        /// The control template must give this name to the element that opens the drop-down;
        /// without it no menu is ever found.
        /// </summary>
        private const string SplitElementName = "SplitElement"; 

        private UIElement _splitElement; 



        /// <summary>
        /// Taken in OnApplyTemplate from the context menu attached to the split element; null until
        /// such a template has been applied.
        /// </summary>
        private ContextMenu _contextMenu; 

        /// <summary>
        /// Set by the menu's Opened and Closed handlers and read by ToggleButtonMenu to choose
        /// between opening and closing.
        /// </summary>
        private bool _menuOpen; 



        private DependencyObject _logicalChild;

        private ObservableCollection<AB_SplitButtonItem> _buttonMenuItemsSource = new ObservableCollection<AB_SplitButtonItem>(); 

        private Style _contextMenuStyle; 

        /// <summary>
        /// The button's bottom-left corner in the menu's coordinates, captured each time the menu
        /// opens.
        /// </summary>
        private Point _contextMenuInitialOffset; 

        #endregion;



        #region properties

        /// <summary> 

        /// Get/set a style for the context menu (drop down) 

        /// </summary> 

        public Style ap_ContextMenuStyle { 

            get { return _contextMenuStyle; } 

            set { _contextMenuStyle = value; } 

        } 



        public static readonly DependencyProperty ap_SwapItemsProperty = DependencyProperty.Register("ap_SwapItems", typeof(bool), typeof(AB_SplitButton), new UIPropertyMetadata(false)); 



        public bool ap_SwapItems { 

            get { return (bool)this.GetValue(ap_SwapItemsProperty); } 

            set { this.SetValue(ap_SwapItemsProperty, value); } 

        } 



        /// <summary>
        /// A value of -1 means no item is selected; other values index into
        /// ap_ButtonMenuItemsSource.
        /// </summary>
        public static readonly DependencyProperty ap_SelectedIndexProperty = DependencyProperty.Register("ap_SelectedIndex", typeof(int), typeof(AB_SplitButton), new UIPropertyMetadata(-1)); 



        public int ap_SelectedIndex { 

            get { return (int)this.GetValue(ap_SelectedIndexProperty); } 



            set { 

                this.SetValue(ap_SelectedIndexProperty, value); 



                // Content follows the selection only through this CLR setter, not when the
                // dependency property is set through SetValue or a binding.
                if (this.ap_SwapItems) 

                    this.Content = this.ap_SelectedItem?.Header; 

            } 

        } 



        public AB_SplitButtonItem ap_SelectedItem { 

            get { 

                // Any negative index yields null; other indexes read the collection directly.
                return this.ap_SelectedIndex <= -1 ? null : this._buttonMenuItemsSource[this.ap_SelectedIndex]; 

            } 

            set { 

                // IndexOf compares by equality, so a value that is not in the collection leaves
                // the selection unchanged.
                int foundIndex = this._buttonMenuItemsSource.IndexOf(value); 

                if (foundIndex == -1)

                    return;



                this.ap_SelectedIndex = foundIndex; 

            } 

        }



        /// <summary> 

        /// Get the items in the split menu 

        /// </summary> 

        public ObservableCollection<AB_SplitButtonItem> ap_ButtonMenuItemsSource { 

            get { return this._buttonMenuItemsSource; } 

            set { 

                this._buttonMenuItemsSource.CollectionChanged -= _buttonMenuItemsSource_CollectionChanged; 

                this._buttonMenuItemsSource = value; 

                this._buttonMenuItemsSource.CollectionChanged += _buttonMenuItemsSource_CollectionChanged; 

            } 

        } 



        /// <summary>

        /// Gets a value indicating whether the split element is hovered by the mouse. 

        /// </summary> 

        /// <value> 

        /// <c>true</c> if the split element is hovered by the mouse; otherwise, <c>false</c>. 

        /// </value> 

        protected bool IsMouseOverSplitElement { 

            get; 

            private set; 

        }

        #endregion;



        #region ctor

        /// <summary> 

        /// Default ctor

        /// </summary> 

        public AB_SplitButton() 

            : base() { 

            // The default style found under this key supplies the template that is expected to
            // contain SplitElement and its context menu.
            this.DefaultStyleKey = typeof(AB_SplitButton); 



            this.DataContextChanged += AB_SplitButton_DataContextChanged; 



            // The collection created with the field is hooked here; one assigned later is hooked by its setter.
            _buttonMenuItemsSource.CollectionChanged += _buttonMenuItemsSource_CollectionChanged; 



            this.Click += new RoutedEventHandler(AB_SplitButton_Click);



        } 

        #endregion;



        #region events

        /// <summary>
        /// Click is raised by base.OnClick, so this runs only for clicks outside the split element;
        /// in swap mode it repeats the last chosen item's ae_Click.
        /// </summary>
        void AB_SplitButton_Click(object sender, RoutedEventArgs e) { 

            if (!ap_SwapItems) 

                return; 



            if (null != ap_SelectedItem) { 

                ap_SelectedItem.RaiseEvent(new RoutedEventArgs(AB_SplitButtonItem.ae_ClickEvent, this.ap_SelectedItem)); 

            } 

        } 



        #region Collection changed

        private void _buttonMenuItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { 

            if (e.Action == NotifyCollectionChangedAction.Add) { 

                foreach (AB_SplitButtonItem newItem in e.NewItems) { 

                    newItem.Click += new RoutedEventHandler(sbi_Click); 

                    newItem.DataContext = this.DataContext; 

                } 



                // Keeps the selection on the same item. Example: with selection 2, inserting one
                // item at index 0 or 2 gives 3, while inserting later leaves it at 2. The
                // first item added when nothing is selected becomes selection 0.
                if (this.ap_SelectedIndex > -1) { 

                    if (e.NewStartingIndex > -1 && e.NewStartingIndex <= this.ap_SelectedIndex) 

                        this.ap_SelectedIndex += e.NewItems.Count; 

                } 

                else { 

                    this.ap_SelectedIndex = 0; 

                } 



                // The header becomes the label only if no content has been set yet.
                if (null == this.Content && this.ap_SwapItems) { 

                    this.Content = this.ap_SelectedItem.Header; 

                } 

            } else if (e.Action == NotifyCollectionChangedAction.Remove) { 

                foreach (var oldItem in e.OldItems) { 

                    ((AB_SplitButtonItem)oldItem).Click -= new RoutedEventHandler(sbi_Click); 

                } 



                // Example: removing one item at index 0 with selection 3 gives 2. Removing the
                // selected item itself leaves the index unchanged, unless it was the last item:
                // then the new last item is selected (none once the list is empty).
                if (e.OldStartingIndex > -1 && (e.OldStartingIndex < this.ap_SelectedIndex || this.ap_SelectedIndex >= this._buttonMenuItemsSource.Count)) { 

                    this.ap_SelectedIndex -= e.OldItems.Count; 

                } 

            } else if (e.Action == NotifyCollectionChangedAction.Reset) { 

                // A cleared collection leaves nothing selected.
                this.ap_SelectedIndex = -1; 

            } 

        } 



        /// <summary>
        /// Handles MenuItem.ClickEvent from an item: it updates the content, records the selection,
        /// and then raises the item's ae_Click, which is the event consumers subscribe to.
        /// </summary>
        void sbi_Click(object sender, RoutedEventArgs e) { 

            AB_SplitButtonItem item = e.Source as AB_SplitButtonItem; 

            if (null == item) { 

                return; 

            } 



            if (this.ap_SwapItems) 

                this.Content = item.Header; 



            // This goes through the ap_SelectedIndex setter, which sets Content again in swap
            // mode.
            this.ap_SelectedItem = item; //Sets the index property 

            item.RaiseEvent(new RoutedEventArgs(AB_SplitButtonItem.ae_ClickEvent, item)); 

        } 

        #endregion; 



        /// <summary>
        /// Items receive the DataContext only when they are added and when the template is applied;
        /// the menu is kept in step here as well.
        /// </summary>
        void AB_SplitButton_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) { 

            if (null != this._contextMenu) { 

                this._contextMenu.DataContext = this.DataContext; 

            } 

        }

        #endregion



        #region overrides

        /// <summary>
        /// Runs on every template application. Handlers are detached from the previous template's
        /// parts first, so those elements no longer call into this control.
        /// </summary>
        public override void OnApplyTemplate() { 

            //Make sure all previous events are removed/detatched

            if (null != _splitElement) { 

                this._splitElement.MouseEnter -= SplitElement_MouseEnter; 

                this._splitElement.MouseLeave -= SplitElement_MouseLeave; 

                _splitElement = null; 

            } 



            if (null != _contextMenu) { 

                _contextMenu.Opened -= this.ContextMenu_Opened; 

                _contextMenu.Closed -= this.ContextMenu_Closed; 

                _contextMenu = null; 

            } 



            if (null != _logicalChild) { 

                this.RemoveLogicalChild(_logicalChild); 

                _logicalChild = null; 

            } 



            base.OnApplyTemplate();



            //Apply the new templates

            _splitElement = this.GetTemplateChild(SplitElementName) as UIElement; 

            if (null != _splitElement) { 

                _splitElement.MouseEnter += new MouseEventHandler(SplitElement_MouseEnter); 

                _splitElement.MouseLeave += new MouseEventHandler(SplitElement_MouseLeave); 

                // The drop-down is the context menu attached to the split element in the template;
                // none is created here.
                _contextMenu = ContextMenuService.GetContextMenu(_splitElement); 

                if (null != _contextMenu) { 

                    this._contextMenu.DataContext = this.DataContext; 



                    foreach (AB_SplitButtonItem item in this._buttonMenuItemsSource) { 

                        item.DataContext = this.DataContext; 

                    } 



                    _contextMenu.AddToEventRoute(new EventRoute(ButtonBase.ClickEvent), new RoutedEventArgs(ButtonBase.ClickEvent, _contextMenu)); 



                    // Assigned even when ap_ContextMenuStyle is null, which replaces any style the
                    // menu already had.
                    _contextMenu.Style = this.ap_ContextMenuStyle; 



                    _contextMenu.Opened += this.ContextMenu_Opened; 

                    _contextMenu.Closed += this.ContextMenu_Closed; 

                } 

            } 

        } 



        /// <summary>
        /// A click over the split element only toggles the menu, so neither Click nor the button's
        /// command fires.
        /// </summary>
        protected override void OnClick() { 

            if (IsMouseOverSplitElement) { 

                ToggleButtonMenu(); 

            } 

            else { 

                base.OnClick(); 

            } 

        } 



        protected override void OnKeyDown(KeyEventArgs e) { 

            if (e == null) { 

                throw new ArgumentNullException("e"); 

            } 



            if (Key.Down == e.Key || Key.Up == e.Key) { 

                // Queued on the dispatcher, so the menu opens after this key event has finished
                // processing; Up and Down are never passed to the base class.
                this.Dispatcher.BeginInvoke(new Action(OpenButtonMenu)); 

            } 

            else base.OnKeyDown(e); 

        } 

        #endregion;



        #region private and protected methods

        /// <summary> 

        /// Opens the menu containing child controls, e.g. for <see cref="AB_SplitButton"/> 

        /// </summary> 

        protected void OpenButtonMenu() { 

            // Opens only when there is at least one item and a menu. The offsets are reset here,
            // and the Opened handler then recomputes them.
            if (0 < this._buttonMenuItemsSource.Count && null != _contextMenu) { 

                _contextMenu.HorizontalOffset = 0; 

                _contextMenu.VerticalOffset = 0; 

                _contextMenu.IsOpen = true; 

            } 

        } 



        /// <summary> 

        /// Toggles the menu for button. 

        /// </summary> 

        protected void ToggleButtonMenu() { 

            // Relies on _menuOpen, which is set by the menu's Opened and Closed events rather than
            // by this method.
            if (!this._menuOpen) 

                OpenButtonMenu(); 

            else 

                this._contextMenu.IsOpen = false; 

        }

        #endregion;



        #region Eventhandlers

        private void SplitElement_MouseEnter(object sender, MouseEventArgs e) { 

            IsMouseOverSplitElement = true; 

        } 



        private void SplitElement_MouseLeave(object sender, MouseEventArgs e) { 

            IsMouseOverSplitElement = false; 

        } 



        private void ContextMenu_Opened(object sender, RoutedEventArgs e) { 

            this._menuOpen = true; 



            // Example: for a button 30 high, the point (0, 30) relative to the button is
            // translated into menu coordinates.
            _contextMenuInitialOffset = this.TranslatePoint(new Point(0, this.ActualHeight), _contextMenu); 



            UpdateContextMenuOffsets(); 

            // The menu follows the button while layout changes; this handler is removed again on
            // Closed.
            this.LayoutUpdated += SplitButton_LayoutUpdated; 

        } 



        private void ContextMenu_Closed(object sender, RoutedEventArgs e) { 

            this._menuOpen = false; 

            this.LayoutUpdated -= SplitButton_LayoutUpdated; 

        } 



        void SplitButton_LayoutUpdated(object sender, EventArgs e) { 

            UpdateContextMenuOffsets(); 

        } 



        private void UpdateContextMenuOffsets() { 

            // fix the offset manually 

            #region Calculation
            Point originPoint = new Point(); 

            // originPoint is (0, 0), so the offsets equal the captured point.
            Point location = this._contextMenuInitialOffset; 

            this._contextMenu.HorizontalOffset = location.X - originPoint.X; 

            this._contextMenu.VerticalOffset = location.Y - originPoint.Y; 

            #endregion 



            // if RightToLeft, flip context-menu horizontally 

            if (System.Windows.FlowDirection.RightToLeft == this.FlowDirection) { 

                // In right-to-left flow the horizontal offset is negated so the menu mirrors.
                this._contextMenu.HorizontalOffset *= -1; 

            }

        }

        #endregion

    }



    #region Elements

    public class AB_SplitButtonItem : MenuItem { 

        /// <summary>
        /// A bubbling event raised by AB_SplitButton when this item is chosen, and again on plain
        /// button clicks in swap mode.
        /// </summary>
        public static readonly RoutedEvent ae_ClickEvent = EventManager.RegisterRoutedEvent("ae_Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_SplitButtonItem)); 



        public event RoutedEventHandler ae_Click { 

            add { this.AddHandler(ae_ClickEvent, value); } 

            remove { this.RemoveHandler(ae_ClickEvent, value); } 

        } 



        /// <summary>
        /// Internal wrapper over MenuItem.ClickEvent, which AB_SplitButton uses to learn of item
        /// clicks separately from ae_Click.
        /// </summary>
        internal event RoutedEventHandler Click { 

            add { this.AddHandler(MenuItem.ClickEvent, value); } 

            remove { this.RemoveHandler(MenuItem.ClickEvent, value); } 

        } 



        /// <summary> 

        /// Default ctor

        /// </summary> 

        public AB_SplitButtonItem() 

            : base() { 



        } 



        /// <summary> 

        /// Init a new SplitButtonItem using the parameters

        /// </summary> 

        /// <param name="header">The text in the split button</param> 

        /// <param name="clickHandler">Handler to be fired on click</param> 

        public AB_SplitButtonItem(string header, RoutedEventHandler clickHandler) { 

            this.Header = header; 

            // The handler is attached to ae_Click, so it runs when the owning split button raises
            // that event for this item.
            this.ae_Click += clickHandler; 

        } 

    }

    #endregion;

}
