/*
 * Tracks a switch user's presence in five separate states (user, work, chat, mail and social) and
 * reports each change through events. SwitchUserStateProvider stores the states and one shared
 * change reason; every change goes through a SetState overload, which updates the reason and then
 * calls the private property setter that raises the events. SwitchUserConnectionStateSetter
 * extends it with reactions to the connection manager. Login failure and logout set the work state
 * to LoggedOff. A server unavailability event marks the user Unavailable and, in contact center
 * mode, asks the agent on a separate dialog thread whether to become active again. Any user or
 * work state change raises UserConnectionStateChanged, which the setter uses to close an open
 * dialog.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Data;

using StateMachine;

namespace Brivevan.Cs.Mod.Switch
{
	public class SwitchUserConnectionStateSetter: SwitchUserStateProvider
	{

		private const string logId = "SwitchUserConnectionStateSetter";

		private IConnectionManager connectionmanager;

		/// <summary>
		/// Returns this subclass's log id, so the base class setters name
		/// SwitchUserConnectionStateSetter in their log lines.
		/// </summary>
		public override string DisplayName
		{
			get { return logId; }
		}

		/// <summary>
		/// Subscribes to three connection manager events and to its own UserConnectionStateChanged,
		/// so each user or work state change made through this object also tries to close the
		/// unavailable dialog.
		/// </summary>
		public SwitchUserConnectionStateSetter(IConnectionManager connectionmanager)
		{
			this.connectionmanager = connectionmanager;
			this.connectionmanager.SwitchUserSetUnavailableFromServer += new EventHandler(connectionmanager_SwitchUserSetUnavailableFromServer);
			this.connectionmanager.LoggedOut += new EventHandler<CloseActionEventArgs>(connectionmanager_LoggedOut);
			this.connectionmanager.LoginFailed += new EventHandler(connectionmanager_LoginFailed);
			this.UserConnectionStateChanged += new EventHandler(SwitchUserConnectionStateSetter_UserConnectionStateChanged);
		}

		/// <summary>
		/// The dialog shown by ShowUnavailable. It is written on the dialog thread and read from
		/// the event threads.
		/// </summary>
		MdiMessageBox unavailableMessageBox;

		/// <summary>
		/// The thread running ShowUnavailable; it stays null until the first server unavailability
		/// event.
		/// </summary>
		Thread showDialogThread = null;

		void SwitchUserConnectionStateSetter_UserConnectionStateChanged(object sender, EventArgs e)
		{
			CloseDialog();
		}

		/// <summary>
		/// Aborts the dialog thread if it is still running; any exception raised while aborting is
		/// only logged.
		/// </summary>
		private void AbortThread()
		{
			try
			{
				if (showDialogThread != null && showDialogThread.IsAlive)
				{
					Log.LogOkLowLevel(logId, string.Format("Aborting thread for unavailable box (SwitchUserConnectionStateSetter_UserConnectionStateChanged)"));
					showDialogThread.Abort();
				}
				else
				{
					if (Log.EnableExtendedLog)
					{
						Log.LogOkLowLevel(logId, string.Format("SwitchUserConnectionStateSetter_UserConnectionStateChanged. T0hread for unavailable box already aborted"));
					}
				}
			}
			catch (Exception)
			{
				Log.LogOkLowLevel(logId, "Aborting thread: showDialogThread");
			}
		}

		/// <summary>
		/// When called off the dialog's UI thread, it re-posts itself through BeginInvoke and
		/// returns at once, so the box is closed on the thread that owns it. Errors are logged and
		/// swallowed.
		/// </summary>
		private void CloseDialog()
		{
			try
			{
				if (unavailableMessageBox != null && unavailableMessageBox.InvokeRequired)
				{
					unavailableMessageBox.BeginInvoke(new MethodInvoker(CloseDialog));
				}
				else
				{
					if (unavailableMessageBox != null)
					{
						Log.LogOkLowLevel(logId, string.Format("Closing unavailable box (SwitchUserConnectionStateSetter_UserConnectionStateChanged)"));
						unavailableMessageBox.Close();
					}
					else
					{
						if (Log.EnableExtendedLog)
						{
							Log.LogOkLowLevel(logId, string.Format("SwitchUserConnectionStateSetter_UserConnectionStateChanged. unavailable box already closed"));
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "Failed to close dialog box.", ex);
			}
		}

		/// <summary>
		/// Login failure and logout both end in LoggedOff with an empty reason, which replaces any
		/// stored reason because the two-argument overload forces it.
		/// </summary>
		private void connectionmanager_LoginFailed(object sender, EventArgs e)
		{
			SetState(SwitchUserWorkState.LoggedOff, "");
		}

		private void connectionmanager_LoggedOut(object sender, CloseActionEventArgs e)
		{
			SetState(SwitchUserWorkState.LoggedOff, "");
		}

		private void connectionmanager_SwitchUserSetUnavailableFromServer(object sender, EventArgs e)
		{

			// The state is set before any dialog work, so the Unavailable change is raised even
			// when no dialog is shown.
			SetState(SwitchUserState.Unavailable, UnavailableReason.NoAnswer);

			if (connectionmanager.StateMachine.IsContactCenter)
			{
				// At most one dialog thread runs at a time. A repeated server event before the box
				// is shown only sets the state again; an open box is closed by that state change,
				// so the old thread is awaited and the agent is asked again.
				if (showDialogThread != null && showDialogThread.IsAlive)
				{
					if (unavailableMessageBox == null || !unavailableMessageBox.Visible)
					{
						return;
					}
					showDialogThread.Join();
				}

				// ShowDialog blocks until the agent answers, so it runs on a new thread and this
				// event handler returns right away.
				showDialogThread = new Thread(ShowUnavailable);
				showDialogThread.Name = "ShowUnavailable";
				showDialogThread.Start();
			}

		}

		private void ShowUnavailable()
		{


			// When the connection is not meant to be online, the agent is not asked, and the user
			// is made inactive on another thread.
			if (!connectionmanager.StateMachine.ConnectionStatus.desiredOnline())
			{ 
				// dont show unavailable dialog at all, just set inactive
				Log.LogOkLowLevel(logId, "Not showing unavailable dialog (Connection disabled from Connection dialog)");
				var setinactive = new Thread(SetInactive);
				setinactive.Name = "SetStateFromConnectioStateSetter";
				setinactive.Start();
			}
			else
			{ 
			

				Log.LogOkLowLevel(logId, "Showing unavailable box");
				// A box that is already visible is left alone, so the agent sees only one prompt
				// at a time.
				if (unavailableMessageBox != null && unavailableMessageBox.Visible)
					return;

				var connectionConfig = connectionmanager.StateMachine.LanguageConfig;

				// Without a language configuration there is no prompt text, so no box is shown and
				// no state is set.
				if (connectionConfig != null)
				{
					string message = connectionConfig.SetActiveFromInactive;
					// The configured text holds the two characters backslash and n; they are
					// replaced with real line breaks.
					message = message.Replace(@"\n",
											  "\n");

					unavailableMessageBox = new MdiMessageBoxDialog(message,
																	connectionConfig.Warning,
																	MessageBoxButtons.YesNo,
																	null,
																	null,
																	null);

					// Blocks this thread until the agent answers or CloseDialog closes the box.
					var answer = unavailableMessageBox.ShowDialog();

					Log.LogOkLowLevel(logId, string.Format("Closing unavailable box, res = {0}", answer));
					// Yes makes the user active, No makes the user inactive, and any other result
					// sets no state. The state change runs on a new thread, so the handlers it
					// triggers, including CloseDialog, do not run on this dialog thread.
					if (answer == DialogResult.Yes)
					{
						// via thread
						var t = new Thread(SetActive);
						t.Name = "SetStateFromConnectioStateSetter";
						t.Start();
					}
					else if (answer == DialogResult.No)
					{
						// via thread
						var t = new Thread(SetInactive);
						t.Name = "SetStateFromConnectioStateSetter";
						t.Start();
					}
				}
			}
		}

		private void SetActive()
		{
			SetState(SwitchUserWorkState.Active, "");
		}

		/// <summary>
		/// Setting the work state to Inactive does not clear Unavailable; only Active and Standby
		/// do that in the WorkState setter. So when the manager's own user is still Unavailable,
		/// the user state is set to Idle here as a second step.
		/// </summary>
		private void SetInactive()
		{
			SetState(SwitchUserWorkState.Inactive, "");

			Log.LogOkLowLevel(logId, "SetInactive: SwitchUserWorkState set inactive");

			if (connectionmanager.OwnUser.State == SwitchUserState.Unavailable)
			{
				// made unavailable by user or server
				SetState(SwitchUserState.Idle, UnavailableReason.UserAction);

				Log.LogOkLowLevel(logId, "SetInactive: SwitchUserWorkState set idle");
			}
		}
	}

	public class SwitchUserStateProvider: ISwitchUserStateProvider
	{

		private const string logId = "SwitchUserStateProvider";

		public virtual string DisplayName
		{
			get { return logId; }
		}

		/// <summary>
		/// Starts Idle; the work state starts Inactive and the chat, mail and social states start
		/// Unknown.
		/// </summary>
		private SwitchUserState state = SwitchUserState.Idle;

		public virtual SwitchUserState State
		{
			get { return state; }
			// Setting the same value only logs a warning. The value is still stored and both
			// events still fire, so handlers must tolerate repeated notifications.
			private set
			{
				if (state == value)
				{
					Log.LogWarningMiddleLevel(logId, string.Format("SwitchUserState. state set to same value (= {0})", value));
				}
				state = value;
				switch (state)
				{
					case SwitchUserState.Unavailable:
						Log.LogWarningMiddleLevel(logId, string.Format("{1} UserState set ({0})", value, DisplayName));
						break;
				}
				if (StateChanged != null)
				{
					StateChanged.Invoke(this, EventArgs.Empty);
				}
				if (UserConnectionStateChanged != null)
				{
					UserConnectionStateChanged.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private SwitchUserWorkState workstate = SwitchUserWorkState.Inactive;

		public virtual SwitchUserWorkState WorkState
		{
			get { return workstate; }
			private set
			{
				if (workstate == value)
				{
					Log.LogWarningMiddleLevel(logId, string.Format("SwitchUserWorkState. workstate set to same value (= {0})", value));
				}
				workstate = value;
				Log.LogOkLowLevel(logId, string.Format("WorkState = {0}", workstate));
				switch (workstate)
				{
					case SwitchUserWorkState.Inactive:
						Log.LogOkTopLevel(logId, string.Format("{1} WorkState set ({0})", value, DisplayName));
						break;
					case SwitchUserWorkState.LoggedOff:
						Log.LogOkTopLevel(logId, string.Format("{1} WorkState set ({0})", value, DisplayName));
						break;
					case SwitchUserWorkState.InactiveQC:
						Log.LogOkTopLevel(logId, string.Format("{1} WorkState set ({0})", value, DisplayName));
						break;
					case SwitchUserWorkState.Active:
						// Entering Active clears Unavailable to Idle by writing the field
						// directly, which bypasses the State setter, so that change raises no
						// events of its own; the events below report both changes.
						switch (state)
						{
							case SwitchUserState.Unavailable:
								state = SwitchUserState.Idle;
								break;
						}
						break;
					// Standby clears Unavailable in the same way.
					case SwitchUserWorkState.Standby:
						switch (state)
						{
							case SwitchUserState.Unavailable:
								state = SwitchUserState.Idle;
								break;
						}
						break;
				}
				if (StateChanged != null)
				{
					StateChanged.Invoke(this, EventArgs.Empty);
				}
				if (UserConnectionStateChanged != null)
				{
					UserConnectionStateChanged.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private SwitchChatState chatstate = SwitchChatState.Unknown;

		public virtual SwitchChatState ChatState
		{
			get { return chatstate; }
			// Chat, mail and social changes raise only StateChanged, not
			// UserConnectionStateChanged, so they never close the unavailable dialog.
			private set
			{
				if (chatstate == value)
				{
					Log.LogWarningMiddleLevel(logId, string.Format("SwitchUserChatState. chatstate set to same value (= {0})", value));
				}
				chatstate = value;
				if (StateChanged != null)
				{
					StateChanged.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private SwitchMailState mailstate = SwitchMailState.Unknown;

		public virtual SwitchMailState MailState
		{
			get { return mailstate; }
			private set
			{
				if (mailstate == value)
				{
					Log.LogWarningMiddleLevel(logId, string.Format("SwitchUserMailState. mailstate set to same value (= {0})", value));
				}
				mailstate = value;
				if (StateChanged != null)
				{
					StateChanged.Invoke(this, EventArgs.Empty);
				}
			}
		}

		private SwitchSocialState socialstate = SwitchSocialState.Unknown;

		public virtual SwitchSocialState SocialState
		{
			get { return socialstate; }
			private set
			{
				if (socialstate == value)
				{
					Log.LogWarningMiddleLevel(logId, string.Format("SwitchUserSocialState. socialtate set to same value (= {0})", value));
				}
				socialstate = value;
				if (StateChanged != null)
				{
					StateChanged.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// One reason is shared by all five states; it holds whatever the last accepted SetState
		/// call gave, whichever state that call changed.
		/// </summary>
		private string statechangedreason = "";

		public string StateChangedReason
		{
			get { return statechangedreason; }
		}

		public event EventHandler StateChanged;

		public event EventHandler UserConnectionStateChanged;

		public SwitchUserStateProvider()
		{
		}

		public SwitchUserState GetState()
		{
			return this.State;
		}

		/// <summary>
		/// The two-argument overloads always overwrite the stored reason.
		/// </summary>
		public void SetState(SwitchUserState state, string reason)
		{
			SetState(state, reason, true);
		}

		/// <summary>
		/// The reason is replaced when none is stored or when the call forces it. With "Break"
		/// stored, a call with "Lunch" and false keeps "Break", while true stores "Lunch". The
		/// state itself is set in every case.
		/// </summary>
		public void SetState(SwitchUserState state, string reason, bool forceoverwritestate)
		{
			if (string.IsNullOrEmpty(statechangedreason) | forceoverwritestate)
			{
				statechangedreason = reason;
			}
			State = state;
		}

		public void SetState(SwitchUserWorkState state, string reason)
		{
			SetState(state, reason, true);
		}

		public void SetState(SwitchUserWorkState state, string reason, bool forceoverwritestate)
		{
			if (string.IsNullOrEmpty(statechangedreason) | forceoverwritestate)
			{
				statechangedreason = reason;
			}
			WorkState = state;
		}

		public void SetState(SwitchChatState state, string reason)
		{
			SetState(state, reason, true);
		}

		public void SetState(SwitchChatState state, string reason, bool forceoverwritestate)
		{
			if (string.IsNullOrEmpty(statechangedreason) | forceoverwritestate)
			{
				statechangedreason = reason;
			}
			ChatState = state;
		}

		/// <summary>
		/// Mail and social states have only the three-argument form, so each caller decides whether
		/// the reason is forced.
		/// </summary>
		public void SetState(SwitchMailState state, string reason, bool forceoverwritestate)
		{
			if (string.IsNullOrEmpty(statechangedreason) | forceoverwritestate)
			{
				statechangedreason = reason;
			}
			MailState = state;
		}

		public void SetState(SwitchSocialState state, string reason, bool forceoverwritestate)
		{
			if (string.IsNullOrEmpty(statechangedreason) | forceoverwritestate)
			{
				statechangedreason = reason;
			}
			SocialState = state;
		}
	}

}
