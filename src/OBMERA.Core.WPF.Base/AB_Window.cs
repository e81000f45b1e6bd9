using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Drabevik;
using System.Collections.Generic;
using System.Collections;
using System.Timers;
using System.Runtime.CompilerServices;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Base Class for bringing up a new window on WPF platform. It provides a framwork for initializing and cleaning up with a generic Modal (and non modal) Dialog.
    /// </summary>
    public abstract class AB_Window : Window, IDisposable
    {
        #region fields
        private static ObservableCollection<AB_Window> _OpenWindows = new ObservableCollection<AB_Window>();

        private static int _WinIdIncrementor = 0;

        private static ObservableCollection<AB_CommandBarElementEntity> _WindowCommandBarElements;
        #endregion

        #region Properties

        private AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        
        /// <summary>
        /// The window ID.
        /// </summary>
        private int _WindowID = -1;

        /// <summary>
        /// Gets or sets the splash window.
        /// </summary>
        /// <value>
        /// The splash window.
        /// </value>
        public AB_SplashWindow ap_SplashWindow { get; set; }

        /// <summary>
        /// The _ splash up long enough
        /// </summary>
        private bool _SplashUpLongEnough = false;

        /// <summary>
        /// The _ close called
        /// </summary>
        private bool _CloseCalled = false;

        /// <summary>
        /// The _ splash closed
        /// </summary>
        private bool _SplashClosed = true;

        /// <summary>
        /// The _ splash window
        /// </summary>
        private Window _SplashWindow;

        /// <summary>
        /// The _ splash timer
        /// </summary>
        private System.Timers.Timer _SplashTimer;

        private int _MinLengthToShowSplash;

        private Action<Window> _BackgroundCloseSplashMethod;

        private readonly object _SplashLock = new object();

        /// <summary>
        /// Gets or sets the type of the splash window. If null then no splash window will be shown.
        /// </summary>
        /// <value>
        /// The type of the splash window.
        /// </value>
        public Type ap_SplashWindowType { get; set; }

        public static readonly DependencyProperty ap_MessageConsoleProperty =
            DependencyProperty.Register("ap_MessageConsole",
            typeof(AB_MessageConsole),
            typeof(AB_Window),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the ap_ message console.
        /// </summary>
        /// <value>
        /// The ap_ message console.
        /// </value>
        public AB_MessageConsole ap_MessageConsole
        {
            get { return (AB_MessageConsole)GetValue(ap_MessageConsoleProperty); }
            set { SetValue(ap_MessageConsoleProperty, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Closes the splash.
        /// </summary>
        public void am_CloseSplash()
        {
            lock (_SplashLock) _CloseCalled = true;
            _CloseSplash();
        }

        private bool _Disposed = false;

        /// <summary>
        /// Closes the splash.
        /// </summary>
        private void _CloseSplash()
        {
            bool ShouldClose;
            lock (_SplashLock) ShouldClose = (_SplashUpLongEnough && _CloseCalled) && !_SplashClosed;
            if (ShouldClose)
            {
                if (!_SplashWindow.Dispatcher.CheckAccess())
                {
                    _SplashWindow.Dispatcher.Invoke(new ThreadStart(_CloseSplash), DispatcherPriority.Send);
                    return;
                }

                _BackgroundCloseSplashMethod(_SplashWindow);

                try
                {
                    Assembly PresentationAssembly = Assembly.GetAssembly(typeof(System.Windows.Media.Visual));
                    Type MediaSystemType = PresentationAssembly.GetType("System.Windows.Media.MediaSystem");
                    FieldInfo _MediaContextsField = MediaSystemType.GetField("_mediaContexts", BindingFlags.Static | BindingFlags.NonPublic);
                    IList _MediaContextList = _MediaContextsField.GetValue(MediaSystemType) as IList;

                    List<DispatcherObject> _ObjectsToRemove = new List<DispatcherObject>();
                    foreach (DispatcherObject d in _MediaContextList)
                    {
                        if (d.Dispatcher == _SplashWindow.Dispatcher)
                        {
                            //record things that need to be shut down
                            _ObjectsToRemove.Add(d);
                        }
                    }

                    foreach (DispatcherObject d in _ObjectsToRemove)
                    {
                        _MediaContextList.Remove(d);
                        d.Dispatcher.InvokeShutdown();
                    }
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        throw e;
                }

                _SplashClosed = true;
            }
        }

        /// <summary>
        /// Handles the Elapsed event of the _SplashTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void _SplashTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (_SplashLock) _SplashUpLongEnough = true;
            _CloseSplash();
            if (_SplashTimer != null)
            {
                _SplashTimer.Elapsed -= new ElapsedEventHandler(_SplashTimer_Elapsed);
                _SplashTimer.Dispose();
                _SplashTimer = null;
            }
        }

        /// <summary>
        /// Dispatched method to show the splash window on a background thread. 
        /// </summary>
        /// <param name="o"></param>
        private void _ShowSplash(object o)
        {
            var ShowMethod = o as Action<Window>;
            Thread.CurrentThread.CurrentCulture = AB_DataPropertyController.ap_ClientCultureInfo;
            Thread.CurrentThread.CurrentUICulture = AB_DataPropertyController.ap_ClientCultureInfo;

            _SplashWindow = Activator.CreateInstance(ap_SplashWindowType) as Window;

            _SplashTimer = new System.Timers.Timer(_MinLengthToShowSplash);
            _SplashTimer.Elapsed += new ElapsedEventHandler(_SplashTimer_Elapsed);
            _SplashTimer.AutoReset = false;

            try
            {
                _SplashTimer.Start();
                ShowMethod(_SplashWindow);
            }
            catch (Exception e)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_Window._ShowSplash", e.ToString());
            }
        }

		/// <summary>
		/// Shows the splash window on a background STA thread.
		/// </summary>
		public virtual void am_ShowSplash(int MinLengthToShowSplash, Action<Window> BackgroundShowSplashMethod = null, Action<Window> BackgroundCloseSplashMethod = null)
        {
            if (ap_SplashWindowType != null)
            {
                _CloseCalled = _SplashUpLongEnough = _SplashClosed = false;

                _MinLengthToShowSplash = MinLengthToShowSplash;

                if (BackgroundShowSplashMethod == null)
                    BackgroundShowSplashMethod = (w) => { try { w.ShowDialog(); } catch (Exception e) {
                        logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_Window.am_ShowSplash", e.ToString());
                    } };

                if (BackgroundCloseSplashMethod == null)
                    BackgroundCloseSplashMethod = (w) => { try { w.Close(); } catch (Exception e) {
                        logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_Window.am_ShowSplash", e.ToString());
                    } };

                _BackgroundCloseSplashMethod = BackgroundCloseSplashMethod;

                var t = new System.Threading.Thread(new ParameterizedThreadStart(_ShowSplash));
                t.SetApartmentState(ApartmentState.STA);
                t.Start(BackgroundShowSplashMethod);
            }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_Window" /> class.
        /// </summary>
        public AB_Window()
        {
            _AddEvents();
        }
        #endregion

        #region Events and event raising

        /// <summary>
        /// Handles the HandleAddMessages event of the message console control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AB_SubmitMessagesEventArgs"/> instance containing the event data.</param>
        private void _HandleAddMessagesEvent(object sender, AB_SubmitMessagesEventArgs e)
        {
            if (ap_MessageConsole != null)
            {
                if (e.ap_ClearExistingMessages)
                {
                    if (e.ap_MessageType != null)
                        ap_MessageConsole.am_ClearMessages(e.ap_MessageType.Value);
                    else
                        ap_MessageConsole.am_ClearMessages();
                }

                // when we are adding all of these messages we do not want to instruct the message console to email the messages to support.
                ap_MessageConsole.am_AddMessages(e.ap_Messages as IList, true);
            }
        }

        /// <summary>
        /// Handles the HandleChangeMouseCursorRequest event of the message console control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AB_SetMouseCursorRoutedEventArgs"/> instance containing the event data.</param>
        private void _HandleChangeMouseCursorRequest(object sender, AB_SetMouseCursorRoutedEventArgs e)
        {
            if (e.ap_CursorToShow == null || e.ap_CursorToShow == Cursors.Arrow)
                this.ForceCursor = false;
            else
                this.ForceCursor = true;

            this.Cursor = e.ap_CursorToShow;
        }

        /// <summary>
        /// Adds the events.
        /// </summary>
        private void _AddEvents()
        {
            AB_NotificationHelper.am_AddMouseCursorHandler(this, new ad_ChangeBrowserCursorHandler(_HandleChangeMouseCursorRequest));
            AB_NotificationHelper.am_AddSubmitMessagesHandler(this, new ad_SubmitMessagesHandler(_HandleAddMessagesEvent));

            Closed += new EventHandler(AB_Window_Closed);
            Activated += new EventHandler(AB_Window_Activated);
            KeyEventHandler KeyDownMethod = new KeyEventHandler(_Window_KeyDown);
            this.AddHandler(KeyDownEvent, KeyDownMethod, true);
        }

        /// <summary>
        /// Removes the events.
        /// </summary>
        private void _RemoveEvents()
        {
            AB_NotificationHelper.am_RemoveMouseCursorHandler(this, new ad_ChangeBrowserCursorHandler(_HandleChangeMouseCursorRequest));
            AB_NotificationHelper.am_RemoveSubmitMessagesHandler(this, new ad_SubmitMessagesHandler(_HandleAddMessagesEvent));

            Closed -= new EventHandler(AB_Window_Closed);
            Activated -= new EventHandler(AB_Window_Activated);
            KeyEventHandler KeyDownMethod = new KeyEventHandler(_Window_KeyDown);
            this.RemoveHandler(KeyDownEvent, KeyDownMethod);
        }

        /// <summary>
        /// Handles the window navigation commands and the About command.
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        public virtual void am_ProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            if (Command.ap_CommandID.ToUpper().Contains("OBMERA_WINDOW"))
            {
                am_ActivateWindow(Command.ap_CommandBarElement.Command, this);
                e.Handled = true;
            }
            else

                switch (Command.ap_CommandID.ToUpper())
                {
                    case "OBMERA_MOREWINDOWS":
                        am_ShowMoreWindowsDialog();
                        e.Handled = true;
                        break;
                    case "EVLA_CLOSE_WINDOWS":
                        am_CloseAllWindows();
                        e.Handled = true;
                        break;
                    case "EVLA_MAX_WINDOWS":
                        am_MaximizeAllWindows();
                        e.Handled = true;
                        break;
                    case "EVLA_MIN_WINDOWS":
                        am_MinimizeAllWindows();
                        e.Handled = true;
                        break;

                    case "EVLA_RESTORE_WINDOWS":
                        am_RestoreAllWindows();
                        e.Handled = true;
                        break;

                    case "ABOUT":
                        if (ap_SplashWindow == null && ap_SplashWindowType != null)
                        {
                            // shouldn't happen, but just in case
                            try { ap_SplashWindow = Activator.CreateInstance(ap_SplashWindowType) as AB_SplashWindow; }
                            catch (Exception _e)
                            {
                                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "AB_Window.am_ProcessCommand", _e.ToString());
                            }
                        }
                        if (ap_SplashWindow != null)
                        {
                            ap_SplashWindow.ap_ShowAsAbout = true;
                            ap_SplashWindow.ResizeMode = ResizeMode.NoResize;
                            ap_SplashWindow.ShowDialog();
                        }
                        e.Handled = true;
                        break;
                }
        }

        /// <summary>
        /// The method to call from after a login subform.
        /// </summary>
        /// <param name="SystemNumber"></param>
        public virtual void am_LoadSystem(int SystemNumber)
        {
        }
        #endregion

        #region Key Events

        private void _Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            string KeyCombo = AB_ShortcutHelper.am_GetShortcutCombo(e);
            if (string.IsNullOrEmpty(KeyCombo)) return;

            // have to check what controls are focused on and if they handle the given shortcut. Editable controls have to handle text input also!
            if (AB_ShortcutHelper.am_IsShortcutHandledByControls(KeyCombo)) return;

            am_KeyCombinationInvoked(KeyCombo, e);
        }

        /// <summary>
        /// Invoked when a key combination is pressed. Derived classes need to override to use.
        /// </summary>
        /// <param name="ShortcutCombo"></param>
        /// <param name="e"></param>
        public virtual void am_KeyCombinationInvoked(string ShortcutCombo, KeyEventArgs e)
        {
        }
        #endregion


        #region Window Navigation and Title

        #region static
        /// <summary>
        /// Occurs when the collection of open windows or a window title changes.
        /// </summary>
        public static event EventHandler ae_WindowsCollectionChanged;

        /// <summary>
        /// Closes all open windows.
        /// </summary>
        public static void am_CloseAllWindows()
        {
            if (_OpenWindows != null)
            {
                ObservableCollection<AB_Window> Windows = new ObservableCollection<AB_Window>(_OpenWindows);
                foreach (AB_Window window in Windows)
                {
                    if (!(window is AB_Browser))
                    {
                        window.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Maximizes all open windows.
        /// </summary>
        public static void am_MaximizeAllWindows()
        {
            if (_OpenWindows != null)
            {
                ObservableCollection<AB_Window> Windows = new ObservableCollection<AB_Window>(_OpenWindows);
                foreach (AB_Window window in Windows)
                {
                    window.WindowState = WindowState.Maximized;
                }
            }
        }

        /// <summary>
        /// Minimizes all open windows.
        /// </summary>
        public static void am_MinimizeAllWindows()
        {
            if (_OpenWindows != null)
            {
                ObservableCollection<AB_Window> Windows = new ObservableCollection<AB_Window>(_OpenWindows);
                foreach (AB_Window window in Windows)
                {
                    window.WindowState = WindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Restores all open windows to their original size.
        /// </summary>
        public static void am_RestoreAllWindows()
        {
            if (_OpenWindows != null)
            {
                ObservableCollection<AB_Window> Windows = new ObservableCollection<AB_Window>(_OpenWindows);
                foreach (AB_Window window in Windows)
                {
                    window.WindowState = WindowState.Normal;
                    window.Activate();
                }
            }
        }

        /// <summary>
        /// Activates the window.
        /// </summary>
        /// <param name="Cmd">The command element entity that refers to the window.</param>
        /// <param name="window">If supplied, the command element is checked against the supplied window which has its window ID set.</param>
        public static void am_ActivateWindow(AB_CommandEntity Cmd, AB_Window window = null)
        {
            int WinId = int.Parse(Cmd.CommandID.Replace("OBMERA_Window", ""));

            if ((window != null) && (window._WindowID == WinId))
            {
                Cmd.IsChecked = true;
                return;
            }

            AB_Window click = null;
            foreach (AB_Window win in _OpenWindows)
                if (win._WindowID == WinId)
                {
                    click = win;
                    break;
                }

            click.Activate();
        }

        /// <summary>
        /// Shows More Windows Dialog.
        /// </summary>
        public static void am_ShowMoreWindowsDialog()
        {
            AB_MoreWindowsDialog dialog = new AB_MoreWindowsDialog();
            AB_Window Win = dialog.am_ShowMoreWindowsDialog(_OpenWindows);
            if (Win != null)
                Win.Activate();
        }

        /// <summary>
        /// Returns an ObservableCollection of window command bar elements.
        /// </summary>
        /// <returns></returns>
        public static ObservableCollection<AB_CommandBarElementEntity> am_GetWindowCommandBarElements()
        {
            _WindowCommandBarElements = new ObservableCollection<AB_CommandBarElementEntity>();
            int i = 0;
            foreach (AB_Window Win in _OpenWindows)
            {
                AB_CommandBarElementEntity el = new AB_CommandBarElementEntity();
                el.Command = new AB_CommandEntity();
                el.Command.CommandName = "_" + i.ToString() + " - " +  Win.Title;
                el.Command.CommandDescription = Win.Title;
                el.Command.CommandID = "OBMERA_Window" + Win._WindowID.ToString();
                el.ElementType = "COMMAND";
                el.ShowText = true;

                if (i == 0)
                {
                    el.Checkbutton = true;
                    el.Command.IsChecked = true;
                }
                _WindowCommandBarElements.Add(el);
                i++;
                if (i == 10)
                    break;
            }
            if (_OpenWindows.Count > 10)
            {
                AB_CommandBarElementEntity el = new AB_CommandBarElementEntity();
                el.Command = new AB_CommandEntity();
                el.Command.CommandName = "_More Windows...";
                el.Command.CommandID = "OBMERA_MoreWindows";
                el.ElementType = "COMMAND";
                el.ShowText = true;
                _WindowCommandBarElements.Add(el);
            }
            return _WindowCommandBarElements;
        }

        /// <summary>
        /// Raises the windows collection changed event after a title change.
        /// </summary>
        /// <param name="WindowThatTitleChangedOn"></param>
        private static void _InvokeTitleChanged(AB_Window WindowThatTitleChangedOn)
        {
            if (_WindowCommandBarElements != null)
            {
                if (ae_WindowsCollectionChanged != null)
                    ae_WindowsCollectionChanged(new object(), new EventArgs());
            }
        }

        private static void _WindowActivated(AB_Window ActivatedWindow)
        {
            if (ActivatedWindow._WindowID == -1)
                ActivatedWindow._WindowID = am_GetWinId();
            else
                _OpenWindows.Remove(ActivatedWindow);

            _OpenWindows.Insert(0, ActivatedWindow);
            _SignalWindowsChanged();
        }

        private static void _SignalWindowsChanged()
        {
            if (ae_WindowsCollectionChanged != null)
                ae_WindowsCollectionChanged(null, EventArgs.Empty);
        }

        private static void _WindowClosed(AB_Window ClosedWindow)
        {
            _OpenWindows.Remove(ClosedWindow);
            _SignalWindowsChanged();
        }

        private static int am_GetWinId()
        {
            _WinIdIncrementor++;
            return _WinIdIncrementor;
        }
        #endregion

        /// <summary>
        /// If the title changes, raise the event to let any open windows know.
        /// The framework has a main WPF window, called AB_Browser that has a "Window" menu.
        /// If it is open, it will be updated.
        ///  </summary>
        /// <param name="value"></param>
        public new string Title
        {
            get
            {
                return base.Title;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    if (value != base.Title)
                    {
                        base.Title = value;
                        _InvokeTitleChanged(this);
                    }
            }
        }

        /// <summary>
        ///  When the window is activated, move it to the front of the collection.
        /// </summary>
        /// <param name="e"></param>
        private void AB_Window_Activated(object sender, EventArgs e)
        {
            _WindowActivated(this);
        }

        /// <summary>
        /// When the window is closed, remove it from the collection.
        /// </summary>
        /// <param name="e"></param>
        private void AB_Window_Closed(object sender, EventArgs e)
        {
            _WindowClosed(this);
        }

        protected void am_WindowHidden()
        {
            _WindowClosed(this);
        }

        public new void Hide()
        {
            base.Hide();
            _WindowClosed(this);
        }
        #endregion

        #region disposal

        /// <summary>
        /// Releases the resources used by the window.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
                if (disposing)
                {
                    _RemoveEvents();
                    _WindowClosed(this);

                    bool found = false;
                    foreach (Window window in Application.Current.Windows)
                        if (window == this)
                        {
                            found = true;
                            break;
                        }

                    if (found)
                        this.Close();
                }
            }
        }

        /// <summary>
        /// Finalizes the window.
        /// </summary>
        ~AB_Window()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the resources used by the window.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
