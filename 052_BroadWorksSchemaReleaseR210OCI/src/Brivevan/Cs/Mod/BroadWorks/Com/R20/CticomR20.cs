/*
 * Creates a release 20 CTI connection object whose events come from a CTI event manager and whose
 * actions are sent over HTTP. Both parts are built from the same connect config.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Event = Brivevan.Cs.Mod.BroadWorks.Event;
using Action = Brivevan.Cs.Mod.BroadWorks.Action;
using Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP;
using Brivevan.Cs.Lib.Net.Sockets;

namespace Brivevan.Cs.Mod.BroadWorks.Com.R20 {
	public class CticomR20 : BwctiCom<BroadWorksSchema.Release.R20_0.BaseEvent, BroadWorksSchema.Release.R20_0.EventPackage> {
		internal CticomR20(BroadWorksConnectConfig connectConfig) {
			Events = new Brivevan.Cs.Mod.BroadWorks.Event.R20_0.CtiEventManager(connectConfig);
			Actions = new HttpActionR20(connectConfig);
		}
	}
}
