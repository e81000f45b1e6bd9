/*
 * Chooses a column's template: an item that is a column entity with filtering allowed gets the
 * filterable template, and anything else gets the other one.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.ViewAndFilterSettings
{
    class AB_FilterColumnTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ap_FilterableTemplate { get; set; }

        public DataTemplate ap_NonFilterableTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            AB_DataContainerColumnEntity Column = item as AB_DataContainerColumnEntity;
            // Null items and items of any other type also fall through to the non-filterable
            // template.
            if (Column != null && Column.ap_CanFilter)
            {
                return ap_FilterableTemplate;
            }

            return ap_NonFilterableTemplate;
        }
    }
}
