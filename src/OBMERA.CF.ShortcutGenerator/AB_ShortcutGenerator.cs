/*
 * Writes a shortcut file at a given location that points to a target, and reports success as a
 * boolean instead of throwing.
 */
using IWshRuntimeLibrary;

namespace OBMERA.CF.ShortcutGenerator
{
    public class AB_ShortcutGenerator
    {
        private WshShell shell;

        public bool am_CreateShortcut(string shortcutLocation, string shortcutTarget)
        {
            try
            {
                shell = new WshShell();
                IWshShortcut shortcutFile = (IWshShortcut)shell.CreateShortcut(shortcutLocation);
                shortcutFile.TargetPath = shortcutTarget;
                shortcutFile.Save();

                return true;
            }
            catch
            {
                // Any exception from creating, setting or saving the shortcut is absorbed here, so
                // a caller's own catch never runs.
                return false;
            }
         }
    }
}
