/*
 * A card control that is meant to sit inside a ListBox item and shows selection through visual
 * states. Left click or Return selects it: it goes to "Selected" and raises an ancestor's Panel
 * z-index to 9999 so it draws above its siblings. Right click, the close button, or any selection
 * change in the parent ListBox unselects it and resets the z-index to 0. On each Loaded it
 * detaches and then re-attaches its handlers to the parent ListBoxItem and ListBox, which it finds
 * by walking a fixed number of visual-tree levels. The IsSelected flag is shared state: it gates
 * the hover states and decides whether close and selection changes do anything.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    /// <summary>
    /// Interaction logic for AB_EffectCard.xaml
    /// </summary>
    public partial class AB_EffectCard : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// No default is given at registration, so the value is null until it is set.
        /// </summary>
        public object ap_Header
        {
            get
            {
                return GetValue(ap_HeaderProperty);
            }
            set
            {
                SetValue(ap_HeaderProperty, value);
            }
        }
        public static readonly DependencyProperty ap_HeaderProperty =
            DependencyProperty.Register("ap_Header", typeof(object), typeof(AB_EffectCard));

        public object ap_Content
        {
            get
            {
                return GetValue(ap_ContentProperty);
            }
            set
            {
                SetValue(ap_ContentProperty, value);
            }
        }
        public static readonly DependencyProperty ap_ContentProperty =
            DependencyProperty.Register("ap_Content", typeof(object), typeof(AB_EffectCard));

        #endregion

        #region Fields
        ListBox _ParentListBox;
        ListBoxItem _ParentListBoxItem;
        public bool IsSelected { get; set; }
        #endregion

        public AB_EffectCard()
        {
            InitializeComponent();
            // Parent lookups and subscriptions happen on Loaded rather than here, because the
            // visual parents do not exist until the card is placed in the tree.
            this.Loaded += new RoutedEventHandler(AB_EffectCard_Loaded);
            this.Unloaded += new RoutedEventHandler(AB_EffectCard_Unloaded);
            this.KeyDown += new KeyEventHandler(AB_EffectCard_KeyDown);

            this.MouseEnter += new MouseEventHandler(AB_EffectCard_MouseEnter);
            this.MouseLeave += new MouseEventHandler(AB_EffectCard_MouseLeave);
            this.MouseLeftButtonUp += new MouseButtonEventHandler(AB_EffectCard_MouseLeftButtonUp);
            this.MouseRightButtonUp += new MouseButtonEventHandler(AB_EffectCard_MouseRightButtonUp);
        }

      
        private void AB_EffectCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return is handled, and only to select; no key unselects the card.
            if (e.Key == Key.Return)
                _RunSelectedBehavior();
        }
        private void AB_EffectCard_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method. Removing a handler that was never added does nothing, so this is
            // harmless the first time it runs.
            ButtonClose.Click -= new RoutedEventHandler(ButtonClose_Click);
            if (_ParentListBoxItem != null)
            {
                _ParentListBoxItem.Selected -= new RoutedEventHandler(_ParentListBoxItem_Selected);
                _ParentListBoxItem.Unselected -= new RoutedEventHandler(_ParentListBoxItem_Unselected);
                _ParentListBoxItem.GotFocus -= new RoutedEventHandler(_ParentListBoxItem_GotFocus);
                _ParentListBoxItem.LostFocus -= new RoutedEventHandler(_ParentListBoxItem_LostFocus);
            }
            if (_ParentListBox != null)
                _ParentListBox.SelectionChanged -= new SelectionChangedEventHandler(_ParentListBox_SelectionChanged);
        }
        private void AB_EffectCard_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaching first means that a repeated Loaded never attaches the same handlers twice,
            // and that handlers are dropped from the parents found on the previous load.
            AB_EffectCard_Unloaded(sender, e);
            ButtonClose.Click += new RoutedEventHandler(ButtonClose_Click);
            _ParentListBoxItem = _GetParentListBoxItem();
            if (_ParentListBoxItem != null)
            {
                _ParentListBoxItem.Selected += new RoutedEventHandler(_ParentListBoxItem_Selected);
                _ParentListBoxItem.Unselected += new RoutedEventHandler(_ParentListBoxItem_Unselected);
                _ParentListBoxItem.GotFocus += new RoutedEventHandler(_ParentListBoxItem_GotFocus);
                _ParentListBoxItem.LostFocus += new RoutedEventHandler(_ParentListBoxItem_LostFocus);
            }
            _ParentListBox = _GetParentListBox();
            if (_ParentListBox != null)
                _ParentListBox.SelectionChanged += new SelectionChangedEventHandler(_ParentListBox_SelectionChanged);
        }

        private void _ParentListBoxItem_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void _ParentListBoxItem_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void _ParentListBoxItem_Unselected(object sender, RoutedEventArgs e)
        {
        }

        private void _ParentListBoxItem_Selected(object sender, RoutedEventArgs e)
        {
        }
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // A click on close only has an effect while the card is selected.
            if (IsSelected)
                _RunUnselectedBehavior();
        }

        /// <summary>
        /// This runs for every selection change in the ListBox, including a change to this card's
        /// own item, and collapses the card whenever it is selected.
        /// </summary>
        private void _ParentListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // raise up the xmain control's close card
            if (IsSelected)
                _RunUnselectedBehavior();
        }
        private void lbi_Unselected(object sender, RoutedEventArgs e)
        {
        }

        private void lbi_Selected(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Assumes the card sits exactly three levels below its ListBoxItem. If the third ancestor
        /// is of another type, the cast gives null. If an ancestor is missing, GetParent receives
        /// null and throws, and the catch also returns null.
        /// </summary>
        private ListBoxItem _GetParentListBoxItem()
        {
            try
            {
                DependencyObject gridPanel = VisualTreeHelper.GetParent(this);
                DependencyObject stackpanelContainer = VisualTreeHelper.GetParent(gridPanel);

                return VisualTreeHelper.GetParent(stackpanelContainer) as ListBoxItem;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same walk as the item lookup, continued to the tenth ancestor, which must be the ListBox
        /// itself. Any change to the item or ListBox template depth makes this return null, and the
        /// card then stops reacting to selection changes.
        /// </summary>
        private ListBox _GetParentListBox()
        {
            try
            {
                DependencyObject gridPanel = VisualTreeHelper.GetParent(this);
                DependencyObject stackpanelContainer = VisualTreeHelper.GetParent(gridPanel);
                DependencyObject item = VisualTreeHelper.GetParent(stackpanelContainer);
                DependencyObject itemsPanel = VisualTreeHelper.GetParent(item);
                DependencyObject listpresenter = VisualTreeHelper.GetParent(itemsPanel);

                DependencyObject decorator = VisualTreeHelper.GetParent(listpresenter);
                DependencyObject sclipper = VisualTreeHelper.GetParent(decorator);
                DependencyObject reader = VisualTreeHelper.GetParent(sclipper);
                DependencyObject border = VisualTreeHelper.GetParent(reader);

                return VisualTreeHelper.GetParent(border) as ListBox;
            }
            catch
            {
                return null;
            }
        }

        private void _RunSelectedBehavior()
        {
            // A z-index of 9999 is meant to exceed any sibling's value; unselected cards go back
            // to 0.
            VisualStateManager.GoToState(this, "Selected", true);
            IsSelected = true;

            _SetParentZIndex(9999);
        }

        private void _RunUnselectedBehavior()
        {
            // This runs even when the card is already unselected, for example on a right click, so
            // it can be repeated without harm.
            VisualStateManager.GoToState(this, "Unselected", true);
            IsSelected = false;

            _SetParentZIndex(0);
        }

        private void _CenterCard()
        {
            double parentWidth = _GetParentListBox().ActualWidth;
        }

        private void AB_EffectCard_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _RunUnselectedBehavior();
        }

        private void AB_EffectCard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _RunSelectedBehavior();
        }

        private void AB_EffectCard_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hover states are skipped while the card is selected so they do not replace the
            // "Selected" look.
            if (!IsSelected)
                VisualStateManager.GoToState(this, "MouseOff", true);
        }

        private void AB_EffectCard_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsSelected)
                VisualStateManager.GoToState(this, "MouseOn", true);
        }

        private void _SetParentZIndex(int ZIndex)
        {
            // Sets the z-index on the card's third ancestor, not on the card. Panel.ZIndex only
            // orders children within that element's own panel, so the third ancestor has to be the
            // direct child of the panel whose siblings should overlap.
            DependencyObject UICardContainer = VisualTreeHelper.GetParent(this);
            UIElement parent = null;
            try
            {
                // try catch clause because of EmptySpaceControl, where there are no parent ListBoxItem's
                UIElement stackpanelListPresenter = UICardContainer as UIElement;
                UIElement defaultPanel = VisualTreeHelper.GetParent(stackpanelListPresenter) as UIElement;

                parent = VisualTreeHelper.GetParent(defaultPanel) as UIElement;
            }
            catch
            {
                // A card with no parents ends up here: GetParent throws on a null argument, a
                // message box is shown, and the z-index stays unchanged.
                MessageBox.Show("Could not cast visual parent as UIElement");
            }
            if (parent != null)
                Panel.SetZIndex(parent, ZIndex);
                
        }

       
    }
}
