/*
 * Holds the gateway settings for one connection and a cache of knowledge-base reply lists.
 * ParseConfig takes a config JObject. It rebuilds the capability flags from the "capabilities"
 * array, and when seating is enabled under "config" it also fills the hot-desk fields.
 * HasCapability then answers from those flags. GetStandardMessages returns a list from the (kind,
 * profileId) cache, or requests it through gatekeeper.Agent.Get.KnowledgeBase and stores a
 * successful answer. The flag and seating state and the message cache share nothing, and until
 * ParseConfig has read a capabilities array, HasCapability returns false for every flag.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Reads capability flags and hot-desk seating settings from the gateway config, and caches
    /// canned reply texts per message kind and profile for the life of this instance.
    /// </summary>
    public class Config : Service
    {
        /// <summary>
        /// Source tag passed to the logger when ParseConfig fails.
        /// </summary>
        private const string LogId = "ConfigViaGateKeeper";

        protected override string ServiceName => "Config";

        /// <summary>
        /// ParseConfig only ever stores true here, so to HasCapability an absent key and a disabled
        /// capability look the same.
        /// </summary>
        private ConcurrentDictionary<Capability, bool> Capabilities { get; set; }
        /// <summary>
        /// Filled only by successful fetches in GetStandardMessages; nothing here removes entries,
        /// so a cached list is served for every later request of the same kind and profileId.
        /// </summary>
        private ConcurrentDictionary<(StandardMessages, int), List<KnowledgeBaseMessage>> StandardMessagesDict { get; set; }

        /// <summary>
        /// ParseConfig sets this to true only when a run finishes without an exception. A failing
        /// run leaves it as it was, so once true it stays true after a later failed parse.
        /// </summary>
        public bool ConfigInitialized { get; set; } = false;

        /// <summary>
        /// ParseConfig writes all five seating properties only when seating is enabled. When it is
        /// disabled, only this flag is written and the other four keep the values from an earlier
        /// parse.
        /// </summary>
        public bool HasFreeSeating { get; set; } = false;
        public List<FreeSeatingData> FreeSeats { get; set; } = new List<FreeSeatingData>();
        public bool RememberFreeSeat { get; set; } = false;
        public string CurrentFreeSeat { get; set; } = "";
        public FreeSeatingData LastFreeSeat { get; set; } = null;

        public Config(GateKeeper gateKeeper)
            : base(gateKeeper)
        {
            Capabilities = new ConcurrentDictionary<Capability, bool>();
            StandardMessagesDict = new ConcurrentDictionary<(StandardMessages, int), List<KnowledgeBaseMessage>>();
        }

        /// <summary>
        /// An empty dictionary gives false for every capability, so before the first parse, and for
        /// any capability not named in the last parsed array, the answer is false.
        /// </summary>
        public bool HasCapability(Capability capability)
        {
            if (Capabilities.TryGetValue(capability, out bool value))
            {
                return value;
            }
            return false;
        }

        /// <summary>
        /// The cache is keyed by message kind and profileId. On a failed fetch the
        /// callback is never invoked, and a StandardMessages value not handled by the switch also
        /// never invokes it.
        /// </summary>
        public void GetStandardMessages(StandardMessages stdMsg, int profileId, KnowledgeBaseMessageDelegate callback)
        {
            // On a hit the callback runs synchronously, before this method returns, with the
            // message text "Cached". On a miss it runs later from the fetch callback, and only if
            // the fetch succeeds.
            if (StandardMessagesDict.TryGetValue((stdMsg, profileId), out List<KnowledgeBaseMessage> knowledgeBaseMessages))
            {
                // The caller receives the same list instance that the cache holds, so changing it
                // changes what later callers receive.
                callback.Invoke(new GateKeeperResult(Result.Ok, "Cached"), knowledgeBaseMessages);
            }
            else
            {
                // The three cases differ only in the kind string sent with the knowledge-base
                // request: "mail", "chat" or "social".
                switch (stdMsg)
                {
                    case StandardMessages.Mail:
                        gatekeeper.Agent.Get.KnowledgeBase(profileId, "mail", (result, stdMsgMail) =>
                        {
                            if (result.Ok)
                            {
                                // Two concurrent misses for the same kind and profile both
                                // fetch; the later response overwrites the earlier one.
                                StandardMessagesDict.AddOrUpdate((stdMsg, profileId), stdMsgMail, (key, value) => stdMsgMail);
                                callback.Invoke(new GateKeeperResult(Result.Ok), stdMsgMail);
                            }
                        });
                        break;
                    case StandardMessages.Chat:
                        gatekeeper.Agent.Get.KnowledgeBase(profileId, "chat", (result, stdMsgChat) =>
                        {
                            if (result.Ok)
                            {
                                StandardMessagesDict.AddOrUpdate((stdMsg, profileId), stdMsgChat, (key, value) => stdMsgChat);
                                callback.Invoke(new GateKeeperResult(Result.Ok), stdMsgChat);
                            }
                        });
                        break;
                    case StandardMessages.Social:
                        gatekeeper.Agent.Get.KnowledgeBase(profileId, "social", (result, stdMsgSocial) =>
                        {
                            if (result.Ok)
                            {
                                StandardMessagesDict.AddOrUpdate((stdMsg, profileId), stdMsgSocial, (key, value) => stdMsgSocial);
                                callback.Invoke(new GateKeeperResult(Result.Ok), stdMsgSocial);
                            }
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// Reads two optional sections of the config. A missing section is skipped and leaves the
        /// earlier state untouched. If an exception occurs, the parse stops where it is and the
        /// error is logged; anything already written is kept, including a capability set that was
        /// just cleared.
        /// </summary>
        public void ParseConfig(JObject jConfig)
        {
            try
            {
                // Lets host entries carry fields that FreeSeatingData does not declare without
                // failing the conversion.
                var settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
                if (jConfig.TryGetValue("capabilities", out var jCaps))
                {
                    // Old flags are dropped only when the section exists. If its value is not an
                    // array, the set stays empty and every HasCapability call returns false.
                    Capabilities.Clear();
                    if (jCaps is JArray jCapsArray)
                    {
                        foreach (var jCap in jCapsArray)
                        {
                            // Each entry is read through its "value" string. For example,
                            // [{"value":"absence"},{"value":"foo"}] sets Absence to true, and
                            // because "foo" is not recognised it also sets Unknown to true; every
                            // other capability then reads false.
                            Capabilities.AddOrUpdate(ToCapability(jCap["value"].ToString()), true, (key, value) => true);
                        }
                    }
                }
                if (jConfig.TryGetValue("config", out var jPhone))
                {
                    // A missing or null flag counts as disabled, and the remaining seating fields
                    // are then left unchanged.
                    HasFreeSeating = jPhone.Value<bool?>("free_seating_enabled") ?? false;
                    if (HasFreeSeating)
                    {
                        RememberFreeSeat = jPhone.Value<bool?>("free_seating_remember_host") ?? false;
                        // A missing current host becomes the empty string rather than null.
                        CurrentFreeSeat = jPhone.Value<string>("free_seating_current_host") ?? "";

                        if (jPhone is JObject jPhoneObject)
                        {
                            if (jPhoneObject.TryGetValue("free_seating_last_host", out var jHost))
                            {
                                // LastFreeSeat is replaced only when the key is present; otherwise
                                // the previous value stays, which may be null.
                                LastFreeSeat = jHost.ToObject<FreeSeatingData>(JsonSerializer.Create(settings));
                            }
                            if (jPhoneObject.TryGetValue("free_seating_hosts", out var jHosts))
                            {
                                if (jHosts is JArray jHostsArray)
                                {
                                    FreeSeats.Clear();
                                    foreach (var jHostToken in jHostsArray)
                                    {
                                        // FreeSeats is cleared before each parse of the host list,
                                        // so parsing twice lists each host once.
                                        FreeSeats.Add(jHostToken.ToObject<FreeSeatingData>(JsonSerializer.Create(settings)));
                                    }
                                }
                            }
                        }
                    }
                }
                ConfigInitialized = true;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(LogId, "Failed to parse config from GateKeeper", e);
            }
        }

        /// <summary>
        /// Matches exact, case-sensitive names. Any other string maps to Capability.Unknown,
        /// including a different casing such as "Absence".
        /// </summary>
        private Capability ToCapability(string capability)
        {
            switch (capability)
            {
                case "absence":
                    return Capability.Absence;
                case "activity":
                    return Capability.Activity;
                case "doNotDisturb":
                    return Capability.DoNotDisturb;
                case "huntgroups":
                    return Capability.Huntgroups;
                case "phone_control":
                    return Capability.PhoneControl;
                case "subscription":
                    return Capability.Subscription;
                case "contactCenter":
                    return Capability.ContactCenter;
                case "broadworksControl":
                    return Capability.BroadworksControl;
                case "queueStatistics":
                    return Capability.QueueStatistics;
                case "findAvailableTime":
                    return Capability.FindAvailableTime;
                case "callAgentQueue":
                    return Capability.CallAgentQueue;
                case "storeFavorites":
                    return Capability.StoreFavorites;
                case "customGroups":
                    return Capability.CustomGroups;
                case "logoutSafety":
                    return Capability.LogoutSafety;
                case "specificReasonCodes":
                    return Capability.SpecificReasonCodes;
                case "idAlertingCCCalls":
                    return Capability.IdAlertingCcCalls;
                case "subscribeQueuesInFollowMe":
                    return Capability.SubscribeQueuesInFollowMe;
                case "serversideToggle":
                    return Capability.ServersideToggle;
                case "createMeeting":
                    return Capability.CreateMeeting;
                case "callForwardingAlways":
                    return Capability.CallForwardingAlways;
                case "callForwardingBusy":
                    return Capability.CallForwardingBusy;
                case "callForwardingNoAnswer":
                    return Capability.CallForwardingNoAnswer;
                case "remoteOffice":
                    return Capability.RemoteOffice;
                case "simultaneousRingPersonal":
                    return Capability.SimultaneousRingPersonal;
                case "visualVoiceMail":
                    return Capability.VisualVoiceMail;
                case "callTransfer":
                    return Capability.CallTransfer;
                case "callRecording":
                    return Capability.CallRecording;
                case "rulemode":
                    return Capability.rulemode;
            }
            return Capability.Unknown;
        }

        public delegate void KnowledgeBaseMessageDelegate(GateKeeperResult result, List<KnowledgeBaseMessage> knowledgeBaseMessages);
    }
}
