/*
 * Newtonsoft converters for numeric JSON fields. TimeSpanConverter reads an integer as seconds,
 * and EpochTimeSpanConverter reads it as milliseconds after the Unix epoch in UTC. Only integer
 * tokens, which the reader exposes as long, are converted; for anything else ReadJson returns
 * null.
 */
using System;
using Newtonsoft.Json.Converters;

namespace Brivevan.Common.Utilities.Security
{
    internal class TimeSpanConverter : Newtonsoft.Json.Converters.CustomCreationConverter<TimeSpan>
    {
        public override TimeSpan Create(Type objectType)
        {
            return TimeSpan.MinValue;
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            var value = reader.Value;

            if (value is long)
            {
                return TimeSpan.FromSeconds((long)value);
            }
            else
            {
                return null;
            }
        }
    }

    internal class EpochTimeSpanConverter : Newtonsoft.Json.Converters.CustomCreationConverter<DateTime>
    {
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public override DateTime Create(Type objectType)
        {
            return epoch;
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            var value = reader.Value;

            if (value is long)
            {
                // For example, 90000 becomes the epoch plus 90 seconds, with Kind Utc because
                // epoch is UTC.
                return epoch.AddMilliseconds((long)value);
            }
            else
            {
                return null;
            }
        }
    }
}
