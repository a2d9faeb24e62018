/*
 * Ties the switch module together: an IStateMachine hands out the config, core, connection, call
 * and queue managers, connection status and user state provider, and adds flags for the user's
 * role, chat limits and dialog suppression. ICore, IConnectionManager and IQueueManager each
 * expose a StateMachine property back to it, so any of these components can reach the others
 * through this one object.
 */
using System;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.Mod.Switch {

	public interface IStateMachine {
		IConfig Config { get; }
		IAudioConfig AudioConfig { get; }
		ICore Core { get; }
		IConnectionManager ConnectionManager { get; }
		ICallManager CallManager { get; }
		IQueueManager QueueManager { get; }
		IConnectionStatus ConnectionStatus { get; }
		ISwitchUserStateProvider SwitchUserStateProvider { get; }

		bool IsServiceCenter { get; }
		bool IsContactcenterAgent { get; }

		SwitchUserWorkState AdminInactiveType { get; }

		void UpdateFromQueueChange();
		void SetUserWorkState(string action);

		/// <summary>
		/// Indicate whether we should update cursor-df when free seating requests come in
		/// </summary>
		/// <param name="enabled">Indicates whether picking should be enabled or not</param>
		void PickEnableChanged(bool enabled);
        IServerTime ServerTime { get; }

		event EventHandler SwitchUserStateUnavaliableManual;
		event EventHandler PjsipReRegister;
		event EventHandler PickEnabled;

		#region moved from IModules
		ILanguageConfig LanguageConfig { get; }
		bool IsContactCenter { get; }
		int MaxChatsOnIdle { get; }
		int MaxChatsOnBusy { get; }
		bool DisableInactiveDialog { get; set; }
		bool DisableLastQueueDialog { get; set; }
        bool WaitingForFreeSeating { get; set; }
		bool ShowingQueuesDialog { get; set; }
		#endregion
	}
}
