using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_NavigatorContextMenu : ContextMenu
    {
        #region Properties

        public static readonly DependencyProperty ap_NoModulesFoundVisibilityProperty
            = DependencyProperty.Register("ap_NoModulesFoundVisibility", typeof(Visibility), typeof(AB_NavigatorContextMenu),
                new PropertyMetadata(Visibility.Collapsed));

        // Using a DependencyProperty as the backing store for ap_NoModulesFoundVisibility.  This enables animation, styling, binding, etc...
        public Visibility ap_NoModulesFoundVisibility
        {
            get { return (Visibility)GetValue(ap_NoModulesFoundVisibilityProperty); }
            set { SetValue(ap_NoModulesFoundVisibilityProperty, value); }
        }



        public static readonly DependencyProperty ap_NoModulesFoundTextProperty
            = DependencyProperty.Register("ap_NoModulesFoundText", typeof(string), typeof(AB_NavigatorContextMenu),
                new PropertyMetadata(DescriptionResource.NoModulesFound));

        // Using a DependencyProperty as the backing store for ap_NoModulesFoundText.  This enables animation, styling, binding, etc...
        public string ap_NoModulesFoundText
        {
            get { return (string)GetValue(ap_NoModulesFoundTextProperty); }
            set { SetValue(ap_NoModulesFoundTextProperty, value); }
        }

        #endregion

        #region Member Variables
        internal AB_SearchTextBox ap_FilterTextBox;

        private bool _dontFireFilter = false;
        #endregion
        #region Constructors and Destructor

        #endregion

        #region Events

        public event EventHandler<AB_FilterSearchEventArgs> ae_FilterSearch;
        public event EventHandler ae_FilterClear;

        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Hook into the seach handler
            ap_FilterTextBox = (AB_SearchTextBox)this.Template.FindName("PART_FilterTextBox", this);
            if (ap_FilterTextBox != null)
            {
                ap_FilterTextBox.MaxLength = 50;
                ap_FilterTextBox.LabelText = DescriptionResource.SearchModules;
                ap_FilterTextBox.IsSearchEnabled = true;
                ap_FilterTextBox.IsEnabled = true;
                ap_FilterTextBox.Search += am_FilterTextBox_Search;
                ap_FilterTextBox.ae_Clear += am_FilterTextBox_ae_Clear;
            }
        }

        /// <summary>
        /// Handles the filter search
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void am_FilterTextBox_Search(object sender, RoutedEventArgs e)
        {
            if (_dontFireFilter)
            {
                _dontFireFilter = false;
            }
            else if (ae_FilterSearch != null)
                this.ae_FilterSearch.Invoke(this, new AB_FilterSearchEventArgs(this.ap_FilterTextBox.Text));
        }

        /// <summary>
        /// Handles the filter clicks when the 'x' is clicked.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void am_FilterTextBox_ae_Clear(object sender, RoutedEventArgs e)
        {
            if (ae_FilterClear != null)
                this.ae_FilterClear.Invoke(this, e);
        }

        /// <summary>
        /// Sets the search string into the textbox after a clear with previous search.
        /// </summary>
        /// <param name="text">Search text</param>
        internal void am_SetFilterText(string text)
        {
            // Dont fire the filter after setting the text
            _dontFireFilter = true;
            this.ap_FilterTextBox.Text = text;
        }
        #endregion
    }
}
