/*
 * Gives the list window its content-window base class and the view-model field filled during
 * parent-properties setup.
 */
using System.Windows.Controls;

#pragma warning disable 1591

namespace WPF.PropType
{
	/// <summary>
	/// Interaction logic for PropTypeExpContent_RFWPTY01.xaml
	/// </summary>
	public partial class PropTypeExpContent_RFWPTY01 : OBMERA.Core.WPF.Base.AB_ContentWindowBase
	{
		private NORSAVAN.PropTypeViewModel.PropTypeViewModel _VisualStateManager;
	}
}
#pragma warning restore 1591
