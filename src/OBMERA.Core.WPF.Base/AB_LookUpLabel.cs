using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Caption label beside a drop-down's look-up box.
    /// </summary>
    public class AB_LookUpLabel : Label
    {
    }
}
