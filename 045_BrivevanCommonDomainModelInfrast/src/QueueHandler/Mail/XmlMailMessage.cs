/*
 * Maps a mail message to XML under the root element SwitchMailMessage for XmlSerializer. QueueId
 * and UniqueId are written as Queue and Uid, and the raw MIME bytes as base64 text.
 */
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.QueueHandler.Mail
{
    [XmlRoot("SwitchMailMessage")]
    public class XmlMailMessage
    {
        [XmlElement("Queue")] public string QueueId { get; set; }

        [XmlElement("User")] public string User { get; set; }

        [XmlElement("EnableProtocolLogging")] public bool EnableProtocolLogging { get; set; }

        [XmlElement("MessageId")] public string MessageId { get; set; }

        [XmlElement("Uid")] public uint UniqueId { get; set; }

        [XmlElement("MimeMessage")] public byte[] MimeMessage { get; set; }
    }
}
