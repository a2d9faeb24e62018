/*
 * Fixed integer codes for message kinds, kept stable across serialization.
 */
using System;
using Zap;

namespace Brivevan.Cs.Mod.Switch {
	[Serializable]
	public enum MessageType : int {
		Undefined = 0,
		LoginCancelled = 1,
		MultiLogout = 2,
		EnterFollowMe = 3,
		Exit = 4,
		QueueSubscription = 5
	}
}
