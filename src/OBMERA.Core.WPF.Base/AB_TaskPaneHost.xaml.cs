/*
 * Hosts task panes along one edge of a parent grid and switches them between two modes. In docked
 * mode one pane fills the host, or several panes share a tab control. In auto-hide mode each pane
 * becomes a button in a 26-pixel strip and slides out in a popup when that button is hovered or
 * dragged over. am_AddTaskPane and am_RemoveTaskPane keep the _TaskPanes list, the visual children
 * and the parent row or column size in step, and collapse the host when the list empties.
 * am_DockTaskPanes and am_UnDockTaskPanes rebuild the visuals from that list, using
 * _VisibleControl to detach whatever was shown before. Pane commands either toggle the mode or
 * remove the pane and raise ae_SwitchTaskPaneHost so a listener can re-host it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// TaskPaneHosts are UserControls that display no content but host the TaskPanePresenters.  They allow for docking
    /// of TaskPanes. If you want more than one TaskPane to appear on the same location like the Left, both TaskPanes are
    /// in the same TaskPaneHost of the Left and display like tabs.
    /// </summary>
    public partial class AB_TaskPaneHost : UserControl
    {
        #region Fields

        #region private fields

        /// <summary>
        /// One-shot timer started when the mouse leaves a task pane button. On expiry it hides the
        /// floated pane, unless the mouse or a drag reached the pane first and stopped it. Its
        /// Elapsed event is raised off the UI thread.
        /// </summary>
        private System.Timers.Timer _BtnMouseLeaveTimer;

        /// <summary>
        /// True while panes are shown docked, either as a single pane or as tabs, and false while
        /// they appear as buttons in the strip. Most add, remove and close paths branch on it.
        /// </summary>
        private Boolean _IsDocked;
        /// <summary>
        /// The one child of PART_DockPanel that currently represents the host: the button strip,
        /// the tab control, or a lone docked pane. Each mode switch removes it first, so it must
        /// always point at what was last added.
        /// </summary>
        private UIElement _VisibleControl;
        /// <summary>
        /// Thickness in pixels of the button strip. It is used both for the strip itself and for
        /// the parent row or column while the host shows buttons.
        /// </summary>
        private const int _TaskPaneHostWidthOrHeight = 26;
        /// <summary>
        /// Pane whose tab gets selected when am_DockTaskPanes builds tabs. It is set from the
        /// floated pane on an auto-hide toggle and cleared after use.
        /// </summary>
        private AB_TaskPanePresenter _CurrentTaskPane;
        private ColumnDefinition _ParentColumn;
        private RowDefinition _ParentRow;
        /// <summary>
        /// True when exactly one pane is docked directly in PART_DockPanel rather than inside
        /// _DockedTabControl.
        /// </summary>
        private bool _SingleTaskPaneShown;
        /// <summary>
        /// Created anew by _CreateTabControl each time two or more panes are docked. The Content of
        /// each TabItem is a pane.
        /// </summary>
        private TabControl _DockedTabControl;
        /// <summary>
        /// Element that receives the outside-click and size handlers while a pane floats. It is set
        /// by am_SetParentContainer or found on the first float.
        /// </summary>
        private UIElement _ParentContainer;
        /// <summary>
        /// Pane currently shown in the popup, or null when nothing floats.
        /// am_HideFloatedTaskPaneShownTaskPane returns early on null.
        /// </summary>
        private AB_TaskPanePresenter _CurrentFloatedTaskPane;
        /// <summary>
        /// Set by _MouseButtonDown on a click inside a pane or button, so the container's click
        /// handler skips hiding the float. That handler resets it.
        /// </summary>
        private Boolean _MouseDownInTaskPanePresenter;
        /// <summary>
        /// Last pane marked ap_IsDockSelected, kept so that a tab change can clear the flag on it.
        /// </summary>
        private AB_TaskPanePresenter _PreviouslyDockSelectedTaskPane;
        /// <summary>
        /// Backing field for _FloatedPopup, created lazily.
        /// </summary>
        private Popup _Pop;

        //Animation stuff to animate the floated taskpanes sliding out.
        private DependencyProperty _SlideOutAnimationDependencyProperty;
        /// <summary>
        /// Together with the property field above, this holds the Height or Width animation from 0
        /// to the pane's size. Both are rebuilt on every float by
        /// _SetTaskPaneHeightAndPositionForFloat.
        /// </summary>
        private DoubleAnimation _SlideOutAnimation;

        //All TaskPanes hosted here.
        private List<AB_TaskPanePresenter> _TaskPanes = new List<AB_TaskPanePresenter>();

        /// <summary>
        /// Default edge is Right. The parameterless constructor does not run
        /// _SetupHostBasedOnPosition, so the strip keeps its XAML layout until ap_Location is
        /// assigned.
        /// </summary>
        private Dock _Location = Dock.Right;

        internal bool ap_IsTopVisible;
        internal bool ap_IsBottomVisible;
        internal bool ap_IsLeftVisible;
        internal bool ap_IsRightVisible;


        /// <summary>
        /// Parameterless signature used to marshal am_HideFloatedTaskPaneShownTaskPane onto the UI
        /// thread from the timer.
        /// </summary>
        private delegate void _simpleDelegete();

        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Get/Set the Location.
        /// </summary>
        public Dock ap_Location
        {
            get
            {
                return _Location;
            }
            set
            {
                // Setting the location re-lays out the strip. Buttons and tabs read ap_Location
                // when they are created. The popup placement is fixed when the popup is first
                // built.
                _Location = value;

                _SetupHostBasedOnPosition();
            }
        }

        /// <summary>
        /// This holds the TaskPaneHostState:
        /// Docked - The selected TaskPanes are shown.
        /// AutoHide - You see the slide in and out animation
        /// </summary>
        public AB_TaskPaneHostState ap_TaskPaneState { get; set; }

        /// <summary>
        /// Even to Moving TaskPanes from one TaskPaneHost to the other.
        /// </summary>
        public event EventHandler<AB_SwitchTaskPaneHostEventArgs> ae_SwitchTaskPaneHost;

        /// <summary>
        /// Connected to the Control's BorderBrush.
        /// </summary>
        
        public Brush ap_BorderBrush
        {
            // Reads and writes the border element's brush directly; no separate value is stored.
            get { return PART_Border.BorderBrush; }
            set { PART_Border.BorderBrush = value; }
        }

        /// <summary>
        /// Raised with the strip's own visibility arguments by
        /// PART_BtnsStackPanel_IsVisibleChanged.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ae_BtnStackPanelVisibilityChanged;

        public Grid ap_ParentGrid { get; set; }

        /// <summary>
        /// Column whose width am_AddTaskPane, am_RemoveTaskPane, docking and undocking set for Left
        /// and Right hosts. It must be assigned before a pane is added to such a host.
        /// </summary>
        public ColumnDefinition ap_ParentColumn 
        { 
            get { return _ParentColumn; }
            set { _ParentColumn = value; }
        }

        /// <summary>
        /// Shown when docked so the docked size can be dragged, and collapsed in auto-hide mode. It
        /// must be set before either mode switch.
        /// </summary>
        public GridSplitter ap_ParentGridSplitter { get; set; }

       
        /// <summary>
        /// Row whose height the same methods set for Top and Bottom hosts. It must be assigned
        /// before a pane is added to such a host.
        /// </summary>
        public RowDefinition ap_ParentRow
        {
            get { return _ParentRow; }
            set { _ParentRow = value; }
        }

        /// <summary>
        /// Lets the caller choose the element whose clicks close the float. Without it, the window
        /// or the direct parent is looked up on the first float.
        /// </summary>
        public void am_SetParentContainer(UIElement Parent)
        {
            this._ParentContainer = Parent;
        }

        #endregion

        #region Constructors

        public AB_TaskPaneHost()
        {
            // Runs before InitializeComponent, so whatever resources it sets up exist when the
            // XAML loads.
            AB_SystemController.ap_SystemPropertyMethods.am_SetAppResourcesForHostedApp();
            this.InitializeComponent();
            // The strip counts as the visible control from the start, so the first
            // am_DockTaskPanes removes it from the dock panel.
            this._VisibleControl = PART_BtnsStackPanel;
            // The host stays hidden until the first pane is added.
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// When setting the location, use this constructore.
        /// </summary>
        /// <param name="Position"></param>
        public AB_TaskPaneHost(Dock Position): this()
        {
            // Assigns through the property so that _SetupHostBasedOnPosition runs.
            this.ap_Location = Position;
        }

        #endregion

        #region Methods

#region Setup Methods

        /// <summary>
        /// Based on the location, width iand height is setup.
        /// </summary>
        private void _SetupHostBasedOnPosition()
        {
            PART_BtnsStackPanel.IsVisibleChanged += new DependencyPropertyChangedEventHandler(PART_BtnsStackPanel_IsVisibleChanged);
            // The strip docks against the host's own edge inside the DockPanel.
            DockPanel.SetDock(PART_BtnsStackPanel, this.ap_Location);

            // Top and Bottom give a horizontal strip 26 px high that spans the width. Left and
            // Right give a vertical strip 26 px wide, with the host itself aligned to that side.
            switch (this.ap_Location)
            {
                case Dock.Bottom:
                    this.VerticalAlignment = VerticalAlignment.Bottom;
                    PART_BtnsStackPanel.Orientation = Orientation.Horizontal;
                    PART_BtnsStackPanel.Height = _TaskPaneHostWidthOrHeight;
                    PART_BtnsStackPanel.Width = double.NaN;
                    PART_BtnsStackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                    PART_BtnsStackPanel.Margin = new Thickness(3, 0, 3, 0);
                    break;
                case Dock.Left:
                    PART_BtnsStackPanel.Orientation = Orientation.Vertical;
                    this.VerticalAlignment = VerticalAlignment.Stretch;
                    PART_BtnsStackPanel.Width = _TaskPaneHostWidthOrHeight;
                    this.HorizontalAlignment = HorizontalAlignment.Left;
                    PART_BtnsStackPanel.Margin = new Thickness(0, 3, 0, 3);
                    break;
                case Dock.Right:
                    this.VerticalAlignment = VerticalAlignment.Stretch;
                    PART_BtnsStackPanel.Orientation = Orientation.Vertical;
                    PART_BtnsStackPanel.Width = _TaskPaneHostWidthOrHeight;
                    this.HorizontalAlignment = HorizontalAlignment.Right;
                    PART_BtnsStackPanel.Margin = new Thickness(0, 3, 0, 3);
                    break;
                case Dock.Top:
                    this.VerticalAlignment = VerticalAlignment.Top;
                    PART_BtnsStackPanel.Orientation = Orientation.Horizontal;
                    PART_BtnsStackPanel.Height = _TaskPaneHostWidthOrHeight;
                    PART_BtnsStackPanel.Width = double.NaN;
                    PART_BtnsStackPanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                    PART_BtnsStackPanel.Margin = new Thickness(3, 0, 3, 0);
                    break;
            }
        }

        /// <summary>
        /// Passes the visibility change of the button StackPanel on to the listeners.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PART_BtnsStackPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Forwards the change only when a listener is attached.
            if (this.ae_BtnStackPanelVisibilityChanged != null)
                this.ae_BtnStackPanelVisibilityChanged(this, e);
        }

        #endregion

        #region Add TaskPane

        /// <summary>
        /// Adds a TaskPane to the TaskPaneHost.
        /// </summary>
        /// <param name="TaskPane">The TaskPane you want to add.</param>
        public void am_AddTaskPane(AB_TaskPanePresenter TaskPane)
        {
            // Handles the first pane added after the host was collapsed: the parent row or column
            // grows from 0 to the 26-pixel strip size before the host becomes visible. Later adds
            // skip this step.
            if (this.Visibility == Visibility.Collapsed)
            {
                switch (this.ap_Location)
                {
                    case Dock.Top:
                    case Dock.Bottom:
                        this.ap_ParentRow.Height = new GridLength(_TaskPaneHostWidthOrHeight);
                        break;
                    case Dock.Left:
                    case Dock.Right:
                        this.ap_ParentColumn.Width = new GridLength(_TaskPaneHostWidthOrHeight);
                        break;
                }

                this.Visibility = System.Windows.Visibility.Visible;
            }

            //Set position information.
            TaskPane.ap_IsFloat = false;
            // Tells the pane which edge it lives on. am_CloseTaskPane later sets this back to
            // null.
            TaskPane.ap_Location = this.ap_Location;

            // These three subscriptions are removed again in am_RemoveTaskPane, so each add is
            // paired with that removal.
            TaskPane.ae_AutoHideButtonClicked += new EventHandler<EventArgs>(_TaskPane_ae_AutoHideButtonClicked);
            TaskPane.ae_CloseTaskPaneButtonClicked += new EventHandler<EventArgs>(_TaskPane_ae_CloseTaskPaneButtonClicked);
            TaskPane.ae_MenuItemClicked += new EventHandler<AB_ContextMenuClickEventArgs>(_TaskPane_MenuItemClick);

            //Add to List.
            this._TaskPanes.Add(TaskPane);
            
            //Add to visual display.
            //This is where we decided what display route to take with the derived classes.
            if (this._IsDocked)
            {
                // The pinned icon marks docked mode; the button strip uses the unpinned icon.
                TaskPane.ap_DockedButtonImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/Images/PushPinPinned.png", UriKind.RelativeOrAbsolute));

                // A lone docked pane or the very first pane needs the whole docked layout rebuilt,
                // because going from one pane to two replaces the directly hosted pane with a tab
                // control. Otherwise the tab control already exists and just gains a tab.
                if (this._SingleTaskPaneShown || this._TaskPanes.Count == 1)
                {
                    this.am_DockTaskPanes();
                }
                else
                {
                    this._AddTaskPaneTab(TaskPane);    
                }
            }
            else
            {
                TaskPane.ap_DockedButtonImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/Images/PushPinNotPinned.png", UriKind.RelativeOrAbsolute));
                // In auto-hide mode the pane only gets a button and stays collapsed until it is
                // floated.
                this._AddTaskPaneButton(TaskPane);
            }
        }

        /// <summary>
        /// When the x in the top right corner of the taskpane is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _TaskPane_ae_CloseTaskPaneButtonClicked(object sender, EventArgs e)
        {
            // Closing runs first, so the pane has left this host before the application's command
            // bar and task pane manager are told it is hidden.
            AB_TaskPanePresenter Tpp = sender as AB_TaskPanePresenter;
            this.am_CloseTaskPane(Tpp);

           // Only panes tied to a command update shared state. The main window is cast to
           // AB_Browser, so this path relies on that window type.
           if (!string.IsNullOrEmpty(Tpp.ap_CommandID))
            {
                AB_Browser MainApp = (AB_Browser)System.Windows.Application.Current.MainWindow;
                AB_CommandState CommandState = new AB_CommandState(Tpp.ap_CommandID, true, false, true);
                MainApp.ap_CurrentCommandBarHost.am_SetCommandVisualState(CommandState, null);
                MainApp.ap_TaskPaneManager.am_SetTaskPaneState(Tpp, false);
            }
        }

        /// <summary>
        /// Hides any float first so the pane is out of the popup before it is removed. Clearing
        /// ap_Location afterwards marks the pane as no longer hosted.
        /// </summary>
        internal void am_CloseTaskPane(AB_TaskPanePresenter sender)
        {
            if (!this._IsDocked)
                this.am_HideFloatedTaskPaneShownTaskPane();

            this.am_RemoveTaskPane(sender);

            sender.ap_Location = null;
        }

        /// <summary>
        /// Brings the given TaskPane to the front if it is hosted here.
        /// </summary>
        /// <param name="TppToActivate"></param>
        /// <returns></returns>
        public Boolean am_ActivateTaskPane(AB_TaskPanePresenter TppToActivate)
        {
            // Returns true when the pane is hosted here and false otherwise. When docked with
            // several panes, its tab is selected; a lone docked pane is already visible. In
            // auto-hide mode the current float is replaced by this pane.
            foreach (AB_TaskPanePresenter Tpp in this._TaskPanes)
            {
                if (Tpp.Equals(TppToActivate))
                {
                    if (this._IsDocked)
                    {
                        if(this._TaskPanes.Count >1)
                        {
                            foreach (TabItem Ti in this._DockedTabControl.Items)
                            {
                                if (Ti.Content.Equals(TppToActivate))
                                {
                                    this._DockedTabControl.SelectedItem = Ti;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.am_HideFloatedTaskPaneShownTaskPane();
                        // Passing no button means none of the hover or drag handlers are attached.
                        // This float stays open until a click outside, a window resize or another
                        // hide.
                        this.am_ShowFloatedTaskPane(TppToActivate, null);
                    }

                    return true;
                }
            }

            return false;
        }

        #endregion 

#region Adding Buttons

        /// <summary>
        /// Adds a button based on the TaskPanePresenter information. Gets it title and image. This is one should for adding buttons throught.
        /// </summary>
        /// <param name="TaskPane"></param>
        private void _AddTaskPaneButton(AB_TaskPanePresenter TaskPane)
        {
            // The button is given the edge so it can orient itself, and it carries a reference
            // back to its pane for the hover handlers.
            AB_TaskPaneButton Btn = new AB_TaskPaneButton(this.ap_Location);

            if (!string.IsNullOrEmpty(TaskPane.ap_ImageFileName))
            {
                AB_MultiSizeImageBindingConverter MultiSizeConverter = new AB_MultiSizeImageBindingConverter();
                // The image is converted at the 16-pixel size using the current culture.
                Btn.ap_ImageSource = MultiSizeConverter.Convert(TaskPane.ap_ImageFileName, typeof(ImageSource), "16PixelImage", System.Threading.Thread.CurrentThread.CurrentCulture) as ImageSource;
            }

            // Registered with handledEventsToo, so a click on the button sets
            // _MouseDownInTaskPanePresenter even if the button has already marked the event
            // handled.
            Btn.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(this._MouseButtonDown),true);
            Btn.ae_MouseHasEntered += new System.Windows.Input.MouseEventHandler(this._TaskPaneButton_MouseEnter);
            Btn.ae_DragOver += new RoutedEventHandler(this._TaskPaneButton_DragOver);

            Btn.ap_Title = TaskPane.ap_Title;

            Btn.ap_TaskPanePreseneter = TaskPane;

            this.PART_BtnsStackPanel.Children.Add(Btn);

            // Each edge leaves one border side at zero thickness; which side depends on the
            // location.
            Btn.BorderBrush = Brushes.Black;            

            if (this.ap_Location == Dock.Left || this.ap_Location == Dock.Right)
            {
                Btn.Width = double.MaxValue;
                Btn.Height = 31;

                // LayoutTransform applies the 90-degree rotation before layout, so the 31-pixel
                // Height becomes the button's horizontal extent inside the vertical strip.
                RotateTransform rt = new RotateTransform(90);
                Btn.LayoutTransform = rt;

                if (this.ap_Location == Dock.Left)
                {
                    Btn.BorderThickness = new Thickness(0.5, 0.5, 0.5, 0);
                    Btn.Margin = new Thickness(-11, 0, 0, 0);
                }
                else
                {
                    Btn.BorderThickness = new Thickness(0.5, 0, 0.5, 0.5);
                    Btn.Margin = new Thickness(-11, 0, 0, 0);
                }
            }
            else
            {
                Thickness NewMargin = new Thickness(0, 0, 0, 0);

                if (this.ap_Location == Dock.Bottom)
                {
                    Btn.BorderThickness = new Thickness(0.5, 0.5, 0.5, 0);
                    // Bottom buttons sit 4 px below the top of the strip.
                    NewMargin.Top = 4;
                }
                else
                {
                    Btn.BorderThickness = new Thickness(0.5, 0, 0.5, 0.5);
                }

                Btn.Margin = NewMargin;
            }


            // The pane stays hidden until it is floated.
            TaskPane.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// When the mouse enters a TaskPaneButton its TaskPane is floated out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPaneButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // Unsubscribing itself stops repeated enter events from re-floating the same pane.
            // _TaskPaneButton_MouseLeave subscribes it again.
            Console.WriteLine("_TaskPaneButton_MouseEnter");
            if (sender is AB_TaskPaneButton)
                ((AB_TaskPaneButton)sender).ae_MouseHasEntered -= new MouseEventHandler(this._TaskPaneButton_MouseEnter);

            // Any pane currently floated is closed before this one opens, so at most one pane is
            // in the popup at a time.
            this.am_HideFloatedTaskPaneShownTaskPane();

            AB_TaskPaneButton Btn = sender as AB_TaskPaneButton;
            this.am_ShowFloatedTaskPane(Btn.ap_TaskPanePreseneter, Btn);
        }

        /// <summary>
        /// When something is dragged over a TaskPaneButton its TaskPane is floated out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPaneButton_DragOver(object sender, RoutedEventArgs e)
        {
            // Same pattern as mouse enter, but for drags, so a dragged item can reach the pane.
            // _TaskPaneButton_DragLeave re-arms it.
            Console.WriteLine("_TaskPaneButton_DragOver");
            if (sender is AB_TaskPaneButton)
                ((AB_TaskPaneButton)sender).ae_DragOver -= new RoutedEventHandler(this._TaskPaneButton_DragOver);

            this.am_HideFloatedTaskPaneShownTaskPane();

            AB_TaskPaneButton Btn = sender as AB_TaskPaneButton;
            this.am_ShowFloatedTaskPane(Btn.ap_TaskPanePreseneter, Btn);
        }

        /// <summary>
        /// When a drag leaves the TaskPaneButton listen for the next drag over.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPaneButton_DragLeave(object sender, EventArgs e)
        {
            Console.WriteLine("_TaskPaneButton_DragLeave");
            // Re-arms drag-over and disarms itself, so each button alternates between waiting for
            // drag-over and waiting for drag-leave.
            if (sender is AB_TaskPaneButton)
                ((AB_TaskPaneButton)sender).ae_DragOver += new RoutedEventHandler(this._TaskPaneButton_DragOver);

            ((AB_TaskPaneButton)sender).ae_DragLeave -= new RoutedEventHandler(this._TaskPaneButton_DragLeave);
        }

        /// <summary>
        /// When the mouse leaves the TaskPaneButton start the timer that hides the floated TaskPane unless the mouse enters it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPaneButton_MouseLeave(object sender, MouseEventArgs e)
        {
            Console.WriteLine("_TaskPaneButton_MouseLeave");
            // Switches the button back to waiting for the mouse to enter.
            if (sender is AB_TaskPaneButton)
                ((AB_TaskPaneButton)sender).ae_MouseHasEntered += new MouseEventHandler(this._TaskPaneButton_MouseEnter);

            ((AB_TaskPaneButton)sender).ae_MouseHasLeft -= new MouseEventHandler(this._TaskPaneButton_MouseLeave);

            // Leaving the button starts a 600 ms grace period. If the mouse or a drag reaches the
            // pane within it, _TaskPane_MouseEnter or _TaskPane_DragEnter stops the timer;
            // otherwise the elapsed handler hides the float. AutoReset false makes the timer fire
            // only once.
            this._BtnMouseLeaveTimer = new System.Timers.Timer(600);
            this._BtnMouseLeaveTimer.AutoReset = false;
            this._BtnMouseLeaveTimer.Elapsed += new System.Timers.ElapsedEventHandler(this._TaskPaneButtonMouseLeft_Elapsed);
            this._BtnMouseLeaveTimer.Start();
        }

        /// <summary>
        /// Creates the TabControl that shows several docked TaskPanes.
        /// </summary>
        private void _CreateTabControl()
        {
            // From here on the host is in tabbed mode.
            this._SingleTaskPaneShown = false;

            this._DockedTabControl = new TabControl();
            this._DockedTabControl.SelectionChanged += new SelectionChangedEventHandler(_DockedTabControl_SelectionChanged);

            // The style is looked up in this control's own resources, so the key must exist there.
            this._DockedTabControl.Style = (Style)this.Resources["AB_TaskPaneHostTabControlStyle"];

            this._DockedTabControl.Width = double.NaN;
            this._DockedTabControl.Height = double.NaN;
            this._DockedTabControl.VerticalAlignment = VerticalAlignment.Stretch;
            this._DockedTabControl.HorizontalAlignment = HorizontalAlignment.Stretch;
            this._DockedTabControl.Padding = new Thickness(0);

            DockPanel.SetDock(this._DockedTabControl, this.ap_Location);
            // Tabs sit on the same edge as the host.
            this._DockedTabControl.TabStripPlacement = this.ap_Location;

            this.PART_DockPanel.Children.Add(this._DockedTabControl);
            // Recorded so that the next mode switch removes the tab control.
            this._VisibleControl = this._DockedTabControl;
        }
        /// <summary>
        /// When a diffent tabItem is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _DockedTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem can be null, for example after the last tab is removed; nothing changes
            // then.
            if (this._DockedTabControl.SelectedItem != null)
            {
                AB_TaskPanePresenter Tpp = (AB_TaskPanePresenter)((TabItem)this._DockedTabControl.SelectedItem).Content;

                if (Tpp != null)
                {
                    // Marks the newly selected pane and clears the flag on the previous one, so at
                    // most one pane in this host carries it. Reselecting the same pane leaves its
                    // flag set.
                    Tpp.ap_IsDockSelected = true;

                    if (this._PreviouslyDockSelectedTaskPane != null)
                    {
                        if (this._PreviouslyDockSelectedTaskPane != Tpp)
                        {
                            this._PreviouslyDockSelectedTaskPane.ap_IsDockSelected = false;
                        }
                    }

                    this._PreviouslyDockSelectedTaskPane = Tpp;

                }
            }
        }



        /// <summary>
        /// When adding a tabpane to the tabcontrol.
        /// </summary>
        /// <param name="Tpp"></param>
        private void _AddTaskPaneTab(AB_TaskPanePresenter Tpp)
        {
            // Clears float sizes and marks the pane docked before it becomes tab content.
            this._ReadyTaskPaneForDock(Tpp);

            TabItem Ti = new TabItem();
            Ti.Content = Tpp;

            // The tab header gets its own context menu, whose items carry the command in Tag
            // rather than in Header as the pane's own menu does.
            AB_TaskPaneTabHeader Hdr = new AB_TaskPaneTabHeader(Tpp.ap_Title, AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(Tpp.ap_ImageFileName,false,false));
            AB_TaskPaneContextMenu Tpcm = new AB_TaskPaneContextMenu();
            Tpcm.ap_ParentPresenter = Tpp;
            Tpcm.ae_MenuItemClicked += new EventHandler<AB_ContextMenuClickEventArgs>(tpcm_ae_MenuItemClicked);
            Hdr.ContextMenu = Tpcm;
            Ti.Header = Hdr;

            // Horizontal edges use AB_TabItemStyle and vertical edges use AB_VerticalTabItemStyle,
            // both set as dynamic resource references.
            switch (this.ap_Location)
            {
                case Dock.Top:
                case Dock.Bottom:
                    Ti.SetResourceReference(TabItem.StyleProperty, "AB_TabItemStyle");
                    break;
                case Dock.Left:
                case Dock.Right:
                    Ti.SetResourceReference(TabItem.StyleProperty,  "AB_VerticalTabItemStyle");
                    break;
            }           

            this._DockedTabControl.Items.Add(Ti);
        }

        void tpcm_ae_MenuItemClicked(object sender, AB_ContextMenuClickEventArgs e)
        {
            // Tag holds the command string; the menu knows its pane through ap_ParentPresenter.
            this.am_HandleTaskPaneCommand(e.ClickedMenuItem.Tag as string, (sender as AB_TaskPaneContextMenu).ap_ParentPresenter);
        }
#endregion

        /// <summary>
        /// When one of the TaskPane's menu items is clicked, send it up to be cascaded down to proper TaskPane or TaskPaneHost.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPane_MenuItemClick(object sender, AB_ContextMenuClickEventArgs e)
        {
          // The pane's own menu passes the item's Header text as the command, so that text must
          // match the strings handled in am_HandleTaskPaneCommand.
          this.am_HandleTaskPaneCommand(e.ClickedMenuItem.Header as string, sender as AB_TaskPanePresenter);
        }

        /// <summary>
        /// When the string is back send it to the proper derived form to let it decide what the new appearance will be.
        /// </summary>
        /// <param name="CommandID"></param>
        /// <param name="Tpp"></param>
        protected virtual void am_HandleTaskPaneCommand(string CommandID, AB_TaskPanePresenter Tpp)
        {
            Dock NewDock;

            // Dispatches on the command text. "Left", "Right", "Top" and "Bottom" move the pane,
            // "Float" floats it, "AutoHide" toggles the mode, and any other text does nothing.
            // Derived classes can override this.
            switch (CommandID)
            {
                case "Left":
                case "Right":
                case "Top":
                case "Bottom":
                    //Arricves here when a context menu is clicked.
                    this.am_RemoveTaskPane(Tpp);

                    // Dock.Left.ToString() is "Left", so the text maps back onto the enum.
                    // Anything reaching this case that is not Left, Bottom or Top becomes Right.
                    if (CommandID == Dock.Left.ToString())
                    {
                        NewDock = Dock.Left;
                    }
                    else if (CommandID == Dock.Bottom.ToString())
                        NewDock = Dock.Bottom;
                    else if (CommandID == Dock.Top.ToString())
                        NewDock = Dock.Top;
                    else
                        NewDock = Dock.Right;

                    // The pane has already left this host. The event hands a listener the pane,
                    // the target edge and a float value of false so it can place the pane; without
                    // a listener the pane stays unhosted.
                    if (this.ae_SwitchTaskPaneHost != null)
                        this.ae_SwitchTaskPaneHost(this, new AB_SwitchTaskPaneHostEventArgs(Tpp, NewDock, false));
                    break;

                    
                case "Float":
                    // Float keeps the current edge in the event arguments and sets the float flag
                    // to true.
                    this.am_RemoveTaskPane(Tpp);

                    if (this.ae_SwitchTaskPaneHost != null)
                        this.ae_SwitchTaskPaneHost(this, new AB_SwitchTaskPaneHostEventArgs(Tpp, this.ap_Location, true));
                    break;

                case "AutoHide":
                    //Arrives Through Auto/Dock button
                    this.am_HandleAutoHideCommand(Tpp);
                    break;
            }
        }

        /// <summary>
        /// When the Autodock button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPane_ae_AutoHideButtonClicked(object sender, EventArgs e)
        {
            // Performs the same toggle as the "AutoHide" menu command.
            AB_TaskPanePresenter Tpp = sender as AB_TaskPanePresenter;
            this.am_HandleAutoHideCommand(Tpp);
        }

#region Context Menu Selections
        /// <summary>
        /// Toggles between the two modes. Coming from auto-hide, the floated pane is remembered so
        /// its tab is selected after docking; it must be captured before the hide clears
        /// _CurrentFloatedTaskPane. Coming from docked, every pane goes back to a button.
        /// </summary>
        protected virtual void am_HandleAutoHideCommand(AB_TaskPanePresenter tpp)
        {
            if (this.ap_TaskPaneState == AB_TaskPaneHostState.AutoHide)
            {
                this._CurrentTaskPane = this._CurrentFloatedTaskPane;
                this.am_HideFloatedTaskPaneShownTaskPane();
                this.am_DockTaskPanes();
            }
            else if (this.ap_TaskPaneState == AB_TaskPaneHostState.Docked)
            {
                this.am_UnDockTaskPanes();
            }

            // Every remaining pane is told the new state after the switch, including panes already
            // notified during docking or undocking.
            foreach (AB_TaskPanePresenter Tp in this._TaskPanes)
                Tp.am_TaskPaneHostStateChanged(this.ap_TaskPaneState);
        }

        /// <summary>
        /// When a TaskPane is removed from this TaskPanePresenter either by moving to another host or being deleted.  All information about this
        /// shoud be cleaned up.
        /// </summary>
        /// <param name="Tpp">The TaskPanePresenter you want to remove.</param>
        public Boolean am_RemoveTaskPane(AB_TaskPanePresenter Tpp)
        {
            // An unknown pane returns false and changes nothing, so removing the same pane twice
            // has no further effect.
            if (!this._TaskPanes.Contains(Tpp))
                return false;

            this._TaskPanes.Remove(Tpp);
            Tpp.ae_AutoHideButtonClicked -= new EventHandler<EventArgs>(_TaskPane_ae_AutoHideButtonClicked);
            Tpp.ae_CloseTaskPaneButtonClicked -= new EventHandler<EventArgs>(_TaskPane_ae_CloseTaskPaneButtonClicked);
            Tpp.ae_MenuItemClicked -= new EventHandler<AB_ContextMenuClickEventArgs>(_TaskPane_MenuItemClick);

            // Resetting these flags makes the next float apply the preferred size again.
            Tpp.ap_HeightNotSet = true;
            Tpp.ap_WidthNotSet = true;

            //Handle the docking removal.  Floated doesn't have to be cleaned up.
            if (this._IsDocked)
            {
                // In tabbed mode, the pane's tab is removed and its Content cleared, so the pane
                // has no parent and can be placed in another container.
                if (!this._SingleTaskPaneShown)
                {
                    TabItem Tabbed = null;
                    foreach (TabItem t in this._DockedTabControl.Items)
                    {
                        if (t.Content.Equals(Tpp))
                        {
                            Tabbed = t;
                            break;
                        }
                    }

                    if (Tabbed != null)
                    {
                        this._DockedTabControl.Items.Remove(Tabbed);
                        Tabbed.Content = null;
                    }

                    // With one pane left, the tab layout is dropped: the last tab releases its
                    // content and am_DockTaskPanes shows that pane directly. For example, with
                    // three tabs, one removal leaves two tabs, and a second removal leaves the
                    // remaining pane hosted alone.
                    if (this._TaskPanes.Count == 1)
                    {
                        ((TabItem)this._DockedTabControl.Items[0]).Content = null;

                        this.am_DockTaskPanes();
                    }
                }
                else
                {
                    // In single mode the pane was a direct child of the dock panel. Clearing the
                    // visible control leaves the next dock with nothing to remove.
                    this.PART_DockPanel.Children.Remove(Tpp);
                    this._VisibleControl = null;
                }
            }
            else
            {
                // In auto-hide mode the popup is closed first so a floated pane is released, then
                // the pane's button is dropped.
                this.am_HideFloatedTaskPaneShownTaskPane();

                AB_TaskPaneButton Discard = null;
                foreach (AB_TaskPaneButton Button in this.PART_BtnsStackPanel.Children)
                {
                    if (Button.ap_TaskPanePreseneter.Equals(Tpp))
                    {
                        Discard = Button;
                        break;
                    }
                }

                if (Discard != null)
                    PART_BtnsStackPanel.Children.Remove(Discard);
            }

            //When there are no TaskPanes to show in this host collapse it so it doesn't hog any display.
            if (this._TaskPanes.Count == 0)
            {
                // The host collapses and its row or column shrinks to 0. The next am_AddTaskPane
                // restores the 26-pixel size.
                this.Visibility = System.Windows.Visibility.Collapsed;

                switch (this.ap_Location)
                {
                    case Dock.Top:
                    case Dock.Bottom:
                        this.ap_ParentRow.Height = new GridLength(0);
                        break;
                    case Dock.Left:
                    case Dock.Right:
                        this.ap_ParentColumn.Width = new GridLength(0);
                        break;

                }
            }

            return true;
        }
#endregion

        #region Docking

        /// <summary>
        /// When the dock button is clicked this function kicks off the event.
        /// </summary>
        public void am_DockTaskPanes()
        {
            // Docks all hosted panes. The state and flag change first, then the old visible
            // control is removed and the layout is rebuilt from _TaskPanes.
            this.ap_TaskPaneState = AB_TaskPaneHostState.Docked;

            this._IsDocked = true;

            this.Width = double.NaN;
            this.Height = double.NaN;
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;

            // Must run before panes are re-added: a lone docked pane is detached here, since a WPF
            // element can have only one parent. The same call removes the button strip or an old
            // tab control.
            this.PART_DockPanel.Children.Remove(this._VisibleControl);

            // The splitter becomes visible so the docked width or height can be dragged.
            this.ap_ParentGridSplitter.Visibility = System.Windows.Visibility.Visible;

            foreach (AB_TaskPanePresenter Tpp in this._TaskPanes)
                Tpp.ap_DockedButtonImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/Images/PushPinPinned.png", UriKind.RelativeOrAbsolute));


            // With two or more panes, a fresh tab control holds one tab per pane, in list order.
            if (this._TaskPanes.Count > 1)
            {
                this._CreateTabControl();

                foreach (AB_TaskPanePresenter Tpp in this._TaskPanes)
                {
                    this._AddTaskPaneTab(Tpp);
                }

                // Reselects the pane that was floated when docking was requested, then forgets it.
                if (this._CurrentTaskPane != null)
                {
                    foreach (TabItem Ti in _DockedTabControl.Items)
                    {
                        if (Ti.Content.Equals(this._CurrentTaskPane))
                            Ti.IsSelected = true;
                    }
                }

                this._CurrentTaskPane = null;

                // Star sizing is relative: beside a content column of 1*, 0.4* gives the host
                // 0.4/1.4, about 29% of the star space.
                switch (this.ap_Location)
                {
                    case Dock.Top:
                    case Dock.Bottom:
                        this.ap_ParentRow.Height = new GridLength(0.4, GridUnitType.Star);
                        break;
                    case Dock.Left:
                    case Dock.Right:
                        this.ap_ParentColumn.Width = new GridLength(0.4, GridUnitType.Star);
                        break;   
                }
            
            }
            else if (this._TaskPanes.Count == 1)
            {
                // With one pane, it is placed straight into the dock panel with no tab control and
                // sized to its preferred pixel width or height; a preferred width of 250 gives a
                // 250-pixel column. With no panes, nothing is added.
                this._SingleTaskPaneShown = true;

                this._ReadyTaskPaneForDock(this._TaskPanes[0]);

                DockPanel.SetDock(this._TaskPanes[0], this.ap_Location);

                this.PART_DockPanel.Children.Add(this._TaskPanes[0]);
                this._TaskPanes[0].Visibility = System.Windows.Visibility.Visible;

                this._VisibleControl = this._TaskPanes[0];

                switch (this.ap_Location)
                {
                    case Dock.Top:
                    case Dock.Bottom:
                        this.ap_ParentRow.Height = new GridLength(this._TaskPanes[0].ap_PreferredHeightIfDockedToTopOrBottom, GridUnitType.Pixel);
                        break;
                    case Dock.Left:
                    case Dock.Right:
                        this.ap_ParentColumn.Width = new GridLength(this._TaskPanes[0].ap_PreferredWidthIfDockedToLeftOrRight, GridUnitType.Pixel);
                        break;
                }
                        
            }
        }

        /// <summary>
        /// Takes every taskpane and makes it the size of the host.
        /// </summary>
        /// <param name="Tpp"></param>
        private void _ReadyTaskPaneForDock(AB_TaskPanePresenter Tpp)
        {
            // Undoes any float sizing, such as a fixed Width or Height and a margin, so the pane
            // stretches over the host, then tells the pane it is docked.
            Tpp.Margin = new Thickness(0);
            Tpp.Width = double.NaN;
            Tpp.Height = double.NaN;
            Tpp.HorizontalAlignment = HorizontalAlignment.Stretch;
            Tpp.VerticalAlignment = VerticalAlignment.Stretch;
            Tpp.Visibility = Visibility.Visible;

            Tpp.am_TaskPaneHostStateChanged(AB_TaskPaneHostState.Docked);
        }

        /// <summary>
        /// Basically removes the Docked Items and remakes it so that it shows the task paners as floated buttons.
        /// </summary>
        public void am_UnDockTaskPanes()
        {
            // Rebuilds auto-hide mode: hides the splitter, removes the old visuals, then creates
            // one button per pane in list order.
            this.ap_TaskPaneState = AB_TaskPaneHostState.AutoHide;

            this.ap_ParentGridSplitter.Visibility = Visibility.Collapsed;

            // Old buttons are dropped so each pane gets exactly one new button.
            this.PART_BtnsStackPanel.Children.Clear();

            this.PART_DockPanel.Children.Remove(this._VisibleControl);

            // Single mode only needs its flag reset. In tabbed mode every tab releases its pane so
            // the panes are free to float later.
            if (this._SingleTaskPaneShown)
            {
                this._SingleTaskPaneShown = false;
            }
            else
            {
                foreach (TabItem tab in this._DockedTabControl.Items)
                    tab.Content = null;
            }

            foreach (AB_TaskPanePresenter Tpp in this._TaskPanes)
            {
                // Size flags are reset so each pane's first float uses its preferred size.
                Tpp.ap_HeightNotSet = true;
                Tpp.ap_WidthNotSet = true;

                this._AddTaskPaneButton(Tpp);
                Tpp.am_TaskPaneHostStateChanged(this.ap_TaskPaneState);
                Tpp.ap_DockedButtonImageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri("/OBMERA.Core.WPF.Base;component/Images/PushPinNotPinned.png", UriKind.RelativeOrAbsolute));
            }

            // The strip becomes the visible control again, so the next dock removes it.
            this.PART_DockPanel.Children.Add(this.PART_BtnsStackPanel);
            this._VisibleControl = this.PART_BtnsStackPanel;


            switch (this.ap_Location)
            {
                case Dock.Top:
                case Dock.Bottom:
                    this.ap_ParentRow.Height = new GridLength(_TaskPaneHostWidthOrHeight);
                    break;
                case Dock.Left:
                case Dock.Right:
                    this.ap_ParentColumn.Width = new GridLength(_TaskPaneHostWidthOrHeight);
                    break;
            }
            // Set last, after the strip is in place.
            this._IsDocked = false;
        }

        #endregion

        #region Floating Taskpanes

        #region Popup Handling

        /// <summary>
        /// Easy access to the _Pop and if it hasn't been created create it.
        /// </summary>

        private Popup _FloatedPopup
        {
            get
            {
                // The popup is created on first use, positioned against the host and opened on the
                // far side of the host's edge: Bottom opens above, Left opens to the right, Right
                // opens to the left, and Top opens below. The placement is taken from ap_Location
                // at that moment.
                if (this._Pop == null)
                {
                    this._Pop = new Popup();

                    this._Pop.PlacementTarget = this;
                    _Pop.AllowsTransparency = true;

                    switch (this.ap_Location)
                    {
                        case Dock.Bottom:
                            _Pop.Placement = PlacementMode.Top;
                            break;
                        case Dock.Left:
                            _Pop.Placement = PlacementMode.Right;
                            break;
                        case Dock.Right:
                            _Pop.Placement = PlacementMode.Left;
                            break;
                        case Dock.Top:
                            _Pop.Placement = PlacementMode.Bottom;
                            break;
                    }

                    // A white grid inside the popup holds whichever pane is floated; panes are
                    // added and removed as its children.
                    Grid Pg = new Grid();
                    Pg.Background = new SolidColorBrush(Colors.White);
                    this._Pop.Child = Pg;
                }

                return this._Pop;
            }
        }

        /// <summary>
        /// Easy way to access the Popup.Child as a Grid.
        /// </summary>
        private Grid _PopupGrid
        {
            get
            {
                // Reading this creates the popup if it does not exist yet.
                return this._FloatedPopup.Child as Grid;
            }
        }

        #endregion

        #region Showing Float

        /// <summary>
        /// When the floating TaskPane is requested.
        /// </summary>
        /// <param name="Tpp">The TaskPanePresenter to float.</param>
        /// <param name="Btn"></param>
        protected virtual void am_ShowFloatedTaskPane(AB_TaskPanePresenter Tpp, AB_TaskPaneButton Btn)
        {
            // Shows a pane in the popup and wires up everything that can close it. The pane must
            // have no other parent at this point, which is why callers hide the previous float
            // first and docking code clears tab contents.
            this._PopupGrid.Children.Add(Tpp);

            this._CurrentFloatedTaskPane = Tpp;

            if (Btn != null)
            {
                // Each pair removes the handler and then adds it, so repeated floats leave exactly
                // one subscription of each.
                Btn.ae_MouseHasLeft -= new MouseEventHandler(this._TaskPaneButton_MouseLeave);
                Btn.ae_MouseHasLeft += new MouseEventHandler(this._TaskPaneButton_MouseLeave);
                Btn.ae_DragLeave -= new RoutedEventHandler(this._TaskPaneButton_DragLeave);
                Btn.ae_DragLeave += new RoutedEventHandler(this._TaskPaneButton_DragLeave);

                Tpp.MouseLeave -= new MouseEventHandler(this._TaskPane_MouseLeave);
                Tpp.MouseLeave += new MouseEventHandler(this._TaskPane_MouseLeave);
                Tpp.MouseEnter -= new MouseEventHandler(this._TaskPane_MouseEnter);
                Tpp.MouseEnter += new MouseEventHandler(this._TaskPane_MouseEnter);
                Tpp.DragEnter -= new DragEventHandler(this._TaskPane_DragEnter);
                Tpp.DragEnter += new DragEventHandler(this._TaskPane_DragEnter);
                Tpp.DragLeave -= new DragEventHandler(this._TaskPane_DragLeave);
                Tpp.DragLeave += new DragEventHandler(this._TaskPane_DragLeave);
            }

            // The container is found once: the window of this host, or the direct parent if no
            // window is found. Later floats reuse it.
            if (this._ParentContainer == null)
            {
                this._ParentContainer = Window.GetWindow(this);
                if (this._ParentContainer == null)
                    this._ParentContainer = this.Parent as UIElement;
            }

            // Lets the pane request its own hide. The hide method removes this subscription again.
            Tpp.ae_HideFloatedTaskPane += new EventHandler<EventArgs>(Tpp_ae_HideFloatedTaskPane);
            // handledEventsToo lets the container see clicks that panes or buttons have already
            // marked handled, so _ParentWindow_MouseButtonDown can check
            // _MouseDownInTaskPanePresenter.
            this._ParentContainer.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(this._ParentWindow_MouseButtonDown), true);
 
            if(this._ParentContainer is Window)
               ((Window)this._ParentContainer).SizeChanged += new SizeChangedEventHandler(this._ParentWindow_SizeChanged);

            // Clicks on the pane set the flag that keeps the float open.
            Tpp.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(this._MouseButtonDown), true);

            // Creates the slide-out animation, so it must run before Completed is subscribed and
            // BeginAnimation starts.
            this._SetTaskPaneHeightAndPositionForFloat();

            Tpp.Visibility = Visibility.Visible;
            this._FloatedPopup.IsOpen = true;

            _SlideOutAnimation.Completed += new EventHandler(_SlideOutAnimation_Completed);
            // Animates the pane's height or width from 0 to its size over 250 ms.
            Tpp.BeginAnimation(this._SlideOutAnimationDependencyProperty, this._SlideOutAnimation);
        }

        /// <summary>
        /// When a mouse enters in the TaskPane so when it leaves we can detect if it has left the TaskPane.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _TaskPane_MouseEnter(object sender, MouseEventArgs e)
        {
            // Fires once per float. Entering the pane cancels the pending timer started by leaving
            // the button, so moving from the button onto the pane keeps the float open.
            Console.WriteLine("_TaskPane_MouseEnter");
            ((AB_TaskPanePresenter)sender).MouseEnter -= new MouseEventHandler(this._TaskPane_MouseEnter);

            if (this._BtnMouseLeaveTimer != null)
                this._BtnMouseLeaveTimer.Stop();
        }

        /// <summary>
        /// When a drag enters in the TaskPane so when it leaves we can detect if it has left the TaskPane.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _TaskPane_DragEnter(object sender, EventArgs e)
        {
            // Does the same for a drag that enters the pane.
            Console.WriteLine("_TaskPane_DragEnter");
            ((AB_TaskPanePresenter)sender).DragEnter -= new DragEventHandler(this._TaskPane_DragEnter);

            if (this._BtnMouseLeaveTimer != null)
                this._BtnMouseLeaveTimer.Stop();
        }

        /// <summary>
        /// When the mouse leaves the button and doesn't re-enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TaskPaneButtonMouseLeft_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //This is because we aren't on the Main UI Thread.
            if (!this.Dispatcher.CheckAccess())
            {
                // Off the UI thread, the hide is sent to the dispatcher and run synchronously at
                // Send priority. On the UI thread it runs directly.
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new _simpleDelegete(this.am_HideFloatedTaskPaneShownTaskPane));
            }
            else
                this.am_HideFloatedTaskPaneShownTaskPane();
        }

        void _TaskPane_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the pane hides the float at once, without the timer delay. The handler
            // removes itself and is added again on the next float that has a button.
            Console.WriteLine("_TaskPane_MouseLeave");

            AB_TaskPanePresenter Tpp = sender as AB_TaskPanePresenter;
            Tpp.MouseLeave -= new MouseEventHandler(this._TaskPane_MouseLeave);
            this.am_HideFloatedTaskPaneShownTaskPane();
        }

        void _TaskPane_DragLeave(object sender, EventArgs e)
        {
            // A drag leaving the pane causes the same immediate hide.
            Console.WriteLine("_TaskPane_DragLeave");
            AB_TaskPanePresenter Tpp = sender as AB_TaskPanePresenter;
            Tpp.DragLeave -= new DragEventHandler(this._TaskPane_DragLeave);
            this.am_HideFloatedTaskPaneShownTaskPane();
        }


        /// <summary>
        /// When the animation is finished remove it so the user is allowed to manipulate the position on the screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _SlideOutAnimation_Completed(object sender, EventArgs e)
        {
            // Removing the animation with null lets the pane's local Height or Width apply again.
            // A finished animation otherwise keeps holding its end value over the property.
            this._SlideOutAnimation.Completed -= this._SlideOutAnimation_Completed;

            if(this._CurrentFloatedTaskPane != null)
                this._CurrentFloatedTaskPane.BeginAnimation(this._SlideOutAnimationDependencyProperty, null);
        }

        /// <summary>
        /// When the x is clicked on the floated TaskPanePresenter this is called to close it.  Different comparand then to get rid of it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Tpp_ae_HideFloatedTaskPane(object sender, EventArgs e)
        {
            // Ignores hide requests from any pane other than the one currently floated.
            if (this._CurrentFloatedTaskPane != null && sender.Equals(this._CurrentFloatedTaskPane))
                this.am_HideFloatedTaskPaneShownTaskPane();
        }

        /// <summary>
        /// Sets TaskPanePresenters Height and Width and position based on its location to the host.
        /// </summary>
        private void _SetTaskPaneHeightAndPositionForFloat()
        {
            // Sizes the floated pane to fill the popup along the host's edge and builds the slide
            // animation on the other axis.
            switch (this.ap_Location)
            {
                case Dock.Bottom:
                case Dock.Top:
                    this._CurrentFloatedTaskPane.HorizontalAlignment = HorizontalAlignment.Stretch;

                    Thickness NewMargin = new Thickness(0);

                    if (this.ap_Location == Dock.Top)
                    {
                        this._CurrentFloatedTaskPane.VerticalAlignment = VerticalAlignment.Top;
                    }
                    else
                    {
                        this._CurrentFloatedTaskPane.VerticalAlignment = VerticalAlignment.Bottom;
                    }          

                    this._CurrentFloatedTaskPane.VerticalAlignment = VerticalAlignment.Stretch;
                    this._CurrentFloatedTaskPane.Width = double.NaN; 

                    // The popup grid is as wide as the host, so a Top or Bottom float spans the
                    // host's width.
                    _PopupGrid.Width = this.ActualWidth;

                    this._CurrentFloatedTaskPane.Margin = NewMargin;

                    Grid.SetColumnSpan(this._CurrentFloatedTaskPane, 3);
                    Grid.SetRowSpan(this._CurrentFloatedTaskPane, 3);

                    Grid.SetColumn(this._CurrentFloatedTaskPane, 0);
                    Grid.SetRow(this._CurrentFloatedTaskPane, 0);

                    // The preferred height is applied only on the first float after the flags were
                    // reset; later floats keep the current height.
                    if (this._CurrentFloatedTaskPane.ap_HeightNotSet)
                    {
                        this._CurrentFloatedTaskPane.Height = this._CurrentFloatedTaskPane.ap_PreferredHeightIfDockedToTopOrBottom;
                        this._CurrentFloatedTaskPane.ap_HeightNotSet = false;
                    }

                    this._SlideOutAnimationDependencyProperty = FrameworkElement.HeightProperty;
                    // For example, a height of 200 gives an animation from 0 to 200 over 250 ms.
                    this._SlideOutAnimation = new DoubleAnimation(0, this._CurrentFloatedTaskPane.Height, TimeSpan.FromMilliseconds(250));
                    break;
                case Dock.Left:
                case Dock.Right:
                    Thickness NewMarignFLR = new Thickness(0);

                    this._CurrentFloatedTaskPane.VerticalAlignment = VerticalAlignment.Stretch;

                    if (this.ap_Location == Dock.Left)
                    {
                        this._CurrentFloatedTaskPane.HorizontalAlignment = HorizontalAlignment.Left;

                    }
                    else
                    {
                        this._CurrentFloatedTaskPane.HorizontalAlignment = HorizontalAlignment.Right;

                    }

                    this._CurrentFloatedTaskPane.HorizontalAlignment = HorizontalAlignment.Stretch;

                    this._CurrentFloatedTaskPane.Height = double.NaN;
                    // For Left and Right the grid is as tall as the host, and the width is
                    // animated instead.
                    _PopupGrid.Height = this.ActualHeight;

                    this._CurrentFloatedTaskPane.Margin = NewMarignFLR;
                    Grid.SetColumn(this._CurrentFloatedTaskPane, 0);
                    Grid.SetRow(this._CurrentFloatedTaskPane, 0);
                    Grid.SetRowSpan(this._CurrentFloatedTaskPane, 3);
                    Grid.SetColumnSpan(this._CurrentFloatedTaskPane, 3);

                    // The preferred width is applied only on the first float after the flags were
                    // reset.
                    if (this._CurrentFloatedTaskPane.ap_WidthNotSet)
                    {
                        this._CurrentFloatedTaskPane.Width = this._CurrentFloatedTaskPane.ap_PreferredWidthIfDockedToLeftOrRight;
                        this._CurrentFloatedTaskPane.ap_WidthNotSet = false;
                    }

                    this._SlideOutAnimationDependencyProperty = FrameworkElement.WidthProperty;
                    // For example, a width of 300 animates from 0 to 300 over 250 ms.
                    this._SlideOutAnimation = new DoubleAnimation(0, this._CurrentFloatedTaskPane.Width, TimeSpan.FromMilliseconds(250));

                    break;
            }

            // Keeps the pane above any other child of the popup grid.
            Panel.SetZIndex(this._CurrentFloatedTaskPane, int.MaxValue);
        }

        /// <summary>
        /// When the parent window is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ParentWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The popup's size was taken from the host's size when it was shown, so a window
            // resize closes the float.
            this.am_HideFloatedTaskPaneShownTaskPane();
        }

        /// <summary>
        /// When any parent window is clicked and its not a click on the TaskPanePresenter remove the floated TaskPanePresenter from view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ParentWindow_MouseButtonDown(object sender, MouseEventArgs e)
        {
            //Since we have switched the focus from one Task Pane on another on the edges and such we need the flag on when we move on to a different TaskPanePresenter or the previous one will close.
            if (!this._MouseDownInTaskPanePresenter)
            {
                // A click closes the float unless _MouseButtonDown set the flag for a click inside
                // a pane or button. Either way the flag is reset for the next click.
                this.am_HideFloatedTaskPaneShownTaskPane();
            }

            this._MouseDownInTaskPanePresenter = false;
        }

        /// <summary>
        /// When any of the TaskPanePresenters are clicked to the remove floated TaskPanePresenter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MouseButtonDown(object sender, MouseEventArgs e)
        {
            // Marking the event handled stops ordinary handlers further along the route. Handlers
            // registered with handledEventsToo still run.
            this._MouseDownInTaskPanePresenter = true;
            e.Handled = true;
        }

        /// <summary>
        /// Remove from visual.
        /// </summary>
        public virtual void am_HideFloatedTaskPaneShownTaskPane()
        {
            // Stops a pending timer even when nothing is floated.
            if (this._BtnMouseLeaveTimer != null)
                _BtnMouseLeaveTimer.Stop();

            if (this._CurrentFloatedTaskPane == null)
                return;

            // Closes the popup and releases the pane from the grid so it can be parented
            // elsewhere. It then undoes the handlers added by am_ShowFloatedTaskPane and collapses
            // the pane. _ParentContainer is always set by the time a pane has been floated.
            this._FloatedPopup.IsOpen = false;
            this._PopupGrid.Children.Remove(this._CurrentFloatedTaskPane);
            this._CurrentFloatedTaskPane.ae_HideFloatedTaskPane -= new EventHandler<EventArgs>(this.Tpp_ae_HideFloatedTaskPane);

            this._ParentContainer.RemoveHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(this._ParentWindow_MouseButtonDown));
            this._CurrentFloatedTaskPane.RemoveHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(this._MouseButtonDown));

            if(this._ParentContainer is Window)
                ((Window)this._ParentContainer).SizeChanged -= _ParentWindow_SizeChanged;

            this._CurrentFloatedTaskPane.Visibility = Visibility.Collapsed;
            // Clearing this makes later calls return early.
            this._CurrentFloatedTaskPane = null;
        }
        #endregion

        #endregion

        #endregion
        
    }
}
