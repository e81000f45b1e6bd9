/*
 * Dialog that shows an error text in tError and closes when its button is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.BuildTool
{
	/// <summary>
	/// Interaction logic for ErrorOutput.xaml
	/// </summary>
	public partial class wErrorOutput : Window
	{
		public wErrorOutput(string error)
		{
			InitializeComponent();

			tError.Text = error;
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
