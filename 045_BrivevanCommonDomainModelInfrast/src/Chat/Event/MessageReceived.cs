using System;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// This message is received when this user received a message from another user.
    /// </summary>
    public class MessageReceived : ChatInstanceEvent
    {
        /// <summary>
        /// The sender of the message.
        /// </summary>
        [XmlAttribute("sender")]
        public string Sender { get; set; }

        /// <summary>
        /// The display-name of the sender when available. Otherwise null.
        /// </summary>
        [XmlAttribute("sender_display_name")]
        public string SenderDisplayName { get; set; }

        /// <summary>
        /// The message text
        /// </summary>
        [XmlAttribute("text")]
        public string Text { get; set; }

        /// <summary>
        /// The timestamp as send from the chat-service.
        /// </summary>
        [XmlAttribute("timestamp")]
        public string TimestampAsString
        {
            // Always writes the Timestamp converted to UTC with the wire format, so the 'Z' suffix
            // matches the written value.
            get
            {
                return this.Timestamp.ToUniversalTime().ToString(Constants.DatetimeFormat);
            }
            // Incoming text is parsed with the fixed wire format and then converted to local time,
            // so Timestamp holds local time after deserialization.
            set
            {
                // Fallback value passed to the parser for text that cannot be read.
                DateTime dt = default(DateTime);
                dt = Extentions.ParseStringToDateTime(value, Constants.DatetimeFormat, dt);
                this.Timestamp = dt.ToLocalTime();
            }
        }

        /// <summary>
        /// Only TimestampAsString is serialized, which keeps the wire format fixed.
        /// </summary>
        [XmlIgnore]
        public DateTime Timestamp { get; set; }
    }
}
