/*
 * Binding converter that turns an image name into an image source. A string converter parameter
 * takes precedence over the bound value, and ConvertBack returns the image's URI text or empty
 * text.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base.Properties;
using System.Drawing.Imaging;
using OBMERA.Core.NORSAVAN.DataController;
using BitmapImage = System.Windows.Media.Imaging.BitmapImage;
using OBMERA.Core.WPF.OfficeInterop;
using DataPropertyController = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ImageBindingConverter : IValueConverter
    {
        /// <summary>
        /// Passed as the third argument only when the bound value is used; the parameter path
        /// always passes false.
        /// </summary>
        public bool ap_UseUriSourceToCreateImages { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null && parameter is string)
                return AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(
                parameter as string, false, false);
            else
                return AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(
                value as string, false, ap_UseUriSourceToCreateImages);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                BitmapImage bs = value as BitmapImage;
                // A bitmap not created from a URI has a null UriSource; the resulting exception is
                // caught and empty text is returned.
                return bs != null ? bs.UriSource.OriginalString : "";
            }
            catch
            {
                return "";
            }
        }
        #endregion
    }
}
