/*
 * Conjunctions for joining query conditions: And is 0, Or is 1 and None is pinned at 2.
 */
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_AdvancedQueryConjunctions
    {
        And,
        Or,

        None = 2,
    }
}
