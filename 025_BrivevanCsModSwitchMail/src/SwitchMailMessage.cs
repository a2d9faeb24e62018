/*
 * Holds one mail for XML serialization: its message id, Uid, raw MIME bytes, queue name and a
 * protocol-logging flag. XmlSerializer writes MimeMessage as base64 text.
 */
namespace Brivevan.Cs.Mod.SwitchMail
{
    [System.Xml.Serialization.XmlRootAttribute]
    public class SwitchMailMessage
    {
        [System.Xml.Serialization.XmlElement]
        public string MessageId { get; set; }

        [System.Xml.Serialization.XmlElement]
        public uint Uid { get; set; }

        [System.Xml.Serialization.XmlElement]
        public byte[] MimeMessage { get; set; }

        [System.Xml.Serialization.XmlElement]
        public string Queue { get; set; }

        [System.Xml.Serialization.XmlElement]
        public bool EnableProtocolLogging { get; set; }
    }
}
