using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// A filter box: shows LabelText while empty, raises Search a moment after the user stops typing (or at once on
    /// Enter) while IsSearchEnabled, and ae_Clear when the text is emptied (Escape empties it).
    /// </summary>
    public class AB_SearchTextBox : TextBox
    {
        public static readonly DependencyProperty LabelTextProperty =
            DependencyProperty.Register("LabelText", typeof(string), typeof(AB_SearchTextBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty IsSearchEnabledProperty =
            DependencyProperty.Register("IsSearchEnabled", typeof(bool), typeof(AB_SearchTextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty SearchEventTimeDelayProperty =
            DependencyProperty.Register("SearchEventTimeDelay", typeof(TimeSpan), typeof(AB_SearchTextBox), new PropertyMetadata(TimeSpan.FromMilliseconds(500)));

        public static readonly RoutedEvent SearchEvent =
            EventManager.RegisterRoutedEvent("Search", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_SearchTextBox));

        public static readonly RoutedEvent ae_ClearEvent =
            EventManager.RegisterRoutedEvent("ae_Clear", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AB_SearchTextBox));

        private readonly DispatcherTimer _SearchTimer;

        public AB_SearchTextBox()
        {
            _SearchTimer = new DispatcherTimer { Interval = SearchEventTimeDelay };
            _SearchTimer.Tick += (s, e) =>
            {
                _SearchTimer.Stop();
                _RaiseSearch();
            };
        }

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public bool IsSearchEnabled
        {
            get { return (bool)GetValue(IsSearchEnabledProperty); }
            set { SetValue(IsSearchEnabledProperty, value); }
        }

        public TimeSpan SearchEventTimeDelay
        {
            get { return (TimeSpan)GetValue(SearchEventTimeDelayProperty); }
            set { SetValue(SearchEventTimeDelayProperty, value); }
        }

        public event RoutedEventHandler Search
        {
            add { AddHandler(SearchEvent, value); }
            remove { RemoveHandler(SearchEvent, value); }
        }

        public event RoutedEventHandler ae_Clear
        {
            add { AddHandler(ae_ClearEvent, value); }
            remove { RemoveHandler(ae_ClearEvent, value); }
        }

        public void am_Focus()
        {
            Focus();
            Keyboard.Focus(this);
            SelectAll();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            _SearchTimer.Stop();
            if (string.IsNullOrEmpty(Text))
            {
                RaiseEvent(new RoutedEventArgs(ae_ClearEvent, this));
                return;
            }
            if (IsSearchEnabled)
            {
                _SearchTimer.Interval = SearchEventTimeDelay;
                _SearchTimer.Start();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape && !string.IsNullOrEmpty(Text))
            {
                Text = string.Empty;
                e.Handled = true;
            }
            else if (e.Key == Key.Enter)
            {
                _SearchTimer.Stop();
                _RaiseSearch();
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        private void _RaiseSearch()
        {
            if (IsSearchEnabled) RaiseEvent(new RoutedEventArgs(SearchEvent, this));
        }
    }
}
