/*
 * Creates a release 20 HTTP connection object with HTTP actions. It also creates an HTTP event
 * manager only when the caller gives a listening endpoint and the connection-closing flag;
 * otherwise Events is never assigned in this class.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Net.Sockets;
using Event = Brivevan.Cs.Mod.BroadWorks.Event.R20_0;
using Action = Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP;

namespace Brivevan.Cs.Mod.BroadWorks.Com.R20 {
	public class HttpcomR20 : BwhttpCom<BroadWorksSchema.Release.R20_0.BaseEvent, BroadWorksSchema.Release.R20_0.EventPackage> {
		internal HttpcomR20(BroadWorksConnectConfig connectConfig) {
			Actions = new HttpActionR20(connectConfig);
		}

		internal HttpcomR20(BroadWorksConnectConfig connectConfig, System.Net.IPEndPoint listningAddress, bool allwaysCloseConnection) {
			Events = new Event.HttpEventManager(connectConfig, listningAddress, allwaysCloseConnection);
			Actions = new HttpActionR20(connectConfig);
		}
	}
}
