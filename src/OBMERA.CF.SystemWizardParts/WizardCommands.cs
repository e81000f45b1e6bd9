/*
 * Shared routed commands for the wizard screens, each owned by WizardCommands and most bound to a
 * keyboard shortcut. CommandToolTipExtension appends that shortcut's display text to tooltips, so
 * a command with no gesture gets no shortcut suffix.
 */
using OBMERA.CF.FrameworkDataComposer;
using System.Windows.Input;

namespace OBMERA.CF.SystemWizardParts
{
    public static class WizardCommands
    {
        /// <summary>
        /// Plain Delete key, with no modifier needed.
        /// </summary>
        public static RoutedCommand DeleteSelectedModules = new RoutedCommand("DeleteSelectedModules", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.Delete, ModifierKeys.None, "Delete") });

        /// <summary>
        /// Has no input gesture, so its tooltip from CommandToolTipExtension carries no shortcut.
        /// </summary>
        public static RoutedCommand DeleteAllModules = new RoutedCommand("DeleteAllModules", typeof(WizardCommands));

        /// <summary>
        /// Registered under the names "Expand" and "Collapse" rather than their field names; the
        /// shortcuts use Ctrl with the main-keyboard plus and minus keys.
        /// </summary>
        public static RoutedCommand ExpandAll = new RoutedCommand("Expand", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.OemPlus, ModifierKeys.Control, "Ctrl+Plus") });

        public static RoutedCommand CollapseAll = new RoutedCommand("Collapse", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.OemMinus, ModifierKeys.Control, "Ctrl+Minus") });

        public static RoutedCommand AddApplication = new RoutedCommand("Add Application", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.N, ModifierKeys.Control, "Ctrl+N") });

        /// <summary>
        /// The four move commands pair Ctrl with the arrow keys for one-step moves and add Shift
        /// for moves to the top or bottom.
        /// </summary>
        public static RoutedCommand MoveSelectedTop = new RoutedCommand("Move Selected to Top", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.Up, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+Up") });

        public static RoutedCommand MoveSelectedUp = new RoutedCommand("Move Selected Up", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.Up, ModifierKeys.Control, "Ctrl+Up") });

        public static RoutedCommand MoveSelectedDown = new RoutedCommand("Move Selected Down", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.Down, ModifierKeys.Control, "Ctrl+Down") });

        public static RoutedCommand MoveSelectedBottom = new RoutedCommand("Move Selected Bottom", typeof(WizardCommands), new InputGestureCollection() { new KeyGesture(Key.Down, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+Down") });
    }
}
