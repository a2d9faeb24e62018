/*
 * Base for gatekeeper services: holds the shared GateKeeper connection for subclasses, requires
 * each to name itself, and turns "set" and "remove" replies into GateKeeperResult values. ParseSet
 * and ParseRemove both extract the first entry's "result" object and hand it to
 * ParseResultElement, which reads its "message" or "error_id" through ParseResult. An Unknown
 * outcome, or any exception, is reported to the caller as ParseError.
 */
using Newtonsoft.Json.Linq;
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public abstract class Service
    {
        public delegate void SetRequestHandler(GateKeeperResult result);

        protected GateKeeper gatekeeper;

        protected abstract string ServiceName
        {
            get;
        }

        protected Service(GateKeeper gatekeeper)
        {
            this.gatekeeper = gatekeeper;
        }

        internal static Result ParseResult(String id)
        {
            // Matching ignores case and, as Enum.TryParse does, also accepts numeric text; null or
            // unrecognised text becomes Unknown.
            if (!Enum.TryParse(id, true, out Result result))
            {
                result = Result.Unknown;
            }

            return result;
        }

        internal static GateKeeperResult ParseSet(String response)
        {
            try
            {
                JObject reply = JObject.Parse(response);
                // A "result" that is not a JSON object becomes null here rather than throwing.
                JObject result = reply["set"][0]["result"] as JObject;

                GateKeeperResult parsedResult = ParseResultElement(result);
                if (parsedResult.Result == Result.Unknown)
                {
                    Log.LogWarningLowLevel("GateKeeper", "Could not parse set response: " + response);
                    // This path drops the raw response, whereas the exception path keeps it as
                    // details.
                    return new GateKeeperResult(Result.ParseError);
                }

                return parsedResult;
            }
            catch (Exception)
            {
                Log.LogWarningLowLevel("GateKeeper", "Could not parse set response: " + response);
                // Bad JSON, a missing "set" key or an empty array all end here.
                return new GateKeeperResult(Result.ParseError, response);
            }
        }

        internal static GateKeeperResult ParseRemove(String response)
        {
            try
            {
                JObject reply = JObject.Parse(response);
                // Mirrors ParseSet with "remove" as the key.
                JObject result = reply["remove"][0]["result"] as JObject;

                GateKeeperResult parsedResult = ParseResultElement(result);
                if (parsedResult.Result == Result.Unknown)
                {
                    Log.LogWarningLowLevel("GateKeeper", "Could not parse remove response: " + response);
                    return new GateKeeperResult(Result.ParseError);
                }

                return parsedResult;
            }
            catch (Exception)
            {
                Log.LogWarningLowLevel("GateKeeper", "Could not parse remove response: " + response);
                return new GateKeeperResult(Result.ParseError, response);
            }
        }

        /// <summary>
        /// Example: {"message":"ok"} yields Ok, while {"error_id":"xyz","details":"d"} with no
        /// matching Result name yields Unknown with details "d", which callers then turn into
        /// ParseError.
        /// </summary>
        internal static GateKeeperResult ParseResultElement(JObject result)
        {
            // A success message takes priority, so any error_id alongside it is ignored.
            if (result != null && ParseResult(result["message"]?.ToString()) == Result.Ok)
            {
                return new GateKeeperResult(Result.Ok);
            }

            if (result == null)
            {
                return new GateKeeperResult(Result.Unknown);
            }

            return new GateKeeperResult(ParseResult(result["error_id"]?.ToString()), result["details"]?.ToString());
        }
    }
}
