using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Border around a group of fields on explorer bars and details.
    /// </summary>
    public class AB_FieldsBorder : Border
    {
    }
}
