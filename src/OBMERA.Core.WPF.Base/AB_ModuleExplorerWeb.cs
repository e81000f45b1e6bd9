using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Reflection;
using System.Diagnostics;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Class representing a simple module explorer that shows a webbrowser 
    /// and needs and url specified in the 'AB_ModuleExplorerEntity'.
    /// </summary>
    public class AB_ModuleExplorerWeb : AB_ModuleExplorerBase
    {
        #region Class Fields

        /// <summary>
        /// Indicates whether the home page still has to be loaded.
        /// </summary>
        private bool _InitialLoad = true;

        #endregion Class Fields

        #region Class Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="AB_ModuleExplorerWeb"/> class.
        /// </summary>
        /// <param name="initializationArgs">A structure defining the visual component initialization arguments.</param>
        public AB_ModuleExplorerWeb(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
            this.SetResourceReference(StyleProperty, "AB_ModuleExplorerWebStyle");

            this.Loaded += new RoutedEventHandler(AB_ModuleExplorerWeb_Loaded);

        }

        #endregion Class Constructors

        #region Properties

        /// <summary>
        /// Identifies the <see cref="ap_ButtonBackVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonBackVisibilityProperty =
            DependencyProperty.Register("ap_ButtonBackVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonBackVisibility.
        /// </summary>
        public Visibility ap_ButtonBackVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonBackVisibilityProperty); }
            set { SetValue(ap_ButtonBackVisibilityProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ap_ButtonForwardVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonForwardVisibilityProperty =
            DependencyProperty.Register("ap_ButtonForwardVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonForwardVisibility.
        /// </summary>
        public Visibility ap_ButtonForwardVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonForwardVisibilityProperty); }
            set { SetValue(ap_ButtonForwardVisibilityProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ap_ButtonFullScreenVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonFullScreenVisibilityProperty =
            DependencyProperty.Register("ap_ButtonFullScreenVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonFullScreenVisibility.
        /// </summary>
        public Visibility ap_ButtonFullScreenVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonFullScreenVisibilityProperty); }
            set { SetValue(ap_ButtonFullScreenVisibilityProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ap_ButtonHomeVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonHomeVisibilityProperty =
            DependencyProperty.Register("ap_ButtonHomeVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonHomeVisibility.
        /// </summary>
        public Visibility ap_ButtonHomeVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonHomeVisibilityProperty); }
            set { SetValue(ap_ButtonHomeVisibilityProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="ap_ButtonNewWindowVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonNewWindowVisibilityProperty =
            DependencyProperty.Register("ap_ButtonNewWindowVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonNewWindowVisibility.
        /// </summary>
        public Visibility ap_ButtonNewWindowVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonNewWindowVisibilityProperty); }
            set { SetValue(ap_ButtonNewWindowVisibilityProperty, value); }
        }


        /// <summary>
        /// Identifies the <see cref="ap_ButtonRefreshVisibility"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ButtonRefreshVisibilityProperty =
            DependencyProperty.Register("ap_ButtonRefreshVisibility",                  //PropertyName
                typeof(Visibility),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(Visibility.Visible)
                                       );

        /// <summary>
        ///     Gets or sets the ap_ButtonRefreshVisibility.
        /// </summary>
        public Visibility ap_ButtonRefreshVisibility
        {
            get { return (Visibility)GetValue(ap_ButtonRefreshVisibilityProperty); }
            set { SetValue(ap_ButtonRefreshVisibilityProperty, value); }
        }
        /// <summary>
        /// Gets or sets the ap_ContentGrid.
        /// </summary>
        public Grid ap_ContentGrid
        {
            get;
            set;
        }

        /// <summary>
        /// Identifies the <see cref="ap_IsFullScreen"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_IsFullScreenProperty =
            DependencyProperty.Register("ap_IsFullScreen",                  //PropertyName
                typeof(bool),                  // Property Type
                typeof(AB_ModuleExplorerWeb),        // Containing control type
                new UIPropertyMetadata(false)
                                       );

        /// <summary>
        /// Gets or sets the ap_FullscreenWindow.
        /// </summary>
        public Window ap_FullScreenWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_IsFullscreen.
        /// </summary>
        public bool ap_IsFullScreen
        {
            get { return (bool)GetValue(ap_IsFullScreenProperty); }            
            set { SetValue(ap_IsFullScreenProperty, value); }
        }

        /// <summary>
        /// Gets or sets the WebBrowser.
        /// </summary>
        public WebBrowser ap_WebBrowser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the _GridMain.
        /// </summary>
        private Grid _GridMain
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonBack.
        /// </summary>
        private Button PART_ButtonBack
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonForward.
        /// </summary>
        private Button PART_ButtonForward
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonFullScreen.
        /// </summary>
        private Button PART_ButtonFullScreen
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonHome.
        /// </summary>
        private Button PART_ButtonHome
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonNewWindow.
        /// </summary>
        private Button PART_ButtonNewWindow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ap_ButtonRefresh.
        /// </summary>
        private Button PART_ButtonRefresh
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method called to Go Back to previous page.
        /// </summary>
        public virtual void am_HandleBack()
        {
            if(ap_WebBrowser.CanGoBack)
                ap_WebBrowser.GoBack();
        }

        /// <summary>
        /// Method called to go forward.
        /// </summary>
        public virtual void am_HandleForward()
        {
            if (ap_WebBrowser.CanGoForward)
                ap_WebBrowser.GoForward();
        }

        /// <summary>
        /// Method called to handle FullScreen.
        /// </summary>
        public virtual void am_HandleFullScreen()
        {
            if (!ap_IsFullScreen)
            {
                Window fullscreen = _GetFullScreenWindow();
                Grid grid = new Grid();
                grid.Children.Add(_GetContentGrid());
                fullscreen.Content = grid;
                ap_IsFullScreen = true;
                fullscreen.ShowDialog();
                if (ap_IsFullScreen)
                {
                    ap_IsFullScreen = false;
                    grid.Children.Remove(ap_ContentGrid);
                    _GridMain.Children.Add(ap_ContentGrid);
                }

            }
            else
            {                
                _CloseFullScreenWindow(ap_FullScreenWindow);
            }
             
        }

        /// <summary>
        /// Method called to handle home button click.
        /// </summary>
        public virtual void am_HandleHome()
        {
            ap_WebBrowser.Source = new Uri(ap_InitializationArgs.ap_ModuleExplorerEntity.Path);
        }

        /// <summary>
        /// Method called to handle open new window button click.
        /// </summary>
        public virtual void am_OpenNewWindow()
        {
            try
            {
                Process.Start(ap_WebBrowser.Source.AbsoluteUri);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }  

        /// <summary>
        /// Method called to refresh the webpage.
        /// </summary>
        public virtual void am_Refresh()
        {
            ap_WebBrowser.Refresh();
        }      

        #endregion

        #region Handlers
         
        /// <summary>
        /// Method Called on control apply template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ap_WebBrowser = this.Template.FindName("WebBrowserMain", this) as WebBrowser;

             PART_ButtonBack = this.Template.FindName("PART_ButtonBack", this) as Button;

            PART_ButtonForward = this.Template.FindName("PART_ButtonForward", this) as Button;

            PART_ButtonHome = this.Template.FindName("PART_ButtonHome", this) as Button;

            PART_ButtonRefresh = this.Template.FindName("PART_ButtonRefresh", this) as Button;           

            PART_ButtonNewWindow = this.Template.FindName("PART_ButtonNewWindow", this) as Button;

            PART_ButtonFullScreen = this.Template.FindName("PART_ButtonFullScreen", this) as Button;

            if (ap_WebBrowser != null)
                ap_WebBrowser.Navigated += new NavigatedEventHandler(WebBrowserMain_Navigated);
            ap_ContentGrid = this.Template.FindName("ContentGrid", this) as Grid;
            _GridMain = this.Template.FindName("GridMain", this) as Grid;
            if (PART_ButtonBack != null)
                PART_ButtonBack.Click += new RoutedEventHandler(PART_ButtonBack_Click);
            if (PART_ButtonForward != null)
                PART_ButtonForward.Click += new RoutedEventHandler(PART_ButtonForward_Click);
            if (PART_ButtonHome != null)
                PART_ButtonHome.Click += new RoutedEventHandler(PART_ButtonHome_Click);
            if (PART_ButtonRefresh != null)
                PART_ButtonRefresh.Click += new RoutedEventHandler(PART_ButtonRefresh_Click);
            if (PART_ButtonNewWindow != null)
                PART_ButtonNewWindow.Click += new RoutedEventHandler(PART_ButtonNewWindow_Click);
            if (PART_ButtonFullScreen != null)
                PART_ButtonFullScreen.Click += new RoutedEventHandler(PART_ButtonFullScreen_Click);

        }

        /// <summary>
        ///     Called after the derived class has initialized its parent properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Call the base class implementation.
            base.am_SetParentProperties();

            // Set the defaults.
            ap_RecordsLoadedVisibility = Visibility.Collapsed;
            ap_ContentType = AB_ContentType.HeaderBarOnly;
        }

        /// <summary>
        /// method called to close full screen window.
        /// </summary>
        /// <param name="window"></param>
        private void _CloseFullScreenWindow(Window window)
        {
            ap_IsFullScreen = false;
            Grid grid = window.Content as Grid;
            if (grid != null)
                grid.Children.Remove(ap_ContentGrid);
            _GridMain.Children.Add(ap_ContentGrid);
            window.Close();
        }

        /// <summary>
        /// Method called to return the content grid.
        /// </summary>
        /// <returns></returns>
        private UIElement _GetContentGrid()
        {
            _GridMain.Children.Remove(ap_ContentGrid);
            return ap_ContentGrid;
        }

        /// <summary>
        /// Method called to return a FullScreen window.
        /// </summary>
        /// <returns></returns>
        private Window _GetFullScreenWindow()
        {
            ap_FullScreenWindow = new Window();
            ap_FullScreenWindow.WindowStyle = WindowStyle.None;
            ap_FullScreenWindow.WindowState = WindowState.Maximized;
            ap_FullScreenWindow.KeyDown += new KeyEventHandler(fullscreenWindow_KeyDown);
            return ap_FullScreenWindow;
        }

        /// <summary>
        /// Method called to suppress pop-up notification when ActiveX control is missing.
        /// </summary>
        /// <param name="browser"></param>
        /// <param name="silent"></param>
        private void _SetSilent(WebBrowser browser, bool silent)
        {
            // get an IWebBrowser2 from the document
            if (browser == null)
                return;
            System.Reflection.FieldInfo fiComWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiComWebBrowser == null)
                return;
            object objComWebBrowser = fiComWebBrowser.GetValue(browser);
            if (objComWebBrowser == null)
                return;
            objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, objComWebBrowser, new object[] { silent });
        }

        /// <summary>
        /// AB_ModuleExplorerWeb_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AB_ModuleExplorerWeb_Loaded(object sender, RoutedEventArgs e)
        {
            if (_InitialLoad)
            {
                am_HandleHome();
                _InitialLoad = false;
            }
        }

        /// <summary>
        /// Method called to close the FullScreenWindow.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void fullscreenWindow_KeyDown(object sender, KeyEventArgs e)
        {
            Window window = sender as Window;
            if ((e.Key == Key.Escape) || (e.Key == Key.F11))
            {
                _CloseFullScreenWindow(window);
            }
        }

        /// <summary>
        /// method called when ButtonBack is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            am_HandleBack();
        }

        /// <summary>
        /// Method called when ButtonForward is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonForward_Click(object sender, RoutedEventArgs e)
        {
            am_HandleForward();
        }

        /// <summary>
        /// Method called when ButtonFullScreen is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonFullScreen_Click(object sender, RoutedEventArgs e)
        {
            am_HandleFullScreen();
        }        

        /// <summary>
        /// Method called when ButtonHome is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonHome_Click(object sender, RoutedEventArgs e)
        {
            am_HandleHome();
        }

        /// <summary>
        /// Method called when ButtonNewWindow is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonNewWindow_Click(object sender, RoutedEventArgs e)
        {
            am_OpenNewWindow();
        }

        /// <summary>
        /// Method called when ButtonRefresh is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PART_ButtonRefresh_Click(object sender, RoutedEventArgs e)
        {
            am_Refresh();
        }

        /// <summary>
        /// Method called when webpage is navigated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WebBrowserMain_Navigated(object sender, NavigationEventArgs e)
        {
            _SetSilent(sender as WebBrowser,true);
            if (PART_ButtonBack != null)
                PART_ButtonBack.IsEnabled = ap_WebBrowser.CanGoBack;
            if (PART_ButtonForward != null)
                PART_ButtonForward.IsEnabled = ap_WebBrowser.CanGoForward;
        }

        #endregion Handlers
    }
}
