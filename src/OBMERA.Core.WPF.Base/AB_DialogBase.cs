/*
 * Shows a modal window whose visible buttons and default button are chosen per call, and returns
 * an enum value saying which button closed it. am_ShowDialog stores the button set and the default
 * button in fields, then calls ShowDialog. ShowDialog applies the template, so OnApplyTemplate
 * finds the named PART buttons, hooks their Click events, and sets the matching visibility
 * properties and IsDefault flag. A click passes through the virtual am_On...Clicked hooks to a
 * private handler, which stores the result and closes the window; am_ShowDialog then returns the
 * stored value. The fields must be set before ShowDialog because the template is only applied once
 * the window is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Subclasses supply the content, and the buttons come from the control template in use. The
    /// template must name them PART_btnOk, PART_btnCancel, PART_btnYes and PART_btnNo.
    /// </summary>
    public class AB_DialogBase : AB_Window, IDisposable
    {
        #region Private Members

        /// <summary>
        /// Holds the value am_ShowDialog returns. It is reset to DialogCancelButton on every show,
        /// so closing the window without a button, for example from the title bar, reports Cancel.
        /// </summary>
        private AB_DialogButtonResult _buttonClicked;
        /// <summary>
        /// Read by OnApplyTemplate; together with _buttonDefault it carries the caller's choice
        /// from am_ShowDialog into template application.
        /// </summary>
        private AB_DialogButtons _dialogButtons;
        private AB_DialogButtonDefault _buttonDefault;

        #endregion Private Members

        #region Properties

        /// <summary>
        /// All four visibility properties start Collapsed. Only OnApplyTemplate makes the buttons
        /// of the chosen set Visible, and nothing here collapses them again.
        /// </summary>
        public static readonly DependencyProperty ap_OkButtonVisibilityProperty = DependencyProperty.Register("ap_OkButtonVisibility",
            typeof(Visibility), typeof(AB_DialogBase), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty ap_CancelButtonVisibilityProperty = DependencyProperty.Register("ap_CancelButtonVisibility",
            typeof(Visibility), typeof(AB_DialogBase), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty ap_YesButtonVisibilityProperty = DependencyProperty.Register("ap_YesButtonVisibility",
           typeof(Visibility), typeof(AB_DialogBase), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty ap_NoButtonVisibilityProperty = DependencyProperty.Register("ap_NoButtonVisibility",
           typeof(Visibility), typeof(AB_DialogBase), new PropertyMetadata(Visibility.Collapsed));


        public Visibility ap_OkButtonVisibility
        {
            get { return (Visibility)GetValue(ap_OkButtonVisibilityProperty); }
            set { SetValue(ap_OkButtonVisibilityProperty, value); }
        }

        public Visibility ap_CancelButtonVisibility
        {
            get { return (Visibility)GetValue(ap_CancelButtonVisibilityProperty); }
            set { SetValue(ap_CancelButtonVisibilityProperty, value); }
        }

        public Visibility ap_YesButtonVisibility
        {
            get { return (Visibility)GetValue(ap_YesButtonVisibilityProperty); }
            set { SetValue(ap_YesButtonVisibilityProperty, value); }
        }

        public Visibility ap_NoButtonVisibility
        {
            get { return (Visibility)GetValue(ap_NoButtonVisibilityProperty); }
            set { SetValue(ap_NoButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// The enabled flags default to true, and nothing in this class changes them, so a caller
        /// or subclass decides when a button is disabled.
        /// </summary>
        public static readonly DependencyProperty ap_OkButtonIsEnabledProperty = DependencyProperty.Register("ap_OkButtonIsEnabled",
            typeof(bool), typeof(AB_DialogBase), new PropertyMetadata(true));

        public static readonly DependencyProperty ap_CancelButtonIsEnabledProperty = DependencyProperty.Register("ap_CancelButtonIsEnabled",
            typeof(bool), typeof(AB_DialogBase), new PropertyMetadata(true));

        public static readonly DependencyProperty ap_YesButtonIsEnabledProperty = DependencyProperty.Register("ap_YesButtonIsEnabled",
           typeof(bool), typeof(AB_DialogBase), new PropertyMetadata(true));

        public static readonly DependencyProperty ap_NoButtonIsEnabledProperty = DependencyProperty.Register("ap_NoButtonIsEnabled",
           typeof(bool), typeof(AB_DialogBase), new PropertyMetadata(true));

        public bool ap_OkButtonIsEnabled
        {
            get { return (bool)GetValue(ap_OkButtonIsEnabledProperty); }
            set { SetValue(ap_OkButtonIsEnabledProperty, value); }
        }
        public bool ap_CancelButtonIsEnabled
        {
            get { return (bool)GetValue(ap_CancelButtonIsEnabledProperty); }
            set { SetValue(ap_CancelButtonIsEnabledProperty, value); }
        }
        public bool ap_YesButtonIsEnabled
        {
            get { return (bool)GetValue(ap_YesButtonIsEnabledProperty); }
            set { SetValue(ap_YesButtonIsEnabledProperty, value); }
        }
        public bool ap_NoButtonIsEnabled
        {
            get { return (bool)GetValue(ap_NoButtonIsEnabledProperty); }
            set { SetValue(ap_NoButtonIsEnabledProperty, value); }
        }

        #endregion Properties

        #region Constructors

        public AB_DialogBase()
        {
            _Initialize();
            // The window is its own data context, so bindings without an explicit source resolve
            // against the ap_ properties declared above.
            DataContext = this;
        }

        #endregion Constructors

        private void _Initialize()
        {
            // Centred on screen by default; am_ShowDialog switches to CenterOwner when an owner is
            // passed.
            WindowStartupLocation = WindowStartupLocation.CenterScreen;


            // If the resource is missing or is not a Style, the as cast yields null and the window
            // uses its default style, whose template has no PART buttons to find.
            Style = Application.Current.Resources["AB_DialogStyle"] as Style;
        }

        #region Public Methods

        public AB_DialogButtonResult am_ShowDialog(Window owner = null)
        {
            // Default overload: OK and Cancel, with OK as the default button.
            return am_ShowDialog(AB_DialogButtons.OkCancel, AB_DialogButtonDefault.Ok, owner);
        }

        public AB_DialogButtonResult am_ShowDialog(AB_DialogButtons dialogButtons, Window owner = null)
        {
            // Picks the default button from the set: the first affirmative button, or Cancel for a
            // Cancel-only dialog. An enum value not listed leaves the default from an earlier call
            // unchanged.
            switch (dialogButtons)
            {
                case AB_DialogButtons.Ok:
                case AB_DialogButtons.OkCancel:
                    _buttonDefault = AB_DialogButtonDefault.Ok;
                    break;
                case AB_DialogButtons.YesNo:
                case AB_DialogButtons.YesNoCancel:
                    _buttonDefault = AB_DialogButtonDefault.Yes;
                    break;
                case AB_DialogButtons.Cancel:
                    _buttonDefault = AB_DialogButtonDefault.Cancel;
                    break;
            }
            return am_ShowDialog(dialogButtons, _buttonDefault, owner);
        }

        /// <summary>
        /// Virtual main overload. It returns only after the modal window has closed.
        /// </summary>
        public virtual AB_DialogButtonResult am_ShowDialog(AB_DialogButtons dialogButtons, AB_DialogButtonDefault buttonDefault, Window owner = null)
        {
            _dialogButtons = dialogButtons;
            _buttonDefault = buttonDefault;
            _buttonClicked = AB_DialogButtonResult.DialogCancelButton;
            if (owner != null)
            {
                // An owner keeps the dialog above that window and centres it on it.
                this.Owner = owner;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            // Blocks until the window closes. The template is applied during this call, which runs
            // OnApplyTemplate with the fields set above.
            ShowDialog();
            return _buttonClicked;
        }

        #endregion Public Methods

        #region Protected Members

        protected Button ap_OkButton;
        protected Button ap_CancelButton;
        protected Button ap_YesButton;
        protected Button ap_NoButton;

        #endregion Protected Members

        #region Protected Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is optional: a missing name yields null, and that button is then neither
            // wired nor made default. A part that is not a Button makes the direct cast throw
            // InvalidCastException.
            ap_OkButton = (Button)Template.FindName("PART_btnOk", this);
            if (ap_OkButton != null) ap_OkButton.Click += am_OnOkButtonClicked;
            ap_CancelButton = (Button)Template.FindName("PART_btnCancel", this);
            if (ap_CancelButton != null) ap_CancelButton.Click += am_OnCancelButtonClicked;
            ap_YesButton = (Button)Template.FindName("PART_btnYes", this);
            if (ap_YesButton != null) ap_YesButton.Click += am_OnYesButtonClicked;
            ap_NoButton = (Button)Template.FindName("PART_btnNo", this);
            if (ap_NoButton != null) ap_NoButton.Click += am_OnNoButtonClicked;

            // Example: YesNoCancel makes Yes, No and Cancel visible while OK stays Collapsed.
            switch (_dialogButtons)
            {
                case AB_DialogButtons.Ok:
                    ap_OkButtonVisibility = Visibility.Visible;
                    break;
                case AB_DialogButtons.OkCancel:
                    ap_OkButtonVisibility = Visibility.Visible;
                    ap_CancelButtonVisibility = Visibility.Visible;
                    break;
                case AB_DialogButtons.YesNo:
                    ap_YesButtonVisibility = Visibility.Visible;
                    ap_NoButtonVisibility = Visibility.Visible;
                    break;
                case AB_DialogButtons.YesNoCancel:
                    ap_YesButtonVisibility = Visibility.Visible;
                    ap_NoButtonVisibility = Visibility.Visible;
                    ap_CancelButtonVisibility = Visibility.Visible;
                    break;
                case AB_DialogButtons.Cancel:
                    ap_CancelButtonVisibility = Visibility.Visible;
                    break;
            }

            // Only one button gets IsDefault, so Enter presses it. A default outside the visible
            // set, such as No with OkCancel, marks a hidden button.
            switch (_buttonDefault)
            {
                case AB_DialogButtonDefault.Ok:
                    if (ap_OkButton != null) ap_OkButton.IsDefault = true;
                    break;
                case AB_DialogButtonDefault.Cancel:
                    if (ap_CancelButton != null) ap_CancelButton.IsDefault = true;
                    break;
                case AB_DialogButtonDefault.Yes:
                    if (ap_YesButton != null) ap_YesButton.IsDefault = true;
                    break;
                case AB_DialogButtonDefault.No:
                    if (ap_NoButton != null) ap_NoButton.IsDefault = true;
                    break;
            }
        }

        #endregion Protected Methods

        /// <summary>
        /// These virtual hooks let a subclass act on a click before or instead of closing; an
        /// override that skips the base call keeps the dialog open.
        /// </summary>
        public virtual void am_OnOkButtonClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            OkButton_Click(sender, routedEventArgs);
        }
        public virtual void am_OnCancelButtonClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            CancelButton_Click(sender, routedEventArgs);
        }
        public virtual void am_OnYesButtonClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            YesButton_Click(sender, routedEventArgs);
        }

        public virtual void am_OnNoButtonClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            NoButton_Click(sender, routedEventArgs);
        }

        #region Private Methods


        private void OkButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // An override can set Handled and still call the base to keep the window open; the
            // same check guards the other three handlers.
            if (routedEventArgs.Handled) return;
            // OK and Yes pass true as DialogResult, while Cancel and No pass false.
            _CloseWindow(true, AB_DialogButtonResult.DialogOkButton);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            if (routedEventArgs.Handled) return;
            _CloseWindow(false, AB_DialogButtonResult.DialogCancelButton);
        }

        private void NoButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            if (routedEventArgs.Handled) return;
            _CloseWindow(false, AB_DialogButtonResult.DialogNoButton);
        }

        private void YesButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            if (routedEventArgs.Handled) return;
            _CloseWindow(true, AB_DialogButtonResult.DialogYesButton);
        }

        private void _CloseWindow(bool? result, AB_DialogButtonResult abResult)
        {
            _buttonClicked = abResult;
            // WPF only allows DialogResult on a window shown with ShowDialog and throws
            // InvalidOperationException otherwise, so it is set only while the thread is in a
            // modal loop.
            if (ComponentDispatcher.IsThreadModal)
            {
                DialogResult = result;
            }
            // Closing ends ShowDialog, and am_ShowDialog then returns the _buttonClicked value
            // just stored.
            Close();
        }


        #endregion Private Methods
    }
}
