using System.Windows;

namespace OBMERA.CF.BuildPathModifier
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App
	{
	}
}
