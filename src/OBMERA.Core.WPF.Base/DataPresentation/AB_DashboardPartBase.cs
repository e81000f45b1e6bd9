using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using Colors = System.Windows.Media.Colors;
using System.Printing;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base.DataPresentation
{

    public class AB_DashboardPartBase : ContentControl
    {
        #region Parts
        /// <summary>
        /// CAS part
        /// </summary>
        protected TextBlock ap_TitleTextBlock;

        /// <summary>
        /// CAS Part
        /// </summary>
        protected Button ap_RefreshButton;

        /// <summary>
        /// Parent Loading Stackpanel
        /// </summary>
        protected StackPanel ap_LoadingStackPanel;

        /// <summary>
        /// Loading animation
        /// </summary>
        protected AB_LoadingAnimation ap_LoadingAnimation;

        protected Expander ap_Expander;

        /// <summary>
        /// Toggle button for either Maximizing or Minimizing
        /// </summary>
        protected ToggleButton ap_ToggleButtonMaximizeMinimize;

        /// <summary>
        /// Toggle button for either zooming in or out
        /// </summary>
        protected ToggleButton ap_ToggleButtonZoom;

        /// <summary>
        /// Button that triggers the print command
        /// </summary>
        protected Button ap_PrintButton;

        /// <summary>
        /// Panel that holds the custom commands
        /// </summary>
        private StackPanel _CommandsStackPanel;

        private UIElement _DataDisplayControl;
        private UIElement _MessageControl;

        #endregion

        #region Events
        public event EventHandler ae_MaximizeRequested;
        public event EventHandler ae_MinimizeRequested;
        public event EventHandler ae_ZoomInRequested;
        public event EventHandler ae_ZoomOutRequested;
        #endregion

        #region Dependency Properties

        public Visibility ap_RefreshButtonVisibility
        {
            get { return (Visibility)GetValue(ap_RefreshButtonVisibilityProperty); }
            set { SetValue(ap_RefreshButtonVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_RefreshButtonVisibilityProperty = DependencyProperty.Register("ap_RefreshButtonVisibility", typeof(System.Windows.Visibility), typeof(AB_DashboardPartBase), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility ap_PrintButtonVisibility
        {
            get { return (Visibility)GetValue(ap_PrintButtonVisibilityProperty); }
            set { SetValue(ap_PrintButtonVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_PrintButtonVisibilityProperty = DependencyProperty.Register("ap_PrintButtonVisibility", typeof(System.Windows.Visibility), typeof(AB_DashboardPartBase), new UIPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Gets/Sets ap_ButtonMaximizeMinimizeVisibility
        /// This property controls whether the toggle button for either maximize/minimize would show
        /// </summary>
        public Visibility ap_ButtonMaximizeMinimizeVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonMaximizeMinimizeVisibilityProperty); }
            set { SetValue(ap_ButtonMaximizeMinimizeVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_ButtonMaximizeMinimizeVisibilityProperty = DependencyProperty.Register("ap_ButtonMaximizeMinimizeVisibility", typeof(System.Windows.Visibility), typeof(AB_DashboardPartBase), new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Gets/Sets ap_ButtonZoomVisibility
        /// This property controls whether the toggle button for either zoom in/zoom out would show
        /// </summary>
        public Visibility ap_ButtonZoomVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonZoomVisibilityProperty); }
            set { SetValue(ap_ButtonZoomVisibilityProperty, value); }
        }
        public static readonly DependencyProperty ap_ButtonZoomVisibilityProperty = DependencyProperty.Register("ap_ButtonZoomVisibility", typeof(System.Windows.Visibility), typeof(AB_DashboardPartBase), new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Gets/Sets ap_PrintButtonTooltip
        /// </summary>
        public string ap_PrintButtonTooltip
        {
            get { return (string)GetValue(ap_PrintButtonTooltipProperty); }
            set { SetValue(ap_PrintButtonTooltipProperty, value); }
        }
        public static readonly DependencyProperty ap_PrintButtonTooltipProperty = DependencyProperty.Register("ap_PrintButtonTooltip", typeof(string), typeof(AB_DashboardPartBase), new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Indicates whether the control is expanded or not.
        /// This is binded to the CAS's IsExpanded property
        /// </summary>
        public bool ap_IsExpanded
        {
            get { return (bool)GetValue(ap_IsExpandedProperty); }
            set { SetValue(ap_IsExpandedProperty, value); }
        }
        public static readonly DependencyProperty ap_IsExpandedProperty = DependencyProperty.Register("ap_IsExpanded", typeof(bool), typeof(AB_DashboardPartBase), new UIPropertyMetadata(true));

        /// <summary>
        /// Defines the print image. This might be overridden by the parent project
        /// </summary>
        public ImageSource ap_PrintImage
        {
            get { return (ImageSource)GetValue(ap_PrintImageProperty); }
            set { SetValue(ap_PrintImageProperty, value); }
        }
        public static readonly DependencyProperty ap_PrintImageProperty = DependencyProperty.Register("ap_PrintImage", typeof(ImageSource), typeof(AB_DashboardPartBase), new PropertyMetadata(null));

        /// <summary>
        /// Defines the zoom image. This might be overridden by the parent project
        /// </summary>
        public ImageSource ap_ZoomImage
        {
            get { return (ImageSource)GetValue(ap_ZoomImageProperty); }
            set { SetValue(ap_ZoomImageProperty, value); }
        }
        public static readonly DependencyProperty ap_ZoomImageProperty = DependencyProperty.Register("ap_ZoomImage", typeof(ImageSource), typeof(AB_DashboardPartBase), new PropertyMetadata(null));

        /// <summary>
        /// Defines the maximize image. This might be overridden by the parent project
        /// </summary>
        public ImageSource ap_MaximizeImage
        {
            get { return (ImageSource)GetValue(ap_MaximizeImageProperty); }
            set { SetValue(ap_MaximizeImageProperty, value); }
        }
        public static readonly DependencyProperty ap_MaximizeImageProperty = DependencyProperty.Register("ap_MaximizeImage", typeof(ImageSource), typeof(AB_DashboardPartBase), new PropertyMetadata(null));

        /// <summary>
        /// Gets or Sets the Title of the Part.
        /// This is binded to the CAS's Header property
        /// </summary>
        public string ap_Title
        {
            get { return (string)GetValue(ap_TitleProperty); }
            set { SetValue(ap_TitleProperty, value); }
        }
        public static readonly DependencyProperty ap_TitleProperty = DependencyProperty.Register("ap_Title", typeof(string), typeof(AB_DashboardPartBase), new UIPropertyMetadata(string.Empty));


        /// <summary>
        /// Sets whether the search is automatically triggered or not
        /// </summary>
        public bool ap_AutoStartSearch
        {
            get { return (bool)GetValue(ap_AutoStartSearchProperty); }
            set { SetValue(ap_AutoStartSearchProperty, value); }
        }
        public static readonly DependencyProperty ap_AutoStartSearchProperty = DependencyProperty.Register("ap_AutoStartSearch", typeof(bool), typeof(AB_DashboardPartBase), new UIPropertyMetadata(true));

        /// <summary>
        /// The header border for the part
        /// </summary>
        public Border ap_HeaderBorder
        {
            get { return (Border)GetValue(ap_HeaderBorderProperty); }
            set { SetValue(ap_HeaderBorderProperty, value); }
        }

        public static readonly DependencyProperty ap_HeaderBorderProperty = DependencyProperty.Register("ap_HeaderBorder", typeof(Border), typeof(AB_DashboardPartBase), new UIPropertyMetadata(null));

        /// <summary>
        /// Indicates whether you are allowed to expand/collpase the part when clicking on the title
        /// </summary>
        public bool ap_ExpandOnTitleClick
        {
            get { return (bool)GetValue(ap_ExpandOnTitleClickProperty); }
            set { SetValue(ap_ExpandOnTitleClickProperty, value); }
        }

        public static readonly DependencyProperty ap_ExpandOnTitleClickProperty =
            DependencyProperty.Register("ap_ExpandOnTitleClick", typeof(bool), typeof(AB_DashboardPartBase), new UIPropertyMetadata(true));

        #endregion

        public AB_DashboardPartBase()
        {
            SetParentProperties();
            this.SetResourceReference(Control.StyleProperty, "AB_DashboardPartBaseDefaultStyle");
        }

        /// <summary>
        /// Use this method to set the ap_Title property in the parent's instantiation. 
        /// This is the best timing I can think of when setting the parent's 
        /// dependecy properties
        /// </summary>
        protected virtual void SetParentProperties()
        {

        }

        /// <summary>
        /// Use this method to add custom command to the pert
        /// </summary>
        /// <param name="command"></param>
        public void am_AddCustomCommand(UIElement command)
        {
            _CommandsStackPanel.Children.Add(command);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // get the control parts
            ap_TitleTextBlock = (TextBlock)Template.FindName("tbTitle", this);
            ap_RefreshButton = (Button)Template.FindName("bRefresh", this);
            ap_LoadingStackPanel = (StackPanel)Template.FindName("spLoading", this);
            ap_LoadingAnimation = (AB_LoadingAnimation)Template.FindName("loading", this);
            ap_Expander = (Expander)Template.FindName("expMain", this);
            ap_Expander.Loaded += new RoutedEventHandler(ap_Expander_Loaded);
            _CommandsStackPanel = (StackPanel)Template.FindName("spCommands", this);
            ap_ToggleButtonMaximizeMinimize = (ToggleButton)Template.FindName("ToggleButtonMaximizeMinimize", this);
            ap_ToggleButtonMaximizeMinimize.Checked += new RoutedEventHandler(ap_ToggleButtonMaximizeMinimize_Checked);
            ap_ToggleButtonMaximizeMinimize.Unchecked += new RoutedEventHandler(ap_ToggleButtonMaximizeMinimize_Unchecked);
            ap_ToggleButtonMaximizeMinimize.IsTabStop = false;
            ap_ToggleButtonMaximizeMinimize.Focusable = false;
            ap_ToggleButtonZoom = (ToggleButton)Template.FindName("ToggleButtonZoom", this);
            ap_ToggleButtonZoom.Checked += new RoutedEventHandler(ap_ToggleButtonZoom_Checked);
            ap_ToggleButtonZoom.Unchecked += new RoutedEventHandler(ap_ToggleButtonZoom_Unchecked);
            ap_ToggleButtonZoom.IsTabStop = false;
            ap_ToggleButtonZoom.Focusable = false;
            ap_PrintButton = (Button)Template.FindName("bPrint", this);

            // assign event handlers
            ap_RefreshButton.Click += new System.Windows.RoutedEventHandler(ap_RefreshButton_Click);
            ap_PrintButton.Click += new RoutedEventHandler(am_PrintButton_Click);

            // assign the default maximize / minimize image
            ap_ZoomImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/zoomicon.png", UriKind.Relative));
            ap_MaximizeImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/maximize.png", UriKind.Relative));

            // assign tooltip to the print button
            ap_PrintButton.ToolTip = ap_PrintButtonTooltip;

            _OnApplyTemplateFinished();
        }

        /// <summary>
        /// Triggers behaviors after apply template has loaded all 
        /// parts of the control
        /// </summary>
        private void _OnApplyTemplateFinished()
        {
            // raise up the loading parts
            if (ap_AutoStartSearch)
                am_StartSearch();
        }
        #region Event handlers

        private void ap_Expander_Loaded(object sender, RoutedEventArgs e)
        {
            // set internal properties
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ap_HeaderBorder = (Border)ap_Expander.Template.FindName("Border", ap_Expander);
                ap_HeaderBorder.MouseLeftButtonDown -= new MouseButtonEventHandler(ap_HeaderBorder_MouseLeftButtonDown);
                ap_HeaderBorder.MouseLeftButtonDown += new MouseButtonEventHandler(ap_HeaderBorder_MouseLeftButtonDown);
            }
        }

        private void ap_HeaderBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (ap_ExpandOnTitleClick)
            {
                ap_IsExpanded = !ap_IsExpanded;

                if (!ap_IsExpanded)
                {
                    // disable the toggle buttons while collapsed
                    ap_ToggleButtonMaximizeMinimize.IsEnabled = ap_IsExpanded;
                    ap_ToggleButtonZoom.IsEnabled = ap_IsExpanded;
                }
                else
                {
                    switch (ap_CurrentZoomState)
                    {
                        case AB_DashboardViews.Default:
                           // always enable the toggle buttons
                            ap_ToggleButtonMaximizeMinimize.IsEnabled = ap_IsExpanded;
                            ap_ToggleButtonZoom.IsEnabled = ap_IsExpanded;

                            break;
                        case AB_DashboardViews.Zoomed:
                            // disable the maximize/minimize control
                            ap_ToggleButtonMaximizeMinimize.IsEnabled = false;
                            ap_ToggleButtonZoom.IsEnabled = ap_IsExpanded;

                            break;
                        case AB_DashboardViews.Maximized:
                            // disable the zoom control
                            ap_ToggleButtonMaximizeMinimize.IsEnabled = ap_IsExpanded;
                            ap_ToggleButtonZoom.IsEnabled = false;

                            break;
                        default:
                            break;
                    }
                }

            }
        }

        private void ap_ToggleButtonMaximizeMinimize_Checked(object sender, RoutedEventArgs e)
        {
            if (!BlockOtherEventSignals)
            {
                if (ae_MaximizeRequested != null)
                {
                    if (ap_CurrentZoomState == AB_DashboardViews.Default)
                    {
                        ae_MaximizeRequested(this, new EventArgs());
                        ap_MaximizeImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/minimize.png", UriKind.Relative));
                        ap_ZoomImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/zoomicon.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Maximized;

                        // disable the toggle zoom
                        ap_ToggleButtonZoom.IsEnabled = false;
                    }
                    else if (ap_CurrentZoomState == AB_DashboardViews.Maximized)
                    {
                        if (ae_MinimizeRequested != null) ae_MinimizeRequested(this, new EventArgs());
                        ap_MaximizeImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/maximize.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Default;

                        // enable the toggle zoom
                        ap_ToggleButtonZoom.IsEnabled = true;
                    }
                }
            }
        }
        private void ap_ToggleButtonMaximizeMinimize_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!BlockOtherEventSignals)
            {
                if (ae_MinimizeRequested != null)
                {
                    if (ap_CurrentZoomState == AB_DashboardViews.Maximized)
                    {
                        ae_MinimizeRequested(this, new EventArgs());
                        ap_MaximizeImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/maximize.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Default;

                        // enable the toggle zoom
                        ap_ToggleButtonZoom.IsEnabled = true;
                    }
                }
            }
        }

        private void ap_ToggleButtonZoom_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!BlockOtherEventSignals)
            {
                if (ae_ZoomOutRequested != null)
                {
                    if (ap_CurrentZoomState == AB_DashboardViews.Zoomed)
                    {
                        ae_ZoomOutRequested(this, new EventArgs());
                        ap_ZoomImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/zoomicon.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Default;

                        // enable the toggle maximize/minimize
                        ap_ToggleButtonMaximizeMinimize.IsEnabled = true;
                    }
                }
            }
        }

        private void ap_ToggleButtonZoom_Checked(object sender, RoutedEventArgs e)
        {
            if (!BlockOtherEventSignals)
            {
                if (ae_ZoomInRequested != null)
                {
                    if (ap_CurrentZoomState == AB_DashboardViews.Default)
                    {
                        ae_ZoomInRequested(this, new EventArgs());
                        ap_ZoomImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/zoomouticon.png", UriKind.Relative));
                        ap_MaximizeImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/maximize.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Zoomed;

                        // disable the toggle maximize/minimize
                        ap_ToggleButtonMaximizeMinimize.IsEnabled = false;
                    }
                    else if (ap_CurrentZoomState == AB_DashboardViews.Zoomed)
                    {
                        if (ae_ZoomOutRequested != null) ae_ZoomOutRequested(this, new EventArgs());
                        ap_ZoomImage = new BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/images/zoomicon.png", UriKind.Relative));
                        ap_CurrentZoomState = AB_DashboardViews.Default;

                        // enable the toggle maximize/minimize
                        ap_ToggleButtonMaximizeMinimize.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a print dialog that prints this control
        /// </summary>
        public virtual void am_PrintButton_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();
            //launch printer dialog
            if (printDlg.ShowDialog() == true)
            {
                //get print capability of printer
                PrintCapabilities capabilities =
                printDlg.PrintQueue.GetPrintCapabilities(printDlg.PrintTicket);

                // scale the transform of this control to fit the printable area of the printer
                double scale = Math.Min(capabilities.PageImageableArea.ExtentWidth / this.ActualWidth,
                                capabilities.PageImageableArea.ExtentHeight / this.ActualHeight);
                Transform oldTransform = this.LayoutTransform;
                this.LayoutTransform = new ScaleTransform(scale, scale);

                // measure and arrange the control
                Size sz = new Size(capabilities.PageImageableArea.ExtentWidth,
                                capabilities.PageImageableArea.ExtentHeight);
                this.Measure(sz);
                this.Arrange(new Rect(new Point(capabilities.PageImageableArea.OriginWidth, capabilities.PageImageableArea.OriginHeight), sz));

                try
                {
                    printDlg.PrintVisual(this, this.ap_Title);
                }
                finally
                {
                    // restore the on-screen transform and layout
                    this.LayoutTransform = oldTransform;
                    this.InvalidateMeasure();
                    this.InvalidateArrange();
                }
            }
        }

        private void ap_RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            am_StartSearch();
            ap_RefreshButton.IsEnabled = false;
        }
        #endregion

        #region Implementations
        /// <summary>
        /// Starts a search. You have to use this method in the file where you want to request for a search
        /// </summary>
        protected virtual void am_StartSearch()
        {
            _CheckAutoHideControls();
            ap_LoadingStackPanel.Visibility = System.Windows.Visibility.Visible;
            ap_LoadingAnimation.am_Go();

            if (_AutoHideContolsEnrolled)
            {
                ap_MessageControl.Visibility = System.Windows.Visibility.Collapsed;
                ap_DataDisplayControl.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        protected virtual void am_OnSearchCompleted(bool isSearchSuccessfull)
        {
            // re-enable the refresh button
            ap_RefreshButton.IsEnabled = true;

            ap_LoadingStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            ap_LoadingAnimation.am_Stop();

            if (_AutoHideContolsEnrolled)
            {
                if (isSearchSuccessfull)
                {
                    ap_MessageControl.Visibility = System.Windows.Visibility.Collapsed;
                    ap_DataDisplayControl.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    ap_MessageControl.Visibility = System.Windows.Visibility.Visible;
                    ap_DataDisplayControl.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        private void _CheckAutoHideControls()
        {
            if (ap_DataDisplayControl != null && ap_MessageControl != null)
            {
                _AutoHideContolsEnrolled = true;
            }
        }

        #endregion
        #region Fields
        /// <summary>
        /// Sets whether the SignalUnckecked come from the CAS itself or from a parent's control
        /// </summary>
        public bool SignalUnchecked { get; private set; }

        /// <summary>
        /// Sets whether you allow other event signal to trigger any method
        /// </summary>
        public bool BlockOtherEventSignals { get; set; }

        // sets current zoom state
        public AB_DashboardViews ap_CurrentZoomState = AB_DashboardViews.Default;

        // Auo hide controls
        protected UIElement ap_DataDisplayControl
        {
            get { return _DataDisplayControl; }
            set { _DataDisplayControl = value; }
        }
        protected UIElement ap_MessageControl
        {
            get { return _MessageControl; }
            set { _MessageControl = value; }
        }


        // auto hide controls enrollment flag
        private bool _AutoHideContolsEnrolled = false;
        #endregion
    }
}
