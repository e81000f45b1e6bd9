/*
 * Lists comparison operators for advanced query conditions as distinct values 0 to 14. The first
 * seven carry Description texts, and conversions for the type go through
 * AB_EnumToDescriptionTypeConverter.
 */
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_AdvancedQueryConditionOperators
    {
        [Description("= equals")]
        Eq,
        [Description("!= does not equal")]
        Nq,
        [Description("<> contains")]
        Cn,
        [Description("> greater then")]
        GT,
        [Description("=> equals or greater than")]
        EG,
        [Description("< less then")]
        LT,
        [Description("=< equals or less then")]
        EL,

        /// <summary>
        /// Explicit values continue right after EL (6), so no two members share a number, and none
        /// of these later names has a Description.
        /// </summary>
        EQUAL = 7,
        EqualTo = 8,
        GREATER_THAN = 9,
        GREATER_THAN_OR_EQUAL = 10,
        LESS_THAN = 11,
        LESS_THAN_OR_EQUAL = 12,
        LIKE = 13,
        NOT_EQUAL = 14,
    }
}
