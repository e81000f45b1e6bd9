using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    #region Class 'AB_ModuleExplorerDetailer'

    /// <summary>
    /// Class representing a module explorer which wraps a specified (compatible) detailer inside a module explorer.
    /// </summary>
    public class AB_ModuleExplorerDetailer : AB_ModuleExplorerBase
    {
        #region Class Constructors

        /// <summary>
        /// The static constructor for the <see cref="AB_ModuleExplorerDetailer"/> class.
        /// </summary>
        static AB_ModuleExplorerDetailer()
        {
            // Sets the default style key property for this class.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(AB_ModuleExplorerDetailer), new FrameworkPropertyMetadata(typeof(AB_ModuleExplorerDetailer)));
        }

        #region Working

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_ModuleExplorerDetailer"/> class.
        /// </summary>
        /// <param name="initializationArgs">A structure defining the visual component initialization arguments.</param>
        /// <param name="detailer">The detailer to host.</param>
        public AB_ModuleExplorerDetailer(AB_VisualComponentInitializationArgs initializationArgs, AB_DetailBase detailer) : base(initializationArgs)
        {
            // Set the detailer.
            ap_Detailer = detailer;
        }

        #endregion Working

        #region Disposing

        /// <summary>
        /// Indicates whether we are disposing.
        /// </summary>
        private bool _Disposed = false;

        #endregion Disposing

        #endregion Class Constructors

        #region Class Method Overrides

        /// <summary>
        ///     Called after the derived class has initialized its properties.
        ///     Stops base class directive from being called.
        /// </summary>
        protected override void am_SetStyle()
        {
            // We do not want to set the default style for this class.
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
        /// Method called to set up the header bindings.
        /// </summary>
        protected override void am_SetupHeader()
        {
            // Bind the title.
            var titleBinding = new System.Windows.Data.Binding("Title");
            titleBinding.Source       = ap_Detailer;
            titleBinding.Mode         = System.Windows.Data.BindingMode.TwoWay;
            this.SetBinding(AB_ModuleExplorerBase.ap_CurrentModuleTextProperty, titleBinding);

            // Set the image of the detailer.
            try
            {
                var converter = new AB_MultiSizeImageBindingConverter();
                ap_ExplorerImage = converter.Convert(ap_ModuleEntity.Image,
                                                     typeof(System.Windows.Media.ImageSource),
                                                     ap_ExplorerImageSize,
                                                     System.Threading.Thread.CurrentThread.CurrentCulture) as System.Windows.Media.ImageSource;
            }
            catch
            { }
        }

        /// <summary>
        /// Called when disposing.
        /// </summary>
        /// <param name="disposing">Whether it is actually disposing or being notified that it is.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;

                if (disposing)
                {
                    // Remove the detailer.
                    if (ap_Detailer != null)
                    {
                        // We have to close it so it can potentially clean up.
                        ap_Detailer.Close();

                        // Remove the detailer.
                        ap_Detailer = null;
                    }
                }
            }

            // Call the base class implementation.
            base.Dispose(disposing);
        }

        #endregion Class Method Overrides

        /// <summary>
        ///     Identifies the <see cref="ap_ToolBarTray"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_ToolBarTrayProperty =
            DependencyProperty.Register("ap_ToolBarTray"                                        // PropertyName
                                       ,typeof(AB_ToolBarTray)                                  // Property Type
                                       ,typeof(AB_ModuleExplorerDetailer)                       // Containing control type
                                       ,new PropertyMetadata()
                                       );

        /// <summary>
        ///     Gets or sets the current toolbar tray.
        /// </summary>
        /// <value>The toolbar tray of the hosted detailer.</value>
        public AB_ToolBarTray ap_ToolBarTray
        {
            get { return (AB_ToolBarTray)GetValue(ap_ToolBarTrayProperty); }
            set { SetValue(ap_ToolBarTrayProperty, value); }
        }

        /// <summary>
        ///     Identifies the <see cref="ap_DetailerLayoutRoot"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_DetailerLayoutRootProperty =
            DependencyProperty.Register("ap_DetailerLayoutRoot"                                 // PropertyName
                                       ,typeof(FrameworkElement)                                // Property Type
                                       ,typeof(AB_ModuleExplorerDetailer)                       // Containing control type
                                       ,new PropertyMetadata()
                                       );

        /// <summary>
        ///     Gets or sets the layout root of the hosted detailer.
        /// </summary>
        /// <value>The layout root of the hosted detailer.</value>
        public FrameworkElement ap_DetailerLayoutRoot
        {
            get { return (FrameworkElement)GetValue(ap_DetailerLayoutRootProperty); }
            set { SetValue(ap_DetailerLayoutRootProperty, value); }
        }

        /// <summary>
        ///     Identifies the <see cref="ap_Detailer"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ap_DetailerProperty =
            DependencyProperty.Register("ap_Detailer"                                           // PropertyName
                                       , typeof(AB_DetailBase)                                  // Property Type
                                       , typeof(AB_ModuleExplorerDetailer)                      // Containing control type
                                       , new PropertyMetadata(null,
                                              ap_Detailer_OnPropertyChanged)
                                       );

        /// <summary>
        ///     Gets or sets the hosted detailer.
        /// </summary>
        /// <value>The hosted detailer.</value>
        public AB_DetailBase ap_Detailer
        {
            get { return (AB_DetailBase)GetValue(ap_DetailerProperty); }
            set { SetValue(ap_DetailerProperty, value); }
        }

        /// <summary>
        ///     Called when the detailer property has changed.
        /// </summary>
        /// <param name="d">The dependency object raising the event.</param>
        /// <param name="e">The event arguments.</param>
        private static void ap_Detailer_OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AB_ModuleExplorerDetailer explorer = d as AB_ModuleExplorerDetailer;

            if (null == explorer)
                return;

            explorer.am_OnDetailerChanged();
        }

        /// <summary>
        ///     The method called when the current detailer has been changed.
        /// </summary>
        protected virtual void am_OnDetailerChanged()
        {
            // Has the detailer been removed?
            if (ap_Detailer == null)
            {
                // Remove the detailer grid.
                ap_DetailerLayoutRoot = null;
                this.Content = null;

                // Remove the toolbar tray.
                ap_ToolBarTray = null;

                // Exit now since we no longer have a detailer.
                return;
            }

            // Set the LayoutRoot of the detailer.
            ap_DetailerLayoutRoot = ap_Detailer.ap_LayoutRoot;

            // Set the toolbar tray of the detailer.
            ap_ToolBarTray = ap_Detailer.ap_ToolBarTray;

            // Set the content of this module explorer to the layout root of the detailer.
            this.Content = ap_DetailerLayoutRoot;
        }
    }

    #endregion Class 'AB_ModuleExplorerDetailer'
}
