/*
 * Reads, enables and cancels four call forwarding services (always, busy, no answer, not
 * reachable) for one user over an HTTP XML interface. Each method builds the service URL by
 * appending a template to the connection string, with {0} filled by the user id and {1} by the
 * base action URL. It then sends a BroadWorksWebRequestR17Sp4 with the credentials from the shared
 * connection config. Getters send GET, read the reply into the R17 sp4 schema type and map it to a
 * presence object, or log and return null when nothing comes back. Setters and cancellers
 * serialize a schema object with the configured encoding, send it by PUT and return true only for
 * HTTP 200; the config is the only state, so calls need no particular order.
 */
using System;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.MessageWaiting.BroadWorksMessageWaiting;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.HTTP
{
	/// <summary>
	/// Holds no per-user state, so one instance can serve calls for any user id; every request
	/// reuses the same credentials, base URL and encoding from connectInfo.
	/// </summary>
	public class Forwarding : IBwForwarding2, IBwForwarding
	{
		/// <summary>
		/// Supplies the connection string, user, password, base action URL and body encoding for
		/// every request; it is set once in the constructor and never reassigned here.
		/// </summary>
		BroadWorksConnectConfig connectInfo;


		/// <summary>
		/// The base action URL ({1}) comes first and the user id ({0}) second, e.g. base "xsi" and
		/// user "u1" give "/xsi/v2.0/user/u1/services/CallForwardingAlways", which is appended to
		/// ConnectString(); the user id is inserted exactly as passed.
		/// </summary>
		private const string cfaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingAlways";
		private const string cfbUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingBusy";
		private const string cfnaUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNoAnswer";
		private const string cfnrUrlTemplate = "/{1}/v2.0/user/{0}/services/CallForwardingNotReachable";



		/// <summary>
		/// Only code in the same assembly can create instances; the config is stored without a null
		/// check, so a null config fails at the first method call rather than here.
		/// </summary>
		internal Forwarding(BroadWorksConnectConfig connectConfig)
		{
			connectInfo = connectConfig;
		}

		#region IBwForwarding Members

		/// <summary>
		/// Reads the always-forward state; the GET reply is turned straight into the schema type by
		/// SendReceive(Type), and the returned object is built fresh from it.
		/// </summary>
		public Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingAlways GetCallForwardingAlways(string userId)
		{
			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User,
				connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET
				);
			// SendReceive(Type) returns an object, so the cast must name the same type passed in,
			// or the cast throws.
			BroadWorksSchema.Release.R17_sp4.CallForwardingAlways resp =
				(BroadWorksSchema.Release.R17_sp4.CallForwardingAlways)req.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingAlways));

			// A null reply is logged with the request and response text and passed on as null, so
			// callers must tell "could not read" apart from an inactive forward.
			if (resp == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error collecting forward state for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
				return null;
			}

			// Missing fields get fixed defaults: an unspecified active or ringSplash becomes false
			// and a missing number becomes "", so a reply holding only active=true maps to (true,
			// "", User, false); the level is always User because this endpoint is per user.
			return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingAlways(
				resp.activeSpecified ? resp.active : false,
				resp.forwardToPhoneNumber != null ? resp.forwardToPhoneNumber.Value : "",
				Presence.BroadWorksPresence.BroadWorksPresenceData.ForwardingLevel.User,
				resp.ringSplashSpecified ? resp.ringSplash : false);
		}

		/// <summary>
		/// Always sends active=true together with the given number and ringSplash.
		/// </summary>
		public bool SetCallForwardingAlways(string userId, string forwardNumber,
			bool ringSplash)
		{
			// Enables forwarding with a full PUT body rather than changing single fields, so the
			// number and ring splash given here replace whatever was stored.
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			// Each value is paired with its ...Specified flag set to true; under the XmlSerializer
			// convention a false flag leaves the element out of the body.
			BroadWorksSchema.Release.R17_sp4.CallForwardingAlways resp =
				new BroadWorksSchema.Release.R17_sp4.CallForwardingAlways();
			resp.active = true;
			resp.activeSpecified = true;
			// forwardNumber is copied into the Address as given, with no check, so a null or empty
			// number is sent unchanged.
			resp.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
			resp.forwardToPhoneNumber.Value = forwardNumber;
			resp.ringSplash = ringSplash;
			resp.ringSplashSpecified = true;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req =
				new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			// The body must be set before SendReceive() is called, and it is encoded with
			// connectInfo.Encoding so it matches what the request declares.
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingAlways), connectInfo.Encoding);

			// The response is disposed by the using block; only 200 counts as success, so another
			// 2xx such as 204 still returns false and is logged.
			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error setting forward for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Cancels by sending the same resource with active=false rather than deleting it, so the
		/// service entry stays in place but is turned off.
		/// </summary>
		public bool CancelCallForwardingAlways(string userId)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingAlways resp = new BroadWorksSchema.Release.R17_sp4.CallForwardingAlways();
			resp.active = false;
			resp.activeSpecified = true;
			// With no Address object the forward number element is left out of the body instead of
			// being sent empty; ring splash is not set in this request.
			resp.forwardToPhoneNumber = null;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingAlways), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error canceling forward for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Same flow as the always-forward read, but the busy service has no ring splash and no
		/// forwarding level, so only two fields are mapped.
		/// </summary>
		public Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingBusy GetCallForwardingBusy(string userId)
		{
			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User,
				connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET
				);
			BroadWorksSchema.Release.R17_sp4.CallForwardingBusy resp =
				(BroadWorksSchema.Release.R17_sp4.CallForwardingBusy)req.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingBusy));

			if (resp == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error collecting call forward busy state for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
				return null;
			}

			// An unspecified active becomes false and a missing number becomes "", so an empty
			// reply maps to (false, "").
			return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingBusy(
				resp.activeSpecified ? resp.active : false,
				resp.forwardToPhoneNumber != null ? resp.forwardToPhoneNumber.Value : "");
		}

		/// <summary>
		/// Enables busy forwarding to forwardNumber; the number is sent unchecked, and only the
		/// active flag and the number are written.
		/// </summary>
		public bool SetCallForwardingBusy(string userId, string forwardNumber)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingBusy resp =
				new BroadWorksSchema.Release.R17_sp4.CallForwardingBusy();
			resp.active = true;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
			resp.forwardToPhoneNumber.Value = forwardNumber;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req =
				new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingBusy), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error setting call forward busy for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Turns busy forwarding off with active=false and no number element, using the same PUT
		/// and status check as the setter.
		/// </summary>
		public bool CancelCallForwardingBusy(string userId)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfbUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingBusy resp = new BroadWorksSchema.Release.R17_sp4.CallForwardingBusy();
			resp.active = false;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = null;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingBusy), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error canceling call forward busy for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}
		/// <summary>
		/// Reads the no-answer state, which adds a ring count to the active flag and number used by
		/// the other services.
		/// </summary>
		public Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNoAnswer GetCallForwardingNoAnswer(string userId)
		{
			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User,
				connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET
				);
			BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer resp =
				(BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer)req.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer));

			if (resp == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error collecting call forward no answer state for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
				return null;
			}

			// A missing ring count maps to -1, which no real count can equal, e.g. a reply with
			// active=true and no numberOfRings gives (true, "", -1); callers must handle -1 before
			// using it as a count.
			return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNoAnswer(
				resp.activeSpecified ? resp.active : false,
				resp.forwardToPhoneNumber != null ? resp.forwardToPhoneNumber.Value : "",
				resp.numberOfRingsSpecified ? resp.numberOfRings : -1);
		}

		/// <summary>
		/// numberOfRingsBeforeForward is sent as given with its flag set, so any range check is
		/// left to the server, which may refuse it with a non-200 status and make this return
		/// false.
		/// </summary>
		public bool SetCallForwardingNoAnswer(string userId, string forwardNumber, int numberOfRingsBeforeForward)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer resp =
				new BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer();
			resp.active = true;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
			resp.forwardToPhoneNumber.Value = forwardNumber;
			resp.numberOfRings = numberOfRingsBeforeForward;
			resp.numberOfRingsSpecified = true;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req =
				new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error setting call forward no answer for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Cancels no-answer forwarding; unlike the other cancellers it also clears the ring count
		/// flag explicitly.
		/// </summary>
		public bool CancelCallForwardingNoAnswer(string userId)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnaUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer resp = new BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer();
			resp.active = false;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = null;
			// With the flag false, the ring count element is left out of the body, so
			// numberOfRings (left at its default) is not sent.
			resp.numberOfRingsSpecified = false;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNoAnswer), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error canceling call forward no answer for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}
		/// <summary>
		/// Reads the not-reachable state with the same GET, null check and default mapping as the
		/// busy read.
		/// </summary>
		public Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNotReachable GetCallForwardingNotReachable(string userId)
		{
			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl),
				connectInfo.HttpConnectConfig.User,
				connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.GET
				);
			BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable resp =
				(BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable)req.SendReceive(typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable));

			if (resp == null)
			{
				BwLog.LogWarningMiddleLevel(String.Format("Error collecting call forward not reachable state for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
				return null;
			}

			return new Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallForwardingNotReachable(
				resp.activeSpecified ? resp.active : false,
				resp.forwardToPhoneNumber != null ? resp.forwardToPhoneNumber.Value : "");
		}

		/// <summary>
		/// Enables not-reachable forwarding; as with busy, only the active flag and the unchecked
		/// number go into the PUT body.
		/// </summary>
		public bool SetCallForwardingNotReachable(string userId, string forwardNumber)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable resp =
				new BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable();
			resp.active = true;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = new BroadWorksSchema.Release.R17_sp4.Address();
			resp.forwardToPhoneNumber.Value = forwardNumber;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req =
				new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,
				Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error setting call forward not reachable for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Disables not-reachable forwarding by sending active=false without a number, and returns
		/// true only when the server answers 200.
		/// </summary>
		public bool CancelCallForwardingNotReachable(string userId)
		{
			string uri = connectInfo.HttpConnectConfig.ConnectString()
				+ String.Format(cfnrUrlTemplate, userId, connectInfo.BaseXsiActionUrl);

			BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable resp = new BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable();
			resp.active = false;
			resp.activeSpecified = true;
			resp.forwardToPhoneNumber = null;

			Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4 req = new Brivevan.Cs.Mod.BroadWorks.Com.R17.BroadWorksWebRequestR17Sp4(uri,
				connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, Brivevan.Cs.Mod.BroadWorks.Com.ZyWebRequest.HttpMethod.PUT);
			req.Body = Brivevan.Cs.Lib.Xml.SerializeManager.SerializeObject(resp,
				typeof(BroadWorksSchema.Release.R17_sp4.CallForwardingNotReachable), connectInfo.Encoding);

			using (System.Net.HttpWebResponse webResp = req.SendReceive())
			{
				if (webResp.StatusCode != System.Net.HttpStatusCode.OK)
				{
					BwLog.LogWarningMiddleLevel(String.Format("Error canceling call forward not reachable for user: {0}. Request:{1}. Response:{2}.", userId, req.RequestString, req.ResponseString()));
					return false;
				}
				return true;
			}
		} 
		#endregion
	}
}
