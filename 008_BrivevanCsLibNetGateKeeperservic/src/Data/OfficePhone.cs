/*
 * Models an office phone's status from JSON and derives call state from its call list. PhoneState,
 * HasActiveCall and GetCallIndex all read Calls. ActiveCall picks one call and caches it in a
 * private field, so later reads keep that choice even if Calls changes. Free seating and
 * forwarding are judged by whether their fields hold values.
 */
using Newtonsoft.Json;
using System.Linq;

using C = System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    public class OfficePhone : IStatus
    {
        public string Dn { get; set; } = "";
        [JsonProperty("type"), JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusType.Unknown;
        [JsonProperty("status"), JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue.Unknown;
        /// <summary>
        /// This property has no JsonProperty, so it binds only to a key matching its own name, not
        /// to "age_in_seconds".
        /// </summary>
        public string AgeInSeconds { get; set; } = "";
        [JsonProperty("do_not_disturb")]
        public bool DND { get; set; } = false;
        [JsonProperty("call_control")]
        public bool HasCallControl { get; set; } = false;
        /// <summary>
        /// Defaults to true, so a record without this key counts as connected.
        /// </summary>
        [JsonProperty("office_phone_connected")]
        public bool Connected { get; set; } = true;
        [JsonProperty("free_seating_current_host")]
        public string FreeSeatingHost { get; set; } = "";
        [JsonProperty("phone_type")]
        public string PhoneType { get; set; } = "";

        [JsonProperty("has_voicemail")]
        public bool IsVoicemailActive { get; set; } = false;
        [JsonProperty("voicemail_provider")]
        public string VoicemailProvider { get; set; } = "";

        [JsonProperty("calls")]
        public C.List<Call> Calls { get; set; } = new C.List<Call>();
        /// <summary>
        /// Cache for ActiveCall; it is only ever assigned inside that getter and never cleared.
        /// </summary>
        private Call activeCall = null;
        [JsonProperty("forwards")]
        public C.List<Forward> Forwards { get; set; } = new C.List<Forward>();

        public bool IsFreeSeating
        {
            get { return !string.IsNullOrEmpty(FreeSeatingHost); }
        }

        public int CallCount
        {
            get { return Calls?.Count ?? 0; }
        }

        public CallState PhoneState
        {
            get { return HasActiveCall ? ActiveCall.CallState : CallState.NotInUse;  }
        }

        public bool HasActiveCall
        {
            get { return Calls.Any(); }
        }

        /// <summary>
        /// A single call is returned without being cached. With several calls, each is tried in
        /// order and the first whose state is neither Held nor Unknown wins; if none qualifies, the
        /// last call remains. For example, Held, Unknown, Held returns the third call, and Held
        /// followed by any other state returns the second. Either result is kept in activeCall for
        /// later reads.
        /// </summary>
        public Call ActiveCall
        {
            get
            {
                if (activeCall == null && HasActiveCall)
                {
                    if (Calls.Count == 1)
                    {
                        return Calls.FirstOrDefault();
                    }
                    else
                    {
                        foreach (Call c in Calls)
                        {
                            if (activeCall == null)
                            {
                                activeCall = c;
                                // The initial condition falls through to the next check block.
                            }
                            else
                            {
                                activeCall = c;
                            }

                            if (activeCall.CallState != CallState.Held && activeCall.CallState != CallState.Unknown)
                            {
                                return activeCall;
                            }
                        }


                    }
                    
                }                
                
                return activeCall;
            }
        }

        public bool IsForwarded
        {
            get { return Forwards.Any(); }
        }

        public int ForwardCount
        {
            get { return Forwards?.Count ?? 0; }
        }

        /// <summary>
        /// Returns the call at a zero-based position, or null when the list is empty or the index
        /// is past its end. For example, with two calls, 1 gives the second call and 2 gives null.
        /// </summary>
        public Call GetCallIndex(int expandedIndex)
        {
            if (Calls.Any() && !(CallCount < expandedIndex + 1))
            {
                return Calls.ElementAt(expandedIndex);
            }

            return null;
        }
             
    }
}
