using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    [Flags]
    public enum AB_ValidationTrigger
    {
        OnSave = 0,
        OnLostFocus = 1,
        OnTextChanged = 2,
        OnInitialized = 4
    }
}
