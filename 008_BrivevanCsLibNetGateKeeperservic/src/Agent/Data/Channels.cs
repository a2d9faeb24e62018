/*
 * Turns channel JSON into ChannelData objects through Newtonsoft.Json attributes and read-only
 * converters. Most converters map exact lowercase snake_case strings to enum values. The notes
 * converter decodes a base64 string holding a JSON object with a "notes" array. ChannelData then
 * derives flags such as voice, chat, owner and transfer-failed from Type, State, HistoricalState
 * and the agent's own id. It also caches one ChannelInformation snapshot the first time it is
 * asked for. ChannelHistory describes one history entry, reading its event type and transfer
 * result through private nested converters of the same kind.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    /// <summary>
    /// Equality depends on ZyTag alone, so two instances with the same tag are equal even when
    /// every other field differs. Most properties default to empty strings, -1 or Unknown, so a
    /// field missing from the JSON leaves a predictable value instead of null.
    /// </summary>
    public class ChannelData : IEquatable<ChannelData>
    {

        // Private Fields to hold an individual ChannelInformation
        private ChannelInformation FullChannelInfo = null;

        #region **Start of json properties** (Seemless json data to class object conversion)

        /// <summary>
        /// The JSON value is a base64 string, not an array. The converter ignores the existing
        /// value and returns a new list, so this default list is replaced. A value that cannot be
        /// decoded becomes an empty list rather than an exception.
        /// </summary>
        [JsonProperty("note")]
        [JsonConverter(typeof(ChannelNoteConverter<List<ChannelNote>>))]
        public List<ChannelNote> Note { get; set; } = new List<ChannelNote>();

        /*### START OF JSON NON STRING TYPE OBJECTS ###*/

        [JsonProperty("owner")]
        public int Owner { get; set; } = -1;

        /// <summary>
        /// Defaults to false, so a channel whose JSON lacks the key is treated as incoming.
        /// </summary>
        [JsonProperty("is_outgoing")]
        public bool IsOutgoing { get; set; } = false;

        [JsonProperty("callback_call")]
        public bool IsCallbackCall { get; set; } = false;

        [JsonProperty("callback_number")]
        public string CallbackNumber { get; set; } = "";

        [JsonProperty("callback_zytag")]
        public string CallbackZytag { get; set; } = "";

        /// <summary>
        /// The default is read from the clock when the object is constructed. If the key is absent,
        /// this holds the creation time of the object, not a server time.
        /// </summary>
        [JsonProperty("last_custom_queue_time")]
        [JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime LastCustomQueueTime { get; set; } = DateTime.Now;

        [JsonProperty("remote_extension")]
        public string Extension { get; set; } = "";

        [JsonProperty("name")]
        public string Name { get; set; } = "";

        [JsonProperty("company")]
        public string Company { get; set; } = "";

        [JsonProperty("info")]
        public string Info { get; set; } = "";

        [JsonProperty("city")]
        public string City { get; set; } = "";

        [JsonProperty("street_address")]
        public string Address { get; set; } = "";

        [JsonProperty("priority")]
        public string Priority { get; set; } = "";

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; } = "";

        [JsonProperty("customer_segment")]
        public string CustomerSegment { get; set; } = "";

        /// <summary>
        /// The JSON key "user_id" lands here and is copied to ChannelInformation.Dn by
        /// GetFullChannelInfo.
        /// </summary>
        [JsonProperty("user_id")]
        public string OriginatorDn { get; set; } = "";

        [JsonProperty("first_queue")]
        public string FirstQueue { get; set; } = "";

        [JsonProperty("first_queue_id")]
        public string FirstQueueId { get; set; } = "";

        [JsonProperty("queue")]
        public string Queue { get; set; } = "";

        [JsonProperty("queue_id")]
        public string QueueId { get; set; } = "";

        [JsonProperty("is_personal_queue")]
        public bool IsPersonalQueue { get; set; } = false;

        [JsonProperty("queue_weight")]
        public int QueueWeight { get; set; } = 0;

        /// <summary>
        /// Drives IsVoice, IsCallback, IsChat, IsMail, IsSocial and IsEmpty. A missing key leaves
        /// Unknown, which makes IsEmpty true.
        /// </summary>
        [JsonProperty("type")]
        public Agent.ChannelType Type { get; set; } = Agent.ChannelType.Unknown;

        /// <summary>
        /// -1 is the value used when the JSON carries no offering timeout.
        /// </summary>
        [JsonProperty("offering_timeout")]
        public int OfferingTimerout { get; set; } = -1;

        [JsonProperty("queue_color")]
        public string QueueColor { get; set; } = "";

        [JsonProperty("service_goal_secs")]
        public int ServiceGoalSecs { get; set; } = -1;

        /// <summary>
        /// Like LastCustomQueueTime, this defaults to the construction time when the key is absent.
        /// </summary>
        [JsonProperty("call_time")]
        [JsonConverter(typeof(TimeConverter<DateTime>))]
        public DateTime CallTime { get; set; } = DateTime.Now;
        // This indicates how long the current call has lasted since accepted 
        [JsonProperty("call_duration")]
        public int Duration { get; set; } = 0;
        // This indicates how long the caller has been waiting in the master/offline/custom queue
        [JsonProperty("wait_time")]
		public int WaitTime { get; set; } = 0;

        

        /// <summary>
        /// The identity key of the channel, used by IsMatch and Equals.
        /// </summary>
        [JsonProperty("zytag")]
        public string ZyTag { get; set; } = "";

        /// <summary>
        /// Compared with the exact literal "Secretary" by IsSecretary.
        /// </summary>
        [JsonProperty("channel_id")]
        public string ChannelId { get; set; } = "";

        /// <summary>
        /// Read through ChannelStateConverter. Any string not in its table, or any non-string
        /// token, becomes Unknown.
        /// </summary>
        [JsonProperty("state")]
        [JsonConverter(typeof(ChannelStateConverter<Agent.ChannelState>))]
        public Agent.ChannelState State { get; set; } = Agent.ChannelState.Unknown;

        /// <summary>
        /// Read through HistoricalStateConverter. Unknown here makes HasHistoricalState false.
        /// </summary>
        [JsonProperty("historical_state")]
        [JsonConverter(typeof(HistoricalStateConverter<HistoricalState>))]
        public HistoricalState HistoricalState { get; set; } = HistoricalState.Unknown;

        /*### START OF JSON FORWARDED INFORMATION ###*/

        [JsonProperty("forwarded_by")]
        public string ForwardedBy { get; set; } = "";

        [JsonProperty("forwarded_by_phone_number")]
        public string ForwardedByPhoneNumber { get; set; } = "";

        [JsonProperty("forwarded_by_name")]
        public string ForwardedByName { get; set; } = "";

        [JsonProperty("forwarded_by_city")]
        public string ForwardedByCity { get; set; } = "";

        [JsonProperty("forwarded_by_company")]
        public string ForwardedByCompany { get; set; } = "";

        [JsonProperty("forwarded_by_user_id")]
        public string ForwardedByDn { get; set; } = "";

        [JsonProperty("forwarded_by_street_address")]
        public string ForwardedByStreetAddress { get; set; } = "";

        [JsonProperty("forwarded_by_title")]
        public string ForwardedByTitle { get; set; } = "";

        [JsonProperty("forwarded_by_info")]
        public string ForwardedByInfo { get; set; } = "";

        [JsonProperty("forwarded_by_department")]
        public string ForwardedByDepartment { get; set; } = "";

        /*### END OF JSON FORWARDED INFORMATION ###*/

        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Together with OriginalQueueId, this is kept apart from Queue and FirstQueue. It is not
        /// copied into ChannelInformation.
        /// </summary>
        [JsonProperty("original_queue")]
        public string OriginalQueue { get; set; } = "";

        [JsonProperty("original_queue_id")]
        public string OriginalQueueId { get; set; } = "";

        /// <summary>
        /// HasQueueDigits reports true only when this is neither null nor empty.
        /// </summary>
        [JsonProperty("queue_digits")]
        public string QueueDigits { get; set; } = "";

        /*### START OF JSON EMAIL INFORMATION ###*/
        [JsonProperty("mail_to")]
        public string MailTo { get; set; } = "";

        [JsonProperty("mail_cc")]
        public string MailCc { get; set; } = "";

        [JsonProperty("mail_subject")]
        public string MailSubject { get; set; } = "";

        /*### START OF JSON SOCIAL MEDIA INFORMATION ###*/
        [JsonProperty("social_type")]
        public Agent.SocialType SocialType { get; set; } = Agent.SocialType.Unknown;

        [JsonProperty("social_text")]
        public string SocialText { get; set; } = "";

        /// <summary>
        /// -1 means no length was sent. HasMessage treats both -1 and 0 as having no message.
        /// </summary>
        [JsonProperty("callback_message_length")]
        public int CallbackMessageLength { get; set; } = -1;

        /// <summary>
        /// Has no initializer, unlike its neighbours, so it stays null when the JSON lacks the key.
        /// </summary>
        [JsonProperty("first_queue_number")]
        public string FirstQueueNumber { get; set; }

        /*### START OF JSON CALL FORWARD INFORMATION ###*/
        [JsonProperty("to_extension")]
        public string ToExtension { get; set; } = "";

        [JsonProperty("to_display_name")]
        public string ToDisplayName { get; set; } = "";

        /*### START OF JSON CALL TRANSFER INFORMATION ###*/
        [JsonProperty("transfer_extension")]
        public string TransferDestination { get; set; } = "";

        [JsonProperty("transfer_name")]
        public string TransferDestinationName { get; set; } = "";

        /*### START OF JSON CALL TRANSFER FAILED INFORMATION ###*/
        [JsonProperty("failed_extension")]
        public string FailedExtension { get; set; } = "";

        [JsonProperty("failed_agent_name")]
        public string FailedAgentName { get; set; } = "";

        [JsonProperty("failed_agent_id")]
        public string FailedAgentDn { get; set; } = "";

        [JsonProperty("previous_owner")]
        public string PreviousOwner { get; set; } = "";

        /// <summary>
        /// Initialised to an empty list, so callers can enumerate it even when the JSON has no
        /// "last_links".
        /// </summary>
        [JsonProperty("last_links")]
        public List<LastLinks> LastLinks { get; set; } = new List<LastLinks>();

        [JsonProperty("channel_title")]
        public string ChannelTitle { get; set; } = "";


        /*### Custom Queue Properties ###*/
        [JsonProperty("postpone_count")]
        public int PostponeCount { get; set; } = 0;

        /// <summary>
        /// -1 is the value used when no maximum is sent with the channel.
        /// </summary>
        [JsonProperty("max_postpone_count")]
        public int MaxPostponeCount { get; set; } = -1;

        /// <summary>
        /// Has no JsonProperty name. It keeps DateTime.MinValue unless code sets it or the JSON
        /// carries a key matching the property name under Newtonsoft's default name matching.
        /// </summary>
        public DateTime CustomTime { get; set; } = DateTime.MinValue;
        #endregion

        #region **Start of conversion methods** (Conversion for bool or enum properties)
        // These are the methods used to convert the public properties of ChannelData to 
        // and from booleans or Enums

        public bool IsVoice { 
            // Callback counts as voice, so a callback channel reports both IsVoice and IsCallback
            // as true.
            get {
                return  Type == Agent.ChannelType.Asterisk ||
                        Type == Agent.ChannelType.Callback ||
                        Type == Agent.ChannelType.Broadworks;
            }
        }

        /// <summary>
        /// Used by HasCustomCallbackNumber, which is false for every other type.
        /// </summary>
        public bool IsCallback { 
            get {
                return  Type == Agent.ChannelType.Callback;
            }
        }

        /// <summary>
        /// Groups the three chat-like types. Email and Social have their own flags and are not
        /// chat.
        /// </summary>
        public bool IsChat { 
            get {
                return  Type == Agent.ChannelType.Chat ||
                        Type == Agent.ChannelType.Xmpp ||
                        Type == Agent.ChannelType.CustomChat;
            }
        }

        public bool IsMail { 
            get {
                return Type == Agent.ChannelType.Email;
            }
        }

        public bool IsSocial { 
            get {
                return Type == Agent.ChannelType.Social;
            }
        }

        /// <summary>
        /// True only for Unknown, which is the default when the JSON has no usable "type".
        /// </summary>
        public bool IsEmpty { 
            get {
                return Type == Agent.ChannelType.Unknown;
            }
        }

        #endregion

        #region *** Convenience methods

        /// <summary>
        /// Builds the snapshot once and then returns the same instance on every call, so a caller
        /// that changes it changes it for every later caller. FoundMatch is always true here. Title
        /// may be null because that property has no default.
        /// </summary>
        public ChannelInformation GetFullChannelInfo() {            
            if(this.FullChannelInfo != null) return this.FullChannelInfo;     
            this.FullChannelInfo = new ChannelInformation(){
                FoundMatch = true,
                Name = this.Name,
                City = this.City,
                Company = this.Company,
                StreetAddress = this.Address,
                Title = this.Title,
                Info = this.Info,
                Dn = this.OriginatorDn,
                Priority = this.Priority,
                QueueWeight = this.QueueWeight,
                QueueName = this.Queue,
                CustomerId = this.CustomerId,
                CustomerSegmentName = this.CustomerSegment
            };

            return this.FullChannelInfo;
        }

        /// <summary>
        /// False only when the historical state is Unknown, which covers both a missing key and an
        /// unmapped string.
        /// </summary>
        public bool HasHistoricalState => this.HistoricalState != HistoricalState.Unknown;
        /// <summary>
        /// Covers seven failure states. The converter maps the JSON string
        /// "transfer_do_not_disturb" to TransferFailedDoNotDisturb, so that string also counts as a
        /// failed transfer.
        /// </summary>
        public bool HasTransferFailedState => this.HistoricalState == HistoricalState.TransferFailed ||
                                              this.HistoricalState == HistoricalState.TransferFailedBusy ||
                                              this.HistoricalState == HistoricalState.TransferFailedCongestion ||
                                              this.HistoricalState == HistoricalState.TransferFailedNonExistent ||
                                              this.HistoricalState == HistoricalState.TransferFailedTimeout ||
                                              this.HistoricalState == HistoricalState.TransferFailedUnavailable ||
                                              this.HistoricalState == HistoricalState.TransferFailedDoNotDisturb;

        /// <summary>
        /// Read-only alias that returns the same list object as Note, not a copy.
        /// </summary>
        public List<ChannelNote> Notes
        {
            get
            {
                return this.Note;
            }
        }

        /// <summary>
        /// True when the decoded notes list has at least one entry. A note string that fails to
        /// parse yields an empty list, so this is false.
        /// </summary>
        public bool HasNotes => this.Notes.Any();

        /// <summary>
        /// Case-sensitive exact comparison of ChannelId, so "secretary" would not match.
        /// </summary>
        public bool IsSecretary => this.ChannelId == "Secretary";

        /// <summary>
        /// True only for callback channels whose callback number differs from the remote extension.
        /// For example, Type Callback with Extension "1001" and CallbackNumber "1002" gives true.
        /// The same numbers on a Chat channel give false.
        /// </summary>
        public bool HasCustomCallbackNumber => this.IsCallback && this.CallbackNumber != this.Extension;

        /// <summary>
        /// False while the channel is TransferringToAgent, Offering, Queued or Unknown, and true in
        /// every other state. For example, an Accepted channel reports a queue wait time.
        /// </summary>
        public bool HasQueueWaitTime => !(
                                            this.InState(Agent.ChannelState.TransferringToAgent) ||
                                            this.InState(Agent.ChannelState.Offering) ||
                                            this.InState(Agent.ChannelState.Queued) ||
                                            this.InState(Agent.ChannelState.Unknown)
                                        );

        public TimeSpan QueueWaitTime
        {
            get
            {
                // WaitTime is read as whole seconds, and TimeSpan normalises overflow into minutes
                // and hours. For example, a WaitTime of 125 gives 00:02:05.
                return new TimeSpan(0, 0, this.WaitTime);
            }
        }

        public bool HasQueueDigits => !string.IsNullOrEmpty(this.QueueDigits);

        /// <summary>
        /// For example, 0 and -1 give false, while 30 gives true. Any other negative value also
        /// gives true, because only -1 and 0 are excluded.
        /// </summary>
        public bool HasMessage => this.CallbackMessageLength != -1 && this.CallbackMessageLength != 0;

        /// <summary>
        /// Compares Owner with OwnAgentInfo.Id, reached through the static import of Agent. The
        /// default Owner of -1 therefore matches only if the own id is also -1.
        /// </summary>
        public bool IsOwner => this.Owner == OwnAgentInfo.Id;
        #endregion

        #region *** Main support methods

        // This method checks whether the specified zytag matches the ZyTag of this channel
        public bool IsMatch(string zytag){
            // Uses string equality, which is ordinal and case-sensitive. A null argument matches
            // only when ZyTag is itself null.
            string mytag = this.ZyTag;
            return (mytag == zytag);
        }

        public bool InState(Agent.ChannelState state)
        {
            return this.State == state;
        }

        #region IEquatable<ChannelData>

        /// <summary>
        /// When ZyTag holds its default non-null value, a null argument returns false, because
        /// string.Equals(null) is false.
        /// </summary>
        public bool Equals(ChannelData other)
        {
            return ZyTag.Equals(other?.ZyTag);
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// T only affects CanConvert. The property attribute selects this converter, and ReadJson
    /// always produces a ChannelState whatever T is.
    /// </summary>
    internal class ChannelStateConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the whole token consumes the value even when it is a number, object or
            // array. The reader is then positioned after it before that case falls through to
            // Unknown.
            JToken item = JToken.Load(reader);
            if (item.Type == JTokenType.String)
            {
                // Matching is exact, so a capitalised value such as "Queued" falls to Unknown.
                switch (item.ToString())
                {
                    case "queued": return Agent.ChannelState.Queued;
                    case "outbound_dialing_agent": return Agent.ChannelState.OutboundDialingAgent;
                    case "transferring_to_agent": return Agent.ChannelState.TransferringToAgent;
                    case "transferring_automatic_call_distribution": return Agent.ChannelState.TransferringAutomaticCallDistribution;
                    case "transferring": return Agent.ChannelState.Transferring;
                    case "ringing": return Agent.ChannelState.Ringing;
                    case "announcing": return Agent.ChannelState.Announcing;
                    case "alerting": return Agent.ChannelState.Alerting;
                    case "accepted": return Agent.ChannelState.Accepted;
                    case "handling": return Agent.ChannelState.Handling;
                    case "spying": return Agent.ChannelState.Spying;
                    case "held": return Agent.ChannelState.Held;
                    case "parked": return Agent.ChannelState.Parked;
                    case "camped": return Agent.ChannelState.Camped;
                    case "transient": return Agent.ChannelState.Transient;
                    case "handled": return Agent.ChannelState.Handled;
                    case "offering": return Agent.ChannelState.Offering;
                    
                    default: return Agent.ChannelState.Unknown;
                }
            }

            return Agent.ChannelState.Unknown;
        }

        /// <summary>
        /// With CanWrite false, Newtonsoft never calls WriteJson and serialises the property with
        /// its default handling instead.
        /// </summary>
        public override bool CanWrite { get { return false; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotImplementedException(); }
    }

    internal class HistoricalStateConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        /// <summary>
        /// Follows the same pattern as ChannelStateConverter. The whole token is loaded, and only
        /// exact string matches map to a state. Anything else, including non-string tokens, becomes
        /// Unknown.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken item = JToken.Load(reader);
            if(item.Type == JTokenType.String)
            {
                switch(item.ToString())
                {
                    case "new": return HistoricalState.New;

                    case "camped": return HistoricalState.Camped;
                    case "camp_failed": return HistoricalState.CampFailed;
                    case "camp_returned": return HistoricalState.CampReturned;
                    case "camp_success": return HistoricalState.CampSuccess;
                    case "camp_timed_out": return HistoricalState.CampTimedOut;
                    case "camp_withdrawn": return HistoricalState.CampWithdrawn;

                    case "transferring": return HistoricalState.Transferring;
                    case "transfer_failed": return HistoricalState.TransferFailed;
                    case "transfer_failed_busy": return HistoricalState.TransferFailedBusy;
                    case "transfer_failed_congestion": return HistoricalState.TransferFailedCongestion;
                    case "transfer_failed_non_existent": return HistoricalState.TransferFailedNonExistent;
                    case "transfer_failed_unavailable": return HistoricalState.TransferFailedUnavailable;
                    case "transfer_failed_timeout": return HistoricalState.TransferFailedTimeout;
                    // This JSON key lacks the word "failed", yet it maps to
                    // TransferFailedDoNotDisturb, which HasTransferFailedState counts as a
                    // failure.
                    case "transfer_do_not_disturb": return HistoricalState.TransferFailedDoNotDisturb;
                    case "transfer_success": return HistoricalState.TransferSuccess;
                    case "transfer_withdrawn": return HistoricalState.TransferWithdrawn;
                    
                    case "moved_queue": return HistoricalState.MovedQueue;
                    case "forwarded": return HistoricalState.Forwarded;
                    case "removed": return HistoricalState.Removed;
                    case "park_retrieved": return HistoricalState.ParkRetrieved;



                    default: return HistoricalState.Unknown;
                }
            }
            return HistoricalState.Unknown;
        }

        public override bool CanWrite { get { return false; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Reads the note field as base64-encoded UTF-8 text that itself contains JSON, for example an
    /// object of the form {"notes":[{...},{...}]}. Each element becomes one ChannelNote.
    /// </summary>
    internal class ChannelNoteConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType,  object existingValue, JsonSerializer serializer)
        {
            // Every failure is caught, logged as a low-level warning and turned into an empty
            // list, so one bad note field does not abort deserialising the whole channel. Such
            // failures include a null value, invalid base64, invalid JSON and a missing "notes"
            // key.
            try
            {
                // Ignore lets note objects carry extra keys that ChannelNote has no property for
                // without raising an error.
                var setting = new Newtonsoft.Json.JsonSerializerSettings
                {
                    MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore
                };

                // A JSON null yields a null reader value, and ToString then throws, so the catch
                // below returns an empty list. Text that is not valid base64 throws a
                // FormatException that ends the same way.
                byte[] data = Convert.FromBase64String(reader.Value.ToString());
                string decodedString = Encoding.UTF8.GetString(data);

                var jObject = JObject.Parse(decodedString);
                var ret = new List<ChannelNote>();
                if(jObject != null) {
                    // If the decoded object has no "notes" key, the indexer returns null and the
                    // foreach throws, which again ends in the catch.
                    foreach(var j in jObject["notes"])
                    {
                        ret.Add(j.ToObject<ChannelNote>(JsonSerializer.Create(setting)));
                    }
                }
                return ret;
            }
            catch(Exception )
            {
                Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel("ChannelNote Parser","unable to parse channel note");
            }

            return new List<ChannelNote>();
        }

        public override bool CanWrite { get { return false; } }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotImplementedException(); }
    }

	#region **EventArgs Classes**

    /// <summary>
    /// Stores the list reference it is given, so later changes by the caller to that list are
    /// visible through HandledChannels.
    /// </summary>
    public class ChannelHandledEventArgs : EventArgs
    {
        public List<string> HandledChannels { get; set; }

        public ChannelHandledEventArgs(List<string> handledChannels)
        {
            this.HandledChannels = handledChannels;
        }
    }
    #endregion

    /// <summary>
    /// One entry of a channel's history. Its string fields default to empty and its two enum fields
    /// to Unknown when the JSON omits them.
    /// </summary>
    public class ChannelHistory
    {
        public ChannelHistory()
        {
        }
        /// <summary>
        /// Kept as the raw JSON string and not parsed into a DateTime.
        /// </summary>
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; } = "";

        [JsonProperty("destination")]
        public string Destination { get; set; } = "";


        /// <summary>
        /// Shares the JSON key name "transfer_name" with ChannelData.TransferDestinationName, but
        /// here it fills DestinationName.
        /// </summary>
        [JsonProperty("transfer_name")]
        public string DestinationName { get; set; } = "";

        [JsonProperty("event_type")]
        [JsonConverter(typeof(ChannelHistoryEventTypeConverter<ChannelHistoryEventType>))]
        public ChannelHistoryEventType EventType { get; set; } = ChannelHistoryEventType.Unknown;

        [JsonProperty("recipient")]
        public string AgentDn { get; set; } = "";

        [JsonProperty("tag_type")]
        public string TagType { get; set; } = "";

        [JsonProperty("transfer_type")]
        public string TransferType { get; set; } = "";

        [JsonProperty("transfer_result")]
        [JsonConverter(typeof(ChannelHistoryTransferResultConverter<ChannelHistoryTransferResult>))]
        public ChannelHistoryTransferResult TransferResult { get; set; } = ChannelHistoryTransferResult.Unknown;

        /// <summary>
        /// CanConvert checks the concrete enum type and ignores T. Selection through the attribute
        /// means ReadJson is what matters.
        /// </summary>
        private class ChannelHistoryEventTypeConverter<T> : JsonConverter
        {

            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(ChannelHistoryEventType);
            }

            public override object ReadJson(JsonReader reader, Type objectType,  object existingValue, JsonSerializer serializer)
            {
                JToken item = JToken.Load(reader);
                // Exact lowercase strings map to event types. Unmatched strings and non-string
                // tokens give Unknown.
                if (item != null && item.Type == JTokenType.String)
                {

                    switch (item.ToString())
                    {
                        case "answer": return ChannelHistoryEventType.Answer;
                        case "call_accepted": return ChannelHistoryEventType.CallAccepted;
                        case "call_offer": return ChannelHistoryEventType.CallOffer;
                        case "created": return ChannelHistoryEventType.Created;
                        case "dequeued": return ChannelHistoryEventType.Dequeued;
                        case "ended": return ChannelHistoryEventType.Ended;
                        case "queued": return ChannelHistoryEventType.Queued;
                        case "transfer": return ChannelHistoryEventType.Transfer;
                        case "bridge": return ChannelHistoryEventType.Bridge;
                        case "park": return ChannelHistoryEventType.Park;
                        case "call_offer_failed": return ChannelHistoryEventType.CallOfferFailed;
                        case "callback_accepted": return ChannelHistoryEventType.CallbackAccepted;
                        case "callback_announcing": return ChannelHistoryEventType.CallbackAnnouncing;
                        case "callback_dial": return ChannelHistoryEventType.CallbackDial;
                        case "callback_listen": return ChannelHistoryEventType.CallbackListen;
                        case "callback_offer": return ChannelHistoryEventType.CallbackOffer;
                        // The bare key "offer_failed" maps to CallbackOfferFailed. The separate
                        // key "call_offer_failed" maps to CallOfferFailed.
                        case "offer_failed": return ChannelHistoryEventType.CallbackOfferFailed;
                        case "callback_ordered": return ChannelHistoryEventType.CallbackOrdered;
                        case "callback_reschedule": return ChannelHistoryEventType.CallbackReschedule;
                        case "callback_resolved": return ChannelHistoryEventType.CallbackResolved;
                        case "dial": return ChannelHistoryEventType.Dial;
                        case "forward_failed": return ChannelHistoryEventType.ForwardFailed;
                        case "forward_success": return ChannelHistoryEventType.ForwardSuccess;
                        case "ivr": return ChannelHistoryEventType.Ivr;
                        case "moved_queue": return ChannelHistoryEventType.MovedQueue;
                        case "queue_refuse": return ChannelHistoryEventType.QueueRefuse;
                        case "queue_refuse_overflow": return ChannelHistoryEventType.QueueRefuseOOverflow;
                        case "spy": return ChannelHistoryEventType.Spy;

                        default: return ChannelHistoryEventType.Unknown;
                    }
                }
                return ChannelHistoryEventType.Unknown;
            }

            public override bool CanWrite { get { return false; } }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Maps the "transfer_result" string to a ChannelHistoryTransferResult. It uses the same
        /// exact-match, Unknown-on-anything-else rule as the other converters.
        /// </summary>
        private class ChannelHistoryTransferResultConverter<T> : JsonConverter
        {

            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(ChannelHistoryTransferResult);
            }

            public override object ReadJson(JsonReader reader, Type objectType,  object existingValue, JsonSerializer serializer)
            {
                JToken item = JToken.Load(reader);
                // There is no null check here, unlike the event type converter. The token comes
                // from JToken.Load, which returns a token for any JSON value, including a JSON
                // null.
                if (item.Type == JTokenType.String)
                {
                    switch (item.ToString())
                    {
                        case "abort": return ChannelHistoryTransferResult.Abort;
                        case "busy": return ChannelHistoryTransferResult.Busy;
                        case "cancel": return ChannelHistoryTransferResult.Cancel;
                        case "congestion": return ChannelHistoryTransferResult.Congestion;
                        case "failure": return ChannelHistoryTransferResult.Failure;
                        case "incompatible": return ChannelHistoryTransferResult.Incompatiable;
                        case "invalid_arguments": return ChannelHistoryTransferResult.InvalidArgs;
                        case "loop": return ChannelHistoryTransferResult.Loop;
                        case "no_answer": return ChannelHistoryTransferResult.NoAnswer;
                        case "no_such_channel": return ChannelHistoryTransferResult.NoSuchChannel;
                        case "nonexistent": return ChannelHistoryTransferResult.Nonexistent;
                        case "other": return ChannelHistoryTransferResult.Other;
                        case "success": return ChannelHistoryTransferResult.Success;
                        case "timeout": return ChannelHistoryTransferResult.Timeout;
                        case "trying": return ChannelHistoryTransferResult.Trying;
                        case "unavailable": return ChannelHistoryTransferResult.Unavailable;

                        default: return ChannelHistoryTransferResult.Unknown;
                    }

                }
                return ChannelHistoryTransferResult.Unknown;
            }

            /// <summary>
            /// As with the other converters, serialising a ChannelHistory bypasses WriteJson and
            /// writes the enum with default handling.
            /// </summary>
            public override bool CanWrite { get { return false; } }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotImplementedException(); }
        }
    }
}
