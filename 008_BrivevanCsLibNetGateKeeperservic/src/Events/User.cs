/*
 * Turns a gatekeeper user event into a single UserStatus and raises StatusUpdated with it.
 * HandleEvent parses the message and reads the "user" container and its "statuses" array. Each
 * status entry is deserialized into the class chosen by its "type" and stamped with the
 * container's "user_id". It is then stored on the UserStatus, and the event is raised once, after
 * every entry has been handled. Any parse error is logged and swallowed, so a malformed message
 * raises no event at all.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using OfficePhone = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.OfficePhone;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Events
{
    public class User
    {
        private const string LogId = "GateKeeper UserEvent";

        /// Gatekeeper
        private readonly GateKeeper gatekeeper;

        /// Internal constructor
        /// <param name="gateKeeper"></param>
        internal User(GateKeeper gateKeeper)
        {
            gatekeeper = gateKeeper;
        }

        /// <summary>
        /// Expects JSON shaped like {"user": {"user_id": ..., "statuses": [ {"type": ...}, ... ]}}.
        /// </summary>
        public void HandleEvent(string message)
        {
            try
            {
                var json = JObject.Parse(message);
                // A missing "user" leaves this null, so the next line throws; the catch below logs
                // it.
                var userContainer = json["user"];
                var statuses = userContainer["statuses"] as JArray;

                var deSerializeSettings = new JsonSerializerSettings {MissingMemberHandling = MissingMemberHandling.Ignore};
                // Without a "statuses" array nothing is built and no event is raised.
                if (statuses != null)
                {
                    // The owner comes from the container rather than from each entry. This is why
                    // every branch below sets Dn after deserializing.
                    var dn = userContainer["user_id"].ToString();
                    var us = new UserStatus(dn);
                    foreach (var jToken in statuses)
                    {
                        // An entry without "type" throws here. That abandons the whole message,
                        // including statuses already collected.
                        var type = Data.Status.ParseType(jToken["type"].Value<string>());
                        // Types not listed here have no case, so they are skipped and never reach
                        // the UserStatus.
                        switch (type)
                        {
                            case Status.StatusType.Activity:
                                var activity = jToken.ToObject<Activity>(JsonSerializer.Create(deSerializeSettings));
                                activity.Dn = dn;
                                us.SetStatus(activity);
                                break;
                            case Status.StatusType.Lync:
                                var lync = jToken.ToObject<Lync>(JsonSerializer.Create(deSerializeSettings));
                                lync.Dn = dn;
                                us.SetStatus(lync);
                                break;
                            case Status.StatusType.MobilePhone:
                                var mobile = jToken.ToObject<Mobile>(JsonSerializer.Create(deSerializeSettings));
                                mobile.Dn = dn;
                                us.SetStatus(mobile);
                                break;
                            case Status.StatusType.Agent:
                                var agentState = jToken.ToObject<AgentState>(JsonSerializer.Create(deSerializeSettings));
                                agentState.Dn = dn;
                                us.SetStatus(agentState);
                                break;
                            case Status.StatusType.CUP:
                                var jabber = jToken.ToObject<Jabber>(JsonSerializer.Create(deSerializeSettings));
                                jabber.Dn = dn;
                                us.SetStatus(jabber);
                                break;
                            case Status.StatusType.Sametime:
                                var sametime = jToken.ToObject<Sametime>(JsonSerializer.Create(deSerializeSettings));
                                sametime.Dn = dn;
                                us.SetStatus(sametime);
                                break;
                            case Status.StatusType.CampedCalls:
                                var campedcalls = jToken.ToObject<Camp>(JsonSerializer.Create(deSerializeSettings));
                                campedcalls.Dn = dn;
                                us.SetStatus(campedcalls);
                                break;
                            // Three office phone variants share the OfficePhone class, so they
                            // land in the same status slot type.
                            case Status.StatusType.OfficePhoneCUCM:
                            case Status.StatusType.OfficePhoneBroadWorks:
                            case Status.StatusType.OfficePhone:
                                var officePhone = jToken.ToObject<OfficePhone>(JsonSerializer.Create(deSerializeSettings));
                                officePhone.Dn = dn;
                                us.SetStatus(officePhone);
                                break;
                        }
                    }

                    // Raised only after the loop, so subscribers see all of the message's statuses
                    // together rather than one at a time.
                    OnStatusUpdate(us);
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(LogId, "Unable to parse user event", e);
            }
        }
        /// Event raised when status updates are known
        public event EventHandler<UserStatus> StatusUpdated;
        /// Raises the StatusUpdated event
        protected virtual void OnStatusUpdate(UserStatus e)
        {
            // The event fires on the thread that called HandleEvent.
            StatusUpdated?.Invoke(this, e);
        }
    }
}
