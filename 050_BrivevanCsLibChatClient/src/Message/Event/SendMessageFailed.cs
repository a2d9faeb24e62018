/*
 * Reports a message that could not be sent. It echoes the sender, display name and text, and adds
 * the server's error message and the send_message_id of the failed send.
 */
using System;
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class SendMessageFailed : ChatInstanceEvent
    {
        [XmlAttribute("sender")]
        public string Sender { get; set; }
        [XmlAttribute("sender_display_name")]
        public string SenderDisplayName { get; set; }
        [XmlAttribute("text")]
        public string Text { get; set; }
        [XmlAttribute("error_message")]
        public string ErrorMessage { get; set; }
        [XmlAttribute("send_message_id")]
        public string SendMessageId { get; set; }
        /// <summary>
        /// Round trip as in MessageReceived: on write, UTC text in the fixed millisecond format,
        /// and after a read, a local DateTime in Timestamp.
        /// </summary>
        [XmlAttribute("timestamp")]
        public string TimestampAsString
        {
            get { return Timestamp.ToUniversalTime().ToString(Constants.DatetimeFormat); }
            set
            {
                var result = default(DateTime);
                Timestamp = Util.ParseStringToDateTime(value, Constants.DatetimeFormat, result).ToLocalTime();
            }
        }
        [XmlIgnore]
        public DateTime Timestamp { get; set; }
    }
}
