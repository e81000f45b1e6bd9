/*
 * Label positions for the spinner; Unset is zero, the enum's default.
 */
namespace OBMERA.Core.WPF.Controls
{
    #region AB_SpinnerLabelPosition enum
    public enum AB_SpinnerLabelPosition
    {
        Unset, Top, Bottom, Left, Right
    }
    #endregion
}
