/*
 * XAML markup extension that returns a tooltip string and appends the command's first key gesture
 * in parentheses. For example, ToolTip "Delete" with WizardCommands.DeleteSelectedModules yields
 * "Delete (Delete)".
 */
using System;
using System.Windows.Input;
using System.Windows.Markup;

namespace OBMERA.CF.SystemWizardParts
{
    public class CommandToolTipExtension : MarkupExtension
    {
        public RoutedCommand Command { get; set; }
        public string ToolTip { get; set; }

        public CommandToolTipExtension() : base() { }

        public CommandToolTipExtension(string tooltip)
        {
            ToolTip = tooltip;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            string result = ToolTip;

            // Only the first gesture counts, and only if it is a KeyGesture; a null ToolTip then
            // yields just the gesture part.
            if (Command != null && Command.InputGestures != null && Command.InputGestures.Count > 0 && Command.InputGestures[0] is KeyGesture)
            {
                string gesture = ((KeyGesture)Command.InputGestures[0]).DisplayString;
                result += (String.Format(" ({0})", gesture));
            }

            return result;
        }
    }
}
