/*
 * Flag values that report whether the color picker dialog ended with Ok or Cancel.
 */
using System;

namespace OBMERA.Core.WPF.Controls
{
    #region AB_ColorPickerDialogResult
    [Flags]
    public enum AB_ColorPickerDialogResult
    {
        Ok = 0x01, Cancel = 0x02
    }
    #endregion
}
