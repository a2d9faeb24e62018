/*
 * Reads a Sametime presence record from JSON and supplies the two converters for its numeric state
 * codes. Both converters expect the code as a JSON string holding an integer, parse it and map it
 * through a switch. A number token, a non-numeric string or an unlisted code all end as Unknown.
 * Like the other converters, they only read, and WriteJson throws NotSupportedException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// The generic type and status use the shared converters; the two Sametime codes each get their
    /// own.
    /// </summary>
    public class Sametime : IStatus
    {
        [JsonProperty("type"), JsonConverter(typeof(StatusTypeConverter<Status.StatusType>))]
        public Status.StatusType Type { get; set; }
        public string Dn { get; set; } = "";
        [JsonProperty("status"), JsonConverter(typeof(StatusConverter<Status.StatusValue>))]
        public Status.StatusValue Status { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue.Unknown;
        [JsonProperty("age_in_seconds")]
        public string AgeInSeconds { get; set; } = "";
        [JsonProperty("text")]
        public string Text { get; set; } = "";
        [JsonProperty("st_state"), JsonConverter(typeof(StStateConverter<Status.StStatus>))]
        public Status.StStatus StState { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StStatus.Unknown;
        [JsonProperty("st_sustate"), JsonConverter(typeof(SutStateConverter<Status.SutStatus>))]
        public Status.SutStatus StSuState { get; set; } = global::Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.SutStatus.Unknown;

    }

    class StStateConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the whole token moves the reader past the value, which Json.NET requires of
            // ReadJson.
            var st = JToken.Load(reader);

            // A bare JSON number such as 32 fails this check and returns Unknown, even though the
            // string "32" maps to Active.
            if (st.Type == JTokenType.String)
            {
                int result = -1;
                // For example, "544" parses to 544 and maps to ActiveMobile, "96" maps to Away,
                // and "abc" fails to parse and falls to the final Unknown.
                if (int.TryParse(st.Value<string>(), out result))
                {
                    // The codes are not the enum's own numeric values: 32 yields Active, whose
                    // underlying value is 3.
                    switch (result)
                    {
                        case 0:
                            return Status.StStatus.Offline;
                        case 1:
                            return Status.StStatus.Connecting;
                        case 8:
                            return Status.StStatus.InMeeting;
                        case 32:
                            return Status.StStatus.Active;
                        case 64:
                            return Status.StStatus.NotUsing;
                        case 96:
                            return Status.StStatus.Away;
                        case 128:
                            return Status.StStatus.Dnd;
                        case 512:
                            return Status.StStatus.Mobile;
                        case 544:
                            return Status.StStatus.ActiveMobile;
                        case 16384:
                            return Status.StStatus.DontCare;
                        // Int16.MinValue is -32768 and maps to Unknown, the same result as the
                        // default branch.
                        case Int16.MinValue:
                            return Status.StStatus.Unknown;
                        // -1 is the only negative code that yields Other.
                        case -1:
                            return Status.StStatus.Other;
                        default:
                            return Status.StStatus.Unknown;
                    }
                }

            }

            return Status.StStatus.Unknown;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }



    }

    /// <summary>
    /// Maps the secondary Sametime code onto SutStatus. Codes 0 to 4 happen to equal the enum
    /// values they produce, while -1 and -2 map to NotDefined (5) and Other (6).
    /// </summary>
    class SutStateConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var st = JToken.Load(reader);

            if (st.Type == JTokenType.String)
            {
                int result = -1;
                // Any code not listed, such as "5", leaves the switch without a return and reaches
                // the Unknown below.
                if (int.TryParse(st.Value<string>(), out result))
                {
                    switch (result)
                    {
                        case 0:
                            return Status.SutStatus.Unknown;
                        case 1:
                            return Status.SutStatus.Available;
                        case 2:
                            return Status.SutStatus.Busy;
                        case 3:
                            return Status.SutStatus.Dnd;
                        case 4:
                            return Status.SutStatus.NotSutUser;
                        case -1:
                            return Status.SutStatus.NotDefined;
                        case -2:
                            return Status.SutStatus.Other;
                    }
                }

            }

            return Status.SutStatus.Unknown;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(T);
        }

    }
}
