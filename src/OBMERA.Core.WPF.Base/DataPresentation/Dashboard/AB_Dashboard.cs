/*
 * Hosts AB_DashboardPart elements in a layout panel and lets any one of them be shown alone in a
 * fullscreen panel, with previous/next hover tabs and a navigator list to move between parts. The
 * constructor creates the part collection and attaches the default style by resource key. When the
 * template is applied, OnApplyTemplate looks up the named template parts, wires part request
 * events and mouse, key and selection handlers, then fills the layout and builds an
 * AB_DashboardFullscreenManager from the parts found in it. Maximize and minimize requests, the
 * navigator controls and am_ToggleFullscreen all go through that manager and swap the visibility
 * of the fullscreen panel and the layout scroll viewer. The manager and the template-part
 * properties stay null until OnApplyTemplate has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

    /// <summary>
    /// OnApplyTemplate looks up each of these names and casts the result to the listed type; the
    /// parts that get handlers attached are used without a null check, so the template must supply
    /// them.
    /// </summary>
    [TemplatePart(Name = "PART_DashboardContainer", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_DashboardLayoutScrollViewer", Type = typeof(ScrollViewer))]
    [TemplatePart(Name = "PART_DashboardLayoutContainer", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_DashboardLayoutPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_DashboardFullScreenPanel", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenContent", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenNavigatorPanel", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardOpenFullScreenNavigatorButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_DashboardFullScreenNavigatorList", Type = typeof(ListBox))]
    [TemplatePart(Name = "PART_DashboardFullScreenLeftNavContainer", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenLeftNavHoverContainer", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenLeftNavHoverTab", Type = typeof(Border))]
    [TemplatePart(Name = "PART_DashboardFullScreenRightNavContainer", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenRightNavHoverContainer", Type = typeof(DockPanel))]
    [TemplatePart(Name = "PART_DashboardFullScreenRightNavHoverTab", Type = typeof(Border))]
    public class AB_Dashboard : ContentControl
    {

        #region Attached Properties

        /// <summary>
        /// Attached span for a part in a Grid layout, read only in am_AddDashboardPart. The default
        /// 0-pixel length leaves the Grid span alone, a star length stretches the part to the last
        /// row, and any other length gives its value, truncated to an int, as the row span.
        /// </summary>
        public static readonly DependencyProperty RowSpanProperty =
            DependencyProperty.RegisterAttached("RowSpan", typeof(GridLength), typeof(AB_Dashboard), new FrameworkPropertyMetadata(new GridLength(0, GridUnitType.Pixel), FrameworkPropertyMetadataOptions.AffectsRender));

        public static void SetRowSpan(UIElement element, GridLength value)
        {
            element.SetValue(RowSpanProperty, value);
        }

        public static GridLength GetRowSpan(UIElement element)
        {
            return (GridLength)element.GetValue(RowSpanProperty);
        }

        /// <summary>
        /// Column counterpart of RowSpan with the same meaning, except that any length whose value
        /// is 0, star included, leaves the Grid span alone.
        /// </summary>
        public static readonly DependencyProperty ColumnSpanProperty =
            DependencyProperty.RegisterAttached("ColumnSpan", typeof(GridLength), typeof(AB_Dashboard), new FrameworkPropertyMetadata(new GridLength(0, GridUnitType.Pixel), FrameworkPropertyMetadataOptions.AffectsRender));

        public static void SetColumnSpan(UIElement element, GridLength value)
        {
            element.SetValue(ColumnSpanProperty, value);
        }

        public static GridLength GetColumnSpan(UIElement element)
        {
            return (GridLength)element.GetValue(ColumnSpanProperty);
        }

        /// <summary>
        /// Name by which other parts can refer to this part; it is only compared, ordinally and
        /// case-sensitively, against FullscreenSourceAlias values when the fullscreen manager is
        /// built.
        /// </summary>
        public static readonly DependencyProperty DashboardPartAliasProperty =
            DependencyProperty.RegisterAttached("DashboardPartAlias", typeof(string), typeof(AB_Dashboard), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public static void SetDashboardPartAlias(UIElement element, string value)
        {
            element.SetValue(DashboardPartAliasProperty, value);
        }

        public static string GetDashboardPartAlias(UIElement element)
        {
            return (string)element.GetValue(DashboardPartAliasProperty);
        }

        /// <summary>
        /// Alias of another part in the same dashboard, passed as the fullscreen source when this
        /// part's AB_DashboardFullscreenPart is created; blank or unmatched values give no source.
        /// Read only in _LoadFullscreenManager, so changes after the template is applied have no
        /// effect here.
        /// </summary>
        public static readonly DependencyProperty FullscreenSourceAliasProperty =
            DependencyProperty.RegisterAttached("FullscreenSourceAlias", typeof(string), typeof(AB_Dashboard), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public static void SetFullscreenSourceAlias(UIElement element, string value)
        {
            element.SetValue(FullscreenSourceAliasProperty, value);
        }

        public static string GetFullscreenSourceAlias(UIElement element)
        {
            return (string)element.GetValue(FullscreenSourceAliasProperty);
        }

        #endregion Attached Properties

        #region Dependency Properties

        public static readonly DependencyProperty ap_HorizontalScrollBarVisibilityProperty =
            DependencyProperty.Register("ap_HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(AB_Dashboard), new PropertyMetadata(ScrollBarVisibility.Disabled));

        public ScrollBarVisibility ap_HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(ap_HorizontalScrollBarVisibilityProperty); }
            set { SetValue(ap_HorizontalScrollBarVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ap_VerticalScrollBarVisibilityProperty =
            DependencyProperty.Register("ap_VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(AB_Dashboard), new PropertyMetadata(ScrollBarVisibility.Disabled));

        public ScrollBarVisibility ap_VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(ap_VerticalScrollBarVisibilityProperty); }
            set { SetValue(ap_VerticalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// Panel that holds the parts; if still null when the template is applied, a Grid of
        /// ap_Rows by ap_Columns cells is built for it. Only a Grid layout gets the RowSpan and
        /// ColumnSpan handling.
        /// </summary>
        public static readonly DependencyProperty ap_DashboardLayoutProperty =
            DependencyProperty.Register("ap_DashboardLayout", typeof(Panel), typeof(AB_Dashboard), new PropertyMetadata(null));

        public Panel ap_DashboardLayout
        {
            get { return (Panel)GetValue(ap_DashboardLayoutProperty); }
            set { SetValue(ap_DashboardLayoutProperty, value); }
        }

        /// <summary>
        /// Row count for the default Grid, read only when ap_DashboardLayout is null at template
        /// application; ap_Columns below plays the same role for columns.
        /// </summary>
        public static readonly DependencyProperty ap_RowsProperty =
            DependencyProperty.Register("ap_Rows", typeof(int), typeof(AB_Dashboard), new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.None));

        public int ap_Rows
        {
            get { return (int)GetValue(ap_RowsProperty); }
            set { SetValue(ap_RowsProperty, value); }
        }

        public static readonly DependencyProperty ap_ColumnsProperty =
            DependencyProperty.Register("ap_Columns", typeof(int), typeof(AB_Dashboard), new PropertyMetadata(1));

        public int ap_Columns
        {
            get { return (int)GetValue(ap_ColumnsProperty); }
            set { SetValue(ap_ColumnsProperty, value); }
        }

        /// <summary>
        /// Read-only from outside: the key that can set it is protected internal, and this class
        /// sets it once per template application in _LoadFullscreenManager.
        /// </summary>
        protected internal static readonly DependencyPropertyKey ap_FullscreenManagerPropertyKey =
            DependencyProperty.RegisterReadOnly("ap_FullscreenManager", typeof(AB_DashboardFullscreenManager), typeof(AB_Dashboard), new PropertyMetadata(null));

        public static readonly DependencyProperty ap_FullscreenManagerProperty =
            ap_FullscreenManagerPropertyKey.DependencyProperty;

        public AB_DashboardFullscreenManager ap_FullscreenManager
        {
            get { return (AB_DashboardFullscreenManager)GetValue(ap_FullscreenManagerProperty); }
            protected internal set { SetValue(ap_FullscreenManagerPropertyKey, value); }
        }

        /// <summary>
        /// Nullable, but am_ToggleFullscreen only acts when the value is exactly true; null behaves
        /// like false.
        /// </summary>
        public static readonly DependencyProperty ap_AllowFullscreenProperty =
            DependencyProperty.Register("ap_AllowFullscreen", typeof(bool?), typeof(AB_Dashboard), new PropertyMetadata(true));

        public bool? ap_AllowFullscreen
        {
            get { return (bool?)GetValue(ap_AllowFullscreenProperty); }
            set { SetValue(ap_AllowFullscreenProperty, value); }
        }

        /// <summary>
        /// Combined with the part count in _SyncFullscreenPanel: navigation is switched on in the
        /// manager only when this is true and more than one fullscreen part exists.
        /// </summary>
        public static readonly DependencyProperty ap_AllowFullscreenNavigatonProperty =
            DependencyProperty.Register("ap_AllowFullscreenNavigation", typeof(bool?), typeof(AB_Dashboard), new PropertyMetadata(true));

        public bool? ap_AllowFullscreenNavigation
        {
            get { return (bool?)GetValue(ap_AllowFullscreenNavigatonProperty); }
            set { SetValue(ap_AllowFullscreenNavigatonProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorButtonWidthProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorButtonWidth", typeof(GridLength), typeof(AB_Dashboard), new PropertyMetadata(new GridLength(12, GridUnitType.Pixel)));

        public GridLength ap_FullscreenNavigatorButtonWidth
        {
            get { return (GridLength)GetValue(ap_FullscreenNavigatorButtonWidthProperty); }
            set { SetValue(ap_FullscreenNavigatorButtonWidthProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorButtonBackgroundProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorButtonBackground", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.White));

        public Brush ap_FullscreenNavigatorButtonBackground
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorButtonBackgroundProperty); }
            set { SetValue(ap_FullscreenNavigatorButtonBackgroundProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorButtonForegroundProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorButtonForeground", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.Black));

        public Brush ap_FullscreenNavigatorButtonForeground
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorButtonForegroundProperty); }
            set { SetValue(ap_FullscreenNavigatorButtonForegroundProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorButtonBorderBrushProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorButtonBorderBrush", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.Black));

        public Brush ap_FullscreenNavigatorButtonBorderBrush
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorButtonBorderBrushProperty); }
            set { SetValue(ap_FullscreenNavigatorButtonBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorPanelWidthProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorPanelWidth", typeof(GridLength), typeof(AB_Dashboard), new PropertyMetadata(GridLength.Auto));

        public GridLength ap_FullscreenNavigatorPanelWidth
        {
            get { return (GridLength)GetValue(ap_FullscreenNavigatorPanelWidthProperty); }
            set { SetValue(ap_FullscreenNavigatorPanelWidthProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorPanelBackgroundProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorPanelBackground", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.White));

        public Brush ap_FullscreenNavigatorPanelBackground
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorPanelBackgroundProperty); }
            set { SetValue(ap_FullscreenNavigatorPanelBackgroundProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorPanelForegroundProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorPanelForeground", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.Black));

        public Brush ap_FullscreenNavigatorPanelForeground
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorPanelForegroundProperty); }
            set { SetValue(ap_FullscreenNavigatorPanelForegroundProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorPanelBorderBrushProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorPanelBorderBrush", typeof(Brush), typeof(AB_Dashboard), new PropertyMetadata(Brushes.Black));

        public Brush ap_FullscreenNavigatorPanelBorderBrush
        {
            get { return (Brush)GetValue(ap_FullscreenNavigatorPanelBorderBrushProperty); }
            set { SetValue(ap_FullscreenNavigatorPanelBorderBrushProperty, value); }
        }

        public static readonly DependencyProperty ap_FullscreenNavigatorPanelBorderThicknessProperty =
            DependencyProperty.Register("ap_FullscreenNavigatorPanelBorderThickness", typeof(Thickness), typeof(AB_Dashboard), new PropertyMetadata(new Thickness(0)));

        public Thickness ap_FullscreenNavigatorPanelBorderThickness
        {
            get { return (Thickness)GetValue(ap_FullscreenNavigatorPanelBorderThicknessProperty); }
            set { SetValue(ap_FullscreenNavigatorPanelBorderThicknessProperty, value); }
        }

        /// <summary>
        /// The constructor stores a new collection here for each instance, since a collection given
        /// as the metadata default would be shared by every AB_Dashboard. Its entries are copied
        /// into the layout when the template is applied.
        /// </summary>
        public static readonly DependencyProperty ap_DashboardPartsProperty =
            DependencyProperty.Register("ap_DashboardParts", typeof(ObservableCollection<AB_DashboardPart>), typeof(AB_Dashboard), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public ObservableCollection<AB_DashboardPart> ap_DashboardParts
        {
            get { return (ObservableCollection<AB_DashboardPart>)GetValue(ap_DashboardPartsProperty); }
            set { SetValue(ap_DashboardPartsProperty, value); }
        }

        #endregion Dependency Properties

        public AB_Dashboard()
        {
            _InitializeDashboard();
        }

        


        private void _InitializeDashboard()
        {
            ap_DashboardParts = new ObservableCollection<AB_DashboardPart>();
            // The handler is attached to the collection created on the line above; the base
            // handler does nothing.
            ap_DashboardParts.CollectionChanged += am_DashboardParts_OnCollectionChanged;

            // Looks the style up by key as a dynamic resource, so the template, and with it every
            // PART_ element, comes from whatever that key resolves to, and a later change of the
            // resource is picked up.
            this.SetResourceReference(Control.StyleProperty, "AB_DashboardDefaultStyle");
        }

        /// <summary>
        /// Template parts, null until OnApplyTemplate assigns them from the PART_ names.
        /// </summary>
        protected Grid ap_DashboardContainer { get; set; }
        protected Grid ap_DashboardLayoutContainer { get; set; }
        protected ScrollViewer ap_DashboardLayoutScrollViewer { get; set; }
        protected ContentPresenter ap_DashboardLayoutPresenter { get; set; }

        /// <summary>
        /// Fullscreen parts: the panel whose visibility is swapped with the layout scroll viewer,
        /// the content panel whose children the fullscreen parts are given, the navigator controls,
        /// and the left and right hover areas.
        /// </summary>
        protected DockPanel ap_DashboardFullscreenPanel { get; set; }
        protected DockPanel ap_DashboardFullscreenContent { get; set; }
        protected DockPanel ap_DashboardFullscreenNavigationPanel { get; set; }
        protected ListBox ap_DashboardFullscreenNavigatorList { get; set; }
        protected Button ap_DashboardToggleFullscreenButton { get; set; }
        protected DockPanel ap_DashboardFullscreenNavigateLeftContainer { get; set; }
        protected DockPanel ap_DashboardFullscreenNavigateLeftHoverContainer { get; set; }
        protected Border ap_DashboardFullscreenNavigateLeftHoverTab { get; set; }
        protected DockPanel ap_DashboardFullscreenNavigateRightContainer { get; set; }
        protected DockPanel ap_DashboardFullscreenNavigateRightHoverContainer { get; set; }
        protected Border ap_DashboardFullscreenNavigateRightHoverTab { get; set; }

        public override void OnApplyTemplate()
        {
            // Falls back to the control itself so template bindings can reach its own properties;
            // an inherited or explicitly set DataContext is kept.
            if (DataContext == null) DataContext = this;
            base.OnApplyTemplate();

            ap_DashboardContainer = (Grid)Template.FindName("PART_DashboardContainer", this);
            // Handlers sit on the container, so part request events routed through it reach this
            // class whichever part inside the template raised them.
            ap_DashboardContainer.AddHandler(AB_DashboardPart.ae_MaximizeRequestedEvent, new RoutedEventHandler(am_MaximizeDashboardPartHandler));
            ap_DashboardContainer.AddHandler(AB_DashboardPart.ae_MinimizeRequestedEvent, new RoutedEventHandler(am_MinimizeDashboardPartHandler));
            ap_DashboardContainer.AddHandler(AB_DashboardPart.ae_RefreshRequestedEvent, new RoutedEventHandler(am_RefreshDashboardPartHandler));
            ap_DashboardContainer.AddHandler(AB_DashboardPart.ae_CloseRequestedEvent, new RoutedEventHandler(am_CloseDashboardPartHandler));

            ap_DashboardLayoutContainer = (Grid)Template.FindName("PART_DashboardLayoutContainer", this);
            ap_DashboardLayoutScrollViewer = (ScrollViewer)Template.FindName("PART_DashboardLayoutScrollViewer", this);
            // F9 handling is on the scroll viewer, so it only fires while keyboard focus is inside
            // the layout view, not while that viewer is collapsed in fullscreen.
            ap_DashboardLayoutScrollViewer.KeyDown += ap_DashboardContentScrollViewer_KeyDown;
            ap_DashboardLayoutPresenter = (ContentPresenter)Template.FindName("PART_DashboardLayoutPresenter", this);

            ap_DashboardFullscreenPanel = (DockPanel)Template.FindName("PART_DashboardFullScreenPanel", this);
            ap_DashboardFullscreenContent = (DockPanel)Template.FindName("PART_DashboardFullScreenContent", this);
            ap_DashboardFullscreenNavigationPanel = (DockPanel)Template.FindName("PART_DashboardFullScreenNavigatorPanel", this);
            ap_DashboardToggleFullscreenButton = (Button)Template.FindName("PART_DashboardOpenFullScreenNavigatorButton", this);
            // The click handler calls am_ToggleFullscreen(false), so this button closes the
            // fullscreen view.
            ap_DashboardToggleFullscreenButton.Click += DashboardOpenFullScreenNavigatorButton_Click;
            ap_DashboardFullscreenNavigatorList = (ListBox)Template.FindName("PART_DashboardFullScreenNavigatorList", this);
            ap_DashboardFullscreenNavigatorList.SelectionChanged += DashboardFullScreenNavigatorList_SelectionChanged;

            ap_DashboardFullscreenNavigateLeftContainer = (DockPanel)Template.FindName("PART_DashboardFullScreenLeftNavContainer", this);
            ap_DashboardFullscreenNavigateLeftHoverContainer = (DockPanel)Template.FindName("PART_DashboardFullScreenLeftNavHoverContainer", this);
            ap_DashboardFullscreenNavigateLeftHoverTab = (Border)Template.FindName("PART_DashboardFullScreenLeftNavHoverTab", this);
            // Hover navigation uses two nested areas: entering the outer container shows the hover
            // container, leaving the hover container hides it, and a mouse down on its tab moves
            // to the previous part. The right side below mirrors this for the next part.
            Mouse.AddMouseEnterHandler(ap_DashboardFullscreenNavigateLeftContainer, DashboardFullScreenLeftNav_MouseEnter);
            Mouse.AddMouseLeaveHandler(ap_DashboardFullscreenNavigateLeftHoverContainer, DashboardFullScreenLeftNavHover_MouseLeave);
            Mouse.AddMouseDownHandler(ap_DashboardFullscreenNavigateLeftHoverTab, DashboardFullScreenLeftNavHoverTab_MouseDown);

            ap_DashboardFullscreenNavigateRightContainer = (DockPanel)Template.FindName("PART_DashboardFullScreenRightNavContainer", this);
            ap_DashboardFullscreenNavigateRightHoverContainer = (DockPanel)Template.FindName("PART_DashboardFullScreenRightNavHoverContainer", this);
            ap_DashboardFullscreenNavigateRightHoverTab = (Border)Template.FindName("PART_DashboardFullScreenRightNavHoverTab", this);
            Mouse.AddMouseEnterHandler(ap_DashboardFullscreenNavigateRightContainer, DashboardFullScreenRightNav_MouseEnter);
            Mouse.AddMouseLeaveHandler(ap_DashboardFullscreenNavigateRightHoverContainer, DashboardFullScreenRightNavHover_MouseLeave);
            Mouse.AddMouseDownHandler(ap_DashboardFullscreenNavigateRightHoverTab, DashboardFullScreenRightNavHoverTab_MouseDown);

            // Runs last because building the fullscreen manager needs
            // ap_DashboardFullscreenContent, assigned above.
            _LoadDashboard();
        }

        private void _LoadDashboard()
        {
            // Layout first: the fullscreen manager is built from the parts it finds inside
            // ap_DashboardLayout, so parts not yet added would be left out of fullscreen.
            _LoadDashboardLayout();
            _LoadFullscreenManager();
        }

        private void _LoadDashboardLayout()
        {
            // A layout supplied by the caller is used as is; ap_Rows and ap_Columns only matter
            // for this default grid.
            if (ap_DashboardLayout == null)
            {
                ap_DashboardLayout = _LoadDefaultGrid();
            }

            foreach (AB_DashboardPart dashboardPart in ap_DashboardParts)
            {
                // Parts already in the layout, for example from an earlier template application,
                // are skipped, since adding an element that already has a parent panel fails. A
                // null entry fails the first test and reaches am_AddDashboardPart, which adds a
                // fresh empty part in its place.
                if (dashboardPart != null && ap_DashboardLayout.Children.Contains(dashboardPart)) continue;
                am_AddDashboardPart(dashboardPart);
            }
        }

        private Grid _LoadDefaultGrid()
        {
            // Uses the ap_Rows and ap_Columns values current at this moment; changing them later
            // does not rebuild the grid.
            Grid dashboardGrid = AB_DashboardHelper.am_BuildGrid(ap_Rows, ap_Columns);
            return dashboardGrid;
        }

        private void _LoadFullscreenManager()
        {
            // Pairs each managed part with its two aliases once and materializes the list, so the
            // alias lookup below can scan it repeatedly without walking the layout again.
            var managedDashboardPartTuples = am_GetManagedDashboardParts()
                                                .Select(part => new { PartAlias = GetDashboardPartAlias(part), FullscreenSource = GetFullscreenSourceAlias(part), DashboardPart = part })
                                                .ToList();
            List<AB_DashboardFullscreenPart> fullscreenParts = new List<AB_DashboardFullscreenPart>();
            foreach(var dashboardPart in managedDashboardPartTuples)
            {
                AB_DashboardPart fullscreenSource = null;
                if(!string.IsNullOrWhiteSpace(dashboardPart.FullscreenSource))
                {
                    // First match wins when several parts share an alias, and the comparison is
                    // ordinal and case-sensitive. For example, a part with FullscreenSourceAlias
                    // "sales" gets the first part whose DashboardPartAlias is "sales" as its
                    // source; a part may also name itself.
                    var tuple = managedDashboardPartTuples.FirstOrDefault(part => part.PartAlias == dashboardPart.FullscreenSource);
                    if(tuple != null)
                    {
                        fullscreenSource = tuple.DashboardPart;
                    }
                }
                // Every managed part gets an entry whether or not it has a source, and all entries
                // are given the same fullscreen content child collection.
                fullscreenParts.Add(new AB_DashboardFullscreenPart(dashboardPart.DashboardPart, ap_DashboardFullscreenContent.Children, fullscreenSource));
            }
            // Replaces any manager built by an earlier template application.
            ap_FullscreenManager = new AB_DashboardFullscreenManager(fullscreenParts, null);
        }

        public IEnumerable<AB_DashboardPart> am_GetInnerDashboardParts(Func<UIElement, bool> additionalBreakCondition = null)
        {
            // Iterator: the helper walk, including the read of ap_DashboardLayout, happens only
            // when the result is enumerated, so the layout current at that time is the one walked.
            foreach (var dashboardPart in AB_DashboardHelper.am_GetAllChildControlsOfType<AB_DashboardPart>(ap_DashboardLayout, immediateChildrenOnly: false, additionalBreakCondition: additionalBreakCondition))
                yield return dashboardPart;
        }

        public IEnumerable<AB_DashboardPart> am_GetManagedDashboardParts()
        {
            // True for any nested AB_Dashboard and handed to the helper as the break condition for
            // its walk over the layout's descendants.
            Func<UIElement, bool> ignoreIfDashboard = elem => elem is AB_Dashboard;
            foreach (var managedPart in am_GetInnerDashboardParts(additionalBreakCondition: ignoreIfDashboard))
                yield return managedPart;
        }

        public void am_AddDashboardPart(AB_DashboardPart dashboardPart)
        {
            // A null argument adds a new empty part instead of failing.
            if (dashboardPart == null) dashboardPart = new AB_DashboardPart();
            // Needs ap_DashboardLayout to be set. The part is not added to ap_DashboardParts, so
            // it appears only in the layout.
            ap_DashboardLayout.Children.Add(dashboardPart);
            dashboardPart.ap_IsManaged = true;
            // Spans are applied after the part is in the layout and use its current Grid.Row and
            // Grid.Column, so those must be set before this call.
            _SetDashboardSpecificGridSizes(dashboardPart);
        }

        private void _SetDashboardSpecificGridSizes(AB_DashboardPart dashboardPart)
        {
            Grid dashboardGrid = ap_DashboardLayout as Grid;
            // Other panel types ignore RowSpan and ColumnSpan.
            if (dashboardGrid == null) return;

            _SetDashboardSpecificGridRowSize(dashboardPart, dashboardGrid);
            _SetDashboardSpecificGridColumnSize(dashboardPart, dashboardGrid);
        }

        private void _SetDashboardSpecificGridRowSize(AB_DashboardPart dashboardPart, Grid dashboardGrid)
        {
            GridLength dashboardRowSpan = GetRowSpan(dashboardPart);
            // GridLength equality compares unit and value, so only an exact 0-pixel length is
            // skipped; a 0-star length is not.
            if (dashboardRowSpan == (GridLength)RowSpanProperty.DefaultMetadata.DefaultValue) return;

            int dashboardRow = Grid.GetRow(dashboardPart);
            int dashboardGridRowCount = dashboardGrid.RowDefinitions.Count;
            if (dashboardRowSpan.IsStar)
            {
                // Star spans to the last row: with 4 rows and the part at row 1 the span is 3. A
                // part at or past the row count gives a span below 1, which Grid rejects with an
                // exception.
                Grid.SetRowSpan(dashboardPart, dashboardGridRowCount - dashboardRow);
            }
            else
            {
                // Fixed spans are truncated, so 2.7 gives 2 and Auto, whose value is 1, gives 1; a
                // value below 1 truncates to 0, which Grid rejects.
                Grid.SetRowSpan(dashboardPart, (int)dashboardRowSpan.Value);
            }
        }

        private void _SetDashboardSpecificGridColumnSize(AB_DashboardPart dashboardPart, Grid dashboardGrid)
        {
            GridLength dashboardColumnSpan = GetColumnSpan(dashboardPart);
            // Any zero value returns, whatever its unit, so a 0-star column span leaves the Grid
            // span unchanged.
            if (dashboardColumnSpan.Value == 0) return;

            int dashboardColumn = Grid.GetColumn(dashboardPart);
            int dashboardGridColumnCount = dashboardGrid.ColumnDefinitions.Count;
            if (dashboardColumnSpan.IsStar)
            {
                // Same arithmetic as rows: 3 columns with the part at column 0 gives a span of 3.
                Grid.SetColumnSpan(dashboardPart, dashboardGridColumnCount - dashboardColumn);
            }
            else
            {
                Grid.SetColumnSpan(dashboardPart, (int)dashboardColumnSpan.Value);
            }
        }

        public void am_OpenManagementWindow(bool showModal = false)
        {
            // The window receives this dashboard; ShowDialog blocks until it closes, while Show
            // returns at once.
            AB_DashboardManagementWindow dashboardManagementWindow = new AB_DashboardManagementWindow(this);
            if (showModal) dashboardManagementWindow.ShowDialog();
            else dashboardManagementWindow.Show();
        }

        public void am_ToggleFullscreen(bool? newFullscreenVisibility = null)
        {
            // Both the setting and the template parts must be in place; otherwise the call does
            // nothing.
            if (ap_AllowFullscreen != true) return;
            if (ap_DashboardFullscreenPanel == null || ap_DashboardLayoutScrollViewer == null) return;

            // A null argument toggles, reading the current state from the fullscreen panel's
            // visibility.
            if (newFullscreenVisibility == null) newFullscreenVisibility = ap_DashboardFullscreenPanel.Visibility != Visibility.Visible;
            if (newFullscreenVisibility == true)
            {
                // Sync runs before opening so the navigator list and the navigation flag match the
                // manager's current parts.
                _SyncFullscreenPanel();
                ap_FullscreenManager.am_OpenActiveDashboardPart();
                ap_DashboardFullscreenPanel.Visibility = Visibility.Visible;
                ap_DashboardLayoutScrollViewer.Visibility = Visibility.Collapsed;
            }
            else
            {
                ap_FullscreenManager.am_CloseActiveDashboardPart();
                ap_DashboardFullscreenPanel.Visibility = Visibility.Collapsed;
                ap_DashboardLayoutScrollViewer.Visibility = Visibility.Visible;
            }
        }

        private void _SyncFullscreenPanel()
        {
            // Snapshot of the manager's parts; the navigator list shows this copy, so it only
            // changes when fullscreen is opened again.
            List<AB_DashboardFullscreenPart> fullscreenParts = ap_FullscreenManager.ap_AvailableDashboardParts.ToList();
            // With a single part there is nothing to move to, so navigation stays off even when
            // allowed.
            ap_FullscreenManager.ap_AllowNavigation = ap_AllowFullscreenNavigation == true && fullscreenParts.Count > 1;

            ap_DashboardFullscreenNavigatorList.ItemsSource = fullscreenParts;
        }

        /// <summary>
        /// Empty in this class; overriding it is the hook for reacting to changes in the collection
        /// created in the constructor. Entries added after the template is applied are not placed
        /// in the layout by this base class.
        /// </summary>
        protected virtual void am_DashboardParts_OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        private void ap_DashboardContentScrollViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Opens the management window non-modally and leaves the key event unhandled.
            if (e.Key == Key.F9) am_OpenManagementWindow();
        }

        private void DashboardFullScreenLeftNav_MouseEnter(object sender, MouseEventArgs e)
        {
            ap_DashboardFullscreenNavigateLeftHoverContainer.Visibility = Visibility.Visible;
        }

        private void DashboardFullScreenRightNav_MouseEnter(object sender, MouseEventArgs e)
        {
            ap_DashboardFullscreenNavigateRightHoverContainer.Visibility = Visibility.Visible;
        }

        private void DashboardFullScreenLeftNavHover_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hiding is tied to leaving the hover container rather than the outer container, so
            // once shown it stays visible until the pointer leaves the hover container itself.
            ap_DashboardFullscreenNavigateLeftHoverContainer.Visibility = Visibility.Collapsed;
        }

        private void DashboardFullScreenRightNavHover_MouseLeave(object sender, MouseEventArgs e)
        {
            ap_DashboardFullscreenNavigateRightHoverContainer.Visibility = Visibility.Collapsed;
        }

        private void DashboardFullScreenLeftNavHoverTab_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Asks the manager for the previous part, passing false for returnNonExpandableParts,
            // and makes it the active part.
            AB_DashboardFullscreenPart dashboardPart = ap_FullscreenManager.am_GetPreviousDashboardPart(returnNonExpandableParts: false);
            ap_FullscreenManager.am_SetActiveDashboardPart(dashboardPart);
        }

        private void DashboardFullScreenRightNavHoverTab_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Mirror of the left tab, moving to the next part.
            AB_DashboardFullscreenPart dashboardPart = ap_FullscreenManager.am_GetNextDashboardPart(returnNonExpandableParts: false);
            ap_FullscreenManager.am_SetActiveDashboardPart(dashboardPart);
        }

        private void DashboardOpenFullScreenNavigatorButton_Click(object sender, RoutedEventArgs e)
        {
            am_ToggleFullscreen(false);
        }

        #region Event Handlers

        protected virtual void am_MaximizeDashboardPartHandler(object sender, RoutedEventArgs e)
        {
            // Only acts on events whose OriginalSource is the part itself; events originating from
            // an element inside a part are ignored here.
            if (e == null || e.OriginalSource == null) return;

            AB_DashboardPart dashboardPart = e.OriginalSource as AB_DashboardPart;
            if (dashboardPart == null) return;

            // The part becomes active before fullscreen opens, so am_ToggleFullscreen opens this
            // part; if fullscreen is already open, only the active part changes. When
            // ap_AllowFullscreen is not true the toggle does nothing, yet the part is still made
            // active and the event still marked handled.
            ap_FullscreenManager.am_SetActiveDashboardPart(dashboardPart);
            if (!ap_FullscreenManager.ap_IsFullscreenWindowOpen)
            {
                am_ToggleFullscreen(true);
            }
            // Marking it handled stops further handlers on the route, such as an enclosing
            // dashboard's, unless they are registered for handled events.
            e.Handled = true;
        }

        protected virtual void am_MinimizeDashboardPartHandler(object sender, RoutedEventArgs e)
        {
            if (e == null || e.OriginalSource == null) return;

            AB_DashboardPart dashboardPart = e.OriginalSource as AB_DashboardPart;
            if (dashboardPart == null) return;

            // A minimize request from any part closes fullscreen, not only one from the active
            // part.
            if (ap_FullscreenManager.ap_IsFullscreenWindowOpen)
            {
                am_ToggleFullscreen(false);
            }
            e.Handled = true;
        }

        protected virtual void am_RefreshDashboardPartHandler(object sender, RoutedEventArgs e)
        {
            if (e == null || e.OriginalSource == null) return;

            AB_DashboardPart dashboardPart = e.OriginalSource as AB_DashboardPart;
            if (dashboardPart == null) return;

            // Refresh and close leave e.Handled unset, so the event continues along its route
            // after the part has been told to act.
            dashboardPart.am_Refresh();
        }

        protected virtual void am_CloseDashboardPartHandler(object sender, RoutedEventArgs e)
        {
            if (e == null || e.OriginalSource == null) return;

            AB_DashboardPart dashboardPart = e.OriginalSource as AB_DashboardPart;
            if (dashboardPart == null) return;

            dashboardPart.am_Close();
        }

        private void DashboardFullScreenNavigatorList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (listBox == null || e == null) return;

            // Clearing the selection gives a null item and is ignored, so the active part stays as
            // it was.
            AB_DashboardFullscreenPart dashboardPart = listBox.SelectedItem as AB_DashboardFullscreenPart;
            if (dashboardPart == null) return;

            // Choosing an entry in the navigator list switches the fullscreen view to that part.
            ap_FullscreenManager.am_SetActiveDashboardPart(dashboardPart);
        }

        #endregion Event Handlers
    }

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

}
