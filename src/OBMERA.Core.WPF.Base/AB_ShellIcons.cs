using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace OBMERA.Core.NORSAVAN.ShellIcons
{
    /// <summary>
    /// The icons the Windows shell shows for a kind of file (by extension or by media type), as images for WPF.
    /// </summary>
    public static class AB_ShellIcons
    {
        public enum SystemIconSize
        {
            Large = 0x0,
            Small = 0x1
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The shell icon of files with that extension (".pdf" or "name.pdf"), or null where the shell has none.
        /// </summary>
        public static Icon IconFromExtension(string extension, SystemIconSize size)
        {
            if (string.IsNullOrEmpty(extension)) return null;
            string ext = extension.Contains(".") ? extension.Substring(extension.LastIndexOf('.')) : "." + extension;
            try
            {
                SHFILEINFO info = new SHFILEINFO();
                SHGetFileInfo(ext, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)size);
                if (info.hIcon == IntPtr.Zero) return null;
                Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                DestroyIcon(info.hIcon);
                return icon;
            }
            catch (DllNotFoundException)
            {
                return null;
            }
            catch (EntryPointNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// The shell icon of a media (MIME) type, through the extension Windows registers for it.
        /// </summary>
        public static Icon IconFromMediaType(string mediaType, SystemIconSize size)
        {
            if (string.IsNullOrWhiteSpace(mediaType)) return null;
            string extension = null;
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mediaType.Trim()))
                    extension = key == null ? null : key.GetValue("Extension") as string;
            }
            catch (Exception)
            {
                return null;
            }
            return extension == null ? null : IconFromExtension(extension, size);
        }

        /// <summary>
        /// The icon as a WPF image.
        /// </summary>
        public static BitmapImage ConvertIconToBitmap(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.ToBitmap().Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}

