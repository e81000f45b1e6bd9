/*
 * Property data types 0 to 6; each upper-case or pt-prefixed name aliases one of those seven, so
 * ptDate and DATE both equal DateTime (2).
 */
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

        BOOL = Boolean,
        DATE = DateTime,
        DECIMAL = Decimal,
        GUID = Guid,
        INTEGER = Integer,
        STRING = String,
        TIME = TimeSpan,
        ptBoolean = Boolean,
        ptDate = DateTime,
        ptDecimal = Decimal,
        ptInteger = Integer,
        ptTime = TimeSpan,
    }
}
