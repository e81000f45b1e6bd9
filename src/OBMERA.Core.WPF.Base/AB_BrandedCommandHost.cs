/*
 * Hosts the application's command area. It holds a user toolbar with name and Logout, a toolbar
 * tray for module command bars, an optional custom control loaded by reflection from
 * configuration, and a branding image taken from the skin. Clicks from the user toolbar and
 * commands from the tray both leave through the single ae_CommandClicked event, via
 * _SignalCommandClicked. The AB_ICommandBarHost members pass straight through to the tray. Once
 * the template is applied, the module shortcut toolbar is resized whenever its grid column changes
 * width.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    public class AB_BrandedCommandHost : Control, AB_ICommandBarHost
    {
        #region Member Fields
        /// <summary>
        /// Grid column of the module shortcut toolbar; stays -1 until the template provides one.
        /// </summary>
        private int _ModuleShortCutToolBarColumnIdx = -1;
        private AB_ModuleShortcutToolBar _ModuleShortcutToolBar;
        #endregion
        public static readonly DependencyProperty ap_BrandingToolBarProperty =
            DependencyProperty.Register(nameof(ap_BrandingToolBar), typeof(AB_ApplicationLockToolBar), typeof(AB_BrandedCommandHost));

        public static readonly DependencyProperty ap_BrandedImageNameProperty =
            DependencyProperty.Register(nameof(ap_BrandedImageName), typeof(string), typeof(AB_BrandedCommandHost));

        public static readonly DependencyProperty ap_ToolBarTrayProperty =
            DependencyProperty.Register(nameof(ap_ToolBarTray), typeof(AB_ToolBarTray), typeof(AB_BrandedCommandHost));

        public static readonly DependencyProperty ap_UserToolbarCustomControlProperty =
            DependencyProperty.Register(nameof(ap_UserToolbarCustomControl), typeof(FrameworkElement), typeof(AB_BrandedCommandHost));

        /// <summary>
        /// Stays Collapsed unless _Initialize creates a custom control.
        /// </summary>
        public static readonly DependencyProperty ap_UserToolbarCustomControlVisibilityProperty =
            DependencyProperty.Register(nameof(ap_UserToolbarCustomControlVisibility), typeof(Visibility), typeof(AB_BrandedCommandHost), new PropertyMetadata(Visibility.Collapsed));

        #region Properties
        // Toolbar containg the user name and logout button.
        public AB_ApplicationLockToolBar ap_BrandingToolBar
        {
            get { return (AB_ApplicationLockToolBar)GetValue(ap_BrandingToolBarProperty); }
            set { SetValue(ap_BrandingToolBarProperty, value); }
        }

        // The main Product Branding Image.
        public string ap_BrandedImageName
        {
            get { return (string)GetValue(ap_BrandedImageNameProperty); }
            set { SetValue(ap_BrandedImageNameProperty, value); }
        }

        // The collection of toolbars.
        public AB_ToolBarTray ap_ToolBarTray
        {
            get { return (AB_ToolBarTray)GetValue(ap_ToolBarTrayProperty); }
            set { SetValue(ap_ToolBarTrayProperty, value); }
        }

        public FrameworkElement ap_UserToolbarCustomControl
        {
            get { return (FrameworkElement)GetValue(ap_UserToolbarCustomControlProperty); }
            set { SetValue(ap_UserToolbarCustomControlProperty, value); }
        }

        public Visibility ap_UserToolbarCustomControlVisibility
        {
            get { return (Visibility)GetValue(ap_UserToolbarCustomControlVisibilityProperty); }
            set { SetValue(ap_UserToolbarCustomControlVisibilityProperty, value); }
        }
        #endregion

        /// <summary>
        /// Static Constructor.
        /// </summary>
        static AB_BrandedCommandHost()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_BrandedCommandHost), new FrameworkPropertyMetadata(typeof(AB_BrandedCommandHost)));
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public AB_BrandedCommandHost()
        {
            // All content is built in the constructor, before any template is applied.
            _Initialize();
        }

        private void _Initialize()
        {
            ap_BrandingToolBar = new AB_ApplicationLockToolBar();
            ap_BrandingToolBar.am_PerformBindings();
            // Attached on the toolbar so clicks from any Button inside it bubble here; the final
            // true also delivers clicks already marked handled.
            ap_BrandingToolBar.AddHandler(Button.ClickEvent, new RoutedEventHandler(Click_Handler), true);

            // Menu command bars are turned off for this tray; its command clicks are forwarded
            // through ToolBarTray_aeCommandClicked.
            ap_ToolBarTray = new AB_ToolBarTray { ap_ShowMenuCommandBars = false };
            ap_ToolBarTray.ae_CommandClicked += ToolBarTray_aeCommandClicked;

            // The custom control appears only when configuration enables it and loading succeeds;
            // any failure leaves the visibility Collapsed.
            if (AB_DataPropertyController.ap_UserToolbarCustomControlIsVisible)
            {
                FrameworkElement customUserControl = _LoadCustomUserControl();
                if (customUserControl != null)
                {
                    ap_UserToolbarCustomControl = customUserControl;
                    ap_UserToolbarCustomControlVisibility = Visibility.Visible;
                }
            }

            // The image name has no default value, so here it is always empty and is filled from
            // the skin options whenever a skin entity with options exists.
            if (string.IsNullOrEmpty(ap_BrandedImageName) && AB_SystemController.ap_SkinModel.ap_SkinEntity != null && AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options != null)
                ap_BrandedImageName = AB_SystemController.ap_SkinModel.ap_SkinEntity.ap_Options.ap_BrandingImage;
        }

        private FrameworkElement _LoadCustomUserControl()
        {
            try
            {
                string sUserToolbarCustomControlLocation = AB_DataPropertyController.ap_UserToolbarCustomControlAssembly;
                string sUserToolbarCustomControlClass = AB_DataPropertyController.ap_UserToolbarCustomControlClass;

                // Both the assembly name and the class name must be present; otherwise no control
                // is loaded.
                if (string.IsNullOrWhiteSpace(sUserToolbarCustomControlLocation) || string.IsNullOrWhiteSpace(sUserToolbarCustomControlClass))
                    return null;

                var hAssembly = Assembly.Load(sUserToolbarCustomControlLocation);
                if (hAssembly == null)
                    return null;

                // The type is searched as assembly name plus class name, so assembly X.Tools with
                // class Panel looks for X.Tools.Panel, compared case-insensitively.
                var fullClassName = $"{sUserToolbarCustomControlLocation}.{sUserToolbarCustomControlClass}";
                var type = hAssembly.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, fullClassName, StringComparison.OrdinalIgnoreCase));

                if (type == null)
                    return null;

                // Types not derived from FrameworkElement are rejected before creation, and
                // Activator needs a public parameterless constructor.
                if (!typeof(FrameworkElement).IsAssignableFrom(type))
                    return null;

                var _UserToolbarCustomControlClass = Activator.CreateInstance(type);
                return _UserToolbarCustomControlClass as FrameworkElement;
            }
            catch (Exception e)
            {
                // Load, type lookup or constructor exceptions are logged and turned into a null
                // result, so the host still builds without the custom control.
                AB_LoggerFactory.am_GetLogger().am_WriteLog("MessageRecipientSelectorControl", AB_LogLevel.Error, "_LoadCustomSelectorType", e.ToString());
                return null;
            }
        }

        private void ToolBarTray_aeCommandClicked(AB_CommandBarElementEntity commandBarElement, RoutedEventArgs routedEventArgs, string commandId)
        {
            // Commands are dropped while the host is disabled or once another handler has marked
            // the event handled.
            if (!IsEnabled || routedEventArgs.Handled)
                return;

            _SignalCommandClicked(commandBarElement, routedEventArgs, commandId);
        }

        private void Click_Handler(object sender, RoutedEventArgs e)
        {
            if (!IsEnabled || e.Handled) return;

            // The exact type test means only plain Button instances count, not subclasses. The
            // command ID comes from the button's bound element; for the Logout entry that is
            // LOGOUT.
            if (e.OriginalSource.GetType() == typeof(Button))
            {
                var md = (AB_CommandBarElementEntity)((Button)e.OriginalSource).DataContext;
                _SignalCommandClicked(md, e, md.Command.CommandID);
            }
        }

        internal void _SignalCommandClicked(AB_CommandBarElementEntity cbe, RoutedEventArgs e, string commandID)
        {
            // Handled is reset before raising, so subscribers see the event unhandled; with no
            // subscribers nothing happens.
            e.Handled = false;
            if (ae_CommandClicked == null)
                return;

            ae_CommandClicked(cbe, e, commandID);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var sc = Template.FindName("ContentLayout", this) as Grid;
            if (sc != null)
            {
                // The resize hook needs both the ContentLayout grid and the shortcut toolbar, and
                // is attached only when the toolbar's column index exists in the grid.
                _ModuleShortcutToolBar = Template.FindName("ModuleShortCutToolBar", this) as AB_ModuleShortcutToolBar;
                if (_ModuleShortcutToolBar != null)
                {
                    _ModuleShortCutToolBarColumnIdx = Grid.GetColumn(_ModuleShortcutToolBar);
                    if (sc.ColumnDefinitions.Count > _ModuleShortCutToolBarColumnIdx)
                    {
                        sc.SizeChanged += Grid_SizeChanged;
                    }
                }
            }
        }

        private void Grid_SizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            if (sizeChangedEventArgs.WidthChanged)
            {
                var grid = (Grid)sender;
                if (_ModuleShortcutToolBar != null)
                {
                    // Only width changes matter: the toolbar gets its column's width less 90,
                    // clamped at 0, so a 400 column gives 310 and a 60 column gives 0.
                    var val = grid.ColumnDefinitions[_ModuleShortCutToolBarColumnIdx].ActualWidth - 90;
                    _ModuleShortcutToolBar.ap_ToolBar.Width = val > 0 ? val : 0;
                }
            }
        }

        #region AB_ICommandBarHost Implementation
        #region Events
        /// <summary>
        /// Raised for every forwarded command, from both the user toolbar and the tray.
        /// </summary>
        public event AB_ToolBarTray.ad_CommandClick ae_CommandClicked;
        #endregion

        #region Methods
        public void am_LoadCommandBars(ObservableCollection<AB_CommandBarEntity> commandBars, string location, bool showNextPrevToolbar, AB_INextPrevManager nextPrevBindingObject)
        {
            // This and every other AB_ICommandBarHost member below delegate directly to
            // ap_ToolBarTray, which holds the command bars and their state.
            ap_ToolBarTray.am_LoadCommandBars(commandBars, location, showNextPrevToolbar, nextPrevBindingObject);

        }

        public void am_RegisterPostLoadAction(Action action)
        {
            ap_ToolBarTray.am_RegisterPostLoadAction(action);
        }
        public bool ap_IsLoaded
        {
            get
            {
                // Reports the tray's loaded state, not this control's.
                return ap_ToolBarTray.ap_IsLoaded;
            }
        }

        public void am_SetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            ap_ToolBarTray.am_SetCommandVisualState(commandState, commandBars);
        }


        public bool am_GetCommandVisualState(AB_CommandState commandState, IEnumerable<AB_CommandBarEntity> commandBars = null)
        {
            return ap_ToolBarTray.am_GetCommandVisualState(commandState, commandBars);
        }

        public void am_RemoveAllCmdBars()
        {
            ap_ToolBarTray.am_RemoveAllCmdBars();
        }

        public void am_HandleUserShortCutKey(string shortCutKeyCombo, KeyEventArgs e)
        {
            // Shortcut keys are passed only to the tray, so they are matched against its command
            // bars and not the user toolbar.
            ap_ToolBarTray.am_HandleUserShortCutKey(shortCutKeyCombo, e);
        }

        public void am_AddToolbar(ToolBar toolbarToAdd)
        {
            ap_ToolBarTray.am_AddToolbar(toolbarToAdd);
        }

        public void am_AddDynamicToolbars(IList commandBarCollection)
        {
            ap_ToolBarTray.am_AddDynamicToolbars(commandBarCollection);
        }

        public void am_SetDefaultButtonStatesForSelectionOrDetailMode(string selectionType)
        {
            ap_ToolBarTray.am_SetDefaultButtonStatesForSelectionOrDetailMode(selectionType);
        }
        #endregion

        #region Properties
        public ObservableCollection<AB_CommandBarEntity> ap_CurrentCommandBars
        {
            get
            {
                return ap_ToolBarTray.ap_CurrentCommandBars;
            }
        }
        #endregion
        #endregion
    }
}
