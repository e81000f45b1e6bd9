// Stand-in for Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates.PropertyData (GAX):
// a value handed to a T4 template with the type its property directive declares.
using System;

namespace Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates
{
    [Serializable]
    public class PropertyData
    {
        public PropertyData(object value, Type type)
        {
            Value = value;
            Type = type;
        }

        public object Value { get; set; }

        public Type Type { get; set; }
    }
}
