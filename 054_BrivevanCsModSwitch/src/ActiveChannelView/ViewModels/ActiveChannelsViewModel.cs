/*
 * A WPF view model that mirrors a StateMachine's channels into two ChannelModel slots, one for the
 * incoming call and one for the outgoing call, and exposes bindable flags and commands for
 * answering, dialling a callback and listening to a callback message. The constructor subscribes
 * to the state machine's ChannelsChanged, StateChanged and PropertyChanged events. The handlers
 * fill, update or clear the slots by matching ZyTag values, then recompute the status text and
 * button flags. StatusCheck ties the login state to the slots: going to logged in loads the active
 * channels, and going to logged out empties both slots. lastCallbackMessage holds the tag whose
 * message the user chose to hear, so the "hear message now" prompt is not shown again for that
 * tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Models;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using StateMachine;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.QueueOverview.Command;
using Timer = System.Timers.Timer;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.ViewModels
{
	/// <summary>
	/// Bindable state for the active-channel view; every handler runs on the state machine's events
	/// and writes into the two slots below.
	/// </summary>
	public class ActiveChannelsViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Changed only through StatusCheck, which uses the transitions of this value to trigger
		/// InitChannels or ClearChannels.
		/// </summary>
		private bool loggedIn = false;
		/// <summary>
		/// Holds the offered or incoming call; outgoing callback legs whose callback tag matches
		/// this call are also shown here rather than in OutgoingChannel.
		/// </summary>
		public ChannelModel IncommingChannel { get; set; }
		/// <summary>
		/// Holds an outgoing call that is not the callback leg of the incoming call.
		/// </summary>
		public ChannelModel OutgoingChannel { get; set; }

		public bool LoggedIn
		{
			get { return loggedIn; }
			set
			{
				if (loggedIn != value)
				{
					loggedIn = value;
					OnPropertyChanged("LoggedIn");
				}
			}
		}

		private bool connected;
		public bool Connected
		{
			get { return connected; }
			set
			{
				if (connected != value)
				{
					connected = value;
					OnPropertyChanged("Connected");
				}
			}
		}

		/// <summary>
		/// An empty string means there is nothing to display; SetStatusText assigns it when either
		/// slot holds a channel.
		/// </summary>
		private string status = "";
		public string Status
		{
			get { return status; }
			set
			{
				if (status != value)
				{
					status = value;
					OnPropertyChanged("Status");
				}
				// Recomputed on every assignment, even when Status is unchanged, so it always
				// follows the current value; for example, assigning "" gives false.
				HasStatus = !String.IsNullOrEmpty(value);
			}
		}

		private bool hasStatus = false;
		public bool HasStatus
		{
			get { return hasStatus; }
			set
			{
				if (hasStatus != value)
				{
					hasStatus = value;
					OnPropertyChanged("HasStatus");
				}
			}
		}

		/// <summary>
		/// Derived in OnStateMachinePropertyChanged as CanAnswer || CanDialCallback.
		/// </summary>
		private bool answerButtonEnabled;
		public bool AnswerButtonEnabled
		{
			get { return answerButtonEnabled; }
			set
			{
				if (answerButtonEnabled != value)
				{
					answerButtonEnabled = value;
					OnPropertyChanged("AnswerButtonEnabled");
				}
			}
		}

		private bool canAnswer = false;

		/// <summary>
		/// Copied from the state machine's CanAnswerCC; unlike the other flags, it raises
		/// PropertyChanged on every assignment, even when the value is unchanged.
		/// </summary>
		public bool CanAnswer
		{
			get { return canAnswer; }
			set
			{
				canAnswer = value;
				OnPropertyChanged("CanAnswer");
			}
		}

		private bool canDialCallback = false;
		public bool CanDialCallback
		{
			get { return canDialCallback; }
			set
			{
				if (canDialCallback != value)
				{
					canDialCallback = value;
					OnPropertyChanged("CanDialCallback");
				}
			}
		}

		private bool isSecretaty = false;
		public bool IsSecretary
		{
			get { return isSecretaty; }
			set
			{
				if (isSecretaty != value)
				{
					isSecretaty = value;
					OnPropertyChanged("IsSecretary");
				}
			}
		}

		/// <summary>
		/// Derived in OnStateMachinePropertyChanged as CanCallbackListen || CanCallbackListenEnd.
		/// </summary>
		private bool messageButtonEnabled;
		public bool MessageButtonEnabled
		{
			get { return messageButtonEnabled; }
			set
			{
				if (messageButtonEnabled != value)
				{
					messageButtonEnabled = value;
					OnPropertyChanged("MessageButtonEnabled");
				}
			}
		}

		private bool canCallbackListen = false;
		public bool CanCallbackListen
		{
			get { return canCallbackListen; }
			set
			{
				if (canCallbackListen != value)
				{
					canCallbackListen = value;
					OnPropertyChanged("CanCallbackListen");
				}
			}
		}

		private bool canCallbackListenEnd = false;
		public bool CanCallbackListenEnd
		{
			get { return canCallbackListenEnd; }
			set
			{
				if (canCallbackListenEnd != value)
				{
					canCallbackListenEnd = value;
					OnPropertyChanged("CanCallbackListenEnd");
				}
			}
		}

		/// <summary>
		/// Set only in OnStateChanged from the callback and call-state fields of the state.
		/// </summary>
		private bool canEditCallback = false;
		public bool CanEditCallback
		{
			get { return canEditCallback; }
			set
			{
				if (canEditCallback != value)
				{
					canEditCallback = value;
					OnPropertyChanged("CanEditCallback");
				}
			}
		}

		/// <summary>
		/// Each command is created on first access and cached, so bindings always receive the same
		/// instance.
		/// </summary>
		private ICommand answerCommand;

		public ICommand AnswerCommand
		{
			get
			{
				if (answerCommand == null)
				{
					answerCommand = new DelegateCommand(Answer, CanAnswerCheck);
				}

				return answerCommand;
			}
		}

		/// <summary>
		/// Answering has priority over dialling a callback. For a callback with a message whose tag
		/// the user has not yet chosen to hear, a Yes/Cancel/No prompt appears: Yes plays the
		/// message, and any other result, including Cancel, dials the callback.
		/// </summary>
		public void Answer(object obj)
		{
			if (statemachine != null)
			{
				if (CanAnswer)
				{
					statemachine.Answer();
				}
				else if (CanDialCallback)
				{
					// IncommingChannel is always assigned in the constructor, so only its contents
					// are checked here.
					if (IncommingChannel.HasMessage && !IncommingChannel.ZyTag.Equals(lastCallbackMessage))
					{
						var w = new WarningControl(language.DialogYes, language.DialogCancel, language.DialogNo);
						w.SetControl(WarningControl.MessageBoxType.AcceptCancelReject, language.CallBackMessage, language.MessageHearNow, false, true, true);
						var dr = w.ShowDialog();
						// ShowDialog returns a nullable bool; only an explicit true counts as Yes.
						if (dr.HasValue && dr.Value)
						{
							// The tag is recorded before listening, so a later Answer for the same
							// message dials straight away without prompting.
							lastCallbackMessage = IncommingChannel.ZyTag;
							statemachine.CallbackListen();
						}
						else
						{
							statemachine.DialCallback();
						}
					}
					else
					{
						statemachine.DialCallback();
					}
				}
			}
		}

		/// <summary>
		/// Always executable; the real gating happens inside Answer through CanAnswer and
		/// CanDialCallback.
		/// </summary>
		public bool CanAnswerCheck(object obj)
		{
			return true;
		}

		private ICommand callbackListenCommand;

		public ICommand CallbackListenCommand
		{
			get
			{
				if (callbackListenCommand == null)
				{
					callbackListenCommand = new DelegateCommand(CallbackListen, CanCallbackListenCheck);
				}

				return callbackListenCommand;
			}
		}

		/// <summary>
		/// Acts as a toggle. It starts playback when CanCallbackListen is set, otherwise it ends
		/// playback when CanCallbackListenEnd is set, and it does nothing when neither is set.
		/// </summary>
		public void CallbackListen(object obj)
		{
			if (statemachine != null)
			{
				if (CanCallbackListen)
				{
					// The tag is recorded so the prompt in Answer and CustomCallbackClicked is
					// skipped for this message.
					lastCallbackMessage = IncommingChannel.ZyTag;
					statemachine.CallbackListen();
				}
				else if (CanCallbackListenEnd)
				{
					statemachine.CallbackListenEnd();
				}
			}
		}

		public bool CanCallbackListenCheck(object obj)
		{
			return true;
		}

		private ICommand customCallbackCommand;

		public ICommand CustomCallbackCommand
		{
			get
			{
				if (customCallbackCommand == null)
				{
					customCallbackCommand = new DelegateCommand(CustomCallback, CanCustomCallbackCheck);
				}

				return customCallbackCommand;
			}
		}

		/// <summary>
		/// Accepts the callback first if it has not been accepted yet, then opens a modal dialog
		/// for a custom number. The dial itself happens in CustomCallbackClicked, which is raised
		/// from inside that dialog.
		/// </summary>
		public void CustomCallback(object obj)
		{
			if (!statemachine.HasAcceptedCallback)
			{
				statemachine.Answer();
			}
			var f = new DialCallbackControl();
			f.CallButtonClicked += CustomCallbackClicked;
			f.Localize(language.EnterCallCustomNumber, language.Number, language.Call, language.DialogCancel);
			// Cleared so the dialog always opens empty and the caret sits at the start of an empty
			// field.
			f.CallerNumber = "";
			f.SetCaretAtEnd();
			//Needed for thai text, because using dropshadowframe
			System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(f);
			// Blocks until the dialog closes; the entered number arrives through CallButtonClicked
			// while the dialog is open.
			f.ShowDialog();
		}

		public bool CanCustomCallbackCheck(object obj)
		{
			return true;
		}

		/// <summary>
		/// There are three outcomes when an unheard message exists. Yes plays the message and sets
		/// Handled to false. No dials the entered extension and sets Handled to true. Cancel does
		/// nothing and sets Handled to false. Unlike Answer, Cancel here does not dial.
		/// </summary>
		private void CustomCallbackClicked(object sender, string extension, RoutedEventArgs e)
		{
			if (IncommingChannel.HasMessage && !IncommingChannel.ZyTag.Equals(lastCallbackMessage))
			{
				var w = new WarningControl(language.DialogYes, language.DialogCancel, language.DialogNo);
				w.SetControl(WarningControl.MessageBoxType.AcceptCancelReject, language.CallBackMessage, language.MessageHearNow, false, true, true);
				var dr = w.ShowDialog();
				// Needed to tell No apart from Cancel, since both reach the else branch below with
				// a result other than true.
				var v = w.ResultWarningDialog;
				Log.LogOkLowLevel("ActiveChannelsViewModel", $"CustomCallbackClicked, dr = {dr}, dialogRes = {v}");
				if (dr.HasValue && dr.Value)
				{
					lastCallbackMessage = IncommingChannel.ZyTag;
					statemachine.CallbackListen();
					e.Handled = false;
				}
				else
				{
					if (v == WarningControl.ResultsWarningDialog.Reject)
					{
						statemachine.DialCallback(extension);
						e.Handled = true;
					}
					else
					{
						e.Handled = false;
					}
				}
			}
			else
			{
				statemachine.DialCallback(extension);
				e.Handled = true;
			}

		}
		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName would supply the name automatically, but every setter here passes its
		/// name explicitly.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		private StateMachine.StateMachine statemachine;
		private ICallerLookup lookup;
		private ContactCenter.HistoryForm history;
		private string statUrl;

		public RequiresAttention RequiresAttention { get; set; }

		/// <summary>
		/// Set when the state reports ringing out before the state machine can supply the outgoing
		/// channel; OnChannelsChanged then retries the lookup on the next channel event.
		/// </summary>
		private bool outgoingChannelPending = false;
		/// <summary>
		/// Reset to "" whenever the incoming slot is cleared, so a new call with a message prompts
		/// again.
		/// </summary>
		private string lastCallbackMessage = "";

		/// <summary>
		/// A single one-second timer is started here and shared by both slots. StatusCheck runs
		/// last because SetStatusText reads language and both slots.
		/// </summary>
		public ActiveChannelsViewModel(StateMachine.StateMachine statemachine, ICallerLookup lookup, IActiveChannelLanguage language, ContactCenter.HistoryForm history, string statUrl)
		{
			var timer = new System.Timers.Timer
			{
				Interval = 1000
			};
			timer.Start();
			IncommingChannel = new ChannelModel(statemachine, lookup, language, history, statUrl, timer);
			OutgoingChannel = new ChannelModel(statemachine, lookup, language, history, statUrl, timer);
			this.statemachine = statemachine;
			this.lookup = lookup;
			this.history = history;
			this.statUrl = statUrl;
			this.statemachine.ChannelsChanged += OnChannelsChanged;
			this.statemachine.StateChanged += OnStateChanged;
			this.statemachine.PropertyChanged += OnStateMachinePropertyChanged;
			this.language = language;
			StatusCheck();
		}

		private IActiveChannelLanguage language;
		/// <summary>
		/// Refreshes the status first, then assigns a ringing-out call to a slot, updates
		/// CanEditCallback and finally switches the incoming slot to a newly offered channel.
		/// </summary>
		private void OnStateChanged(object sender, StateChangedEventArgs e)
		{
			Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnStateChanged. AgentState = {e.State.AgentState}");

			StatusCheck();

			var state = e.State;
			if (state != null)
			{
				// Only an empty outgoing slot is filled here, so a call already shown there is not
				// replaced.
				if (state.CallRingingOut)
				{
					if (OutgoingChannel.IsEmpty)
					{
						if (statemachine.HasOutgoingChannel(out var outgoing))
						{
							// A callback leg that belongs to the incoming call, matched by its
							// callback tag or its own tag, updates the incoming slot so the call
							// appears in one place only.
							if (outgoing.IsCallbackCall && (IncommingChannel.IsMatch(outgoing.CallbackZytag) || IncommingChannel.IsMatch(outgoing.ZyTag)))
							{
								if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnStateChanged. Update Incoming at {666}, zytag: {outgoing?.ZyTag}");
								System.Console.WriteLine($"ActiveChannel (incoming)  at {666}, zytag: {outgoing?.ZyTag}");
								// Carries the queue digits of the last accepted callback onto the
								// outgoing leg before it updates the incoming slot.
								if (statemachine.lastAcceptedCallbackChannel != null && statemachine.lastAcceptedCallbackChannel.HasQueueDigits)
								{
									outgoing.QueueDigits = statemachine.lastAcceptedCallbackChannel.QueueDigits;
								}
								IncommingChannel.UpdateChannel(outgoing);
							}
							else
							{
								if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnStateChanged. Set Outgoing at {999}, zytag: {outgoing?.ZyTag}");
								System.Console.WriteLine($"ActiveChannel (outgoing)  at {999}, zytag: {outgoing?.ZyTag}");
								OutgoingChannel.SetChannel(outgoing);
							}
							RequiresAttention?.Invoke(!IncommingChannel.IsEmpty || !OutgoingChannel.IsEmpty);
							outgoingChannelPending = false;
						}
						else
						{
							// No outgoing channel exists yet, so the assignment is deferred to
							// OnChannelsChanged.
							outgoingChannelPending = true;
						}
					}
				}
				if (!String.IsNullOrEmpty(state.CallbackOffering) || !String.IsNullOrEmpty(state.HandlingCallback))
				{
					// Editing is allowed only when no message is playing, no call is talking or
					// ringing out, and the call is not on hold. For example, with CallbackOffering
					// set and all those flags false, the result is true; with CallTalking true, it
					// is false.
					if (!(!state.CallbackMessagePlaying && !state.CallTalking && !state.CallRingingOut) || state.CallOnHold)
					{
						CanEditCallback = false;
					}
					else
					{
						CanEditCallback = true;
					}
				}
				else
				{
					CanEditCallback = false;
				}

			    var offeringZyTag = state.ChannelOfferingZyTag;
				// A channel offered with a tag different from the current incoming call replaces
				// it; the same tag is skipped so the slot is not reset.
				if (!String.IsNullOrEmpty(offeringZyTag) && !offeringZyTag.Equals(IncommingChannel.ZyTag))
				{
					if (statemachine.GetChannel(offeringZyTag, out var channel))
					{
						if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnStateChanged. Set Incoming at {888}, zytag: {channel?.ZyTag}");
						System.Console.WriteLine($"ActiveChannel (incoming)  at OnStateChanged, zytag: {channel?.ZyTag}");
						IncommingChannel.SetChannel(channel);
					}
				}
			}
		}

		/// <summary>
		/// Replays the current active channels as a New event, so login uses the same slot-filling
		/// logic as live events; no event is raised when there are no channels.
		/// </summary>
		private void InitChannels()
		{
			var channels = statemachine.GetActiveChannels();
			if (channels != null && channels.Any())
			{
				OnChannelsChanged(this, new ChannelsChangedEventArgs(ChannelEventType.New, channels));
			}
		}

		private void ClearChannels()
		{
			IncommingChannel.Remove();
			OutgoingChannel.Remove();
		}

		/// <summary>
		/// Order matters: Connected and LoggedIn must be current, and the slots filled or cleared,
		/// before SetStatusText reads them.
		/// </summary>
		private void StatusCheck()
		{
			if (Connected != statemachine.Connected)
			{
				Connected = statemachine.Connected;
			}

			if (statemachine.IsLoggedIn)
			{
				if (!LoggedIn)
				{
					LoggedIn = true;
					InitChannels();
				}
			}
			else
			{
				if (LoggedIn)
				{
					LoggedIn = false;
					ClearChannels();
				}
			}

			SetStatusText();
		}

		/// <summary>
		/// Priority is Disconnected, then NotLoggedIn, then NoChannels, then empty. For example,
		/// when connected and logged in with a call in the incoming slot, the result is "" and
		/// HasStatus becomes false.
		/// </summary>
		private void SetStatusText()
		{
			if (!Connected)
			{
				Status = language.Disconnected;
			}
			else if (!LoggedIn)
			{
				Status = language.NotLoggedIn;
			}
			else
			{
				if (IncommingChannel.IsEmpty && OutgoingChannel.IsEmpty)
				{
					Status = language.NoChannels;
				}
				else
				{
					Status = "";
				}
			}
		}

		/// <summary>
		/// Each property name is checked on its own, while the two derived button flags are
		/// recomputed on every notification whatever its name.
		/// </summary>
		private void OnStateMachinePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("Connected"))
			{
				StatusCheck();
			}
			if (e.PropertyName.Equals("CanAnswerCC"))
			{
				CanAnswer = statemachine.CanAnswerCC;
			}
			if (e.PropertyName.Equals("CanDialCallback"))
			{
				CanDialCallback = statemachine.CanDialCallback;
			}
			// For example, CanAnswer false and CanDialCallback true gives an enabled answer button
			// for dialling the callback.
			AnswerButtonEnabled = CanAnswer || CanDialCallback;
			if (e.PropertyName.Equals("CanCallbackListen"))
			{
				CanCallbackListen = statemachine.CanCallbackListen;
			}
			if (e.PropertyName.Equals("CanCallbackListenEnd"))
			{
				CanCallbackListenEnd = statemachine.CanCallbackListenEnd;
			}
			MessageButtonEnabled = CanCallbackListen || CanCallbackListenEnd;
		}

		/// <summary>
		/// New and Updated events settle the incoming slot first and then the outgoing slot, so the
		/// outgoing checks can match against a freshly set incoming call. RemovedFromActive clears
		/// matching slots. RequiresAttention is raised at the end for every event type.
		/// </summary>
		private void OnChannelsChanged(object sender, ChannelsChangedEventArgs e)
		{
			Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. EventType = {e.EventType}");
			switch (e.EventType)
			{
				case ChannelEventType.New:
				case ChannelEventType.Updated:
					if (IncommingChannel.IsEmpty)
					{
						// The offered channel goes to the incoming slot, unless it is already
						// shown as outgoing, in which case the outgoing slot is updated instead.
						if (statemachine.HasOfferingChannel(out var offering))
						{
							if (!OutgoingChannel.IsMatch(offering.ZyTag))
							{
								if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Set Incomming at {1}, zytag: {offering?.ZyTag}");
								System.Console.WriteLine($"ActiveChannel (incoming)  at {1}, zytag: {offering?.ZyTag}");
								IncommingChannel.SetChannel(offering);
							}
							else
							{
								if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Outgoing  at {2}, zytag: {offering?.ZyTag}");
								System.Console.WriteLine($"ActiveChannel (outgoing) at {2}, zytag: {offering?.ZyTag}");
								OutgoingChannel.UpdateChannel(offering);
							}
							
						}
						else
						{
							if (statemachine.HasActiveChannel)
							{
								var active = statemachine.GetActiveChannels();
								if (active.Any())
								{
									// Picks the earliest CallTime; ties put non-voice before
									// voice, since false sorts before true. Only incoming channels
									// or outgoing callback calls qualify. For example, two
									// incoming channels with equal times, one voice and one not,
									// yield the non-voice one.
									var ch = active.OrderBy(x => x.CallTime).ThenBy(x => x.IsVoice).FirstOrDefault(x => !x.IsOutgoing || (x.IsOutgoing && x.IsCallbackCall));
									if (ch != null)
									{
										if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Set Incomming at {3}, zytag: {ch?.ZyTag}");
										System.Console.WriteLine($"ActiveChannel (incoming) at {3}, zytag: {ch?.ZyTag}");
										IncommingChannel.SetChannel(ch);
									}
								}
							}
						}
					}
					else
					{
						// With an incoming call shown, only events for its tag matter. The slot is
						// updated while this agent still owns the channel, and cleared otherwise.
						foreach (var channel in e.Channels)
						{
							if (IncommingChannel.IsMatch(channel.ZyTag))
							{
								if (channel.IsOwner)
								{
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Incoming at {4}, zytag: {channel?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (incoming) at {4}, zytag: {channel?.ZyTag}");
									// Callback calls take the queue digits of the last accepted
									// callback before the slot is updated.
									if (channel.IsCallbackCall && statemachine.lastAcceptedCallbackChannel != null && statemachine.lastAcceptedCallbackChannel.HasQueueDigits)
									{
										channel.QueueDigits = statemachine.lastAcceptedCallbackChannel.QueueDigits;
									}
									IncommingChannel.UpdateChannel(channel);
								}
								else
								{
									lastCallbackMessage = "";
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Incoming at {4}, zytag: {channel?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (incoming) at {5}, removed");
									
									IncommingChannel.Remove();
								}
							}
						}
					}
					if (OutgoingChannel.IsEmpty)
					{
						// Retries the ringing-out assignment that OnStateChanged could not
						// complete.
						if (outgoingChannelPending)
						{
							if (statemachine.HasOutgoingChannel(out var outgoing))
							{
								// Here only the callback tag is matched against the incoming call,
								// whereas OnStateChanged also matches the channel's own tag.
								if (outgoing.IsCallbackCall && IncommingChannel.IsMatch(outgoing.CallbackZytag))
								{
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Incoming at {6}, zytag: {outgoing?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (incoming) at {6}, zytag: {outgoing?.ZyTag}");
									if (statemachine.lastAcceptedCallbackChannel != null && statemachine.lastAcceptedCallbackChannel.HasQueueDigits)
									{
										outgoing.QueueDigits = statemachine.lastAcceptedCallbackChannel.QueueDigits;
									}
									IncommingChannel.UpdateChannel(outgoing);
								}
								else
								{
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Set Outgoing at {7}, zytag: {outgoing?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (outgoing) at {7}, zytag: {outgoing?.ZyTag}");
									OutgoingChannel.SetChannel(outgoing);
								}
								outgoingChannelPending = false;
							}
							else
							{
								outgoingChannelPending = true;
							}
						}
						else
						{
							// Without a pending assignment, looks for an outgoing channel among
							// the event's channels; the first usable one ends the loop.
							foreach (var channel in e.Channels)
							{
								if (statemachine.GetChannel(channel.ZyTag, out var outgoing))
								{
									// CC to CC transfer dont have CallbackZyTag in channel
									if (outgoing.IsOutgoing)
									{
										if (outgoing.IsCallbackCall)
										{
											// A callback leg that does not match the incoming call
											// is skipped, and the loop continues with the next
											// channel.
											if (IncommingChannel.IsMatch(outgoing.CallbackZytag))
											{
												if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Incoming  at {77}, zytag: {outgoing?.ZyTag}");
												System.Console.WriteLine($"ActiveChannel (incoming) at {77}, zytag: {outgoing?.ZyTag}");
												IncommingChannel.UpdateChannel(outgoing);
												break;
											}
										}
										else
										{
											if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Set Outgoing at {88}, zytag: {outgoing?.ZyTag}");
											System.Console.WriteLine($"ActiveChannel (outgoing) at {88}, zytag: {outgoing?.ZyTag}");
											// A non-callback outgoing channel that is also shown
											// as incoming moves over: the incoming slot is hidden
											// and cleared before the outgoing slot is set.
											if (IncommingChannel.IsMatch(outgoing?.ZyTag))
											{
											    if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Incoming at {88}, zytag: {outgoing?.ZyTag}");
												IncommingChannel.Show = false;
												IncommingChannel.Remove();
											}
											OutgoingChannel.SetChannel(outgoing);
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// With an outgoing call shown, it is updated while owned and cleared once
						// this agent no longer owns it.
						foreach (var channel in e.Channels)
						{
							if (OutgoingChannel.IsMatch(channel.ZyTag))
							{
								if (channel.IsOwner)
								{
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Outgoing at {8}, zytag: {channel?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (outgoing) at {8}, zytag: {channel?.ZyTag}");
									OutgoingChannel.UpdateChannel(channel);
								}
								else
								{
									if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Outgoing at {8}, zytag: {channel?.ZyTag}");
									System.Console.WriteLine($"ActiveChannel (outgoing) at {9}, removed");
									OutgoingChannel.Remove();
								}
							}
						}
					}
					break;
				case ChannelEventType.RemovedFromActive:
					// Each removed channel is checked against both slots independently, so one
					// event can clear both.
					foreach (var channel in e.Channels)
					{
						if (!IncommingChannel.IsEmpty)
						{
							if (IncommingChannel.IsMatch(channel.ZyTag))
							{
								// A parked or redirected callback is not simply cleared; the slot
								// switches to the state machine's accepted callback channel if one
								// exists, and is cleared otherwise.
								if (IncommingChannel.IsCallbackCall && (IncommingChannel.ChannelState == Agent.ChannelState.Parked || IncommingChannel.ChannelState == Agent.ChannelState.Redirect))
								{
									var cb = statemachine.AcceptedCallbackChannel;
									if (cb != null)
									{
										if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Update Incoming (callback) at {10}, zytag: {cb?.ZyTag}");
										IncommingChannel.UpdateChannel(cb);
									}
									else
									{
										lastCallbackMessage = "";
										if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Incoming (callback) at {10}, zytag: {channel.ZyTag}");
										IncommingChannel.Remove();
									}
								}
								else
								{
									System.Console.WriteLine($"ActiveChannel (incoming) at {10}, zytag: {channel?.ZyTag}");
                                    if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Incoming at {101}, zytag: {channel?.ZyTag}");
									lastCallbackMessage = "";
									IncommingChannel.Remove();
								}
							}
                            else
                            {
                                if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. NO chanels Removed at {102}, IncommingChannel.ZyTag = {IncommingChannel.ZyTag}, channel.zytag: {channel?.ZyTag}");
                            }
						}
						if (!OutgoingChannel.IsEmpty)
						{
							if (OutgoingChannel.IsMatch(channel.ZyTag))
							{
								System.Console.WriteLine($"ActiveChannel (outgoing) at {11}, zytag: {channel?.ZyTag}");
                                if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. Remove Outgoing at {11}, zytag: {channel?.ZyTag}");
								OutgoingChannel.Remove();
							}
						}
                        else
                        {
                            if (Log.EnableExtendedLog) Log.LogOkLowLevel("ActiveChannelsViewModel", $"OnChannelsChanged. NO chanels Removed at {111}, OutgoingChannel.ZyTag = {OutgoingChannel.ZyTag}, channel.zytag: {channel?.ZyTag}");
                        }
					}
					break;
			}
			// True while either slot holds a channel, and false once both are empty.
			RequiresAttention?.Invoke(!IncommingChannel.IsEmpty || !OutgoingChannel.IsEmpty);
		}
	}
}
