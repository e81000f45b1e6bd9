/*
 * Gives the edit form its framework base class and a typed view-model field, which
 * RG_SetParentProperties fills from resources.
 */
using System.Windows.Controls;

#pragma warning disable 1591

namespace WPF.PropType
{
	/// <summary>
	/// Interaction logic for PropTypeDetail.xaml
	/// </summary>
	public partial class PropTypeDetail : OBMERA.Core.WPF.Base.AB_DetailBase
	{
		private NORSAVAN.PropTypeViewModel.PropTypeViewModel _VisualStateManager;
	}
}
#pragma warning restore 1591
