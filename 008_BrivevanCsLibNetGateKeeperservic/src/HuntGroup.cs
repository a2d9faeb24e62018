/*
 * Fetches the hunt-group list and subscribes to hunt-group updates over the gateway connection.
 * Each public method first checks gatekeeper.Connected. If disconnected, the callback runs at once
 * with Result.NotConnected. Otherwise a JSON request from one of the private builders goes out
 * through gatekeeper.SendMessage, and the reply is handled in the response callback:
 * ParseHuntGroup decodes list replies and ParseSet handles subscription replies.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    public class HuntGroup : Service
    {
        /// <summary>
        /// MyHuntGroup and AllHuntGroup have the same values as the plural names, so either
        /// spelling selects the same subscription option.
        /// </summary>
        public enum HuntGroupScope
        {
            Unknown,
            MyHuntGroups,
            AllHuntGroups,
            MyHuntGroup = MyHuntGroups,
            AllHuntGroup = AllHuntGroups
        }

        private const string LogId = "HuntGroups/GateKeeper";

        protected override string ServiceName => "HuntGroupService";

        /// <summary>
        /// Created in the constructor; nothing in this class raises or reads these events.
        /// </summary>
        public Events.HuntGroup HuntGroupEvents { get; set; }

        public HuntGroup(GateKeeper gatekeeper)
            : base(gatekeeper)
        {
            HuntGroupEvents = new Events.HuntGroup();
        }
        public void GetHuntGroups(string userDn, GetHuntGroupsCallback callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(GetHuntGroupsString(userDn), message =>
                {
                    // The list reaches the callback even when the result is a parse error, so it
                    // may be empty or only partly filled.
                    var result = ParseHuntGroup(message, out var huntGroups);
                    callback.Invoke(new GateKeeperResult(result), huntGroups);
                });
            }
            else
            {
                // A new empty list is passed instead of null, so the callback always receives a
                // list object.
                callback.Invoke(new GateKeeperResult(Result.NotConnected), new List<HuntGroupData>());
            }
        }

        public void SubscribeToHuntGroup(HuntGroupScope scope, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                gatekeeper.SendMessage(CreateHuntGroupSubscriptionString(scope), message => callback.Invoke(ParseSet(message)));
            }
            else
            {
                callback.Invoke(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Expects {"get":[{..., "huntgroups":[...]}]}. It returns Ok at the first "get" item whose
        /// "huntgroups" value is an array and ignores later items; an empty array gives Ok with no
        /// groups. Any other shape gives ParseError. A conversion exception partway through leaves
        /// the groups read so far in the out list.
        /// </summary>
        private Result ParseHuntGroup(string message, out List<HuntGroupData> huntGroups)
        {
            huntGroups = new List<HuntGroupData>();
            try
            {
                var jMessage = JObject.Parse(message);
                if (jMessage != null)
                {
                    var settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };

                    if (jMessage["get"] is JArray jGetArray)
                    {
                        foreach (var jGetItem in jGetArray)
                        {
                            if (jGetItem is JObject jGetObject)
                            {
                                if (jGetObject.TryGetValue("huntgroups", out var jHuntGroups))
                                {
                                    if (jHuntGroups is JArray jHuntGroupArray)
                                    {
                                        foreach (var jHuntGroup in jHuntGroupArray)
                                        {
                                            huntGroups.Add(jHuntGroup.ToObject<HuntGroupData>(JsonSerializer.Create(settings)));
                                        }
                                        return Result.Ok;
                                    }
                                }
                            }
                        }
                    }
                }
                return Result.ParseError;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(LogId, "Failed to parse hunt groups from GateKeeper", e);
                return Result.ParseError;
            }
        }

        private string GetHuntGroupsString(string userDn)
        {
            var jRoot = new JObject();
            var jData = new JObject();
            var jGetArray = new JArray();

            var jGetHuntGroups = new JObject();
            jGetHuntGroups["tag_type"] = "huntgroups";
            jGetHuntGroups["full_result"] = true;
            // When userDn is null or empty, user_id is left out of the request entirely.
            if (!string.IsNullOrEmpty(userDn))
            {
                jGetHuntGroups["user_id"] = userDn;
            }
            jGetArray.Add(jGetHuntGroups);

            jData["get"] = jGetArray;
            jRoot["data"] = jData;
            // Produces
            // {"data":{"get":[{"tag_type":"huntgroups","full_result":true,"user_id":...}]}}.
            return jRoot.ToString();
        }

        private string CreateHuntGroupSubscriptionString(HuntGroupScope scope)
        {
            var jRoot = new JObject();
            var jData = new JObject();
            var jGetArray = new JArray();

            var jSubscription = new JObject();
            jSubscription["tag_type"] = "persistentconnectionsubscription";
            jSubscription["type"] = "huntgroups";
            var jSubscriptionOptions = new JArray();
            var jOption = new JObject();
            jOption["tag_type"] = "option";
            // Only AllHuntGroups, or its alias, sends "all"; Unknown and MyHuntGroups both send
            // "own".
            if (scope == HuntGroupScope.AllHuntGroups)
            {
                jOption["value"] = "all";
            }
            else
            {
                jOption["value"] = "own";
            }
            jSubscriptionOptions.Add(jOption);
            jSubscription["options"] = jSubscriptionOptions;

            jGetArray.Add(jSubscription);

            jData["get"] = jGetArray;
            jRoot["data"] = jData;
            return jRoot.ToString();
        }

        public delegate void GetHuntGroupsCallback(GateKeeperResult result, List<HuntGroupData> huntGroupData);
    }
}
