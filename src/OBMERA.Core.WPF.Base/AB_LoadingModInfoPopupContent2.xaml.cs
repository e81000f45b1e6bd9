/*
 * A UserControl that starts its LoadingAnimation element right after InitializeComponent, once the
 * named XAML element exists.
 */
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_LoadingModInfoPopupContent2.xaml
	/// </summary>
	public partial class AB_LoadingModInfoPopupContent2 : UserControl
	{
		public AB_LoadingModInfoPopupContent2()
		{
			InitializeComponent();
			LoadingAnimation.am_Go();
		}
	}
}
