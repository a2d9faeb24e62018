/*
 * Gives BroadWorks release 14 a connection object and the classes that read and change a user's
 * do-not-disturb, call-forwarding-always and service list over HTTP. Each action class keeps the
 * connect config it is given and builds a URL from ConnectString() and a path template that holds
 * the user id and BaseXsiActionUrl. Reads send a GET, get an R14 schema object back and map it
 * into the module's own presence type. Writes fill an R14 schema object, serialize it as the body
 * of a PUT and count only an HTTP 200 as success. Failures are logged as warnings with the request
 * and response text.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Com.R14 {
	/// <summary>
	/// Only Actions is assigned by this constructor; Events is assigned only by the constructor
	/// that takes a listening endpoint.
	/// </summary>
	public class HttpcomR14 : BwhttpCom<BroadWorksSchema.Release.R14.Event, BroadWorksSchema.Release.R14.EventPackage> {
		internal HttpcomR14(BroadWorksConnectConfig connectConfig) {
			Actions = new ActionR14(connectConfig);
		}

		internal HttpcomR14(BroadWorksConnectConfig connectConfig, System.Net.IPEndPoint listningAddress, bool allwaysCloseConnection) {
			// The event manager receives the listening endpoint and the connection-closing flag
			// exactly as given.
			Events = new Event.v1_0.R14BwhttpEventManager(connectConfig, listningAddress, allwaysCloseConnection);
			Actions = new ActionR14(connectConfig);
		}
	}
}

namespace Brivevan.Cs.Mod.BroadWorks.Action.v5_0 {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Text;
	using Brivevan.Cs.Lib.Xml;
	using Brivevan.Cs.Mod.BroadWorks.Com;
	using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

	/// <summary>
	/// Reads, sets and cancels do-not-disturb for one user at a time, using the connect config
	/// passed in at construction for the URL and credentials.
	/// </summary>
	public class DND : IBwDoNotDisturb {
		Com.BroadWorksConnectConfig connectInfo;

		/// <summary>
		/// Argument {0} is the user id and {1} is BaseXsiActionUrl, so the order in the path is the
		/// reverse of the format arguments; with base "xsi" and user "u1" the path is
		/// "/xsi/v1.0/user/u1/services/DoNotDisturb".
		/// </summary>
		private const string cfaUrlTemplate = "/{1}/v1.0/user/{0}/services/DoNotDisturb";

		internal DND(Com.BroadWorksConnectConfig connectConfig) {
			connectInfo = connectConfig;
		}

		public DoNotDisturb GetDoNotDisturb(string userId) {
			
            var request = new BroadWorksWebRequest(connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
											connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password,
											ZyWebRequest.HttpMethod.GET);

		    // SendReceive with a type returns the deserialized body, which is cast to the R14
		    // type; any null result falls through to the warning and the null return below.
		    var cfaResult = (BroadWorksSchema.Release.R14.DoNotDisturb)request.SendReceive(typeof(BroadWorksSchema.Release.R14.DoNotDisturb));
            if (cfaResult != null)
            {
                // A flag whose Specified marker is false is read as false, whatever the field
                // itself holds.
                return new DoNotDisturb(cfaResult.isActiveSpecified ? cfaResult.isActive : false,
                                        cfaResult.ringSplashSpecified ? cfaResult.ringSplash : false);
            }
            
            BwLog.LogWarningMiddleLevel(string.Format("Error collecting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
			// Callers get null rather than an inactive object, so they must check for null to tell
			// a failed read from do-not-disturb being off.
			return null;
		}

		/// <summary>
		/// isActive and ringSplash are written into the request body.
		/// </summary>
		public bool SetDoNotDisturb(string userId, bool ringSplash) {
			string uri = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			// Setting always turns the service on; only ringSplash comes from the caller, and both
			// Specified markers are set so both values are marked as present.
			var doNotDisturb = new BroadWorksSchema.Release.R14.DoNotDisturb();
			doNotDisturb.isActive = true;
			doNotDisturb.isActiveSpecified = true;
			doNotDisturb.ringSplash = ringSplash;
			doNotDisturb.ringSplashSpecified = true;

			var request = new BroadWorksWebRequest(uri,
                                        connectInfo.HttpConnectConfig.User,
                                        connectInfo.HttpConnectConfig.Password,
                                        ZyWebRequest.HttpMethod.PUT);			
			// The body is serialized with the configured encoding and must be assigned before
			// SendReceive, which sends it.
			request.Body = SerializeManager.SerializeObject(doNotDisturb, typeof(BroadWorksSchema.Release.R14.DoNotDisturb), connectInfo.Encoding);

			// The response is disposed when the block ends; any status other than 200, including
			// other 2xx codes, is logged and returns false.
			using (var response = request.SendReceive()) {
				if (response.StatusCode != HttpStatusCode.OK) {
					BwLog.LogWarningMiddleLevel(string.Format("Error setting do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
					return false;
				}
				else
					return true;
			}
		}

		public bool CancelDoNotDisturb(string userId) {
			string uri = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			var doNotDisturb = new BroadWorksSchema.Release.R14.DoNotDisturb();
			// Cancel sends only isActive set to false; ringSplash is never assigned, so its value
			// is not marked as present.
			doNotDisturb.isActive = false;
			doNotDisturb.isActiveSpecified = true;

			var request = new BroadWorksWebRequest(uri,
											connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password,
											ZyWebRequest.HttpMethod.PUT);			
			request.Body = SerializeManager.SerializeObject(doNotDisturb, typeof(BroadWorksSchema.Release.R14.DoNotDisturb), connectInfo.Encoding);

			using (var response = request.SendReceive()) {
				if (response.StatusCode != HttpStatusCode.OK) {
					BwLog.LogWarningMiddleLevel(string.Format("Error canceling do not disturb for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
					return false;
				}
				else
					return true;
			}
		}
	}

	/// <summary>
	/// Reads, sets and cancels call-forwarding-always for a user, in the same way DND handles
	/// do-not-disturb, with the same URL building and the same 200-only success rule.
	/// </summary>
	public class Forwarding : IBwForwarding {
		Com.BroadWorksConnectConfig connectInfo;

		private const string cfaUrlTemplate = "/{1}/v1.0/user/{0}/services/CallForwardingAlways";

		internal Forwarding(Com.BroadWorksConnectConfig connectConfig) {
			connectInfo = connectConfig;
		}

		public CallForwardingAlways GetCallForwardingAlways(string userId) {

            var request = new BroadWorksWebRequest(  connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
            								connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password, 
											ZyWebRequest.HttpMethod.GET);

			var cfaResult = (BroadWorksSchema.Release.R14.CallForwardingAlways)request.SendReceive(typeof(BroadWorksSchema.Release.R14.CallForwardingAlways));
            if (cfaResult != null)
            {
                // A missing forward number becomes an empty string, and the level is always
                // ForwardingLevel.None because nothing in the R14 response is mapped to it.
                return new CallForwardingAlways(cfaResult.isActiveSpecified ? cfaResult.isActive : false,
                                                cfaResult.forwardToPhoneNumber != null ? cfaResult.forwardToPhoneNumber : "",
                                                BroadWorksPresenceData.ForwardingLevel.None,
                                                cfaResult.ringSplashSpecified ? cfaResult.ringSplash : false);
            }
            
            BwLog.LogWarningMiddleLevel(string.Format("Error collecting forward state for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
			return null;
		}

		/// <summary>
		/// ringSplash is copied into the request body.
		/// </summary>
		public bool SetCallForwardingAlways(string userId, string forwardNumber, bool ringSplash) {
			var uri = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			var callForwardingAlways = new BroadWorksSchema.Release.R14.CallForwardingAlways();
			callForwardingAlways.isActive = true;
			callForwardingAlways.isActiveSpecified = true;
			// The forward number is sent as given, with no check for null or empty.
			callForwardingAlways.forwardToPhoneNumber = forwardNumber;
			callForwardingAlways.ringSplash = ringSplash;
			callForwardingAlways.ringSplashSpecified = true;

            var request = new BroadWorksWebRequest(uri,
            								connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password,
											ZyWebRequest.HttpMethod.PUT);
            request.Body = SerializeManager.SerializeObject(callForwardingAlways, typeof(BroadWorksSchema.Release.R14.CallForwardingAlways), connectInfo.Encoding);

			using (var response = request.SendReceive()) {
				if (response.StatusCode != HttpStatusCode.OK) {
					BwLog.LogWarningMiddleLevel(string.Format("Error setting forward for user: {0}. Request:\r\n{1}. Response:\r\n{2}.", userId, request.RequestString, request.ResponseString()));
					return false;
				}
				else
					return true;
			}
		}

		public bool CancelCallForwardingAlways(string userId) {
			var uri = connectInfo.HttpConnectConfig.ConnectString() + string.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);
			var callForwardingAlways = new BroadWorksSchema.Release.R14.CallForwardingAlways();
			callForwardingAlways.isActive = false;
			callForwardingAlways.isActiveSpecified = true;
			// The forward number is cleared together with the active flag, so the PUT turns
			// forwarding off and removes the target.
			callForwardingAlways.forwardToPhoneNumber = null;

			var request = new BroadWorksWebRequest(uri,
											connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password,
											ZyWebRequest.HttpMethod.PUT);
			request.Body = SerializeManager.SerializeObject(callForwardingAlways, typeof(BroadWorksSchema.Release.R14.CallForwardingAlways), connectInfo.Encoding);

			using (var response = request.SendReceive()) {
				if (response.StatusCode != HttpStatusCode.OK) {
					BwLog.LogWarningMiddleLevel(string.Format("Error canceling forward for user: {0}. Request:{1}. Response:{2}.", userId, request.RequestString, request.ResponseString()));
					return false;
				}
			}

			// Reached only after a 200 response, with the response already disposed, which gives
			// the same result as the else branches in the other write methods.
			return true;
		}
	}

	/// <summary>
	/// Lists the services assigned to a user as a map from service name to its URI.
	/// </summary>
	public class ServicesInterface : IBwServices {
		protected Brivevan.Cs.Mod.BroadWorks.Com.BroadWorksConnectConfig connectInfo;

		private string servicesUrlTemplate = "/{1}/v1.0/user/{0}/services";

		internal ServicesInterface(Brivevan.Cs.Mod.BroadWorks.Com.BroadWorksConnectConfig connectConfig) {
			connectInfo = connectConfig;
		}

		public Dictionary<string, string> GetServices(string userId) {
            var request = new BroadWorksWebRequest(connectInfo.HttpConnectConfig.ConnectString() + string.Format(servicesUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
											connectInfo.HttpConnectConfig.User,
											connectInfo.HttpConnectConfig.Password, 
											ZyWebRequest.HttpMethod.GET);

            var cfaResult = (BroadWorksSchema.Release.R14.Services)request.SendReceive(typeof(BroadWorksSchema.Release.R14.Services));
            if (cfaResult != null && cfaResult.service != null && cfaResult.service.Any())
            {
                // ToDictionary throws if two services have the same name or a name is null, so the
                // server's list must have unique, non-null names.
                return cfaResult.service.ToDictionary(s => s.name, s => s.uri);
            }

            // A null result, a missing list and an empty list all give an empty map with nothing
            // logged, so callers cannot tell a failed request from a user with no services.
            return new Dictionary<string, string>();
        }
	}
}
