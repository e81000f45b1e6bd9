using System;
using System.Runtime.InteropServices;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The Windows calls of the shell: the mouse position in screen pixels and the DPI of the desktop.
    /// </summary>
    internal static class Win32Api
    {
        public const int LOGPIXELSX = 88;

        [StructLayout(LayoutKind.Sequential)]
        public struct Win32Point
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(HandleRef hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(HandleRef hWnd, HandleRef hDC);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(HandleRef hDC, int nIndex);
    }
}
