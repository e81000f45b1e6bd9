/*
 * A templated WPF content control that shows one dashboard panel with styled header and footer,
 * scrollbars and close, refresh and maximize/minimize buttons. OnApplyTemplate finds the template
 * parts, wraps the content element in AB_DashboardPartInternal and hooks the button clicks. A
 * click either acts on the part itself (close, refresh, maximize, minimize) or, when ap_IsManaged
 * is true, only raises a bubbling "Requested" event so an element higher in the tree can decide.
 * Each local action updates the part's state first and then raises a bubbling event reporting what
 * happened. The attached PartMargin property sets Margin on parts, either from a part's own value
 * or from an AB_Dashboard's value, and waits for Loaded when the element is not yet loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OBMERA.Core.WPF.Base;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
    /// <summary>
    /// OnApplyTemplate looks up each of these names with Template.FindName and casts the result.
    /// The three button parts get Click handlers attached without a null check, so a replacement
    /// template must supply all of them.
    /// </summary>
    [TemplatePart(Name = "PART_DashboardPartInternal", Type = typeof(UIElement))]
    [TemplatePart(Name = "PART_DashboardPartCloseButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_DashboardPartRefreshButton", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ToggleButtonMaxMin", Type = typeof(ToggleButton))]
    public class AB_DashboardPart : ContentControl
    {
        #region Events
        /// <summary>
        /// Raised by am_LoadData after the load timestamp and loaded flag are updated, so handlers
        /// see the new values.
        /// </summary>
        public static readonly RoutedEvent ae_DataLoadedEvent = EventManager.RegisterRoutedEvent("ae_DataLoadedEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        /// <summary>
        /// The four events from here on report an action already done: am_Close, am_Refresh,
        /// am_Maximize and am_Minimize raise them after changing state. All of them bubble from the
        /// part.
        /// </summary>
        public static readonly RoutedEvent ae_PartClosedEvent = EventManager.RegisterRoutedEvent("ae_PartClosed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_PartRefreshedEvent = EventManager.RegisterRoutedEvent("ae_PartRefreshed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_PartMaximizedEvent = EventManager.RegisterRoutedEvent("ae_PartMaximized", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_PartMinimizedEvent = EventManager.RegisterRoutedEvent("ae_PartMinimized", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));

        /// <summary>
        /// These four "Requested" events are raised instead of acting when ap_IsManaged is true.
        /// The part changes no state for them, so a handler higher in the tree has to call the
        /// matching method or otherwise react.
        /// </summary>
        public static readonly RoutedEvent ae_CloseRequestedEvent = EventManager.RegisterRoutedEvent("ae_CloseRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_RefreshRequestedEvent = EventManager.RegisterRoutedEvent("ae_RefreshRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_MaximizeRequestedEvent = EventManager.RegisterRoutedEvent("ae_MaximizeRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));
        public static readonly RoutedEvent ae_MinimizeRequestedEvent = EventManager.RegisterRoutedEvent("ae_MinimizeRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_DashboardPart));

        /// <summary>
        /// Each Add/Remove pair follows the attached-event accessor pattern, which lets XAML attach
        /// these handlers on other elements. Objects that are not UIElements are ignored without
        /// error.
        /// </summary>
        public static void Addae_DataLoadedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_DataLoadedEvent, handler);
        }

        public static void Removeae_DataLoadedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_DataLoadedEvent, handler);
        }

        public static void Addae_PartClosedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_PartClosedEvent, handler);
        }

        public static void Removeae_PartClosedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_PartClosedEvent, handler);
        }

        public static void Addae_PartMinimizedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_PartMinimizedEvent, handler);
        }

        public static void Removeae_PartMinimizedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_PartMinimizedEvent, handler);
        }

        public static void Addae_PartMaximizedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_PartMaximizedEvent, handler);
        }

        public static void Removeae_PartMaximizedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_PartMaximizedEvent, handler);
        }

        public static void Addae_PartRefreshedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_PartRefreshedEvent, handler);
        }

        public static void Removeae_PartRefreshedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_PartRefreshedEvent, handler);
        }

        public static void Addae_CloseRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_CloseRequestedEvent, handler);
        }

        public static void Removeae_CloseRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_CloseRequestedEvent, handler);
        }

        public static void Addae_RefreshRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_RefreshRequestedEvent, handler);
        }

        public static void Removeae_RefreshRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_RefreshRequestedEvent, handler);
        }

        public static void Addae_MaximizeRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_MaximizeRequestedEvent, handler);
        }

        public static void Removeae_MaximizeRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_MaximizeRequestedEvent, handler);
        }

        public static void Addae_MinimizeRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).AddHandler(ae_MinimizeRequestedEvent, handler);
        }

        public static void Removeae_MinimizeRequestedHandler(DependencyObject d, RoutedEventHandler handler)
        {
            if (d is UIElement) (d as UIElement).RemoveHandler(ae_MinimizeRequestedEvent, handler);
        }
        #endregion

        #region DependencyProperties
        #region Attaches DependencyProperties
        /// <summary>
        /// Attached margin in which null means "not set". The change callback passes both
        /// dashboards and parts to the margin logic below. No default is given, so an unset value
        /// reads back as null.
        /// </summary>
        public static readonly DependencyProperty PartMarginProperty = DependencyProperty.RegisterAttached("PartMargin", typeof(Thickness?), typeof(AB_DashboardPart), new UIPropertyMetadata { PropertyChangedCallback = PartMargin_Changed });
        /// <summary>
        /// Takes a non-nullable Thickness, so this helper can set a margin but cannot clear it back
        /// to null.
        /// </summary>
        public static void SetPartMargin(UIElement element, Thickness value) { element.SetValue(PartMarginProperty, value); }
        public static Thickness? GetPartMargin(UIElement element) { return (Thickness?)element.GetValue(PartMarginProperty); }
        #endregion
        #region Normal DependencyProperties
        #region Custom CLR wrappers

        /// <summary>
        /// When true, the Loaded handler calls am_LoadData once if nothing has been loaded yet.
        /// Null and false both mean no automatic load, because only "== true" is tested.
        /// </summary>
        public bool? ap_LoadAutomatically
        {
            get { return (bool?)GetValue(ap_LoadAutomaticallyProperty); }
            set { SetValue(ap_LoadAutomaticallyProperty, value); }
        }

        /// <summary>
        /// Read-only outside the class hierarchy. It stays null until the first am_LoadData and
        /// then holds the local time of the latest load.
        /// </summary>
        private static readonly DependencyPropertyKey ap_LastLoadedDateTimePropertyKey = DependencyProperty.RegisterReadOnly("ap_LastLoadedDateTime", typeof(DateTime?), typeof(AB_DashboardPart), new PropertyMetadata());
        public DateTime? ap_LastLoadedDateTime
        {
            get { return (DateTime?)GetValue(ap_LastLoadedDateTimeProperty); }
            protected set { SetValue(ap_LastLoadedDateTimePropertyKey, value); }
        }

        public Visibility ap_ButtonMaxMinVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonMaxMinVisibilityProperty); }
            set { SetValue(ap_ButtonMaxMinVisibilityProperty, value); }
        }

        /// <summary>
        /// If this is still null once the template is applied, _SetDefaultButtonImages puts in the
        /// built-in maximize image.
        /// </summary>
        public ImageSource ap_ButtonMaxMinImage
        {
            get { return (ImageSource)GetValue(ap_ButtonMaxMinImageProperty); }
            set { SetValue(ap_ButtonMaxMinImageProperty, value); }
        }

        public Visibility ap_ButtonCloseVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonCloseVisibilityProperty); }
            set { SetValue(ap_ButtonCloseVisibilityProperty, value); }
        }

        public Visibility ap_ButtonRefreshVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonRefreshVisibilityProperty); }
            set { SetValue(ap_ButtonRefreshVisibilityProperty, value); }
        }

        /// <summary>
        /// Like the max/min image, filled with the built-in refresh image after the template is
        /// applied if nothing else set it.
        /// </summary>
        public ImageSource ap_ButtonRefreshImage
        {
            get { return (ImageSource)GetValue(ap_ButtonRefreshImageProperty); }
            set { SetValue(ap_ButtonRefreshImageProperty, value); }
        }

        public Brush ap_HeaderBackground
        {
            get { return (Brush)GetValue(ap_HeaderBackgroundProperty); }
            set { SetValue(ap_HeaderBackgroundProperty, value); }
        }

        public Brush ap_HeaderForeground
        {
            get { return (Brush)GetValue(ap_HeaderForegroundProperty); }
            set { SetValue(ap_HeaderForegroundProperty, value); }
        }

        public Visibility ap_HeaderVisibility
        {
            get { return (Visibility)GetValue(ap_HeaderVisibilityProperty); }
            set { SetValue(ap_HeaderVisibilityProperty, value); }
        }

        public Brush ap_FooterBackground
        {
            get { return (Brush)GetValue(ap_FooterBackgroundProperty); }
            set { SetValue(ap_FooterBackgroundProperty, value); }
        }

        public Brush ap_FooterForeground
        {
            get { return (Brush)GetValue(ap_FooterForegroundProperty); }
            set { SetValue(ap_FooterForegroundProperty, value); }
        }

        public Visibility ap_FooterVisibility
        {
            get { return (Visibility)GetValue(ap_FooterVisibilityProperty); }
            set { SetValue(ap_FooterVisibilityProperty, value); }
        }

        /// <summary>
        /// Defaults to Disabled horizontally and Auto vertically, so by default only vertical
        /// scrolling appears when content overflows.
        /// </summary>
        public ScrollBarVisibility ap_HorizontalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(ap_HorizontalScrollBarVisibilityProperty); }
            set { SetValue(ap_HorizontalScrollBarVisibilityProperty, value); }
        }

        public ScrollBarVisibility ap_VerticalScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(ap_VerticalScrollBarVisibilityProperty); }
            set { SetValue(ap_VerticalScrollBarVisibilityProperty, value); }
        }

        /// <summary>
        /// Chooses how button clicks behave: true means raise a Requested event for an outside
        /// manager, anything else (false or null) means act directly.
        /// </summary>
        public bool? ap_IsManaged
        {
            get { return (bool?)GetValue(ap_IsManagedProperty); }
            set { SetValue(ap_IsManagedProperty, value); }
        }

        /// <summary>
        /// Written by am_Maximize (true) and am_Minimize (false). The max/min click handler reads
        /// it to pick the direction, and null counts as not expanded.
        /// </summary>
        public bool? ap_IsExpanded
        {
            get { return (bool?)GetValue(ap_IsExpandedProperty); }
            set { SetValue(ap_IsExpandedProperty, value); }
        }

        /// <summary>
        /// Defaults to true. Unless it is exactly true, am_Maximize and am_Minimize do nothing and
        /// raise no event.
        /// </summary>
        public bool? ap_IsExpandable
        {
            get { return (bool?)GetValue(ap_IsExpandableProperty); }
            set { SetValue(ap_IsExpandableProperty, value); }
        }

        /// <summary>
        /// Used by ToString as the display name when it is not blank.
        /// </summary>
        public string ap_Title
        {
            get { return (string)GetValue(ap_TitleProperty); }
            set { SetValue(ap_TitleProperty, value); }
        }

        /// <summary>
        /// Defaults to false and is set to true by the first am_LoadData. The Loaded handler checks
        /// it so that automatic loading happens only once.
        /// </summary>
        private static readonly DependencyPropertyKey ap_HasLoadedDataPropertyKey = DependencyProperty.RegisterReadOnly("ap_HasLoadedData", typeof(bool?), typeof(AB_DashboardPart), new PropertyMetadata(false));
        public bool? ap_HasLoadedData 
        {
            get { return (bool?)GetValue(ap_HasLoadedDataProperty); }
            protected set { SetValue(ap_HasLoadedDataPropertyKey, value); }
        }
        #endregion
        #region Dependency Property declarations

        /// <summary>
        /// No default value, so ap_LoadAutomatically starts as null, meaning no automatic load.
        /// </summary>
        public static readonly DependencyProperty ap_LoadAutomaticallyProperty = DependencyProperty.Register("ap_LoadAutomatically", typeof(bool?), typeof(AB_DashboardPart), new PropertyMetadata());

        /// <summary>
        /// Public handle of the read-only property: bindings can read it, but only code holding the
        /// private key can write it.
        /// </summary>
        public static readonly DependencyProperty ap_LastLoadedDateTimeProperty = ap_LastLoadedDateTimePropertyKey.DependencyProperty;

        public static readonly DependencyProperty ap_ButtonMaxMinVisibilityProperty = DependencyProperty.Register("ap_ButtonMaxMinVisibility", typeof(Visibility), typeof(AB_DashboardPart), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_ButtonMaxMinImageProperty = DependencyProperty.Register("ap_ButtonMaxMinImage", typeof(ImageSource), typeof(AB_DashboardPart), new PropertyMetadata());

        public static readonly DependencyProperty ap_ButtonCloseVisibilityProperty = DependencyProperty.Register("ap_ButtonCloseVisibility", typeof(Visibility), typeof(AB_DashboardPart), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_ButtonRefreshVisibilityProperty = DependencyProperty.Register("ap_ButtonRefreshVisibility", typeof(Visibility), typeof(AB_DashboardPart), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_ButtonRefreshImageProperty = DependencyProperty.Register("ap_ButtonRefreshImage", typeof(ImageSource), typeof(AB_DashboardPart), new PropertyMetadata());

        /// <summary>
        /// Header and footer default to white on black until a style or local value overrides them.
        /// </summary>
        public static readonly DependencyProperty ap_HeaderBackgroundProperty = DependencyProperty.Register("ap_HeaderBackground", typeof(Brush), typeof(AB_DashboardPart), new UIPropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty ap_HeaderForegroundProperty = DependencyProperty.Register("ap_HeaderForeground", typeof(Brush), typeof(AB_DashboardPart), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ap_HeaderVisibilityProperty = DependencyProperty.Register("ap_HeaderVisibility", typeof(Visibility), typeof(AB_DashboardPart), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_FooterBackgroundProperty = DependencyProperty.Register("ap_FooterBackground", typeof(Brush), typeof(AB_DashboardPart), new UIPropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty ap_FooterForegroundProperty = DependencyProperty.Register("ap_FooterForeground", typeof(Brush), typeof(AB_DashboardPart), new UIPropertyMetadata(Brushes.White));

        public static readonly DependencyProperty ap_FooterVisibilityProperty = DependencyProperty.Register("ap_FooterVisibility", typeof(Visibility), typeof(AB_DashboardPart), new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ap_HorizontalScrollBarVisibilityProperty = DependencyProperty.Register("ap_HorizontalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(AB_DashboardPart), new PropertyMetadata(ScrollBarVisibility.Disabled));

        public static readonly DependencyProperty ap_VerticalScrollBarVisibilityProperty = DependencyProperty.Register("ap_VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(AB_DashboardPart), new PropertyMetadata(ScrollBarVisibility.Auto));

        public static readonly DependencyProperty ap_IsManagedProperty = DependencyProperty.Register("ap_IsManaged", typeof(bool?), typeof(AB_DashboardPart), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ap_IsExpandedProperty = DependencyProperty.Register("ap_IsExpanded", typeof(bool?), typeof(AB_DashboardPart), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ap_IsExpandableProperty = DependencyProperty.Register("ap_IsExpandable", typeof(bool?), typeof(AB_DashboardPart), new UIPropertyMetadata(true));

        public static readonly DependencyProperty ap_TitleProperty = DependencyProperty.Register("ap_Title", typeof(string), typeof(AB_DashboardPart), new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty ap_HasLoadedDataProperty = ap_HasLoadedDataPropertyKey.DependencyProperty;
        #endregion
        #endregion
        #endregion

        #region Template contents
        /// <summary>
        /// These three fields are assigned in OnApplyTemplate and stay null until the template has
        /// been applied.
        /// </summary>
        protected internal ToggleButton ap_ButtonMaxMin;
        protected internal Button ap_ButtonClose;
        protected internal Button ap_ButtonRefresh;
        /// <summary>
        /// Wrapper around the PART_DashboardPartInternal element. ap_InternalContent,
        /// am_DetachInternal and am_ReattachInternal all go through it, so they need the template
        /// to be applied first.
        /// </summary>
        private AB_DashboardPartInternal _InternalContent;
        #endregion

        #region Constructors
        /// <summary>
        /// Points the default style key at this type, so a theme style keyed by the type can supply
        /// the template.
        /// </summary>
        static AB_DashboardPart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_DashboardPart), new FrameworkPropertyMetadata(typeof(AB_DashboardPart)));
        }
        
        public AB_DashboardPart()
        {
            // Initialized goes to an empty virtual hook. Loaded drives the optional automatic data
            // load.
            Initialized += AB_DashboardPart_Initialized;
            Loaded += AB_DashboardPart_Loaded;
            // Sets Style as a resource reference by key rather than a fixed value, so the style is
            // looked up through the resource tree and follows later changes to that resource.
            SetResourceReference(StyleProperty, "AB_DashboardPartBaseDefaultStyle");
        }
        #endregion

        #region Methods

        /// <summary>
        /// Load data for the view.
        /// </summary>
        public virtual void am_LoadData()
        {
            // The timestamp is set on every call, including refreshes, while the loaded flag below
            // changes only on the first load.
            ap_LastLoadedDateTime = DateTime.Now;
            // Writes only when the flag is exactly false. A null flag is left as it is.
            if (ap_HasLoadedData == false) ap_HasLoadedData = true;
            am_RaiseRoutedEvent(ae_DataLoadedEvent);
        }

        /// <summary>
        /// Maximize this Dashboard Part.
        /// </summary>
        public virtual void am_Maximize()
        {
            // Only an exact true allows maximizing. For null or false the call ends without
            // detaching or raising any event.
            if (ap_IsExpandable == true)
            {
                // Content is detached before ap_IsExpanded is set and the event is raised, so
                // ae_PartMaximized handlers run with the content already detached. The element
                // returned by am_DetachInternal is discarded here.
                am_DetachInternal();
                ap_IsExpanded = true;
                am_RaiseRoutedEvent(ae_PartMaximizedEvent);
            }
        }

        /// <summary>
        /// Minimize this Dashboard Part.
        /// </summary>
        public virtual void am_Minimize()
        {
            if (ap_IsExpandable == true)
            {
                // Mirrors am_Maximize: reattach first, then clear the flag, then notify, so
                // ae_PartMinimized handlers see the restored state.
                am_ReattachInternal();
                ap_IsExpanded = false;
                am_RaiseRoutedEvent(ae_PartMinimizedEvent);
            }
        }

        /// <summary>
        /// Refresh this Dashboard Part.
        /// </summary>
        public virtual void am_Refresh()
        {
            // Order matters: am_LoadData raises ae_DataLoaded first, then ae_PartRefreshed is
            // raised. An override of am_LoadData also runs on every refresh.
            am_LoadData();
            am_RaiseRoutedEvent(ae_PartRefreshedEvent);
        }

        /// <summary>
        /// Close this Dashboard Part.
        /// </summary>
        public virtual void am_Close()
        {
            // The part is only collapsed and stays in the visual tree. ae_PartClosed lets a parent
            // remove it if it needs to.
            Visibility = Visibility.Collapsed;
            am_RaiseRoutedEvent(ae_PartClosedEvent);
        }

        /// <summary>
        /// The content of this Dashboard Part.
        /// </summary>
        protected internal UIElement ap_InternalContent
        {
            // Returns null when the wrapper marks its element as unusable, otherwise the wrapper's
            // Content. It cannot be read before OnApplyTemplate has created the wrapper.
            get { return _InternalContent.ElementCannotBeUsed ? null : _InternalContent.Content; }
        }

        public override void OnApplyTemplate()
        {
            //Use the DashboardPart itself as data context if none is passed through or the dashboard's is inherited.
            if (DataContext == null || DataContext is AB_Dashboard) DataContext = this;

            // The base call comes before the FindName lookups below.
            base.OnApplyTemplate();

            // The found element is handed to AB_DashboardPartInternal, which then manages
            // detaching and reattaching it.
            UIElement _internalContent = (UIElement)this.Template.FindName("PART_DashboardPartInternal", this);
            _InternalContent = new AB_DashboardPartInternal(_internalContent);

            // Each button is found and its Click is subscribed here. A repeated OnApplyTemplate on
            // a new template wires the new buttons in the same way.
            ap_ButtonMaxMin = (ToggleButton)Template.FindName("PART_ToggleButtonMaxMin", this);
            ap_ButtonMaxMin.Click += ap_ButtonMaxMin_Click;

            ap_ButtonClose = (Button)Template.FindName("PART_DashboardPartCloseButton", this);
            ap_ButtonClose.Click += ap_ButtonClose_Click;

            ap_ButtonRefresh = (Button)Template.FindName("PART_DashboardPartRefreshButton", this);
            ap_ButtonRefresh.Click += ap_ButtonRefresh_Click;

            // Runs after the template is in place, so images already set from XAML, a style or
            // code are non-null by now and are kept.
            _SetDefaultButtonImages();
        }

        private void _SetDefaultButtonImages()
        {
            // Relative pack-style URIs point to image resources compiled into the
            // OBMERA.Core.WPF.Base assembly.
            if (ap_ButtonMaxMinImage == null) ap_ButtonMaxMinImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/maximize.png", UriKind.Relative));
            if (ap_ButtonRefreshImage == null) ap_ButtonRefreshImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/Refresh_16_16_32.png", UriKind.Relative));
        }

        /// <summary>
        /// Returns null without detaching when the wrapper reports its element as unusable.
        /// Otherwise it detaches and then reads the content through ap_InternalContent, so the
        /// result reflects the wrapper's state after Detach.
        /// </summary>
        public UIElement am_DetachInternal()
        {
            if (_InternalContent.ElementCannotBeUsed) return null;
            else
            {
                _InternalContent.Detach();
                return ap_InternalContent;
            }
        }

        public void am_ReattachInternal()
        {
            // Does nothing when the element is unusable or the wrapper says it cannot be
            // reattached. Callers get no signal either way.
            if (_InternalContent.ElementCannotBeUsed || _InternalContent.ElementCannotBeReattached) return;
            _InternalContent.Reattach();
        }

        /// <summary>
        /// Empty virtual hook that subclasses can override to run code at initialization.
        /// </summary>
        protected virtual void AB_DashboardPart_Initialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loaded can fire more than once, for example when the part re-enters the tree. The
        /// ap_HasLoadedData check limits automatic loading to the first time.
        /// </summary>
        protected virtual void AB_DashboardPart_Loaded(object sender, RoutedEventArgs e)
        {
            if (ap_LoadAutomatically == true && ap_HasLoadedData == false)
            {
                am_LoadData();
            }
        }

        private void ap_ButtonMaxMin_Click(object sender, RoutedEventArgs e)
        {
            // Marks the click handled so it does not bubble further, which the close and refresh
            // handlers do not do.
            e.Handled = true;
            // Four cases, with only an exact true counting for either flag. For example,
            // ap_IsExpanded null and ap_IsManaged true reach the third branch and raise
            // ae_MaximizeRequested; ap_IsExpanded true and ap_IsManaged null reach the second
            // branch and call am_Minimize.
            if (ap_IsExpanded == true && ap_IsManaged == true)
            {
                am_RaiseRoutedEvent(ae_MinimizeRequestedEvent);
            }
            else if (ap_IsExpanded == true && ap_IsManaged != true)
            {
                am_Minimize();
            }
            else if (ap_IsExpanded != true && ap_IsManaged == true)
            {
                am_RaiseRoutedEvent(ae_MaximizeRequestedEvent);
            }
            else
            {
                am_Maximize();
            }

        }

        private void ap_ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // Only clicks whose sender is a Button are processed. Other senders return early.
            Button button = sender as Button;
            if (button == null) return;

            // Managed parts only ask to be closed. Unmanaged parts collapse themselves through
            // am_Close.
            if (ap_IsManaged == true)
            {
                am_RaiseRoutedEvent(ae_CloseRequestedEvent);
            }
            else
            {
                am_Close();
            }
        }

        private void ap_ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button == null) return;

            // Managed parts raise ae_RefreshRequested and load nothing themselves. Unmanaged parts
            // call am_Refresh, which reloads data and raises both events.
            if (ap_IsManaged == true)
            {
                am_RaiseRoutedEvent(ae_RefreshRequestedEvent);
            }
            else
            {
                am_Refresh();
            }
        }

        /// <summary>
        /// Raises the given routed event with this part as its source. It is shared by all state
        /// changes and requests above.
        /// </summary>
        protected void am_RaiseRoutedEvent(RoutedEvent eventToRaise)
        {
            RoutedEventArgs args = new RoutedEventArgs(eventToRaise);
            RaiseEvent(args);
        }

        /// <summary>
        /// The attached property may sit on a dashboard or on a part, so the callback dispatches by
        /// type. Other element types are ignored.
        /// </summary>
        private static void PartMargin_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d == null) return;
            if (d is AB_Dashboard)
            {
                PartMargin_Changed_ByDashboard(d as AB_Dashboard);
            }
            else if (d is AB_DashboardPart)
            {
                PartMargin_Changed_ByDashboardPart(d as AB_DashboardPart);
            }
        }

        private static void PartMargin_Changed_ByDashboard(AB_Dashboard dashboard)
        {
            // Applies margins at once if the dashboard is loaded. Otherwise it defers to Loaded,
            // because the managed parts may not be available yet.
            if (dashboard.IsLoaded)
            {
                // A null event argument marks a direct call, so the handler below knows there is
                // no Loaded subscription to remove.
                _SetDashboardPartMarginsForDashboard(dashboard, null);
            }
            else
            {
                dashboard.Loaded += _SetDashboardPartMarginsForDashboard;
            }
        }

        private static void PartMargin_Changed_ByDashboardPart(AB_DashboardPart dashboardPart)
        {
            if (dashboardPart.IsLoaded)
            {
                _SetDashboardPartMarginsForDashboardPart(dashboardPart, null);
            }
            else
            {
                dashboardPart.Loaded += _SetDashboardPartMarginsForDashboardPart;
            }
        }

        private static void _SetDashboardPartMarginsForDashboard(object sender, RoutedEventArgs e)
        {
            AB_Dashboard dashboard = sender as AB_Dashboard;
            if (dashboard == null) return;
            // The dashboard's margin is copied only to managed parts that have no PartMargin of
            // their own. A part-level value takes precedence over the dashboard's.
            Thickness? dashboardMargin = GetPartMargin(dashboard);
            foreach (AB_DashboardPart dashboardPart in dashboard.am_GetManagedDashboardParts())
            {
                if (GetPartMargin(dashboardPart) == null)
                {
                    dashboardPart.Margin = dashboardMargin.Value;
                }
            }
            // A non-null argument means the call came from Loaded. The handler then unsubscribes
            // itself so it runs once for that subscription.
            if (e != null)
            {
                dashboard.Loaded -= _SetDashboardPartMarginsForDashboard;
            }
        }

        private static void _SetDashboardPartMarginsForDashboardPart(object sender, RoutedEventArgs e)
        {
            AB_DashboardPart dashboardPart = sender as AB_DashboardPart;
            if (dashboardPart == null) return;
            Thickness? partMargin = GetPartMargin(dashboardPart);
            // A part's own margin is used if present, otherwise the margin is reset to zero. For
            // example, PartMargin 5 gives Margin 5,5,5,5.
            if (partMargin != null)
            {
                dashboardPart.Margin = partMargin.Value;
            }
            else
            {
                dashboardPart.Margin = new Thickness(0);
            }
            // As in the dashboard handler, it removes itself from Loaded only when it was called
            // through that event.
            if (e != null)
            {
                dashboardPart.Loaded -= _SetDashboardPartMarginsForDashboardPart;
            }
        }

        #endregion
        public override string ToString()
        {
            // A null, empty or whitespace-only title falls back to "[UnnamedPart:" plus the hash
            // code and "]". For example, a title of "  " gives the unnamed form.
            if (string.IsNullOrWhiteSpace(ap_Title)) return string.Format("[UnnamedPart:{0}]", GetHashCode());
            else return ap_Title;
        }
    }
}
