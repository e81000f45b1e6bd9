/*
 * Turns this task pane button's raw mouse and drag events into delayed hover and drag-over events.
 * Entering the button starts a one-shot 400 ms timer. When it fires on a timer thread, the handler
 * re-runs itself on the UI dispatcher and raises ae_MouseHasEntered only if the pointer is still
 * over the button. Leaving stops the timer and raises ae_MouseHasLeft only after a hover was
 * reported, and drag entry follows the same pattern with a second timer and a busy flag. The
 * button owns an AB_TaskPaneContextMenu, keeps its dock check marks in step with ap_Location, and
 * forwards menu clicks to the presenter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TaskPaneButton : Button
    {

        public AB_TaskPanePresenter ap_TaskPanePreseneter
        {
            get { return _TaskPanePreseneter; }
            set { _TaskPanePreseneter = value; }
        }
        /// <summary>
        /// The setter relies on ContextMenu still being the AB_TaskPaneContextMenu built in the
        /// constructor; for example Dock.Top checks the item tagged "Top" and unchecks the other
        /// three.
        /// </summary>
        public Dock ap_Location
        {
            get { return _Location; }
            set
            {
                _Location = value;
                ((AB_TaskPaneContextMenu)this.ContextMenu).am_SetLocation(value);
            }
        }

        //image source
        public static readonly DependencyProperty ap_ImageSourceProperty =
             DependencyProperty.Register("ap_ImageSource", typeof(ImageSource), typeof(AB_TaskPaneButton));
        /// <summary>
        /// While this stays null, OnApplyTemplate collapses the template's image part.
        /// </summary>
        public ImageSource ap_ImageSource
        {
            get
            {
                return (ImageSource)GetValue(ap_ImageSourceProperty);
            }
            set
            {
                SetValue(ap_ImageSourceProperty, value);
            }
        }

        private TextBlock _TextBlockTitle;
        private Border _ButtonBorder;
        private Border _MainBorder;
        private AB_TaskPanePresenter _TaskPanePreseneter;
        private Dock _Location;
        private Image _Image;
        private string _Title;

        /// <summary>
        /// Setting the title before the template is applied is fine: the text block is still null
        /// here, and OnApplyTemplate copies _Title into it later.
        /// </summary>
        public string ap_Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                this.Content = value;
                if (_TextBlockTitle != null)
                {
                    _TextBlockTitle.Text = value;
                }
            }
        }

        public event System.Windows.Input.MouseEventHandler ae_MouseHasEntered;
        public event System.Windows.Input.MouseEventHandler ae_MouseHasLeft;
        public event System.Windows.RoutedEventHandler ae_DragOver;
        public event System.Windows.RoutedEventHandler ae_DragLeave;

        /// <summary>
        /// Becomes true only once ae_MouseHasEntered has been raised, so ae_MouseHasLeft is
        /// reported only for hovers that were reported.
        /// </summary>
        private bool _MouseEnterTimerElapsed = false;
        /// <summary>
        /// Kept so the delayed hover event can pass the arguments of the MouseEnter that started
        /// the timer.
        /// </summary>
        private MouseEventArgs _LastMouseEventArgs;
        private System.Timers.ElapsedEventHandler _TimerElapsedDelegate;
        /// <summary>
        /// Stops repeated DragEnter events from restarting the drag timer until DragLeave clears
        /// it.
        /// </summary>
        private bool _currentlyDragging = false;
        private System.Timers.Timer _MouseEnterTimer;
        private System.Timers.Timer _DragEnterTimer;

        public AB_TaskPaneButton(Dock Location)
        {

            AllowDrop = true;

            // hover over timer
            _MouseEnterTimer = new System.Timers.Timer(400);
            // AutoReset off makes each timer fire once, 400 ms after Start, and fire again only
            // after another Start.
            _MouseEnterTimer.AutoReset = false;
            _MouseEnterTimer.Elapsed += _MouseEnterTimer_Elapsed;

            _DragEnterTimer = new System.Timers.Timer(400);
            _DragEnterTimer.AutoReset = false;
            _DragEnterTimer.Elapsed += _DragEnterTimer_Elapsed;

            // load the application resource dictionaries into the scope of the control
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();

            // add custom delegates
            MouseEnter += _TaskPaneButton_MouseEnter;
            MouseLeave += _TaskPaneButton_MouseLeave;
            DragEnter += AB_TaskPaneButton_DragOver;
            DragLeave += AB_TaskPaneButton_DragLeave;

            // The menu must exist before ap_Location is assigned below, because that setter calls
            // into it.
            ContextMenu = new AB_TaskPaneContextMenu();
            ((AB_TaskPaneContextMenu)ContextMenu).ae_MenuItemClicked += AB_TaskPaneButton_ae_MenuItemClicked;

            ap_Location = Location;
            // A resource reference rather than a one-time lookup, so the style is picked up
            // whenever the resource becomes available or changes.
            this.SetResourceReference(StyleProperty, "AB_TaskPaneButtonDefaultStyle");

            // load event handling
            Loaded += AB_TaskPaneButton_Loaded;
        }


        /// <summary>
        /// Cancels any pending drag-over and still raises ae_DragLeave even if the delayed
        /// drag-over never fired, then clears the flag so the next entry starts the timer again.
        /// </summary>
        private void AB_TaskPaneButton_DragLeave(object sender, DragEventArgs e)
        {
            Console.WriteLine("AB_TaskPaneButton_DragLeave");
            _DragEnterTimer.Stop();
            ae_DragLeave?.Invoke(this, e);
            _currentlyDragging = false;
        }

        /// <summary>
        /// Wired to DragEnter: it only arms the timer once per drag, and the event itself comes
        /// from the timer callback.
        /// </summary>
        private void AB_TaskPaneButton_DragOver(object sender, DragEventArgs e)
        {
            Console.WriteLine("AB_TaskPaneButton_DragOver");
            if (_currentlyDragging) return;
            _currentlyDragging = true;
            _DragEnterTimer.Start();
        }

        private void _TaskPaneButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entries whose original source is a Canvas are ignored and start no hover timer.
            if (e.OriginalSource is Canvas)
                return;
            _LastMouseEventArgs = e;
            // Each new entry clears the flag, so a hover from an earlier entry can't make the next
            // leave fire.
            _MouseEnterTimerElapsed = false;
            _MouseEnterTimer.Start();
        }


        /// <summary>
        /// Timers raise Elapsed on a thread-pool thread, so the first pass re-invokes this method
        /// synchronously on the dispatcher at Send priority and the second pass raises the event on
        /// the UI thread.
        /// </summary>
        private void _DragEnterTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(new EventHandler<System.Timers.ElapsedEventArgs>(_DragEnterTimer_Elapsed), System.Windows.Threading.DispatcherPriority.Send, sender, e);
            }
            else
            {
                ae_DragOver?.Invoke(this, new RoutedEventArgs());
            }
        }

        private void _MouseEnterTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(new EventHandler<System.Timers.ElapsedEventArgs>(_MouseEnterTimer_Elapsed), System.Windows.Threading.DispatcherPriority.Send, sender, e);
            }
            else
            {
                // The pointer may have left after the callback was already queued; then nothing is
                // raised and the flag stays false, so no leave event follows either.
                if (this.IsMouseOver)
                {
                    _MouseEnterTimerElapsed = true;
                    if (ae_MouseHasEntered != null)
                        ae_MouseHasEntered(this, _LastMouseEventArgs);
                }
            }
        }

        private void _TaskPaneButton_MouseLeave(object sender, MouseEventArgs e)
        {
            _MouseEnterTimer.Stop();
            // Without a reported hover, leaving only cancels the pending timer.
            if (_MouseEnterTimerElapsed)
            {
                if (ae_MouseHasLeft != null)
                    ae_MouseHasLeft(this, e);
            }
        }




        /// <summary>
        /// Fixes the button's width to the measured width of the template's main border.
        /// </summary>
        private void AB_TaskPaneButton_Loaded(object sender, RoutedEventArgs e)
        {
            if (_MainBorder != null)
                this.Width = _MainBorder.ActualWidth;
        }

        /// <summary>
        /// With no presenter assigned, menu clicks are dropped.
        /// </summary>
        private void AB_TaskPaneButton_ae_MenuItemClicked(object sender, AB_ContextMenuClickEventArgs e)
        {
            if (ap_TaskPanePreseneter != null)
                ap_TaskPanePreseneter.am_SignalMenuItemClick(e);
        }


        /// <summary>
        /// Template parts are found by their PART_ names; a part the template lacks comes back as
        /// null through the as casts.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _TextBlockTitle = this.Template.FindName("PART_TextBlockTitle", this) as TextBlock;
            _ButtonBorder = this.Template.FindName("PART_MainBorder", this) as Border;
            // Copies a title that was set before the template existed.
            if (!String.IsNullOrEmpty(_Title) && _TextBlockTitle != null)
                _TextBlockTitle.Text = _Title;

            _Image = this.Template.FindName("PART_Image", this) as Image;
            if (ap_ImageSource == null)
                _Image.Visibility = Visibility.Collapsed;
            _MainBorder = this.Template.FindName("PART_MainBorder", this) as Border;
        }
    }
}
