/*
 * Creates a release 21 HTTP connection object and its set of action interfaces. As with other
 * releases, Events is assigned only by the constructor that takes a listening endpoint, and
 * Actions is always an HttpActionR21 built from the same connect config.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Com.R21 {
	public class HttpcomR21 : BwhttpCom<BroadWorksSchema.Release.R21_0.BaseEvent, BroadWorksSchema.Release.R21_0.EventPackage> {
	    internal HttpcomR21(Com.BroadWorksConnectConfig connectConfig) {
	        Actions = new HttpActionR21(connectConfig);
	    }

		internal HttpcomR21(Com.BroadWorksConnectConfig connectConfig, System.Net.IPEndPoint listningAddress, bool allwaysCloseConnection) {
            Events = new Event.R21_0.HttpEventManager(connectConfig, listningAddress, allwaysCloseConnection);
	        Actions = new HttpActionR21(connectConfig);
	    }
	}

	/// <summary>
	/// Registers ten release 21 action handlers in InterfaceList, in the order added, and all of
	/// them except Error share the connect config.
	/// </summary>
	public class HttpActionR21 : ActionInterface {
		internal HttpActionR21(Com.BroadWorksConnectConfig connectConfig) {
			InterfaceList.Add(new Action.R21_0.HTTP.DND(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.Forwarding(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.UserCallCenter(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.CallControl(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.ServicesInterface(connectConfig));
			// Error is the one handler built without the connect config.
			InterfaceList.Add(new Action.R21_0.Error());
			InterfaceList.Add(new Action.R21_0.HTTP.DirectoryServicesInterface(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.RoutePointInterface(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.VoiceMessagingInterface(connectConfig));
			InterfaceList.Add(new Action.R21_0.HTTP.ProfileInterface(connectConfig));
		}
	}
}
