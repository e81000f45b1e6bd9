/*
 * Exposes the inbox view mode as a dependency property on a command-bar control. Whenever the mode
 * changes, the control reports it to the hosting toolbar tray as a click of the SETINBOXVIEW
 * command, and only then raises its own change event. The control's data context is expected to be
 * the command-bar element entity whose host is that tray, so the tray learns both which element
 * fired and which command it was.
 */
#region

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace OBMERA.Core.WPF.Base {
    public class AB_InboxViewSelector : Control {
        /// <summary>
        /// Command identifier handed to the tray on every mode change, so the tray can tell this
        /// element's clicks apart from other commands.
        /// </summary>
        public static readonly string CommandID = "SETINBOXVIEW";

        /// <summary>
        /// Defaults to MyItems. WPF runs the change callback only when the value actually differs,
        /// so setting the same mode again sends nothing to the tray.
        /// </summary>
        public static readonly DependencyProperty CurrentModeProperty = DependencyProperty.Register("CurrentMode",
            typeof(AB_InboxViewMode?), typeof(AB_InboxViewSelector),
            new PropertyMetadata(AB_InboxViewMode.MyItems, _OnCurrentModeChanged));

        public AB_InboxViewSelector() {
            Trace.WriteLine("InboxViewSelector created.");
        }

        private ComboBox _ViewSelector;

        private StackPanel _ViewSelectorContainer;
        public event EventHandler<DependencyPropertyChangedEventArgs> OnCurrentModeChanged;

        public AB_InboxViewMode? CurrentMode {
            get { return (AB_InboxViewMode?)GetValue(CurrentModeProperty); }
            set { SetValue(CurrentModeProperty, value); }
        }

        /// <summary>
        /// Looks up the template parts by name. A template that lacks them leaves the fields null
        /// instead of throwing, because the lookups use as-casts.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            _ViewSelector = Template.FindName("ViewPicker", this) as ComboBox;
            _ViewSelectorContainer = Template.FindName("ViewPickerContainer", this) as StackPanel;
        }

        private static void _OnCurrentModeChanged(DependencyObject source, DependencyPropertyChangedEventArgs e) {
            var inboxViewSelector = source as AB_InboxViewSelector;
            if (inboxViewSelector == null) return;

            AB_CommandBarElementEntity inboxViewSelectorControlDataContext =
                inboxViewSelector.DataContext as AB_CommandBarElementEntity;
            var toolBarTray = inboxViewSelectorControlDataContext == null
                ? null
                : inboxViewSelectorControlDataContext.ap_Host as AB_ToolBarTray;
            // LoadedEvent is used here only to build an args object with this control as its
            // source. The tray is told first, and subscribers of OnCurrentModeChanged are told
            // after it.
            if (toolBarTray != null)
                toolBarTray._SignalCommandClicked(inboxViewSelectorControlDataContext,
                    new RoutedEventArgs(LoadedEvent, inboxViewSelector), CommandID);

            if (inboxViewSelector.OnCurrentModeChanged != null)
                inboxViewSelector.OnCurrentModeChanged(inboxViewSelector, e);
        }
    }
}
