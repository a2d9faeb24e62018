/*
 * Code-behind for a queue view, plus the value converters its bindings use. The view attaches to
 * the first QueueModel set as its DataContext. It starts or stops a warning storyboard as the
 * model's StartAnimation changes, and writes the expanded panel's visibility back into the model's
 * Expanded flag. Separate handlers toggle a local expanded flag onto a toggle button and cap the
 * queue name width from the agent bar's width. The converters turn queue type and agent flags into
 * icon images, and agent subscription and state values into strings from a language object,
 * falling back to null or "???".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Brivevan.Cs.Mod.Switch.QueueOverview.Models;
using IO = System.IO;
using WpfPoint = System.Windows.Point;
using WpfImage = System.Windows.Controls.Image;
using WpfMessageBox = System.Windows.MessageBox;
using WpfMessageBoxButton = System.Windows.MessageBoxButton;
using WpfMessageBoxImage = System.Windows.MessageBoxImage;
using WpfMessageBoxResult = System.Windows.MessageBoxResult;
using WpfRectangle = System.Windows.Shapes.Rectangle;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Data;
using System.Globalization;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.Views
{
	/// <summary>
	/// Interaction logic for QueueView.xaml
	/// </summary>
	public partial class QueueView : UserControl
	{
		#region Private Member Variables
		/// <summary>
		/// Reassigned from DataContext on every visibility change, so it always reflects the
		/// current context at that moment.
		/// </summary>
		private QueueModel queueModel;
		/// <summary>
		/// True while the warning storyboard is running, so Begin and Stop are called only when the
		/// state actually changes.
		/// </summary>
		private Boolean animation = false;
		/// <summary>
		/// Local toggle state, copied to the toggle button and reset to false when the expanded
		/// view collapses.
		/// </summary>
		private Boolean expanded = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public QueueView()
		{
			InitializeComponent();
			this.agentBar.SizeChanged += OnSizeChanged;
			this.DataContextChanged += OnDataContextSet;
		}
		#endregion

		#region GUI: Event handling
		/// <summary>
		/// Data context set and set up
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDataContextSet(object sender, DependencyPropertyChangedEventArgs e)
		{			
			// Contexts that are not a QueueModel, including null, are ignored, and the handler
			// stays attached to wait for one.
			if (e.NewValue is QueueModel queueModel)
			{
				// subscribe to property change notification and unsubscribe from data context set
				queueModel.PropertyChanged += OnQueuePropertyChanged;
				// Detaching here means the PropertyChanged subscription is made only once, for the
				// first QueueModel.
				this.DataContextChanged -= OnDataContextSet;
				// Raises a synthetic StartAnimation change so a model that already wants the
				// animation starts it at once, without waiting for a real change.
				this.OnQueuePropertyChanged(this, new PropertyChangedEventArgs("StartAnimation"));
			}	
		}

		/// <summary>
		/// Called when queue model property is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnQueuePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "StartAnimation")
			{
				// animation on
				try
				{
					// The storyboard is touched inside Dispatcher.Invoke so it runs on the UI
					// thread whichever thread raised the event. The model is read from DataContext
					// rather than from sender, because the synthetic call passes the view as
					// sender.
					this.Dispatcher.Invoke(new Action(() =>
					{
						if (this.DataContext is QueueModel queueModel)
						{
							if (queueModel.StartAnimation)
							{
								if (!this.animation)
								{
									this.animation = true;
									// The true argument makes the storyboard controllable; the
									// later Stop(this) call depends on that.
									Storyboard storyboard = (Storyboard)Resources["WarningFadeStoryboard"];
									storyboard.Begin(this, true);
								}
							}
							else
							{
								// animation off
								if (this.animation)
								{
									this.animation = false;
									Storyboard storyboard = (Storyboard)Resources["WarningFadeStoryboard"];
									storyboard.Stop(this);

								}
							}
						}
					}));
				}
				catch(Exception oException)
				{
					// Any failure, such as a missing resource or a failed dispatch, is logged and
					// swallowed, so a change notification never throws.
					Log.LogExceptionLowLevel("QueueView", "Unable to start warning animation", oException);
				}	
			}
		}

		/// <summary>
		/// Update textblock width when ordering horizontal content changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
		{
			var stackPanelWidth = this.agentBar.ActualWidth;
			// The name may be 10 units wider than the bar; for example, a 200-wide agent bar gives
			// a MaxWidth of 210.
			this.QueueNameTextBlock.MaxWidth = (stackPanelWidth + 10.0);
		}

		private void OnExpandClicked(object sender, RoutedEventArgs e)
		{
			// Flips the local flag and pushes it to the button; for example, false becomes true
			// and IsChecked is set to true.
			this.expanded = !expanded;
			this.QueueAgentListToggleButton.IsChecked = expanded;
		}
		#endregion
		/// <summary>
		/// Only Collapsed counts as closed; Hidden or Visible both set Expanded to true on the
		/// model.
		/// </summary>
		private void ExpandedViewVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				this.queueModel = this.DataContext as QueueModel;
				if (this.QueueAgentExpandedView.Visibility == Visibility.Collapsed)
				{
					expanded = false;
					if(this.queueModel != null)
					{
						this.queueModel.Expanded = false;
					}
				}
				else
				{
					if(this.queueModel != null)
					{
						this.queueModel.Expanded = true;
					}
				}
			}
			catch(Exception oException)
			{
				Log.LogExceptionLowLevel("QueueView", "Unable to expand queue view", oException);
			}
		}
	}

	#region "Queue Converter"

	/// <summary>
	/// Queue type converted to icon
	/// </summary>
	public class QueueTypeIconConverter : IValueConverter
	{
		/// <summary>
		/// A null value, or a queue type not listed, leaves the path empty, so no image is
		/// returned.
		/// </summary>
		public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			string oimagePath = string.Empty;

			if (value != null)
			{
				// A value of another type makes this unboxing throw, since this converter has no
				// try/catch.
				Agent.QueueType oType = (Agent.QueueType)value;
				switch (oType)
				{
					case Agent.QueueType.Phone:
						// Because the first part already ends in '/', Combine yields
						// "../Resources/queue-call.png" with no extra separator.
						oimagePath = IO.Path.Combine("../Resources/", "queue-call.png");
						break;
					case Agent.QueueType.Chat:
						oimagePath = IO.Path.Combine("../Resources/", "queue-chat.png");
						break;
					case Agent.QueueType.Email:
						oimagePath = IO.Path.Combine("../Resources/", "queue-email.png");
						break;
				}
			}

			if (string.IsNullOrEmpty(oimagePath))
				return null;
			else
			{
				// RelativeOrAbsolute lets the relative "../" path form a Uri instead of failing as
				// a non-absolute one.
				var imageUri = new Uri(oimagePath, UriKind.RelativeOrAbsolute);
				return new BitmapImage(imageUri);
			}
		}
		/// <summary>
		/// The converters are one-way; any binding that writes back gets NotSupportedException.
		/// </summary>
		public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
	#endregion

	#region "Agent Converter"

	/// <summary>
	/// Agent icons for displaying in a multi value converter
	/// </summary>
	public class QueueAgentIconConverter : IMultiValueConverter
	{
		public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
		{
			string oimagePath = string.Empty;

			// Expects exactly [isSubscribing, isLoggedIn]; any other count returns null.
			if(values != null && values.Length == 2)
			{
				Boolean isSubscribing = (Boolean)values[0];
				Boolean isLoggedIn = (Boolean)values[1];

				// Subscribing takes priority: (true, false) still gives the subscribing icon, and
				// only (false, false) gives the cannot-subscribe icon.
				if (isSubscribing)
				{
					oimagePath = IO.Path.Combine("../Resources/", "subscription-subscribing.png");
				}
				else if (isLoggedIn)
				{
					oimagePath = IO.Path.Combine("../Resources/", "subscription-not-subscribing.png");
				}
				else
				{
					oimagePath = IO.Path.Combine("../Resources/", "subscription-can-not-subscribe.png");
				}
			}
			
			if (string.IsNullOrEmpty(oimagePath))
				return null;
			else
			{
				var imageUri = new Uri(oimagePath, UriKind.RelativeOrAbsolute);
				return new BitmapImage(imageUri);
			}
		}
		public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Agent subscription type converter for a multi value converter
	/// </summary>
	public class QueueAgentSubscriptionTypeConverter : IMultiValueConverter
	{
		public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
		{
			try
			{
				if (values != null)
				{
					if (values.Length == 2)
					{
						// Expects [SubscriptionType, language]; a failed cast or a null language
						// lands in the catch and yields "???".
						Agent.SubscriptionType oType = (Agent.SubscriptionType)values[0];
						IQueueOverviewLanguage language = (IQueueOverviewLanguage)values[1];
						switch (oType)
						{
							case Agent.SubscriptionType.Primary:
								return language.PrimaryRole;
							case Agent.SubscriptionType.Secondary:
								return language.SecondaryRole;
							case Agent.SubscriptionType.StandbyFlex:
							// Both standby kinds share one label.
							case Agent.SubscriptionType.StandbyStatic:
								return language.StandbyRole;
							case Agent.SubscriptionType.Invalid:
							default:
								return "???";
						}
					}
				}
				return "???";
			}
			catch
			{
				return "???";
			}
		}
		public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Agent state converter for a multi value converter
	/// </summary>
	public class QueueAgentStateConverter : IMultiValueConverter
	{
		public Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
		{
			try
			{
				if (values != null)
				{
					// Expected order: agent state, work state, reason, logged-in flag,
					// subscription type, language.
					if (values.Length == 6)
					{
						Agent.AgentState agentState = (Agent.AgentState)values[0];
						Agent.WorkState workState = (Agent.WorkState)values[1];
						String reason = (String)values[2];
						Boolean loggedIn = (Boolean)values[3];
						Agent.SubscriptionType subscriptionType = (Agent.SubscriptionType)values[4];
						IQueueOverviewLanguage language = (IQueueOverviewLanguage)values[5];
						// Work state is decided first; agent state matters only when Active. For
						// example, Inactive with reason "Break" gives language.Inactive + "
						// (Break)".
						switch (workState)
						{
							case Agent.WorkState.Active:
								switch (agentState)
								{
									case Agent.AgentState.Idle:
										return language.Idle;
									case Agent.AgentState.Busy:
									case Agent.AgentState.Redirected:
										return language.Busy;
									case Agent.AgentState.Wrapup:
										return language.Wrapup;
									default:
										return language.Unavailable;
								}
							case Agent.WorkState.Inactive:
							// A not-logged-in agent gets the same text as an inactive one.
							case Agent.WorkState.NotLoggedIn:
								if (string.IsNullOrEmpty(reason) == false)
								{
									return language.Inactive + " (" + reason + ")";
								}
								else
								{
									return language.Inactive;
								}
							case Agent.WorkState.Standby:
								if (string.IsNullOrEmpty(reason) == false)
								{
									return language.Standby + " (" + reason + ")";
								}
								else
								{
									return language.Standby;
								}
							case Agent.WorkState.Unknown:
							default:
								return language.Unavailable;
						}

					}
				}
				// Reached for a null array or a count other than six.
				return "???";
			}
			catch
			{
				// Covers failed casts and a null language, which show as "???" instead of breaking
				// the binding.
				return "???";
			}
		}
		public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	#endregion
}
