/*
 * Wraps a templated tree-list control and forwards its selection, expansion, expander-click and
 * sorting activity as routed events raised from this control. OnApplyTemplate finds the inner
 * TreeListView named "treeListView" and hooks selection and mouse handlers to it. On the first
 * template pass, it turns the first column into the expander column. Selection flows two ways. The
 * inner tree's change updates ap_SelectedItem and raises SelectionChanged, while setting
 * ap_SelectedItem from outside selects the matching top-level container. Per-level settings decide
 * whether expanders may open and which transform builds the root items. The control also
 * implements the data-container contract, and many of those members return fixed or empty results.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using Binding = System.Windows.Data.Binding;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    public class AB_TreeListView : Control, AB_IDataContainer
    {
        #region Guid

        /// <summary>
        /// Backing field for ap_Guid; stays null until the getter first runs.
        /// </summary>
        private string _Guid;

        public string ap_Guid
        {
            get
            {
                // Generated lazily on first read, so each instance keeps one stable identifier for
                // its lifetime.
                if (string.IsNullOrEmpty(_Guid)) _Guid = Guid.NewGuid().ToString();
                return _Guid;
            }
        }

        #endregion

        #region Drag Drop
        /// <summary>
        /// Screen position recorded at mouse-down; PreviewMouseMove measures drag distance from it.
        /// </summary>
        private Point _StartPoint;
        /// <summary>
        /// True only while DoDragDrop is running inside _StartDrag.
        /// </summary>
        private bool _IsDragging;
        #endregion

        #region Events

        /// <summary>
        /// Raised at the end of every OnApplyTemplate, once ap_Tree is found and wired, so handlers
        /// can safely use ap_Tree.
        /// </summary>
        public static readonly RoutedEvent ae_TreeLoadedEvent = EventManager.RegisterRoutedEvent("ae_TreeLoaded", RoutingStrategy.Bubble, typeof(RoutedEventArgs), typeof(AB_TreeListView));

        /// <summary>
        /// Tells the listeners that the selection has changed
        /// </summary>
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(AB_TreeListView));

        /// <summary>
        /// Tells the listeners that one of the columns are being sorted
        /// </summary>
        public static readonly RoutedEvent SortingEvent = EventManager.RegisterRoutedEvent("Sorting", RoutingStrategy.Bubble, typeof(EventHandler<AB_TreeListViewSortingEventArgs>), typeof(AB_TreeListView));

        /// <summary>
        /// Tells the listeners that a expander has been clicked
        /// </summary>
        public static readonly RoutedEvent ExpanderClickedEvent = EventManager.RegisterRoutedEvent("ExpanderClicked", RoutingStrategy.Bubble, typeof(EventHandler<AB_ExpanderClickEventArgs>), typeof(AB_TreeListView));

        /// <summary>
        /// Tells the listeners that an item has been expanded
        /// </summary>
        public static readonly RoutedEvent ItemExpandedEvent = EventManager.RegisterRoutedEvent("ItemExpanded", RoutingStrategy.Bubble, typeof(EventHandler<AB_ItemExpandedEventArgs>), typeof(AB_TreeListView));

        #endregion

        #region Constructor
        static AB_TreeListView()
        {
            // Points the default style key at this type so its themed style, which must supply the
            // "treeListView" part, is applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_TreeListView), new FrameworkPropertyMetadata(typeof(AB_TreeListView)));
        }

        /// <summary>
        /// Guards am_SetControlTemplate so the first column is converted only on the first template
        /// application.
        /// </summary>
        private bool _FirstRun = true;

        public AB_TreeListView()
        {
            //Set up event handlers
            AddHandler(AB_TreeListViewExpanderColumn.ExpanderClickedEvent, new EventHandler<AB_ExpanderClickEventArgs>(_Expander_Click));
            // Listens for Expanded bubbling up from any tree item, so expansion at every depth
            // reaches _TreeItemExpanded.
            AddHandler(System.Windows.Controls.TreeViewItem.ExpandedEvent, new RoutedEventHandler(_TreeItemExpanded));

            // Each instance gets its own collection because the property's default is null;
            // _TreeItemExpanded and am_SetItemsSource query it without a null check, so it must
            // exist before any expansion.
            ap_LevelSettings = new ObservableCollection<AB_TreeListViewLevelSetting>();
            ApplyTemplate();

            _Initialize();
        }
        #endregion

        #region Initialize
        private void _Initialize()
        {
            // Drag-drop behaviour is attached on Loaded rather than here, because ap_Tree only
            // exists once the template has been applied.
            Loaded += AB_TreeListView_Loaded;
        }

        private void AB_TreeListView_Loaded(object sender, RoutedEventArgs e)
        {
            am_AddDefaultDragDropBehavior();
        }

        #endregion

        #region Event After Init
        /// <summary>
        /// Vetoes expansion for levels whose setting hides the expander, and otherwise raises
        /// ItemExpanded.
        /// </summary>
        private void _TreeItemExpanded(object sender, RoutedEventArgs e)
        {
            var item = e.OriginalSource as TreeListViewItem;
            if (item == null) return;
            var levelSetting = ap_LevelSettings.FirstOrDefault(o => o.ap_Level == item.Level);
            // Collapses the item straight back and returns without raising ItemExpanded, so
            // hidden-expander levels never open.
            if (levelSetting != null && levelSetting.ap_HideExpander) { item.IsExpanded = false; return; }

            // Loaded reports the state from before this expansion. The first expansion gives false
            // and later ones give true, so a listener can load children only once.
            var eventArgs = new AB_ItemExpandedEventArgs(ItemExpandedEvent, this)
            {
                Entity = item.Header,
                Level = item.Level,
                Loaded = item.AreChildrenLoaded
            };

            RaiseEvent(eventArgs);

            // Set after RaiseEvent so handlers still see the pre-expansion value.
            item.AreChildrenLoaded = true;
        }

        /// <summary>
        /// Re-raises a column's expander click with this control as the source, so listeners on
        /// AB_TreeListView receive it.
        /// </summary>
        private void _Expander_Click(object sender, AB_ExpanderClickEventArgs e)
        {
            var expanded = e.ap_Expanded;
            var newEventArgs = new AB_ExpanderClickEventArgs(ExpanderClickedEvent, this, expanded);
            RaiseEvent(newEventArgs);
        }

        #endregion

        #region Drag Drop

        /// <summary>
        /// Starts a drag once a pressed button has moved the pointer beyond the system minimum drag
        /// distance on either axis from _StartPoint.
        /// </summary>
        private void AB_TreeListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed && !_IsDragging)
            {
                var currentPosition = e.GetPosition(null);

                if (Math.Abs(currentPosition.X - _StartPoint.X) > SystemParameters.MinimumHorizontalDragDistance
                    || Math.Abs(currentPosition.Y - _StartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    _StartDrag(e);
                }
            }
        }

        /// <summary>
        /// Also wired to right-button down in OnApplyTemplate, so both buttons set the reference
        /// point for drag distance.
        /// </summary>
        private void AB_TreeListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _StartPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Drags the tree's current selection, not the item under the pointer; with nothing
        /// selected no drag starts.
        /// </summary>
        private void _StartDrag(MouseEventArgs e)
        {
            if (ap_Tree.SelectedItem == null)
            {
                return;
            }
            _IsDragging = true;

            var entity = ap_Tree.SelectedItem;
            // Wraps the selected item under the custom data format name "inadt", so drop targets
            // must request that format to read it.
            var data = new DataObject("inadt", entity);

            var dragdropEffect = DragDropEffects.Move;

            // A left-button drag offers only Move, while a right-button drag offers every effect
            // so the drop target can choose.
            if (e.RightButton == MouseButtonState.Pressed)
            {
                dragdropEffect = DragDropEffects.All;
            }

            try
            {
                // DoDragDrop blocks until the drop finishes or is cancelled. Exceptions are
                // swallowed, so execution always reaches the reset of _IsDragging below.
                DragDrop.DoDragDrop(ap_Tree, data, dragdropEffect);
            }
            catch (Exception)
            {
            }

            _IsDragging = false;
        }
        #endregion
        #region Events
        /// <summary>
        /// CLR wrapper over the routed ae_TreeLoadedEvent; handlers attach through the routed-event
        /// system.
        /// </summary>
        public event RoutedEventHandler ae_TreeLoaded
        {
            add
            {
                AddHandler(ae_TreeLoadedEvent, value);
            }
            remove
            {
                RemoveHandler(ae_TreeLoadedEvent, value);
            }
        }

        /// <summary>
        /// Routed counterpart of ae_SelectionChanged; both are raised from
        /// _treeList_SelectedItemChanged.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                AddHandler(SelectionChangedEvent, value);
            }
            remove
            {
                RemoveHandler(SelectionChangedEvent, value);
            }
        }

        public event EventHandler<AB_TreeListViewSortingEventArgs> Sorting
        {
            add
            {
                AddHandler(SortingEvent, value);
            }
            remove
            {
                RemoveHandler(SortingEvent, value);
            }
        }

        public event EventHandler<AB_ExpanderClickEventArgs> ExpanderClicked
        {
            add
            {
                AddHandler(ExpanderClickedEvent, value);
            }
            remove
            {
                RemoveHandler(ExpanderClickedEvent, value);
            }
        }

        public event EventHandler<AB_ItemExpandedEventArgs> ItemExpanded
        {
            add
            {
                AddHandler(ItemExpandedEvent, value);
            }
            remove
            {
                RemoveHandler(ItemExpandedEvent, value);
            }
        }
        #endregion
        #region Rules

        /// <summary>
        /// Inner tree found in the template; it is null until OnApplyTemplate runs, and members
        /// that use it directly fail before then.
        /// </summary>
        public TreeListView.TreeListView ap_Tree { get; private set; }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Any replacement template must contain a TreeListView named "treeListView", otherwise
            // the exception below is thrown.
            ap_Tree = Template.FindName("treeListView", this) as TreeListView.TreeListView;
            if (ap_Tree == null)
            {
                throw new Exception("Tree List View could not be created.");
            }

            ap_Tree.SelectedItemChanged += _treeList_SelectedItemChanged;

            //Drag Drop
            ap_Tree.PreviewMouseLeftButtonDown += AB_TreeListView_PreviewMouseLeftButtonDown;
            // Right-button down reuses the left-button handler so right-button drags measure
            // distance from the correct point.
            ap_Tree.PreviewMouseRightButtonDown += AB_TreeListView_PreviewMouseLeftButtonDown;
            ap_Tree.PreviewMouseMove += AB_TreeListView_PreviewMouseMove;

            // Gives the inner tree a back-reference to this control.
            ap_Tree.ap_Parent = this;
            if (_FirstRun)
            {
                am_SetControlTemplate();
            }
            _FirstRun = false;

            //Raise event after everything is set up
            var newEventArgs = new RoutedEventArgs(ae_TreeLoadedEvent, this);
            // Raised last so listeners see a fully wired ap_Tree.
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Converts the first column into the expander column, but only if it is an
        /// AB_TreeListViewColumn. With no columns, nothing happens.
        /// </summary>
        internal void am_SetControlTemplate()
        {
            if (ap_Columns.Count > 0)
            {
                if (ap_Columns[0] is AB_TreeListViewColumn firstColumn)
                {
                    //Add binding so that it is easier to assign to the parent
                    var displayMemberBinding = firstColumn.DisplayMemberBinding as Binding;
                    // Keeps the first column's binding path for the parent. A binding with Path
                    // "Name" leaves TextProperty as "Name" before the binding is cleared.
                    if (displayMemberBinding != null) TextProperty = displayMemberBinding.Path.Path;
                    // Cleared so the cell template below renders the cell instead of the display
                    // binding.
                    firstColumn.DisplayMemberBinding = null;
                    firstColumn.IsExpanderColumn = true;
                    // TryFindResource gives null when the resource is missing, leaving the column
                    // with no cell template.
                    firstColumn.CellTemplate = TryFindResource("FirstColumn_CellTemplate") as DataTemplate;
                }
                _FirstRun = false;

            }
        }

        /// <summary>
        /// Mirrors the inner tree's selection into ap_SelectedItem, then reports the change through
        /// both the CLR event and the routed event.
        /// </summary>
        private void _treeList_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Setting this also runs _SelectedItemCallBack, which reselects the matching top-level
            // container.
            ap_SelectedItem = e.NewValue;

            // Each list holds exactly one element, and that element may be null when nothing was
            // selected before or after.
            var selectionChangedEventArgs = new SelectionChangedEventArgs(SelectionChangedEvent, new List<object>() { e.OldValue }, new List<object>() { e.NewValue });
            am_FireSelectionChanged(this, selectionChangedEventArgs);
            RaiseEvent(selectionChangedEventArgs);
        }

        /// <summary>
        /// Raised by columns, when a column needs to be sorted.  The parent (this) should tell listeners that the column needs to be sorted.
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        internal bool am_RaiseSorting(string column)
        {
            var sortingEventArgs = new AB_TreeListViewSortingEventArgs(SortingEvent, this, column);
            RaiseEvent(sortingEventArgs);
            // Routed events run synchronously, so this reads ap_Cancel after every handler has had
            // a chance to set it. True means the sort should be cancelled.
            return sortingEventArgs.ap_Cancel;
        }
        #endregion

        #region DependencyProperties
        #region SelectedItem
        public object ap_SelectedItem
        {
            get
            {
                return GetValue(ap_SelectedItemProperty);
            }
            set
            {
                SetValue(ap_SelectedItemProperty, value);
            }
        }

        public static readonly DependencyProperty ap_SelectedItemProperty =
            DependencyProperty.Register("ap_SelectedItem",
            typeof(object),
            typeof(AB_TreeListView), new UIPropertyMetadata(null, _SelectedItemCallBack));

        /// <summary>
        /// Selects the container matching the new value, searching only the top-level items of
        /// ap_ItemsSource.
        /// </summary>
        private static void _SelectedItemCallBack(DependencyObject dependencyObject,
          DependencyPropertyChangedEventArgs e)
        {
            var treelistView = (AB_TreeListView)dependencyObject;

            if (treelistView.ap_ItemsSource == null) return;
            var newItem = e.NewValue;

            var i = 0;
            // A value can match either as the tree entity itself or as the business object it
            // wraps through ap_Entity. A null value matches neither, so no container is selected.
            var isTreelistItem = newItem is AB_TreeListEntity;
            var isBusinessEntity = newItem is AB_BusinessObjectEntityBase;

            foreach (AB_TreeListEntity entity in treelistView.ap_ItemsSource)
            {
                if ((isTreelistItem && entity.Equals(newItem)) || (isBusinessEntity && entity.ap_Entity.Equals(newItem)))
                {
                    if (treelistView.ap_Tree != null)
                    {
                        // The index counts top-level entries. If the third root wraps the new
                        // value, i is 2 and ContainerFromIndex(2) is used. A container that has
                        // not been generated yet gives null and nothing is selected.
                        var item = treelistView.ap_Tree.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
                        if (item != null)
                        {
                            item.IsSelected = true;
                        }
                    }
                    break;
                }
                i++;
            }
        }
        #endregion
        #region Columns
        private GridViewColumnCollection _GridViewColumnCollection;

        public GridViewColumnCollection ap_Columns
        {
            // Created lazily on first access and reused afterwards, so columns declared in markup
            // and am_SetControlTemplate share one collection.
            get { return _GridViewColumnCollection ?? (_GridViewColumnCollection = new GridViewColumnCollection()); }
        }

        #endregion

        #region ItemsSource
        public ObservableCollection<AB_TreeListEntity> ap_ItemsSource
        {
            get
            {
                return (ObservableCollection<AB_TreeListEntity>)GetValue(ap_ItemsSourceProperty);
            }
            set
            {
                SetValue(ap_ItemsSourceProperty, value);
            }
        }

        /// <summary>
        /// No default value, so it stays null until set directly or by am_SetItemsSource.
        /// </summary>
        public static readonly DependencyProperty ap_ItemsSourceProperty =
            DependencyProperty.Register("ap_ItemsSource",
            typeof(ObservableCollection<AB_TreeListEntity>),
            typeof(AB_TreeListView), new UIPropertyMetadata());
        #endregion

        #region CheckBoxProperty
        public string ap_CheckBoxProperty
        {
            get
            {
                return (string)GetValue(ap_CheckBoxPropertyProperty);
            }
            set
            {
                SetValue(ap_CheckBoxPropertyProperty, value);
            }
        }

        public static readonly DependencyProperty ap_CheckBoxPropertyProperty =
            DependencyProperty.Register("ap_CheckBoxProperty",
            typeof(string),
            typeof(AB_TreeListView), new UIPropertyMetadata(""));
        #endregion

        #region Expanded
        public bool ap_Expanded
        {
            get
            {
                return (bool)GetValue(ap_ExpandedProperty);
            }
            set
            {
                SetValue(ap_ExpandedProperty, value);
            }
        }

        public static readonly DependencyProperty ap_ExpandedProperty =
            DependencyProperty.Register("ap_Expanded",
            typeof(bool),
            typeof(AB_TreeListView), new UIPropertyMetadata(false));
        #endregion

        #region LazyLoad
        public bool ap_LazyLoad
        {
            get
            {
                return (bool)GetValue(ap_LazyLoadProperty);
            }
            set
            {
                SetValue(ap_LazyLoadProperty, value);
            }
        }

        public static readonly DependencyProperty ap_LazyLoadProperty =
            DependencyProperty.Register("ap_LazyLoad",
            typeof(bool),
            typeof(AB_TreeListView), new UIPropertyMetadata(false));
        #endregion

        #region Show Images
        public bool ap_ShowImages
        {
            get
            {
                return (bool)GetValue(ap_ShowImagesProperty);
            }
            set
            {
                SetValue(ap_ShowImagesProperty, value);
            }
        }

        public static readonly DependencyProperty ap_ShowImagesProperty =
            DependencyProperty.Register("ap_ShowImages",
            typeof(bool),
            typeof(AB_TreeListView), new UIPropertyMetadata(false));
        #endregion

        #region Level Settings

        public ObservableCollection<AB_TreeListViewLevelSetting> ap_LevelSettings
        {
            get
            {
                return (ObservableCollection<AB_TreeListViewLevelSetting>)GetValue(ap_LevelSettingsProperty);
            }
            set
            {
                SetValue(ap_LevelSettingsProperty, value);
            }
        }

        /// <summary>
        /// Default is null; the instance constructor assigns a collection per control.
        /// </summary>
        public static readonly DependencyProperty ap_LevelSettingsProperty =
            DependencyProperty.Register("ap_LevelSettings",
            typeof(ObservableCollection<AB_TreeListViewLevelSetting>),
            typeof(AB_TreeListView), new UIPropertyMetadata(null));
        #endregion

        #region TextProperty

        /// <summary>
        /// Holds the binding path taken from the first column in am_SetControlTemplate.
        /// </summary>
        internal string TextProperty
        {
            get
            {
                return (string)GetValue(TextPropertyProperty);
            }
            set
            {
                SetValue(TextPropertyProperty, value);
            }
        }

        public static readonly DependencyProperty TextPropertyProperty =
            DependencyProperty.Register("TextProperty",
            typeof(string),
            typeof(AB_TreeListView), new UIPropertyMetadata());
        #endregion

        #region ExpanderTemplate
        /// <summary>
        /// Set this to change how the Expander looks
        /// </summary>
        public ControlTemplate ap_ExpanderTemplate
        {
            get { return (ControlTemplate)GetValue(ap_ExpanderTemplateProperty); }
            set { SetValue(ap_ExpanderTemplateProperty, value); }
        }

        public static readonly DependencyProperty ap_ExpanderTemplateProperty =
            DependencyProperty.Register("ap_ExpanderTemplate",
            typeof(ControlTemplate),
            typeof(AB_TreeListView), new PropertyMetadata(null));
        #endregion

        #region Tree Specific Stuff
        /// <summary>
        /// Flattens the tree down to the requested level and matches on ap_UniqueKey. With no
        /// level, every depth is searched and the first match in depth-first order wins. With a
        /// level, only nodes whose ap_Level equals it count.
        /// </summary>
        public AB_TreeListEntity am_GetTreeEntityFromBusinessEntity(AB_BusinessObjectEntityBase entity, int? level = null)
        {
            var nodes = new List<AB_TreeListEntity>();
            // A null level becomes int.MaxValue, so the recursion never stops early on depth.
            _GetAllNodes(ap_ItemsSource, nodes, 0, level ?? int.MaxValue);
            return level == null ? nodes.FirstOrDefault(o => o.ap_Entity.ap_UniqueKey == entity.ap_UniqueKey) : nodes.FirstOrDefault(o => o.ap_Level == level.Value && o.ap_Entity.ap_UniqueKey == entity.ap_UniqueKey);
        }

        /// <summary>
        /// Pre-order walk that adds each node before its children, starting with roots at level 0.
        /// With desiredLevel 1, roots and their children are collected, and the recursion into
        /// grandchildren returns at once because 1 is less than 2.
        /// </summary>
        private void _GetAllNodes(IEnumerable<AB_TreeListEntity> items, List<AB_TreeListEntity> nodes, int currentLevel, int desiredLevel)
        {
            if (desiredLevel < currentLevel) return;
            foreach (var item in items)
            {
                nodes.Add(item);
                _GetAllNodes(item.ap_Children, nodes, currentLevel + 1, desiredLevel);
            }
        }

        /// <summary>
        /// Signature for turning a raw source collection into root tree entities.
        /// </summary>
        public delegate IEnumerable<AB_TreeListEntity> ad_TreeListDataTransform(IEnumerable source);
        #endregion

        #region Drag Drop
        /// <summary>
        /// Kept after creation so the same instance can be found and removed, or added again later.
        /// </summary>
        public AB_ItemsControlDragDropBehavior ap_DefaultDragDropBehavior { get; set; }

        public virtual void am_AddDefaultDragDropBehavior()
        {
            if (ap_DefaultDragDropBehavior == null)
            {
                // Created only once, limited to dragging AB_TreeListEntity items.
                ap_DefaultDragDropBehavior = new AB_ItemsControlDragDropBehavior { ap_ItemType = typeof(AB_TreeListEntity) };
            }

            // The Contains check stops repeated Loaded events from attaching the same behaviour
            // twice. This needs ap_Tree, so it must run after the template is applied.
            if (!Interaction.GetBehaviors(ap_Tree).Contains(ap_DefaultDragDropBehavior)) Interaction.GetBehaviors(ap_Tree).Add(ap_DefaultDragDropBehavior);
        }

        public virtual void am_RemoveDefaultDragDropBehavior()
        {
            // Detaches the behaviour but keeps the instance, so a later
            // am_AddDefaultDragDropBehavior reattaches the same object.
            if (ap_DefaultDragDropBehavior != null && Interaction.GetBehaviors(ap_Tree).Contains(ap_DefaultDragDropBehavior)) Interaction.GetBehaviors(ap_Tree).Remove(ap_DefaultDragDropBehavior);
        }
        #endregion

        #region Unique Identifier
        public string ap_UniqueIdentifier
        {
            get
            {
                return (string)GetValue(ap_UniqueIdentifierProperty);
            }
            set
            {
                SetValue(ap_UniqueIdentifierProperty, value);
            }
        }

        public static readonly DependencyProperty ap_UniqueIdentifierProperty =
            DependencyProperty.Register("ap_UniqueIdentifier",
            typeof(string),
            typeof(AB_TreeListView), new PropertyMetadata(null));
        #endregion
        #endregion
        #region Style
        public Style ap_Style
        {
            get { return (Style)GetValue(ap_StyleProperty); }
            set { SetValue(ap_StyleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Style.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_StyleProperty = DependencyProperty.Register(
            name: "ap_Style",
            propertyType: typeof(Style),
            ownerType: typeof(AB_TreeListView),
            typeMetadata: new PropertyMetadata(null, Style_DependencyPropertyChanged));

        /// <summary>
        /// Runs whenever ap_Style changes and defers to am_OnStyleChanged.
        /// </summary>
        static void Style_DependencyPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (dependencyObject is AB_TreeListView t)
            {
                t.am_OnStyleChanged();
            }
        }

        /// <summary>
        /// Applies ap_Style as the real Style depending on ap_DataGridMode.
        /// </summary>
        protected void am_OnStyleChanged()
        {
            switch (ap_DataGridMode)
            {
                case AB_DataGridMode.ReadOnly:
                    Style = ap_Style;
                    break;
                case AB_DataGridMode.Editable:
                    // When an edit style is set, ap_Style is not applied in editable mode and the
                    // current Style stays.
                    if (ap_EditStyle == null) Style = ap_Style;
                    break;
                default:
                    // Any mode other than ReadOnly and Editable throws, so adding a mode requires
                    // a case here.
                    throw new ArgumentOutOfRangeException($"The DataGridMode:{ap_DataGridMode} is not handled for am_OnStyleChanged for the AB_TreeListView");
            }
        }
        #endregion

        #region EditStyle
        public Style ap_EditStyle
        {
            get { return (Style)GetValue(ap_EditStyleProperty); }
            set { SetValue(ap_EditStyleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for EditStyle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_EditStyleProperty = DependencyProperty.Register(name: "ap_EditStyle",
            propertyType: typeof(Style),
            ownerType: typeof(AB_TreeListView),
            typeMetadata: new PropertyMetadata(null));
        #endregion

        #region AB_IDataContainer
        #region New Members
        #region IsReadOnly

        public bool ap_IsReadOnly
        {
            get { return (bool)GetValue(ap_IsReadOnlyProperty); }
            set { SetValue(ap_IsReadOnlyProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsReadOnly.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_IsReadOnlyProperty = DependencyProperty.Register(name: "ap_IsReadOnly",
            propertyType: typeof(bool),
            ownerType: typeof(AB_TreeListView),
            typeMetadata: new PropertyMetadata(true));
        #endregion
        #endregion
        #region Functions
        /// <summary>
        /// Acts only on visual elements; passing a data item does nothing.
        /// </summary>
        public void am_ScrollIntoView(object o)
        {
            if (o is FrameworkElement f)
            {
                f.BringIntoView();
            }
        }

        public void am_SelectAll()
        {

        }

        public IList am_GetSelectedItems()
        {
            // Single selection exposed as a list: empty when nothing is selected, otherwise
            // exactly one element.
            return ap_SelectedItem == null ? new List<object>() : new List<object> { ap_SelectedItem };
        }

        public object am_GetSelectedItem()
        {
            return ap_SelectedItem;
        }

        public void am_SetSelectedItem(object item)
        {
            // Goes through ap_SelectedItem, so _SelectedItemCallBack selects the matching
            // top-level container.
            ap_SelectedItem = item;
        }

        public void am_SetSelectionMode(SelectionMode selectionMode)
        {

        }

        /// <summary>
        /// Replaces ap_ItemsSource only when a level-0 setting has a transform; otherwise the
        /// current items stay.
        /// </summary>
        public void am_SetItemsSource(IEnumerable itemsSource)
        {
            try
            {
                var dataTransform = ap_LevelSettings.FirstOrDefault(o => o.ap_Level == 0);
                // The transform's result is turned into an observable collection before being
                // assigned.
                if (dataTransform != null && dataTransform.ap_DataTransform != null) ap_ItemsSource = dataTransform.ap_DataTransform(itemsSource).am_ToObservable();
            }
            catch (Exception ex)
            {
                // Failures are logged with the type and method name and not rethrown, leaving
                // ap_ItemsSource unchanged.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Error, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

        }

        public IEnumerable am_GetItemsSource()
        {
            return ap_ItemsSource;
        }

        public IList am_GetItems()
        {
            // Reads ap_Tree directly, so the template must already be applied.
            return ap_Tree.Items;
        }

        /// <summary>
        /// Works on top-level containers only; an index of -1 clears selection on every generated
        /// top-level container.
        /// </summary>
        public void am_SetSelectedIndex(int index)
        {
            if (ap_Tree == null) return;
            if (index == -1)
            {
                foreach (AB_TreeListEntity o in ap_Tree.Items)
                {
                    if (ap_Tree.ItemContainerGenerator.ContainerFromItem(o) is TreeListViewItem t) t.IsSelected = false;
                }
            }
            else
            {
                // A container that has not been generated for that index is skipped without error.
                if (ap_Tree.ItemContainerGenerator.ContainerFromIndex(index) is TreeListViewItem t) t.IsSelected = true;
            }
        }

        public int am_GetSelectedIndex()
        {
            return -1;
        }

        public void am_CancelEdit()
        {
        }

        public bool am_IsEditing()
        {
            return false;
        }
        #endregion

        #region Events
        public event SelectionChangedEventHandler ae_SelectionChanged;

        /// <summary>
        /// CLR counterpart of the routed SelectionChanged event, overridable by subclasses.
        /// </summary>
        protected virtual void am_FireSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ae_SelectionChanged != null)
            {
                ae_SelectionChanged(sender, e);
            }
        }

        public event EventHandler<AB_OpenRecordEventArgs> ae_OpenRecord;

        protected virtual void am_FireOpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            if (ae_OpenRecord != null)
            {
                ae_OpenRecord(sender, e);
            }
        }
        #endregion

        #region Style
        /// <summary>
        /// Sets Style directly, bypassing the ap_Style and ap_EditStyle mode logic in
        /// am_OnStyleChanged.
        /// </summary>
        public void am_SetStyle(Style style)
        {
            Style = style;
        }
        #endregion

        #region Filtering
        public bool am_CanFilterRecords()
        {

            return false;
        }

        public ObservableCollection<AB_DataContainerColumnEntity> am_GetColumns()
        {
            return new ObservableCollection<AB_DataContainerColumnEntity>();
        }

        public Dictionary<string, string> am_BuildColumnDictionary(bool forFilter)
        {
            return new Dictionary<string, string>();
        }
        #endregion

        #region Context Menu

        public void am_SetContextMenu(ContextMenu contextMenu)
        {
            ContextMenu = contextMenu;
        }
        #endregion

        public AB_DataPresenterBase ap_DataPresenterBase { get; set; }
        #endregion

        #region AB_IDataContainer members - required for AR_AddRemove
        /// <summary>
        /// Read by am_OnStyleChanged to choose how ap_Style is applied.
        /// </summary>
        public AB_DataGridMode ap_DataGridMode { get; set; }

        #region CanUserAddRows
        public bool ap_CanUserAddRows
        {
            get
            {
                return (bool)GetValue(ap_CanUserAddRowsProperty);
            }
            set
            {
                SetValue(ap_CanUserAddRowsProperty, value);
            }
        }

        public static readonly DependencyProperty ap_CanUserAddRowsProperty =
            DependencyProperty.Register("ap_CanUserAddRows",
            typeof(bool),
            typeof(AB_TreeListView), new PropertyMetadata(false));
        #endregion

        /// <summary>
        /// Prepares the control for the add/remove presenter by detaching the default drag-drop
        /// behaviour.
        /// </summary>
        public virtual void am_SetupForAddRemovePresenter()
        {
            am_RemoveDefaultDragDropBehavior();
        }

        public bool ap_FreezeDataGridMode { get; set; }
        #endregion
    }
}
