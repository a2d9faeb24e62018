/*
 * A chat message from a sender, with display name, text and timestamp.
 */
using System;
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class MessageReceived : ChatInstanceEvent
    {
        [XmlAttribute("sender")]
        public string Sender { get; set; }
        [XmlAttribute("sender_display_name")]
        public string SenderDisplayName { get; set; }
        [XmlAttribute("text")]
        public string Text { get; set; }
        /// <summary>
        /// XmlSerializer reads and writes this string, not Timestamp. The getter converts Timestamp
        /// to UTC before formatting, so the literal Z suffix matches the value, and the setter
        /// turns the parsed value into local time.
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
