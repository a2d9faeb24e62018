using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Brivevan.Cs.Mod.Switch.Supervisor.ViewModels;

namespace Brivevan.Cs.Mod.Switch.Supervisor.Views
{
	/// <summary>
	/// Represents the ongoing monitoring view.
	/// </summary>
	public partial class OngoingMonitoringView : UserControl
	{
		private void OnLeaveClicked(object sender, RoutedEventArgs e)
		{
			// Raised without a null check failing when nobody has subscribed.
			LeaveClicked?.Invoke(this, EventArgs.Empty);
		}

		private void OnSpyModeChanged(object sender, RoutedEventArgs e)
		{
			if(sender is ToggleButton button)
			{
				// The button's Content text, such as "Listen", "Whisper" or "Barge", is passed as
				// the spy mode, so renaming a label in the XAML changes the value sent.
				string spyMode = button.Content.ToString();
				// Clicks are ignored when no OngoingMonitoringViewModel is the DataContext.
				if(DataContext is OngoingMonitoringViewModel viewModel)
				{
					viewModel.ChangeSpyMode(spyMode);
				}
			}
		}

		/// <summary>
		/// Occurs when leave is clicked.
		/// </summary>
		public event EventHandler LeaveClicked;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="OngoingMonitoringView" /> class.
		/// </summary>
		public OngoingMonitoringView()
		{
			InitializeComponent();
		}
	}
}
