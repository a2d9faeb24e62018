/*
 * Turns the presence reported for a Lync/OCS contact into a local state, together with its
 * description and IP phone number. Both public constructors read the SIP URI, state and state text
 * from a subscription event or a subscription, and the phone number from the contact's database
 * row. Both pass through the private constructor, which maps the state. Empty stands for no
 * contact, with unknown state and empty texts.
 */
namespace Brivevan.Cs.Mod.Ocs
{
	/// <summary>
	/// Presence state of a Lync/OCS contact. The upper-case names are the ones the OCS plug-in's
	/// painter reads.
	/// </summary>
	public enum OcsUserState
	{
		Unknown,
		Available,
		Away,
		BeRightBack,
		Busy,
		BusyInactive,
		DoNotDisturb,
		Inactive,
		Offline,
		Other,
		/// <summary>
		/// Each upper-case name shares the numeric value of the name it is set to, so both compare
		/// equal. IN_A_CONVERSATION has the value of BeRightBack and LOCKED the value of Other.
		/// </summary>
		UNKNOWN = Unknown,
		AVAILABLE = Available,
		AWAY = Away,
		IN_A_CONVERSATION = BeRightBack,
		BUSY = Busy,
		BUSY_INACTIVE = BusyInactive,
		DOES_NOT_DISTURB = DoNotDisturb,
		INACTIVE = Inactive,
		OFFLINE = Offline,
		LOCKED = Other
	}

	public enum ConnectionStatus
	{
		Connected,
		Connecting,
		Disconnected,
		Disconnecting,
		Other
	}

	/// <summary>
	/// One contact's presence as the grid shows it: the subscription's state joined with the
	/// contact's row in ocs_usr.
	/// </summary>
	public class OcsUser
	{
		public static readonly OcsUser Empty = new OcsUser("", EvnoVo.ContactState.UNKNOWN, "", "");

		public string SipUri { get; private set; }
		public OcsUserState State { get; private set; }
		public string StateDescription { get; private set; }
		public string IpPhoneNumber { get; private set; }

		public OcsUser(EvnoVo.SubscriptionEventArgs e, OCS.OcsDbUser ocsDbUser)
			: this(e.SipUri, e.State, e.StateString, ocsDbUser.IpPhonenumber)
		{
		}

		public OcsUser(EvnoVo.Subscription subscription, OCS.OcsDbUser ocsDbUser)
			: this(subscription.SipUri, subscription.State, subscription.StateString, ocsDbUser.IpPhonenumber)
		{
		}

		private OcsUser(string sipUri, EvnoVo.ContactState state, string stateDescription, string ipPhoneNumber)
		{
			SipUri = sipUri;
			State = ToState(state);
			// A null description becomes empty, so the grid can display it without a check.
			StateDescription = stateDescription ?? "";
			IpPhoneNumber = ipPhoneNumber;
		}

		/// <summary>
		/// Each listed contact state maps to its counterpart; any other value becomes Other.
		/// </summary>
		private static OcsUserState ToState(EvnoVo.ContactState state)
		{
			switch (state)
			{
				case EvnoVo.ContactState.AVAILABLE: return OcsUserState.Available;
				case EvnoVo.ContactState.INACTIVE: return OcsUserState.Inactive;
				case EvnoVo.ContactState.BUSY: return OcsUserState.Busy;
				case EvnoVo.ContactState.BUSY_INACTIVE: return OcsUserState.BusyInactive;
				case EvnoVo.ContactState.DO_NOT_DISTURB: return OcsUserState.DoNotDisturb;
				case EvnoVo.ContactState.BE_RIGHT_BACK: return OcsUserState.BeRightBack;
				case EvnoVo.ContactState.AWAY: return OcsUserState.Away;
				case EvnoVo.ContactState.OFFLINE: return OcsUserState.Offline;
				case EvnoVo.ContactState.UNKNOWN: return OcsUserState.Unknown;
				default: return OcsUserState.Other;
			}
		}
	}
}
