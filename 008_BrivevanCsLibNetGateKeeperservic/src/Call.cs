/*
 * Asks the gatekeeper to record a call. When connected, Record sends the set request built by
 * RecordCreate and passes ParseSet's reading of the reply to the callback. Otherwise it calls back
 * at once, synchronously, with NotConnected.
 */
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
	public class Call : Service
	{
		public delegate void SecurityResponseHandler(bool accessGranted);
		public Call(GateKeeper gatekeeper) : base(gatekeeper)
		{
		}


		/// <summary>
		/// Used to record a call
		/// </summary>
		/// <param name="callId"></param>
		/// <param name="callback"></param>
		public void Record(string callId, SetRequestHandler callback)
		{
			if (gatekeeper.Connected)
			{
				gatekeeper.SendMessage(
					message: RecordCreate(callId),
					callback: message => callback(ParseSet(message)));
			}
			else
			{
				callback(new GateKeeperResult(Result.NotConnected));
			}
		}

		public string RecordCreate(string callId)
		{
			JObject outerJSONObject = new JObject();
			JArray set = new JArray();
			JObject inner = new JObject();

			// ServiceName supplies the tag_type, so the entry carries "call". The request_id is
			// always the fixed string "0", whatever the call.
			inner.Add("tag_type", ServiceName);
			inner.Add("key", "record");
			inner.Add("call_id", callId);
			inner.Add("request_id", "0");

			set.Add(inner);

			outerJSONObject.Add("set", set);
			return outerJSONObject.ToString();
		}

		protected override string ServiceName
		{
			get
			{
				return "call";
			}
		}
	}
}
