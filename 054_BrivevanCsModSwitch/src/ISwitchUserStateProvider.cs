using System;

namespace Brivevan.Cs.Mod.Switch {
	/// <summary>
	/// One source of presence state, such as a device or an integration; the connection manager
	/// merges all registered providers into the user's state.
	/// </summary>
	public interface ISwitchUserStateProvider {
		/// <summary>
		/// Key used by GetSwitchUserStateProvider, so it should be unique among registered
		/// providers.
		/// </summary>
		string DisplayName { get; }

		SwitchUserState State { get; } // level unavailable

		SwitchUserWorkState WorkState { get; } // level workstate switch at pauseautolog, monitor, etc

		SwitchChatState ChatState { get; } // level chat availability

		SwitchMailState MailState { get; } // level mail availability

		SwitchSocialState SocialState { get; } // level social media availability

		/// <summary>
		/// Free text that accompanies StateChanged; it is the reason output of the combined state.
		/// </summary>
		string StateChangedReason { get; } // additional textual information relating to the event
		/// <summary>
		/// Raise after the state properties hold their new values, because listeners read them
		/// straight away.
		/// </summary>
		event EventHandler StateChanged;
	}
}
