/*
 * A self-closing notice window: the constructor clamps the display time and starts a timer, and
 * when the timer ticks or the window loses activation, its opacity fades from 1 to 0 over half a
 * second and the window closes once that fade completes.
 */
namespace UIMessager.Forms
{
	using System;
	using System.Windows;
	using System.Windows.Media.Animation;
	using System.Windows.Threading;

	public partial class InfoMessageForm : Window
	{
		private readonly int _MaxTime = 20;
		private readonly int _MinTime = 1;
		private DispatcherTimer dispatcherTimer = new DispatcherTimer();

		public InfoMessageForm(string text, Window windowOwner, int showTime)
		{
			Owner = windowOwner;
			InitializeComponent();
			// Clamps the display time into 1..20 seconds, so 0 becomes 1 and 45 becomes 20; the
			// interval is counted in whole seconds.
			if (showTime > _MaxTime) showTime = _MaxTime;
			if (showTime < _MinTime) showTime = _MinTime;
			infoText.Text = text;
			dispatcherTimer.Tick += dispatcherTimer_Tick;
			dispatcherTimer.Interval = new TimeSpan(0, 0, showTime);
			dispatcherTimer.Start();
		}

		private void dispatcherTimer_Tick(object sender, EventArgs e)
		{
			FadeAndCloseForm();
		}

		private void FadeAndCloseForm()
		{
			// Stopped first so the timer does not tick again once the fade has started.
			dispatcherTimer.Stop();
			Storyboard storyboard = new Storyboard();
			DoubleAnimation fadeOut = new DoubleAnimation(1d, 0d, new Duration(TimeSpan.FromSeconds(0.5)));
			fadeOut.Completed += OnFadeComplete;
			Storyboard.SetTargetName(fadeOut, Name);
			Storyboard.SetTargetProperty(fadeOut, new PropertyPath(OpacityProperty));
			storyboard.Children.Add(fadeOut);
			storyboard.Begin(this);
		}

		private void OnFadeComplete(object sender, EventArgs e)
		{
			Close();
		}

		private void InfoMessage_Deactivated(object sender, EventArgs e)
		{
			FadeAndCloseForm();
		}
	}
}
