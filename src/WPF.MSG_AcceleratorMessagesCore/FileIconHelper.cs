/*
 * Looks up a file extension in the Windows registry under HKEY_CLASSES_ROOT and follows the
 * extension's default value to that file type's DefaultIcon entry. It extracts the icon through
 * shell32 and converts it to a WPF ImageSource by way of an in-memory PNG. A missing key, an empty
 * value or a failed extraction returns null. Registry keys and the native icon handle are released
 * in the finally block.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Media;

using Microsoft.Win32;

namespace WPF.MSG_AcceleratorMessagesCore
{
	public static class FileIconHelper
	{
		[DllImport("shell32.dll", EntryPoint = "ExtractIconA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError=true)]
        private static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyIcon(IntPtr hIcon);


		public static ImageSource GetFileTypeImageSource(string fileType)
		{
			const string cDefaultIconText = "DefaultIcon";

			RegistryKey rootClasses = Registry.ClassesRoot;
			// A dot is prepended and names are compared case-insensitively, so "TXT" matches
			// ".txt"; fileType is expected without its leading dot.
			string key = (rootClasses.GetSubKeyNames().FirstOrDefault(k => string.Equals(k, "." + fileType, StringComparison.OrdinalIgnoreCase)));

			// No key found
			if (key == null)
				return null;

			RegistryKey _key = null;
			RegistryKey _iconKey = null;
			IntPtr hIcon = IntPtr.Zero;

			try
			{
				_key = rootClasses.OpenSubKey(key);
				if (_key == null)
					return null;

				var extentionFileType = _key.GetValue("");
				if (extentionFileType == null)
					return null;

				string iconKeyPath = extentionFileType.ToString() + "\\" + cDefaultIconText;
				_iconKey = rootClasses.OpenSubKey(iconKeyPath);
				if (_iconKey == null)
					return null;
				var value = _iconKey.GetValue("");
				if (value == null)
					return null;

				string _iconValue = value.ToString();
				int _icoindex = 0;
				// DefaultIcon values read "path,index": "C:\app.exe,2" gives path "C:\app.exe" and
				// index 2, while a value with no comma, or an unparseable index, uses index 0.
				int _commaIndex = _iconValue.IndexOf(",");
				string _iconPath = _commaIndex >= 0 ? _iconValue.Substring(0, _commaIndex) : _iconValue;
				if (string.IsNullOrWhiteSpace(_iconPath))
					return null;

				if (_commaIndex >= 0 && int.TryParse(_iconValue.Substring(_commaIndex + 1), out _icoindex) != true)
					_icoindex = 0;

				IntPtr hProcess = System.Diagnostics.Process.GetCurrentProcess().Handle;
				if (hProcess == IntPtr.Zero)
					return null;

                hIcon = ExtractIcon(hProcess.ToInt32(), _iconPath, _icoindex);
				if (hIcon == IntPtr.Zero)
					return null;

                var source = new System.Windows.Media.Imaging.BitmapImage();
                using (Icon ico = System.Drawing.Icon.FromHandle(hIcon))
                using (var _icoimage = ico.ToBitmap())
                using (var memory = new MemoryStream())
                {
                    _icoimage.Save(memory, ImageFormat.Png);
                    memory.Position = 0;

                    // OnLoad decodes the whole image during EndInit, so the bitmap stays usable
                    // after the using block disposes the MemoryStream.
                    source.BeginInit();
                    source.StreamSource = memory;
                    source.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                    source.EndInit();
                }
				
				return source;
			}
			finally
			{
				if (_key != null)
					_key.Close();
				if (_iconKey != null)
					_iconKey.Close();
				// Icon.FromHandle does not take ownership of the handle, so the handle from
				// ExtractIcon is freed here.
				if (hIcon != IntPtr.Zero)
					DestroyIcon(hIcon);
			}
		}
	}
}
