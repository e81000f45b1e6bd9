using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_PropertyTypes
    {
        Integer,
        Decimal,
        DateTime,
        TimeSpan,
        Boolean,
        String,
        Guid,
    }
}
