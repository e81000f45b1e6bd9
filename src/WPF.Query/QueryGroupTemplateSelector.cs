/*
 * Chooses a data template for a query group item by its position in its group: first, last or
 * middle, by comparing its QueryConditionID with the group's condition IDs.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Linq;

namespace WPF.Query
{
    public class QueryGroupTemplateSelector : DataTemplateSelector
    {
        public DataTemplate FirstGroupItemTemplate { get; set; }
        public DataTemplate MiddleGroupItemTemplate { get; set; }
        public DataTemplate LastGroupItemTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            AB_QueryGroupEntity groupEnt = item as AB_QueryGroupEntity;
            // A missing or empty condition list returns null, leaving WPF to use its default
            // template.
            if (groupEnt.ConditionsInGroup == null || groupEnt.ConditionsInGroup.Count == 0)
                return null;

            // A group with a single condition matches this check first, so its item gets the
            // first-item template.
            if (groupEnt.ConditionsInGroup[0] == groupEnt.QueryConditionID)
                return FirstGroupItemTemplate;

            if (groupEnt.ConditionsInGroup.Last() == groupEnt.QueryConditionID)
                return LastGroupItemTemplate;
            else
                return MiddleGroupItemTemplate;
        }
    }
}
