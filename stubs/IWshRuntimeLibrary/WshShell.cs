// Stand-in for the Windows Script Host "WScript.Shell" COM object (IWshRuntimeLibrary.WshShell), a host program piece.
// Only the members the code calls: CreateShortcut, and the shortcut's TargetPath/FullName/Save. Save writes a small
// text file in place of a binary .lnk.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string _fullName;

        public WshShortcut(string fullName)
        {
            _fullName = fullName;
        }

        public string FullName { get { return _fullName; } }

        public string TargetPath { get; set; }

        public void Save()
        {
            File.WriteAllText(_fullName, "[Shortcut]\r\nTargetPath=" + TargetPath + "\r\n");
        }
    }
}
