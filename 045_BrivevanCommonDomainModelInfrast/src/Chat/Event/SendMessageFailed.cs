using System;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// Reports a message that could not be delivered; SendMessageId matches it to the original
    /// send.
    /// </summary>
    public class SendMessageFailed : ChatInstanceEvent
    {
        /// <summary>
        /// The sender of the message that could not be sent.
        /// </summary>
        [XmlAttribute("sender")]
        public string Sender { get; set; }

        /// <summary>
        /// The display-name of the sender when available. Otherwise null.
        /// </summary>
        [XmlAttribute("sender_display_name")]
        public string SenderDisplayName { get; set; }

        /// <summary>
        /// The message text that could not be sent
        /// </summary>
        [XmlAttribute("text")]
        public string Text { get; set; }

        /// <summary>
        /// Error text describing why the send failed.
        /// </summary>
        [XmlAttribute("error_message")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The local unique message id id of the sent message. This allows to track the message-errors back to the
        /// message sender in case the error-messages are sent asynchronously.
        /// </summary>
        [XmlAttribute("send_message_id")]
        public string SendMessageId { get; set; }

        /// <summary>
        /// The timestamp as send from the chat-service.
        /// </summary>
        [XmlAttribute("timestamp")]
        public string TimestampAsString
        {
            // Converts to UTC before formatting with a literal 'Z', so this stays
            // symmetric with the setter.
            get
            {
                return this.Timestamp.ToUniversalTime().ToString(Constants.DatetimeFormat);
            }
            // Parses wire text with the fixed format and converts it to local time; unreadable
            // text falls back to the default DateTime.
            set
            {
                DateTime dt = default(DateTime);
                dt = Extentions.ParseStringToDateTime(value, Constants.DatetimeFormat, dt);
                this.Timestamp = dt.ToLocalTime();
            }
        }

        /// <summary>
        /// Excluded from XML; the timestamp is serialized through TimestampAsString only.
        /// </summary>
        [XmlIgnore]
        public DateTime Timestamp { get; set; }
    }
}
