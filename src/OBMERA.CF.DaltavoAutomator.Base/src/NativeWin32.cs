// NativeWin32 is called by AB_DaltavoAutomator.
// Only the user32 calls the automator makes (window enumeration and activation); Windows desktop only.
using System.Runtime.InteropServices;
using System.Text;

namespace OBMERA.CF.DaltavoAutomator.Base
{
    public class NativeWin32
    {
        public const int GW_HWNDNEXT = 2;
        public const int GW_CHILD = 5;

        [DllImport("user32.dll")]
        public static extern int GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern int GetWindow(int hWnd, int uCmd);

        [DllImport("user32.dll")]
        public static extern int IsWindowVisible(int hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(int hWnd);
    }
}
