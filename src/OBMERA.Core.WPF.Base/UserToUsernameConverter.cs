using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Globalization;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// <code>UserToUsernameConverter</code> class, implements <code>IValueConverter</code>. Used for 
    /// getting properties of user to username and vice-versa.
    /// </summary>
    public class UserToUsernameConverter : IValueConverter
    {
        /// <summary>
        /// Convert method for convert user to username
        /// </summary>
        /// <param name="value"><code>AB_CommandEntity</code> which is to be converted to <code>string</code></param>
        /// <param name="targetType">type of target</param>
        /// <param name="parameter">parameter of the convertter</param>
        /// <param name="culture">Culture of the data</param>
        /// <returns>The username as string</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            AB_CommandEntity v_Command = (AB_CommandEntity)value;
            return string.IsNullOrWhiteSpace(v_Command.CommandName) ? 
                AB_DataPropertyController.ap_Username : v_Command.CommandName;
        }

        /// <summary>
        /// Convert back of username to <code>AB_CommandEntity</code>
        /// </summary>
        /// <param name="value"><code>string</code> which is to be converted to <code>AB_CommandEntity</code></param>
        /// <param name="targetType">type of target</param>
        /// <param name="parameter">parameter of the convertter</param>
        /// <param name="culture">Culture of the data</param>
        /// <returns>username as <code>AB_CommandEntity</code></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            AB_CommandEntity v_Command = new AB_CommandEntity();
            v_Command.CommandName = value as string;
            return v_Command;
        }
    }
}
