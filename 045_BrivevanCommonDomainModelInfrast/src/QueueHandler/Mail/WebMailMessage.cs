/*
 * JSON body for a mail message taken from a queue. Because serialization is opt-in, only the four
 * JsonProperty members are written, under their PropertyName keys.
 */
using Newtonsoft.Json;
using System;

namespace Brivevan.Common.Domain.Model.Infrastructure.QueueHandler.Mail
{
    [JsonObject(MemberSerialization.OptIn, Id = "SwitchMailMessage")]
    public class WebMailMessage
    {
        [JsonProperty(PropertyName = "Queue")]
        public string QueueId { get; set; }
        [JsonProperty(PropertyName = "MessageId")]
        public string MessageId { get; set; }
        [JsonProperty(PropertyName = "Uid")]
        public UInt32? UniqueId { get; set; }
        [JsonProperty(PropertyName = "MimeMessage")]
        public byte[] MimeMessage { get; set; }

        /// <summary>
        /// Marked obsolete as an error, so any code that references these members fails to compile,
        /// and JsonIgnore keeps them out of the JSON.
        /// </summary>
        [JsonIgnore, Obsolete("Not used", true)]
        public string User { get; set; }

        [JsonIgnore, Obsolete("Not used.", true)]
        public bool? EnableProtocolLogging { get; set; }
    }
}
