using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    [Flags]
    public enum AB_BuildQueryOptions
    {
        None = 0,
        UseEqualsOperatorForStrings = 1
    }
}
