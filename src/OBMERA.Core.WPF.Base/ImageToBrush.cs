using System;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.DataController;
using System.Globalization;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// ImageToBrush Allows a brush to be created from an image path
    /// </summary>
    public class ImageToBrush : IValueConverter
    {
        /// <summary>
        /// Allows a brush to be created from an image path
        /// </summary>
        /// <param name="value">Image value</param>
        /// <param name="targetType">Brush type</param>
        /// <param name="parameter">Extra parameters</param>
        /// <param name="culture">Language culture</param>
        /// <returns>Brush</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {                
            ImageBrush tempBrush = new ImageBrush(AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(value as string, false, false));
            return tempBrush;

        }

        /// <summary>
        /// Converting a brush back is not supported
        /// </summary>
        /// <param name="value">Image value</param>
        /// <param name="targetType">Brush type</param>
        /// <param name="parameter">Extra parameters</param>
        /// <param name="culture">Language culture</param>
        /// <returns>Brush</returns>
        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)

        {
            throw new System.NotSupportedException();
        }
    }

}
