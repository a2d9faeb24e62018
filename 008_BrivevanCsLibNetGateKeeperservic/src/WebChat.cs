/*
 * Asks the gatekeeper to ban a web chat user. When connected, Ban sends the set request built by
 * BanCreate and passes ParseSet's reading of the reply to the callback. Otherwise it calls back at
 * once, synchronously, with NotConnected.
 */
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
	public class WebChat : Service
	{
		public delegate void SecurityResponseHandler(bool accessGranted);
		public WebChat(GateKeeper gatekeeper) : base(gatekeeper)
		{
		}

		public void Ban(string userId,SetRequestHandler callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(
					message: BanCreate(userId),
					callback: message => callback(ParseSet(message)));
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		public string BanCreate(string userId)
		{
			JObject outerJSONObject = new JObject();
			JArray set = new JArray();
			JObject inner = new JObject();

			// The entry is tagged "webchat" through ServiceName. Its key is "requestid", unlike
			// Call's "request_id", and is fixed at "0".
			inner.Add("tag_type",this.ServiceName);
			inner.Add("id",userId);
			inner.Add("requestid", "0");

			set.Add(inner);

			outerJSONObject.Add("set", set);
			return outerJSONObject.ToString();
		}

		protected override string ServiceName
		{
			get
			{
				return "webchat";
			}
		}
	}
}
