using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class helps wokring with the keyboard shortcuts
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CsharpMaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "This static class allows access to keyboard convertors for WPF")]
    public static class AB_ShortcutHelper
    {
        private const char ModifierDelimiterString = '+';
        private static ModifierKeys _CtrlShift = ModifierKeys.Control | ModifierKeys.Shift;
        private static KeyConverter keyConverter = new KeyConverter();
        private static ModifierKeysConverter modifierKeysConverter = new ModifierKeysConverter();

        /// <summary>
        /// All the keys that are determined to be modifier keys like Ctrl, Alt, Shift etc. When we capture the input we can determine if a key pressed is a modifier key and then ignore it as it doesnt make for a new shortcut
        /// </summary>
        internal static readonly List<Key> DefinedModifierKeys = new List<Key>() { Key.LeftCtrl, Key.RightCtrl, Key.LeftAlt, Key.RightAlt, Key.LeftShift, Key.RightShift, Key.LWin, Key.RWin };

        /// <summary>
        /// This method determines if a shortcut is reserved for the controls
        /// </summary>
        /// <param name="shortcut">a string to determin if the shortcut should go to the controls</param>
        /// <returns>A bool to statte if it does</returns>
        public static bool am_IsShortcutHandledByControls(string shortcut)
        {
            return AB_Shortcut.ReservedShortcutsForControls.Contains(shortcut);
        }

        /// <summary>
        /// This method gets the shortcut combo for the pressed keyes.
        /// </summary>
        /// <param name="e">KeyEvent arguments</param>
        /// <returns>if the shortcut combo is a modifier key then null else the shortcut combo</returns>
        public static string am_GetShortcutCombo(KeyEventArgs e)
        {
            // If we are pressing only modifier keys we dont need any further processing. This will allow us to capture pressing modifier keys individually which also makes sense.
            if (IsModifierKey(e.Key)) return null;

            // Lets start to evaluate the modifier keys and get the KeyGestureString
            string shortcut = string.Empty;

            // Lets evaluate the modifiers that might exist 
            // Get the ModifierKeys combinations
            if (Keyboard.Modifiers != ModifierKeys.None)
            {
                string modifier = modifierKeysConverter.ConvertToString(Keyboard.Modifiers);
                if (!string.IsNullOrEmpty(modifier))
                {
                    shortcut = modifier + ModifierDelimiterString;
                }
            }

            // Get the key ignore the key for modifiers as that would already be handled in the shortcut prefix
            string keystr = keyConverter.ConvertToString(e.Key);

            // Append the key that was pressed
            shortcut += keystr;

            // Determin if the shortcut combo should be allowed or not
            if (!IsValidShortcut(shortcut)) return null;

            return shortcut;
        }

        /// <summary>
        /// This mehtdo validates a shortcut
        /// </summary>
        /// <param name="shortcut">an instanc</param>
        /// <returns> a bool which valudates if it is a valid shortcut</returns>
        internal static bool IsValidShortcut(string shortcut)
        {
            return AB_Shortcut.AllowedShortcuts.Contains(shortcut);
        }

        /// <summary>
        /// This method is  used to validate the key
        /// </summary>
        /// <param name="key">an instance of a key</param>
        /// <returns>a bool value to show if the key is a modifierb key</returns>
        public static bool IsModifierKey(Key key)
        {
            return DefinedModifierKeys.Contains(key);
        }

        /// <summary>
        /// This method validatees a key is a funtion key
        /// </summary>
        /// <param name="key">an instace of a key</param>
        /// <returns>a bool value to show if the key is a funcition key</returns>
        public static bool IsFunctionKey(Key key)
        {
            bool isFunctionKey = (key >= Key.F1 && key <= Key.F24);
            return isFunctionKey;
        }
    }
}
