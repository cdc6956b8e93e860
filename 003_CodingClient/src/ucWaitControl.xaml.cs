/*
 * Drives the SpinStoryboard resource from the XAML: Spin starts it only when not already active
 * and Stop halts it only while active, so repeated calls have no further effect.
 */
using System.Windows.Controls;

namespace CodingClient
{
	public partial class ucWaitControl : UserControl 
	{
		public ucWaitControl()
		{
			InitializeComponent();
		}

		public void Spin()
		{
			var storyboard = (System.Windows.Media.Animation.Storyboard)FindName("SpinStoryboard");
			if (storyboard.GetCurrentState() != System.Windows.Media.Animation.ClockState.Active)
			{
				storyboard.Begin();
			}
		}

		public void Stop()
		{
			var storyboard = (System.Windows.Media.Animation.Storyboard)FindName("SpinStoryboard");
			if (storyboard.GetCurrentState() == System.Windows.Media.Animation.ClockState.Active)
			{
				storyboard.Stop();
			}
		}
	}
}
