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
        EL
    }
}
