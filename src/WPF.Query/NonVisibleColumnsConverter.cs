/*
 * Multi-value converter that returns the fields of the first bound collection that are absent from
 * the second, such as all fields minus enabled fields.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace WPF.Query
{
    public class NonVisibleColumnsConverter : IMultiValueConverter
    {
        //[0] ObservableCollection<AB_QueryViewFieldEntity>  All fields
        //[1] ObservableCollection<AB_QueryViewFieldEntity>  Enabled fields
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null in either slot yields null.
            if (values[0] == null || values[1] == null)
            {
                return null;
            }

            ObservableCollection<AB_QueryViewFieldEntity> allFields  = values[0] as ObservableCollection<AB_QueryViewFieldEntity>;
            ObservableCollection<AB_QueryViewFieldEntity> viewFields = values[1] as ObservableCollection<AB_QueryViewFieldEntity>;

            if (viewFields == null || allFields == null)
            {
                return null;
            }

            // With all fields {A, B, C} and enabled {B} the result is {A, C}; it is a lazy query,
            // so it reflects the collections when enumerated, and Contains uses the entity's
            // Equals.
            return allFields.Where(x => !viewFields.Contains(x));
        }

        /// <summary>
        /// The converter works one way only; ConvertBack throws.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
