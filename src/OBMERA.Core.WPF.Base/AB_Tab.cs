/*
 * Describes a tab as a plain DependencyObject rather than a visual control, so lists of tabs can
 * be held as data together with their header, content, selection and display settings. Most
 * settings are dependency properties. Content and IsSelected live in private fields and announce
 * their changes through INotifyPropertyChanged instead. Assigning content binds a
 * FrameworkElement's DataContext to the tab's own DataContext, so the element follows whatever the
 * tab is given. Changes to IsLoaded call the virtual OnLoaded hook.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// ContentProperty sends child content written in XAML to Content, and RuntimeNameProperty maps
    /// x:Name onto the Name property.
    /// </summary>
    [System.Windows.Markup.ContentProperty("Content")]
    [System.Windows.Markup.RuntimeNameProperty("Name")]
    public class AB_Tab : DependencyObject , System.ComponentModel.INotifyPropertyChanged
    {
        private bool _IsSelected;

        private object _Header;

        public AB_Tab()
        {
        }

        /// <summary>
        /// isSelected is written to the field directly, so construction raises no IsSelected
        /// notification.
        /// </summary>
        public AB_Tab(object header, object content, bool isSelected = false)
            : this()
        {
            Header = header;
            // Content goes through its setter rather than the field, so a FrameworkElement passed
            // here gets its DataContext binding at construction as well.
            Content = content;
            _IsSelected = isSelected;
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header",
               typeof(object),
               typeof(AB_Tab),
               new PropertyMetadata(null));

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register("HeaderTemplate",
                typeof(DataTemplate),
                typeof(AB_Tab),
                new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the header template selector.
        /// </summary>
        /// <value>The header template selector.</value>
        public DataTemplateSelector HeaderTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(HeaderTemplateSelectorProperty); }
            set { SetValue(HeaderTemplateSelectorProperty, value); }
        }

        public static readonly DependencyProperty HeaderTemplateSelectorProperty =
            DependencyProperty.Register("HeaderTemplateSelector", typeof(DataTemplateSelector),
               typeof(AB_Tab), new PropertyMetadata(null));

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public static readonly DependencyProperty BackgroundProperty =
            DependencyProperty.Register("Background",
                typeof(Brush),
                typeof(AB_Tab),
                new PropertyMetadata(null));

        /// <summary>
        /// This is a plain field rather than a dependency property, so Content cannot be the target
        /// of a binding; the setter raises PropertyChanged itself.
        /// </summary>
        private object _Content;

        public object Content
        {
            get
            {
                return _Content;
            }

            set
            {
                // Compares references: assigning the same object again returns early, with no
                // notification and no new binding.
                if (_Content == value) return;

                _Content = value;
                OnPropertyChanged("Content");

                // If the Content of the Tab is a UserControl or other FrameworkElement
                // we bind the Content's DataContext to the Tab's DataContext.
                // This way the tab doesn't look like it has an independent DataContext.
                // Binding to "DataContext" in the content of the tab will then bind to the Tab's
                // DataContext.

                if (_Content != null)
                {
                    // Content that is not a FrameworkElement, such as a string, is stored and
                    // announced but gets no binding.
                    FrameworkElement element = _Content as FrameworkElement;
                    if (element != null)
                    {
                        // OneWay with the tab as Source: the element's DataContext tracks the
                        // tab's DataContext, and nothing flows back. A later local assignment of
                        // the element's DataContext replaces this binding.
                        Binding binding = new Binding("DataContext")
                        {
                            Source = this,
                            Mode = BindingMode.OneWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        };

                        element.SetBinding(FrameworkElement.DataContextProperty, binding);
                    }
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                // Equal values return early, so PropertyChanged fires only on an actual change.
                if (_IsSelected == value) return;

                _IsSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public static readonly DependencyProperty NameProperty =
            DependencyProperty.Register("Name",
                typeof(string),
                typeof(AB_Tab),
                new PropertyMetadata(null));

        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }
        
        /// <summary>
        /// This is the tab's own DataContext, separate from any element's DataContext; content
        /// elements reach it only through the binding created in the Content setter.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext",
                typeof(object),
                typeof(AB_Tab),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public object ToolTip
        {
            get { return GetValue(ToolTipProperty); }
            set { SetValue(ToolTipProperty, value); }
        }

        public static readonly DependencyProperty ToolTipProperty =
            DependencyProperty.Register("ToolTip",
                typeof(object),
                typeof(AB_Tab),
                new PropertyMetadata(null));

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register("Visibility",
                typeof(Visibility),
                typeof(AB_Tab),
                new PropertyMetadata(Visibility.Visible));



        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        /// <summary>
        /// IsVisible defaults to false while Visibility defaults to Visible; the two are
        /// independent, and nothing in this class keeps them in step.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible",
                typeof(bool),
                typeof(AB_Tab),
                new PropertyMetadata(false));

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region Public Fields

        /// <summary>
        /// DependencyProperty for Source.
        /// </summary>
        public static readonly DependencyProperty ap_SourceProperty =
            DependencyProperty.Register("ap_Source", typeof(ImageSource), typeof(AB_Tab), new PropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for HeaderImageVisibility.
        /// </summary>
        public static readonly DependencyProperty ap_HeaderImageVisibilityProperty =
            DependencyProperty.Register("ap_HeaderImageVisibility", typeof(Visibility), typeof(AB_Tab), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Gets or sets the ap_Source.
        /// </summary>
        /// <value>The ap_Source.</value>
        public ImageSource ap_Source
        {
            get { return (ImageSource)GetValue(ap_SourceProperty); }
            set { SetValue(ap_SourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ap_HeaderImageVisibility.
        /// </summary>
        /// <value>The ap_HeaderImageVisibility.</value>
        public Visibility ap_HeaderImageVisibility
        {
            get { return (Visibility)GetValue(ap_HeaderImageVisibilityProperty); }
            set { SetValue(ap_HeaderImageVisibilityProperty, value); }
        }


        /// <summary>
        /// DependencyProperty for IsLoaded.
        /// </summary>
        public static readonly DependencyProperty IsLoadedProperty =
            DependencyProperty.Register("IsLoaded", typeof(bool), typeof(AB_Tab), new PropertyMetadata(false, _IsLoaded_DepedencyPropertyChanged));

        #endregion Public Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="AB_Tab"/> is loaded.
        /// </summary>
        /// <value><c>true</c> if loaded; otherwise, <c>false</c>.</value>
        public bool IsLoaded
        {
            get
            {
                return (bool)GetValue(IsLoadedProperty);
            }
            // The setter is private, but IsLoadedProperty is public, so other code can still
            // change the value through SetValue and trigger OnLoaded.
            private set
            {
                SetValue(IsLoadedProperty, value);
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// The callback action invoked when IsLoadedProperty dependency poperty is changed on the current control.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void _IsLoaded_DepedencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AB_Tab tab = (AB_Tab)d;
            tab.OnLoaded();
        }

        /// <summary>
        /// Invoked whenever the IsLoaded value of the tab changes. Override in a derived class to react to it.
        /// </summary>
        public virtual void OnLoaded()
        {
        }

        #endregion Private Methods
    }
}
