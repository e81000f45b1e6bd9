using System;
using System.Linq;
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_StringSearchTypes
    {
        //"C" is the root of the sorted display value making it appear first in a filtered combo box. 
        Contains,        
        Exact,
        [Description("Starts w/")]
        StartsWith,
        [Description("Ends w/")]
        EndsWith,
        [Description("Contains Using Split")]
        ContainsUsingSplit,

        Equals = Exact,
        ExactMatch = Exact,
        Custom = Exact,
    }
}
