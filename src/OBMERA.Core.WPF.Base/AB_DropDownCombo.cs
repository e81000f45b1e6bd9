/*
 * A ComboBox whose popup template has paging buttons for more and previous records and a
 * clear-selection button. It also provides a converter that picks the enabled or disabled arrow
 * image for the paging buttons. The constructor attaches the style by resource key.
 * OnApplyTemplate looks up the named button parts in that template and routes all their clicks
 * into the single ae_ComboBoxCustomButtonClick event, with the button as sender. The dependency
 * properties hold visibility, enabled state, message and placeholder values for the template to
 * bind to; the class itself reads none of them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DropDownComboBox : ComboBox
    {
        public static readonly DependencyProperty ap_PagingNavigationPanelVisibilityProperty =
            DependencyProperty.Register("ap_PagingNavigationPanelVisibility", typeof(Visibility), typeof(AB_DropDownComboBox), new UIPropertyMetadata((Visibility.Visible)));

        public static readonly DependencyProperty ap_PreviousRecordsIsEnabledProperty =
            DependencyProperty.Register("ap_PreviousRecordsIsEnabled", typeof(bool), typeof(AB_DropDownComboBox), new PropertyMetadata(true));

        public static readonly DependencyProperty ap_MoreRecordsIsEnabledProperty =
            DependencyProperty.Register("ap_MoreRecordsIsEnabled", typeof(bool), typeof(AB_DropDownComboBox), new PropertyMetadata(true));

        public static readonly DependencyProperty ap_ClearSelectionButtonVisibilityProperty =
            DependencyProperty.Register("ap_ClearSelectionButtonVisibility", typeof(Visibility), typeof(AB_DropDownComboBox), new PropertyMetadata((Visibility.Visible)));

        public static readonly DependencyProperty ap_ComboDropDownMessageProperty =
            DependencyProperty.Register("ap_ComboDropDownMessage", typeof(string), typeof(AB_DropDownComboBox), new PropertyMetadata(""));


        public AB_DropDownComboBox()
        {
            // A resource reference, unlike a one-time lookup, keeps Style tied to the key. The
            // style resolves once the element joins a tree that holds the key, and it follows any
            // later replacement of that resource.
            SetResourceReference(StyleProperty, "AB_ComboBoxWithCustomPopup");
        }

        #region..........Events..........
        /// <summary>
        /// Raised for clicks on any of the template buttons. Handlers can tell them apart only by
        /// sender, which is the Button and not this combo box.
        /// </summary>
        public event RoutedEventHandler ae_ComboBoxCustomButtonClick;
        #endregion

        #region         ..........Properties..........
        public Visibility ap_PagingNavigationPanelVisibility
        {
            get { return (Visibility)GetValue(ap_PagingNavigationPanelVisibilityProperty); }
            set { SetValue(ap_PagingNavigationPanelVisibilityProperty, value); }
        }

        public bool ap_PreviousRecordsIsEnabled
        {
            get { return (bool)GetValue(ap_PreviousRecordsIsEnabledProperty); }
            set { SetValue(ap_PreviousRecordsIsEnabledProperty, value); }
        }

        public bool ap_MoreRecordsIsEnabled
        {
            get { return (bool)GetValue(ap_MoreRecordsIsEnabledProperty); }
            set { SetValue(ap_MoreRecordsIsEnabledProperty, value); }
        }

        public Visibility ap_ClearSelectionButtonVisibility
        {
            get { return (Visibility)GetValue(ap_ClearSelectionButtonVisibilityProperty); }
            set { SetValue(ap_ClearSelectionButtonVisibilityProperty, value); }
        }

        public string ap_ComboDropDownMessage
        {
            get { return (string)GetValue(ap_ComboDropDownMessageProperty); }
            set { SetValue(ap_ComboDropDownMessageProperty, value); }
        }



        /// <summary>
        /// The default text is read from DescriptionResource once, when this static field
        /// initializes. Later changes of resource culture therefore don't alter the default; set
        /// the property explicitly to get a different text.
        /// </summary>
        public static DependencyProperty ap_ComboDropDownPlaceHolderTextProperty = DependencyProperty.Register("ap_ComboDropDownPlaceHolderText", typeof(string),
                                                                                          typeof(AB_DropDownComboBox),
                                                                                          new PropertyMetadata((DescriptionResource.DropdownPlaceholder)));

        public string ap_ComboDropDownPlaceHolderText
        {
            get { return (string)GetValue(ap_ComboDropDownPlaceHolderTextProperty); }
            set { SetValue(ap_ComboDropDownPlaceHolderTextProperty, value); }
        }
        public static DependencyProperty ap_ComboDropDownPlaceHolderColorProperty
            = DependencyProperty.Register("ap_ComboDropDownPlaceHolderColor", typeof(Brush), typeof(AB_DropDownComboBox),
                                          new PropertyMetadata(Brushes.DarkGray));
        public Brush ap_ComboDropDownPlaceHolderColor
        {
            get { return (Brush)GetValue(ap_ComboDropDownPlaceHolderColorProperty); }
            set { SetValue(ap_ComboDropDownPlaceHolderColorProperty, value); }
        }
        #endregion

        #region.........Methods.........
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is optional: if the template lacks a name, the field is null and that
            // button raises nothing. If a template is applied again, the fields are replaced by
            // the new template's buttons.
            _BtnMore = Template.FindName("PART_BtnMoreRecords", this) as Button;
            _BtnPrev = Template.FindName("PART_BtnPreviousRecords", this) as Button;
            _BtnClear = Template.FindName("PART_BtnClearSelection", this) as Button;

            if (_BtnMore != null)
            {
                _BtnMore.Click += _CustomBtn_Click;
            }
            if (_BtnPrev != null)
            {
                _BtnPrev.Click += _CustomBtn_Click;
            }
            if (_BtnClear != null)
            {
                _BtnClear.Click += _CustomBtn_Click;
            }
        }
        #endregion

        #region         ..........Methods..........
        /// <summary>
        /// Assigned only in OnApplyTemplate, so these are null before a template is applied.
        /// </summary>
        private Button _BtnPrev;
        private Button _BtnMore;
        private Button _BtnClear;
        private ComboBoxItem _Later;

        /// <summary>
        /// Moves keyboard focus from the more-records button (More true) or the previous-records
        /// button to the previous element in tab order. It dereferences the field directly, so the
        /// template must already be applied with that part present.
        /// </summary>
        internal void _MoveFocusFromButton(bool More)
        {
            if (More)
            {
                _BtnMore.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
            }
            else
            {
                _BtnPrev.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous));
            }
        }

        private void _CustomBtn_Click(object sender, RoutedEventArgs e)
        {
            // Marking the click handled stops ordinary Click handlers on the button's ancestors
            // from also reacting. Subscribers of the custom event still receive the same args.
            e.Handled = true;
            if (ae_ComboBoxCustomButtonClick != null)
            {
                ae_ComboBoxCustomButtonClick(sender, e);
            }
        }

        #endregion
    }

    public class DropDownComboNextPrevContentConverter : IValueConverter
    {
        /// <summary>
        /// Wraps the BitmapImage found under the key in a new Image, or returns null when the key
        /// is missing or holds another type. A fresh Image is needed on each call because a WPF
        /// element can have only one visual parent.
        /// </summary>
        private Image _ReturnImage(string ResourceName)
        {
            BitmapImage img = Application.Current.TryFindResource(ResourceName) as BitmapImage;
            if (img != null)
            {
                Image BitmapImage = new Image()
                {
                    Source = img,
                };
                return BitmapImage;

            }
            return null;
        }

        #region IValueConverter Members

        /// <summary>
        /// The parameter "Next" or "Prev" selects the image pair, and the bool value selects
        /// Enabled or Disabled. Example: value false with parameter "Prev" gives
        /// AB_ComboPrevImageDisabled. A non-bool value, a null or other parameter, or a missing
        /// resource all yield null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                bool IsEnabled = (bool)value;
                if (parameter != null)
                {
                    if (parameter.ToString() == "Next")
                    {
                        if (IsEnabled)
                        {
                            return _ReturnImage("AB_ComboNextImageEnabled");
                        }
                        else
                        {
                            return _ReturnImage("AB_ComboNextImageDisabled");
                        }
                    }
                    if (parameter.ToString() == "Prev")
                    {
                        if (IsEnabled)
                        {
                            return _ReturnImage("AB_ComboPrevImageEnabled");
                        }
                        else
                        {
                            return _ReturnImage("AB_ComboPrevImageDisabled");
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// One-way only: converting back always throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

    }
}
