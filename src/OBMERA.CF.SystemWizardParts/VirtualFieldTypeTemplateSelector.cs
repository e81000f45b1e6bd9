/*
 * Chooses a WPF data template for an AB_VirtualFieldTypes value, with one settable template per
 * known type and UndefinedTemplate for any other value.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.SchemaEntities;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
namespace OBMERA.CF.SystemWizardParts
{
    public class VirtualFieldTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate UndefinedTemplate { get; set; }
        public DataTemplate ConcatenationTemplate { get; set; }
        public DataTemplate CalculationTemplate { get; set; }
        public DataTemplate SubstringTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item returns null before the cast below can run.
            if (item == null)
            {
                return null;
            }
            // An item of any other type makes this cast throw InvalidCastException.
            AB_VirtualFieldTypes vft = (AB_VirtualFieldTypes)item;
            if(vft == AB_VirtualFieldTypes.Calculation)
            {
                return CalculationTemplate;
            }
            if(vft== AB_VirtualFieldTypes.Concatenation)
            {
                return ConcatenationTemplate;
            }
            if(vft==AB_VirtualFieldTypes.Substring)
            {
                return SubstringTemplate;
            }
            // Any value not matched above, including undefined ones, gets UndefinedTemplate.
            return UndefinedTemplate;
        }
    }
}
