/*
 * Plays the storyboard stored under the AnimateSpeedometer resource key and reports its end
 * through ae_AnimatedSpeedometerCompleted. The constructor fetches the storyboard once and hooks
 * its Completed event. Before each Begin, am_Start applies ap_Repeat to the storyboard's repeat
 * behavior, and am_Stop halts the storyboard.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
namespace OBMERA.Core.WPF.Base
{
	/// <summary>
	/// Interaction logic for AB_AnimatedSpeedometer.xaml
	/// </summary>
	public partial class AB_AnimatedSpeedometer : UserControl
	{
		public static readonly DependencyProperty ap_StoryboardProperty =
				 DependencyProperty.Register("ap_Storyboard", typeof(Storyboard), typeof(AB_AnimatedSpeedometer), new UIPropertyMetadata(null));

		public Storyboard ap_Storyboard
		{
			get { return (Storyboard)GetValue(ap_StoryboardProperty); }
			set { SetValue(ap_StoryboardProperty, value); }
		}

		// Using a DependencyProperty as the backing store for Repeat.
		public static readonly DependencyProperty ap_RepeatProperty =
				DependencyProperty.Register("ap_Repeat", typeof(Boolean), typeof(AB_AnimatedSpeedometer), new UIPropertyMetadata(false));

		public Boolean ap_Repeat
		{
			get { return (Boolean)GetValue(ap_RepeatProperty); }
			set { SetValue(ap_RepeatProperty, value); }
		}

		public AB_AnimatedSpeedometer()
		{
			InitializeComponent();
			// FindResource throws when the key is missing, so null here only means the resource is
			// not a Storyboard. In that case am_Start and am_Stop do nothing.
			ap_Storyboard = this.FindResource("AnimateSpeedometer") as Storyboard;
			// Completed event
			if (ap_Storyboard != null)
				ap_Storyboard.Completed += ap_Storyboard_Completed;
		}

		public event EventHandler<EventArgs> ae_AnimatedSpeedometerCompleted;

		void ap_Storyboard_Completed(object sender, EventArgs e)
		{
			if (ae_AnimatedSpeedometerCompleted != null)
				ae_AnimatedSpeedometerCompleted(this, new EventArgs());
		}

		public void am_Start()
		{
			if (ap_Storyboard != null)
			{
				// ClearValue removes a Forever left by an earlier start, so the timeline falls
				// back to one pass. While Forever is set, Completed never fires, so
				// ae_AnimatedSpeedometerCompleted is not raised.
				if (ap_Repeat == true)
					ap_Storyboard.RepeatBehavior = RepeatBehavior.Forever;
				else
					ap_Storyboard.ClearValue(Timeline.RepeatBehaviorProperty);

				ap_Storyboard.Begin();
			}
		}

		public void am_Stop()
		{
			if (ap_Storyboard != null)
			{
				ap_Storyboard.Stop();
			}
		}
	}
}
