/*
 * Flag-combinable validation triggers: bits 1, 2, 4 and 8 combine with |, and OnSave is 0, the
 * value with no bit set, so HasFlag(OnSave) is true for every value. The aliases reuse those
 * values.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    [Flags]
    public enum AB_ValidationTrigger
    {
        OnSave = 0,
        OnLostFocus = 1,
        OnTextChanged = 2,
        OnInitialized = 4,
        Undefined = OnSave,

        On_Activated = OnInitialized,
        On_Keystroke = OnTextChanged,
        Onupdated = OnLostFocus,
        PropertyOnly = 8,
    }
}
