using System;
using System.Windows.Data;
using System.Globalization;

namespace OBMERA.Core.WPF.Base {
    /// <summary>
    /// debugging utility for locating problems with binding for (say) the Preview Pane
    /// </summary>
    public class DatabindingDebugConverter : IValueConverter {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {

            System.Diagnostics.Debugger.Break();
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {

            System.Diagnostics.Debugger.Break();
            return value;
        }

    }

}
