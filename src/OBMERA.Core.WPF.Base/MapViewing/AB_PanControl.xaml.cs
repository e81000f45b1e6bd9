/*
 * User control that turns clicks on four pan buttons into one ae_PanRequested event carrying the
 * direction. The constructor builds the XAML tree, then _Setup hooks each button to the shared
 * Button_Click handler and stores its direction in Tag, which the handler reads back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base.MapViewing
{
	public partial class AB_PanControl : UserControl
	{

		public delegate void ad_PanRequested(AB_PanDirection PanDirection);
		public event ad_PanRequested ae_PanRequested;

		public AB_PanControl()
		{
			InitializeComponent();

			// _Setup must follow InitializeComponent, because the named button fields are assigned
			// by it.
			_Setup();

		}

		private void _Setup()
		{
			ButtonPanDown.Click += new RoutedEventHandler(Button_Click);
			ButtonPanDown.Tag = AB_PanDirection.Down;
			ButtonPanLeft.Click += new RoutedEventHandler(Button_Click);
			ButtonPanLeft.Tag = AB_PanDirection.Left;
			ButtonPanRight.Click += new RoutedEventHandler(Button_Click);
			ButtonPanRight.Tag = AB_PanDirection.Right;
			ButtonPanUp.Click += new RoutedEventHandler(Button_Click);
			ButtonPanUp.Tag = AB_PanDirection.Up;
		}

		/// <summary>
		/// The sender is cast to RepeatButton and its Tag to AB_PanDirection, so both must hold for
		/// every button wired in _Setup; nothing fires when no handler is subscribed.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (ae_PanRequested != null)
				ae_PanRequested((AB_PanDirection)((RepeatButton)sender).Tag);
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{

		}
	}
}
