using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch {
	/// <summary>
	/// Contract for the session with the switch server: connecting, login and logout, the user list
	/// and own user, work-state events and state providers. Every member is reached through
	/// StateMachine, so one implementation is shared per state machine.
	/// </summary>
	public interface IConnectionManager {
		#region Public Properties

		/// <summary>
		/// The interfance to the state machine, providing access to config, etc
		/// </summary>
		IStateMachine StateMachine {
			// Gives the connection manager access to config and the other managers;
			// implementations are expected to return the owning state machine, not a copy.
			get;
		}

		/// <summary>
		/// Determines if the client allows being requested for transfer
		/// </summary>
		bool RequestModeDisabled { get; set; }

		/// <summary>
		/// Determines if we are connected to the server
		/// </summary>
		bool ConnectedToServer { get; }

		/// <summary>
		/// Determines if we have a 2FA Connection - normally there shouldnt be a reason to check.
		/// </summary>
		bool HasInternalConnection { get; }

		/// <summary>
		/// Active call push option
		/// </summary>
		SwitchUserConnectionStateSetter SwitchUserConnectionStateSetter { get; }

		/// <summary>
		/// The connection state = not connected, connected, trying to connect etc.
		/// </summary>
		ConnectionState ConnectionState { get; }


		/// <summary>
		/// Get all Users in the datatable
		/// Its faster to use SwitchUsersCount and foreach than SwitchUsers.Length and for
		/// to loop the users.
		/// </summary>
		IEnumerable<SwitchUser> SwitchUsers { get; }


		/// <summary>
		/// Count of users in Data Registry
		/// </summary>
		int SwitchUsersCount { get; }


		/// <summary>
		/// Our user
		/// </summary>
		SwitchUser OwnUser { get; }

        /// <summary>
        /// Permit control of User's Device via WPF Commands being updated by client.
        /// </summary>
        OwnUserEventProxy OwnUserProxy { get; }

        /// <summary>
        /// Attach the Lync work address used by this client.
        /// For use in Click-To-Dial functions.
        /// </summary>
        string LyncSipUri { get; set; }

        /// <summary>
        /// Attach the XMPP work address used by this client.
        /// For use in Click-To-Dial functions.
        /// </summary>
        string XmppSipUri { get; set; }

        /// <summary>
        /// Delay in seconds, used to delay setting userstate to idle,
        /// after ending a phonecall or going into a conference etc.
        /// </summary>
        int IdleStateDelay { get; set; }

		#endregion
		#region Public Methods
		/// <summary>
		/// Check whether the supplied user is logged in.
		/// </summary>
		/// <param name="switchuser">The SwitchUser to check for</param>
		/// <returns>True or False</returns>
		bool IsLoggedIn(SwitchUser switchuser);

		/// <summary>
		/// Returns our own extension number.
		/// Will return null if called before connecting
		/// </summary>
		string UserExtension { get; }

		/// <summary>
		/// Returns the trunk number we are connected to.
		/// Will return null if called before connecting
		/// </summary>
		string UserSipTrunk { get; }

		/// <summary>
		/// Allows for connecting to the server once everything is initialized
		/// that is to say if all modules are started then when all modules is finished
		/// loading then you connect to the server using this method
		/// </summary>
		void Connect();


		/// <summary>
		/// Connect to the switch passing the state and mode to where the user should go to be in the queues
		/// and also be able to receive calls.
		/// </summary>
		/// <param name="state">The desired workstate, ex: Idle, Wrapup or Standby</param>
		/// <param name="mode">Answer mode : SipPhone or ZyDeskDevice</param>
		void Connect(SwitchUserWorkState state, SwitchUserMode mode);

		/// <summary>
		/// Returns true if login is multi
		/// </summary>
		bool IsMultiLogin { get; set; }

		/// <summary>
		/// Returns whether to continue login proceedure
		/// </summary>
		bool ContinueLogin { get; set; }

		/// <summary>
		/// Moves the user's calls to a follow-me destination. The parameterless overload leaves the
		/// destination to the implementation; the other takes the trunk and extension explicitly.
		/// </summary>
		void EnterFollowMe();
		void EnterFollowMe(string siptrunk, string extension);

		/// <summary>
		/// Indicate whether to permit follow-me on this client.
		/// for example, MCI will hide follow-me from the UI while ensuring the user is always connected to the VoIP network.
		/// </summary>
		bool CanFollowMe { get; }

        /// <summary>
        /// Used by Lync and XMPP mode since they cant use EnterFollowMe to update the destination.
        /// </summary>
        /// <param name="siptrunk"></param>
        /// <param name="extension"></param>
        void SetUserDestination(string siptrunk, string extension);

		/// <summary>
		/// Changes the users mode
		/// </summary>
		/// <param name="mode">
		/// The mode to change to
		/// Invalid modes will throw an InvalidArgumentException
		/// </param>
		void SetUserMode(SwitchUserMode mode);

		/// <summary>
		/// Changes the users mode, by this overload, it is possible to disallow the server
		/// to transfer the user to the other mode. Useful in softphone scenarios when the
		/// user isnt able to answer when sent to a thirdparty endpoint
		/// </summary>
		void SetUserMode(SwitchUserMode mode, bool allowtransfer);


		/// <summary>
		/// Closes the connection - calls Close(true) in the background
		/// </summary>
		/// <returns></returns>
		bool Close();

        /// <summary>
        /// Closes the connection.
        /// </summary>
        /// <param name="force">true to bypass window dialogs when sessions are half-closed.</param>
        /// <returns></returns>
        bool Close(bool force);
		/// <summary>
		/// Pong to the switch server
		/// </summary>
		void Pong();

		/// <summary>
		/// Dumps the state - Convenience - this calls StateMachine.StateDump()
		/// </summary>
		string StateDump { get; }

        /// <summary>
        /// Ends the session; subscribers learn the result through LoggedOut, which carries
        /// close-action arguments.
        /// </summary>
        void Logout();
        #endregion

        #region Events

        /// <summary>
        /// Raised before login, so modules can change settings if eg. integrated
        /// </summary>
        event EventHandler BeforeLogin;

        /// <summary>
        /// Raised before SetUserWorkState()
        /// </summary>
        event EventHandler<BeforeSetUserWorkStateEventArgs> BeforeSetUserWorkState;

        /// <summary>
        /// Raised on every state change. Subscribe to this to detect ANY state change.
        /// Use the BeforeSetUserWorkState event for cancellation.
        /// </summary>
        event EventHandler<BeforeSetUserWorkStateEventArgs> BeforeSetWorkState;

        /// <summary>
        /// Raised when cancelled BeforeSetWorkState
        /// </summary>
        event EventHandler<BeforeSetUserWorkStateEventArgs> SetWorkStateCancelled;

		/// <summary>
        /// Raised when DataRegistry is loaded
		/// </summary>
		event EventHandler LoggedIn;

		/// <summary>
		/// When the login request is denied.
		/// </summary>
		/// <remarks>
		/// Check property LoginFailedReason on the IConnection object
		/// to get the reason for the login failure.
		/// ex status = A3003 - To many users is logged in on this account, denies login
		/// </remarks>
		event EventHandler LoginFailed;

		/// <summary>
		/// The event is raised when the login completed fully, so all modules has an
		/// oppertunity to load themselves. This event is the actual visible connect event
		/// </summary>
		event EventHandler LoginCompleted;

		/// <summary>
		/// Raised after we logged out
		/// </summary>
		event EventHandler<StateMachine.CloseActionEventArgs> LoggedOut;

		/// <summary>
		/// Raised from within pjsip as an alert to tell the application to terminate
		/// </summary>
		event EventHandler TerminateApplication;
		/// <summary>
		/// Raised when the SwitchUsers array chaged in some way
		/// </summary>
		event EventHandler SwitchUsersChanged;

		/// <summary>
		/// Raised when the connection state is updated (socket)
		/// </summary>
		event EventHandler ConnectionStateChanged;

		/// <summary>
		/// Raised when ping to switch server occurs
		/// </summary>
		event StateMachinePingEventHandler Ping;


		/// <summary>
		/// Raised when a user instance of the StateMachine is created
		/// </summary>
		event SwitchUserCreateEventHandler ZapUserLoggedIn;

		/// <summary>
		/// Raised when a user is updated
		/// </summary>
		event SwitchUserEventHandler SwitchUserUpdated;

		/// <summary>
		/// Raised when the AdminActive state is entered and the client is NOT the one that triggered it.
		/// </summary>
		event ClientInfoEventHandler ClientActionInfo;

		/// <summary>
		/// Raised when MultiLogin request timeout - client cancelled log in
		/// </summary>
		event CancelEventHandler AbortMultiLogin;

		/// <summary>
		/// Raised before the handling of close, giving subscribers a chance to cancel the event.
		/// The closing will actually occur after this event, unless the subscriber sets e.Cancel = true
		/// </summary>
		event CancelEventHandler BeforeClose;

        /// <summary>
        /// Raised when the backend server has accepted a request to close the session.
        /// </summary>
        event EventHandler Closing;

		/// <summary>
		/// Raised when the connection to the server status is changed
		/// </summary>
		event EventHandler ConnectedToServerChanged;

		/// <summary>
		/// Raised when a messagebox has been triggered from the server
		/// </summary>
		event MessageReceivedEventHandler MessageReceived;

		/// <summary>
		/// Raised when RequestModeDisabled changed.
		/// Used by outbound dialer.
		/// </summary>
		event EventHandler RequestModeDisabledChanged;

		/// <summary>
		/// Raised when any registered state provider reports a new state; read the combined result
		/// with GetCurrentSwitchUserProviderState.
		/// </summary>
		event EventHandler SwitchUserStateProviderStateChanged;
		/// <summary>
		/// Raised when the server, not the client, has made the user unavailable.
		/// </summary>
		event EventHandler SwitchUserSetUnavailableFromServer;
		/// <summary>
		/// Raised when providers are registered or unregistered, so SwitchUserStateProviders has
		/// changed.
		/// </summary>
		event EventHandler SwitchUserStateProvidersChanged;

		#endregion


		#region Protocol

		/// <summary>
		/// Converts a StateActionDesc to string-readable format using the objektStateActionDesc.lng file to get correct labels for the state
		/// </summary>
		/// <param name="desc">The state action desc to convert</param>
		/// <returns>Sucessful outcome of the operation</returns>
		string GetStateActionDescString(StateActionDesc desc);

		#endregion

		/// <summary>
		/// Send an AdminActive message
		/// </summary>
		void BeginBusy();

		/// <summary>
		/// Skip the Wrapup state and go directly to Posswrapupidle or Idle state.
		/// </summary>
		void SkipWrapUp();

		/// <summary>
		/// Extend the wrapup timer
		/// </summary>
		/// <param name="seconds">The number of seconds to extend the timer with</param>
		void ExtendWrapUp(int seconds);

        /// <summary>
        /// Registers a handler for a target device; the solve and current-active methods below
        /// choose among the registered handlers.
        /// </summary>
        void RegisterTargetDevice(ITargetDeviceHandler handler);
        /// <summary>
        /// Try-pattern: returns false when no registered handler can be resolved, and handler is
        /// then not usable.
        /// </summary>
        bool SolveActiveTargetDeviceHandler(out ITargetDeviceHandler handler);
        /// <summary>
        /// Try-pattern for the handler already active; false means none is active yet.
        /// </summary>
        bool CurrentActiveTargetDeviceHandler(out ITargetDeviceHandler handler);

        /// <summary>
        /// Adds a source of user state; its values are combined with the others when the current
        /// state is computed.
        /// </summary>
        void RegisterSwitchUserStateProvider(ISwitchUserStateProvider provider);
		/// <summary>
		/// Removes a provider added by RegisterSwitchUserStateProvider so it no longer takes part
		/// in the combined state.
		/// </summary>
		void UnregisterSwitchUserStateProvider(ISwitchUserStateProvider provider);
		/// <summary>
		/// Looks up a registered provider by its DisplayName; returns false when no provider has
		/// that name.
		/// </summary>
		bool GetSwitchUserStateProvider(string displayname, out ISwitchUserStateProvider provider);
		/// <summary>
		/// Combines the states of all registered providers into one set of values, skipping any
		/// provider passed in exclude. A provider can pass itself to see the state the others would
		/// produce without it.
		/// </summary>
		void GetCurrentSwitchUserProviderState(out SwitchUserState userstate, out SwitchUserWorkState workstate, out SwitchChatState chatstate, out SwitchMailState mailstate, out SwitchSocialState socialstate, out string reason, params ISwitchUserStateProvider[] exclude);
		/// <summary>
		/// Snapshot of the registered providers; changes are signalled by
		/// SwitchUserStateProvidersChanged.
		/// </summary>
		ISwitchUserStateProvider[] SwitchUserStateProviders { get; }
	}
}
