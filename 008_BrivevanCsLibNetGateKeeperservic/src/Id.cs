/*
 * Looks up channel information for a phone number through the gateway's "id" request. RequestId
 * sends the query built by IdCreate, and ParseId turns every reply into a result plus a
 * ChannelInformation object. Only the disconnected path passes null to the callback instead of an
 * object.
 */
using System;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public class Id : Service
    {
        public Id(GateKeeper gatekeeper)
            : base(gatekeeper)
        { }

        protected override string ServiceName => "id";

        public void RequestId(string number, IdCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(IdCreate(number), message =>
                {
                    var channelInformation = ParseId(message, out var result);
                    callback.Invoke(result, channelInformation);
                });
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected), null);
            }
        }

        private static string IdCreate(string number)
        {
            var jRoot = new JObject();
            var jGetArray = new JArray();
            // The request id is always "0". The entry sits under a top-level "get" key with no
            // "data" wrapper, unlike the hunt-group requests.
            var jIdGet = new JObject
            {
                ["request_id"] = "0",
                ["tag_type"] = "id",
                ["phone_number"] = number
            };

            jGetArray.Add(jIdGet);
            jRoot["get"] = jGetArray;
            return jRoot.ToString();
        }

        /// <summary>
        /// Reads the first entry of the "get" array. For example, {"get":[{"id":"7"}]} gives Ok and
        /// SetValues("7"), while {"get":[{"result":{"error_id":"x"}}]} gives whatever status
        /// ParseResult maps "x" to. Any other shape gives ParseError with an empty
        /// ChannelInformation; a missing "get" array makes the indexer throw, and the catch below
        /// handles it.
        /// </summary>
        private static ChannelInformation ParseId(string response, out GateKeeperResult result)
        {
            try
            {
                if (!string.IsNullOrEmpty(response))
                {
                    var jResponse = JObject.Parse(response);
                    var jIdObject = jResponse["get"][0] as JObject;
                    if (jIdObject == null)
                    {
                        Log.LogWarningLowLevel("GateKeeper", "Could not parse id response: " + response);
                        result = new GateKeeperResult(Result.ParseError);
                        return new ChannelInformation();
                    }
                    if (jIdObject.TryGetValue("id", out var jId))
                    {
                        var id = jId.Value<string>();
                        result = new GateKeeperResult(Result.Ok);
                        var channelInformation = new ChannelInformation();
                        channelInformation.SetValues(id);
                        return channelInformation;
                    }
                    else if (jIdObject.TryGetValue("result", out var jResult))
                    {
                        // A result that has no error_id counts as a parse error, not as success.
                        if (jResult?["error_id"] != null)
                        {
                            result = new GateKeeperResult(ParseResult(jResult["error_id"].ToString()));
                        }
                        else
                        {
                            result = new GateKeeperResult(Result.ParseError);
                        }
                    }
                    else
                    {
                        result = new GateKeeperResult(Result.ParseError);
                    }
                    return new ChannelInformation();
                }
                else
                {
                    Log.LogWarningLowLevel("IdService", "Received an empty response while request channel info.");
                    result = new GateKeeperResult(Result.ParseError);
                    // Only this path sets FoundMatch explicitly; the other failure paths leave it
                    // at the type's default.
                    return new ChannelInformation() { FoundMatch = false };
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel("IdService", "Unable to parse id response: " + response, e);
                result = new GateKeeperResult(Result.ParseError);
                return new ChannelInformation();
            }
        }


        public delegate void IdCallback(GateKeeperResult result, ChannelInformation channelInfo);
    }
}
