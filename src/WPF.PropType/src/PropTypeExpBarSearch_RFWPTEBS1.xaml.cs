using System.Windows.Controls;

#pragma warning disable 1591

namespace WPF.PropType
{
	/// <summary>
    /// Interaction logic for PropTypeExpBarSearch_RFWPTEBS1.xaml
	/// </summary>
    public partial class PropTypeExpBarSearch_RFWPTEBS1 : OBMERA.Core.WPF.Base.AB_ExplorerBarBase
    {
    }
}
#pragma warning restore 1591
