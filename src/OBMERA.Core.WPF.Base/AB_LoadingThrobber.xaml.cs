using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_LoadingThrobber.xaml
	/// </summary>
	public partial class AB_LoadingThrobber : UserControl
	{
		public AB_LoadingThrobber()
		{
			InitializeComponent();
		}
	}
}
