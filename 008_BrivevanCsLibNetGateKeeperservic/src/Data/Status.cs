/*
 * Defines the enums that every status record uses for its type and value, and the JSON converters
 * that turn the service's strings into those enums. ParseType and StatusTypeConverter share one
 * name table for reading, and TypeToString maps the other way. StatusConverter and
 * LyncStatusConverter map status strings by exact, case-sensitive match, and an unrecognised
 * string gives an Unknown member rather than an error. Every converter here only reads; WriteJson
 * throws NotSupportedException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Serves as a container: the enums are nested types and the two static methods need no
    /// instance.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// Members after Unknown count up from 1, so Custom is 14. AgentState and Jabber are
        /// aliases sharing Agent's value 9 and CUP's value 8, so turning such a value into text may
        /// produce either name.
        /// </summary>
        public enum StatusType
        {
            Unknown = 0,
            OfficePhoneCUCM,
            OfficePhoneBroadWorks,
            OfficePhone,
            CampedCalls,
            MobilePhone,
            Lync,
            Sametime,
            CUP,
            Agent,
            Calendar,
            Huntgroup,
            Activity,
            All,
            Custom,
            AgentState = Agent,
            Jabber = CUP
        }

        /// <summary>
        /// Unknown is 0 and the named states run up to WorkFromHome at 20, so the uppercase set
        /// continues at 21. The uppercase and underscored names are aliases of existing values,
        /// except CONNECTING, BUSY_DND and BUSY_IDLE, which are new values.
        /// </summary>
        public enum StatusValue
        {
            Unknown,
            Offline,
            Chat,
            Available,
            Away,
            ExtendedAway,
            DoNotDisturb,
            Busy,
            NotOffline,
            Absent,
            Idle,
            LoggedOut,
            Lunch,
            Meeting,
            NotLoggedIn,
            OnThePhone,
            Ready,
            Requesting,
            Ringing,
            Unavailable,
            WorkFromHome,
            DND = DoNotDisturb,
            On_The_Phone = OnThePhone,
            Work_From_Home = WorkFromHome,
            // names ZyDesk's Jabber screens use
            CONNECTING = 21,
            BUSY_DND = 22,
            BUSY_IDLE = 23,
            NONE = Unknown,
            OFFLINE = Offline,
            ONLINE_DND = DoNotDisturb,
            ONLINE_AWAY = Away,
            ONLINE_XA = ExtendedAway,
            ONLINE_FFC = Chat,
        }

        /// <summary>
        /// Available through ForwardedPermanent take 1 to 11, so Gone, InActiveCall and
        /// InConferenceCall continue at 12 to 14 as distinct values. Every uppercase name after
        /// them is an alias.
        /// </summary>
        public enum LyncStatus
        {
            Unknown = 0,
            Available,
            Away,
            Busy,
            DoNotDisturb,
            Inactive,
            BusyInactive,
            Offline,
            Other,
            BeRightBack,
            Forwarded,
            ForwardedPermanent,
            // names ZyDesk's Lync screens use
            Gone = 12,
            InActiveCall = 13,
            InConferenceCall = 14,
            NONE = Unknown,
            ONLINE = Available,
            AWAY = Away,
            BUSY = Busy,
            DND = DoNotDisturb,
            INACTIVE = Inactive,
            BUSY_IN_ACTIVE = BusyInactive,
            OFFLINE = Offline,
            OTHER = Other,
            OUT_TO_LUNCH = BeRightBack,
            FORWARD = Forwarded,
            FORWARD_PERMANENT = ForwardedPermanent,
        }

        /// <summary>
        /// Implicit numbering makes Offline 0 and Undefined 12, so the explicit values resume at
        /// 13. Available, AvailableMobile, DoNotDisturb, Meeting, Online and DND are aliases, while
        /// In_meeting at 18 is a separate value from InMeeting at 2.
        /// </summary>
        public enum StStatus
        {
            Offline,
            Connecting,
            InMeeting,
            Active,
            NotUsing,
            Away,
            Dnd,
            Mobile,
            ActiveMobile,
            DontCare,
            Unknown,
            Other,
            Undefined,
            Available = Active,
            AvailableMobile = ActiveMobile,
            DoNotDisturb = Dnd,
            // names ZyDesk's Sametime screens use
            Closed = 13,
            EndConversation = 14,
            Busy = 15,
            Error = 16,
            Idle = 17,
            In_meeting = 18,
            Reserved = 19,
            Meeting = InMeeting,
            Online = Active,
            DND = Dnd,
        }

        /// <summary>
        /// Unknown through Other are 0 to 6, and the explicit values continue at 7. Unkonwn,
        /// DontDisturb, PhoneBusy and PhoneDND are aliases; both DontDisturb and PhoneDND equal
        /// Dnd.
        /// </summary>
        public enum SutStatus
        {
            Unknown,
            Available,
            Busy,
            Dnd,
            NotSutUser,
            NotDefined,
            Other,
            // names ZyDesk's Sametime screens use
            Away = 7,
            InMeeting = 8,
            IvrHold = 9,
            NoPhone = 10,
            NotSubscribed = 11,
            PhoneError = 12,
            Reserved = 13,
            Unkonwn = Unknown,
            DontDisturb = Dnd,
            PhoneBusy = Busy,
            PhoneDND = Dnd,
        }

        /// <summary>
        /// Runs from Idle at 0 to SeatReservationActive at 12, and Wrapup is an alias of WrapUp.
        /// Unlike the other enums, Unknown is 8 here, so a default value is Idle.
        /// </summary>
        public enum UnifiedAgentState
        {
            Idle,
            Active,
            Standby,
            WrapUp,
            Busy,
            Inactive,
            Unavailable,
            Offline,
            Unknown,
            BusyChat,
            InactiveQc,
            SeatReservationPassive,
            SeatReservationActive,
            Wrapup = WrapUp
        }

        /// <summary>
        /// Maps service type names to StatusType by exact, case-sensitive match. "office" and
        /// "office_phone" both give OfficePhone, and any other string, null included, gives
        /// Unknown. StatusTypeConverter applies the same table to JSON.
        /// </summary>
        public static StatusType ParseType(string s)
        {
            switch (s)
            {
                case "agent_status":
                    return StatusType.Agent;
                case "lync":
                    return StatusType.Lync;
                case "mobile":
                    return StatusType.MobilePhone;
                case "office_cucm":
                    return StatusType.OfficePhoneCUCM;
                case "office_broadworks":
                    return StatusType.OfficePhoneBroadWorks;
                case "office_phone":
                case "office":
                    return StatusType.OfficePhone;
                case "camped_calls":
                    return StatusType.CampedCalls;
                case "calendar":
                    return StatusType.Calendar;
                case "sametime":
                    return StatusType.Sametime;
                case "huntgroup":
                    return StatusType.Huntgroup;
                case "cup":
                    return StatusType.CUP;
                case "activity":
                    return StatusType.Activity;
                default:
                    return StatusType.Unknown;
            }
        }

        /// <summary>
        /// Maps types back to names. OfficePhone becomes "office". Agent becomes "contact_center"
        /// and All becomes "all", names ParseType does not list, so they read back as Unknown.
        /// CampedCalls, Custom and Unknown have no name and return null.
        /// </summary>
        public static string TypeToString(StatusType type)
        {
            switch (type)
            {
                case StatusType.Agent:
                    return "contact_center";
                case StatusType.Lync:
                    return "lync";
                case StatusType.MobilePhone:
                    return "mobile";
                case StatusType.OfficePhoneCUCM:
                    return "office_cucm";
                case StatusType.OfficePhoneBroadWorks:
                    return "office_broadworks";
                case StatusType.OfficePhone:
                    return "office";
                case StatusType.Calendar:
                    return "calendar";
                case StatusType.Sametime:
                    return "sametime";
                case StatusType.Huntgroup:
                    return "huntgroup";
                case StatusType.CUP:
                    return "cup";
                case StatusType.Activity:
                    return "activity";
                case StatusType.All:
                    return "all";
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Reads the generic status value. Only eight lowercase snake_case strings are recognised;
    /// others, such as "lunch" or "Available", become Unknown even though the enum has matching
    /// members.
    /// </summary>
    class StatusConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var st = JToken.Load(reader);

            if (st.Type == JTokenType.String)
            {
                switch (st.Value<string>())
                {
                    case "offline":
                        return Status.StatusValue.Offline;
                    case "chat":
                        return Status.StatusValue.Chat;
                    case "available":
                        return Status.StatusValue.Available;
                    case "away":
                        return Status.StatusValue.Away;
                    case "extended_away":
                        return Status.StatusValue.ExtendedAway;
                    case "do_not_disturb":
                        return Status.StatusValue.DoNotDisturb;
                    case "busy":
                        return Status.StatusValue.Busy;
                    case "not_offline":
                        return Status.StatusValue.NotOffline;
                    default:
                        return Status.StatusValue.Unknown;
                }

            }

            return Status.StatusType.Unknown;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Used for the "type" property on every status record, so an unrecognised type string leaves
    /// the record typed Unknown, and UserStatus then files it under that key.
    /// </summary>
    class StatusTypeConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var st = JToken.Load(reader);

            if (st.Type == JTokenType.String)
            {
                switch (st.Value<string>())
                {
                    case "agent_status":
                        return Status.StatusType.Agent;
                    case "lync":
                        return Status.StatusType.Lync;
                    case "mobile":
                        return Status.StatusType.MobilePhone;
                    case "office_cucm":
                        return Status.StatusType.OfficePhoneCUCM;
                    case "office_broadworks":
                        return Status.StatusType.OfficePhoneBroadWorks;
                    case "office":
                    case "office_phone":
                        return Status.StatusType.OfficePhone;
                    case "camped_calls":
                        return Status.StatusType.CampedCalls;
                    case "calendar":
                        return Status.StatusType.Calendar;
                    case "sametime":
                        return Status.StatusType.Sametime;
                    case "huntgroup":
                        return Status.StatusType.Huntgroup;
                    case "cup":
                        return Status.StatusType.CUP;
                    case "activity":
                        return Status.StatusType.Activity;
                    default:
                        return Status.StatusType.Unknown;
                }

            }

            return Status.StatusType.Unknown;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Reads Lync's capitalised presence strings, with several source names collapsing onto one
    /// member. For example, "Free", "Online" and "Available" all give Available, and "IdleBusy"
    /// gives BusyInactive. Matching is case-sensitive, so "online" gives Unknown.
    /// </summary>
    class LyncStatusConverter<T> : JsonConverter
    {

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var st = JToken.Load(reader);

            // A non-string token, null included, skips the switch and gives Unknown.
            if (st.Type == JTokenType.String)
            {
                switch (st.Value<string>())
                {
                    case "Free":
                    case "Online":
                    case "Available":
                        return Status.LyncStatus.Available;
                    case "Inactive":
                        return Status.LyncStatus.Inactive;
                    case "Idle":
                    case "Away":
                    case "IdleOnline":
                        return Status.LyncStatus.Away;
                        case "IdleBusy":
                    case "BusyInactive":
                        return Status.LyncStatus.BusyInactive;
                    case "BeRightBack":
                        return Status.LyncStatus.BeRightBack;
                    case "Busy":
                        return Status.LyncStatus.Busy;
                    case "DoNotDisturb":
                        return Status.LyncStatus.DoNotDisturb;
                    case "Offline":
                        return Status.LyncStatus.Offline;
                    case "Other":
                        return Status.LyncStatus.Other;
                    default:
                        return Status.LyncStatus.Unknown;
                }

            }

            return Status.LyncStatus.Unknown;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
