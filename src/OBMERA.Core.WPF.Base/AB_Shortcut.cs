using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class provides translator capabilites between keyboard keys and actual commands.
    /// </summary>
    public static class AB_Shortcut
    {
        /// <summary>
        ///     This key  defines the paste shortcut for the shortcut ab_tool
        /// </summary>
        public const string Paste = "Ctrl+V";

        /// <summary>
        ///     This key  defines the cut shortcut for the shortcut ab_tool
        /// </summary>
        public const string Cut = "Ctrl+X";

        /// <summary>
        ///     This key  defines the copy shortcut for the shortcut ab_tool
        /// </summary>
        public const string Copy = "Ctrl+C";

        /// <summary>
        ///     This key  defines the select all shortcut for the shortcut ab_tool
        /// </summary>
        public const string SelectAll = "Ctrl+A";

        /// <summary>
        ///     Creates a public string to set the find as a string
        /// </summary>
        public const string Find = "Ctrl+F";
      
        /// <summary>
        ///     This key  defines the add tab shortcut for the shortcut ab_tool
        /// </summary>
        public const string AddTab = "Ctrl+T";

        /// <summary>
        ///     This key  defines the reserved shortcuts for the controls
        /// </summary>
        public static readonly List<string> ReservedShortcutsForControls = new List<string> { Paste, Cut, Copy, SelectAll };

        /// <summary>
        ///     This argument displays all the alouwed shortcuts for the shortcut ab_tool.
        /// </summary>
        public static readonly List<string> AllowedShortcuts = new List<string>{"Alt+A","Alt+B","Alt+Backspace","Alt+C","Alt+D","Alt+E","Alt+F","Alt+F1","Alt+F10","Alt+F11","Alt+F12","Alt+F2","Alt+F3"
,"Alt+F4","Alt+F5","Alt+F6","Alt+F7","Alt+F8","Alt+F9","Alt+G","Alt+H","Alt+I","Alt+J","Alt+K","Alt+L","Alt+M","Alt+N","Alt+O","Alt+P","Alt+PageDown","Alt+PageUp","Alt+Q","Alt+R","Alt+S","Alt+Shift+Backspace"
,"Alt+Shift+Space","Alt+Space","Alt+T","Alt+U","Alt+V","Alt+W","Alt+X","Alt+Y","Alt+Z","Ctrl+A","Ctrl+B","Ctrl+C","Ctrl+D","Ctrl+Delete","Ctrl+Down","Ctrl+E","Ctrl+F","Ctrl+F1","Ctrl+F10","Ctrl+F11"
,"Ctrl+F12","Ctrl+F2","Ctrl+F3","Ctrl+F4","Ctrl+F5","Ctrl+F6","Ctrl+F7","Ctrl+F8","Ctrl+F9","Ctrl+G","Ctrl+H","Ctrl+I","Ctrl+Insert","Ctrl+J","Ctrl+K","Ctrl+L","Ctrl+M","Ctrl+N","Ctrl+O","Ctrl+P","Ctrl+PageDown"
,"Ctrl+PageUp","Ctrl+Q","Ctrl+R","Ctrl+S","Ctrl+Shift+A","Ctrl+Shift+B","Ctrl+Shift+C","Ctrl+Shift+D","Ctrl+Shift+Delete","Ctrl+Shift+Down","Ctrl+Shift+E","Ctrl+Shift+F","Ctrl+Shift+F1","Ctrl+Shift+F10"
,"Ctrl+Shift+F11","Ctrl+Shift+F12","Ctrl+Shift+F2","Ctrl+Shift+F3","Ctrl+Shift+F4","Ctrl+Shift+F5","Ctrl+Shift+F6","Ctrl+Shift+F7","Ctrl+Shift+F8","Ctrl+Shift+F9","Ctrl+Shift+G","Ctrl+Shift+H","Ctrl+Shift+I"
,"Ctrl+Shift+Insert","Ctrl+Shift+J","Ctrl+Shift+K","Ctrl+Shift+L","Ctrl+Shift+M","Ctrl+Shift+N","Ctrl+Shift+O","Ctrl+Shift+P","Ctrl+Shift+PageDown","Ctrl+Shift+PageUp","Ctrl+Shift+Q","Ctrl+Shift+R"
,"Ctrl+Shift+S","Ctrl+Shift+Space","Ctrl+Shift+T","Ctrl+Shift+U","Ctrl+Shift+V","Ctrl+Shift+W","Ctrl+Shift+X","Ctrl+Shift+Y","Ctrl+Shift+Z","Ctrl+Space","Ctrl+T","Ctrl+U","Ctrl+V","Ctrl+W","Ctrl+X","Ctrl+Y"
,"Ctrl+Z","Del","F1","F10","F11","F12","F1","F2","F3","F4","F5","F6","F7","F8","F9","Insert","None","PageDown","PageUp","Shift+Delete","Shift+F1","Shift+F10","Shift+F11"
,"Shift+F12","Shift+F1","Shift+F2","Shift+F3","Shift+F4","Shift+F5","Shift+F6","Shift+F7","Shift+F8","Shift+F9","Shift+Insert","Shift+PageDown","Shift+PageUp"};
    }
}
