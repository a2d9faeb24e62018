using System;

using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Mod.Switch
{
	/// <summary>
	/// Connection and login side of the state machine: work-state events, the own-user proxy,
	/// follow-me and the registry of switch user state providers.
	/// </summary>
	public interface IConnectionManager
	{
		event EventHandler							BeforeLogin;
		event EventHandler< BeforeSetUserWorkStateEventArgs >		BeforeSetUserWorkState;
		event EventHandler< BeforeSetUserWorkStateEventArgs >		BeforeSetWorkState;
		event EventHandler< BeforeSetUserWorkStateEventArgs >		SetWorkStateCancelled;

		// Get statuses
		string GetStateActionDescString( StateActionDesc desc );

		OwnUserEventProxy	OwnUserProxy { get; }

		string				LyncSipUri { get; set; }
		string				XmppSipUri { get; set; }

		SwitchUserConnectionStateSetter SwitchUserConnectionStateSetter{ get; }

		/// <summary>
		/// The text of the current state, for tracing.
		/// </summary>
		string					StateDump { get; }

		void BeginBusy();

		bool	ConnectedToServer				 { get; }
		bool	IsMultiLogin { get; set; }
		bool	ContinueLogin { get; set; }
		bool	HasInternalConnection { get; }

		// Disables request mode options in UI
		bool	RequestModeDisabled { get; set; }

		/// <summary>
		/// Property tells us, if the current UserWorkState can follow a user to another location.
		/// This lead us to the fact, that the EnterFollowMe methods are aliases to the current state.
		/// </summary>
		bool	CanFollowMe { get; }

		void	EnterFollowMe();
		void	EnterFollowMe( string siptrunk, string extension );

		void RegisterSwitchUserStateProvider( ISwitchUserStateProvider provider );
		void UnregisterSwitchUserStateProvider( ISwitchUserStateProvider provider );

		event EventHandler SwitchUserStateProvidersChanged;

		ISwitchUserStateProvider[] SwitchUserStateProviders { get; }

		/// <summary>
		/// Combines the states of the registered providers into one set of out values. Providers
		/// listed in exclude are left out.
		/// </summary>
		void GetCurrentSwitchUserProviderState(
			out SwitchUserState userstate,
			out SwitchUserWorkState workstate,
			out SwitchChatState chatstate,
			out SwitchMailState mailstate,
			out SwitchSocialState socialstate,
			out string workstatereason,
			params ISwitchUserStateProvider[] exclude
		);

		bool GetSwitchUserStateProvider( string identifier, out ISwitchUserStateProvider provider );

		ISwitchUserStateProvider ConnectionHandler { get; }

		event EventHandler SwitchUserStateProviderStateChanged;
	}
}
