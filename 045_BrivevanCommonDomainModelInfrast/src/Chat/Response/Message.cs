/*
 * A single chat message body. Target, sender, display name, text, type and send_message_id are
 * written as XML attributes. Timestamp is sent as UTC text through TimestampAsString and held in
 * memory as local time.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Response
{
    using System;
    using System.Xml.Serialization;

    public class Message : ChatResponseBody
    {
        [XmlAttribute("target")]
        public string Target
        {
            get;
            set;
        }
        [XmlAttribute("sender")]
        public string Sender
        {
            get;
            set;
        }
        [XmlAttribute("sender_display_name")]

        public string SenderDisplayName
        {
            get;
            set;
        }
        [XmlAttribute("text")]
        public string Text 
        { 
            get; 
            set; 
        }
        [XmlAttribute("timestamp")] 
        public string TimestampAsString
        {
            // The format always writes a literal Z, so Timestamp (local time after parsing) is
            // converted to UTC first. For example, 12:00 local at UTC+2 is written as "...T10:00:00.000Z".
            get { return Timestamp.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'"); }
            // The parsed value has an Unspecified kind, so ToLocalTime treats it as UTC. For
            // example, "...T10:00:00.000Z" read at UTC+2 becomes 12:00 local, which reverses the
            // getter. Text that breaks the exact pattern becomes tick zero; a missing Z or a
            // seconds value without exactly three fraction digits, such as "T10:00:00Z", both do.
            set
            {
                DateTime output = default(DateTime);
                output = value.ParseStringToDateTime("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", new DateTime(0));
                Timestamp = output.ToLocalTime();
            }
        }
        /// <summary>
        /// Kept out of the XML; a round trip through TimestampAsString drops anything finer than a
        /// millisecond.
        /// </summary>
        [XmlIgnore]
        public DateTime Timestamp
        {
            get;
            set;
        }
        [XmlAttribute("type")]
        public ChatType Type { 
            get; 
            set; 
        }

        [XmlAttribute("send_message_id")]
        public string SendMessageId 
        { 
            get; 
            set; 
        }
    }
}
