namespace Brivevan.Cs.Mod.Switch {
	/// <summary>
    /// Backed by service's zap.enums#tstateaction 
	/// </summary>
	public enum SwitchUserWorkState {
		/// <summary>
		/// Values are positional. Do not reorder or insert in the middle, as this mirrors the
		/// service's state-action enum.
		/// </summary>
		Unknown,
		Active,
		Standby,
		Monitor,
		Inactive,
		LoggedOff,
		InactiveQC
	}

	/// <summary>
	/// These 'states' is simple enumerated state mappings from the combined WorkState and State
	/// </summary>
	public enum SwitchUserState {
		/// <summary>
		/// Derived from the combined work state and state, not set on its own.
		/// </summary>
		Unknown,
		Idle,
		Wrapup,
		Unavailable,
		Active,
		Busy
	}

    /// <summary>
    /// Indicate whether direction of a channel in queue. Either into zytel 
    /// (broker to us) or out of zytel (we broker)
    /// </summary>
    public enum SwitchChannelCallDirection {
        Incoming,
        Outgoing
    }

    /// <summary>
    /// Whether and how a channel got the seal of the interpreter.
    /// </summary>
    public enum SwitchChannelCallState {
        /// <summary>
        /// Members with comments are named after the server states they map to. Keep the order
        /// stable for anything that stores or converts these values positionally.
        /// </summary>
        Camped,             // camped queue  
        CampedReturned,     // camped return
        CampedWithdrawed,   // camped withdraw
        CampedTransferred,  // camped complete (with another queue)
        CampedFailed,
        NewCall,            // interpreter progress 
        OtherQueue,         // complete (with another queue)
        NotSolved,          // withdraw 
        Parked,             // camped parked
        Transferring,       // initiated an external transfer
        TransferFailed,     // external transfer failed
        Transferred,        // external transfer complete
        TransferWithdrawed, // external transfer withdraw
        Unknown             // unknown state
    }

    /// <summary>
    /// Wrap-up outcome of a callback, kept in IReasonCodes.CurrentWrapUpResult.
    /// </summary>
    public enum SwitchChannelCallbackStatusResult {
        Success,
        Busy,
        NoAnswer,
        None,
        Other,
        Nonexistent
    }

    public enum SwitchChannelOwnerStatus {
        /// <summary>
        /// Explicit values start at 1, so a default of 0 is not any defined status.
        /// </summary>
        OwnerActive  = 1,
        OwnerRemoved = 2,
        NotOwned     = 3
    }

    /// <summary>
    /// Unknown is listed first, so a default value means the state has not been reported.
    /// </summary>
    public enum SwitchChatState {
		Unknown,
		Disabled,
		Enabled
	}
	
	public enum SwitchMailState {
		Unknown,
		Disabled,
		Enabled
	}
	
	public enum SwitchSocialState {
		Unknown,
		Disabled,
		Enabled
	}

	public enum ChatAction {
		Accept,
		Handle,
		Remove
	}

	public enum MailAction {
		Accept,
		Handle,
		Remove
	}

	public enum SocialAction {
		Accept,
		Handle,
		Remove
	}
}
