using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// Role of user in chat.
    /// </summary>
    public enum ParticipantRole
    {
        /// <summary>
        /// This member is listed first, so it is the default when no role is given. The wire
        /// strings are the lowercase XmlEnum texts.
        /// </summary>
        [XmlEnum("unknown")]
        Unknown,

        /// <summary>
        /// Moderator. 
        /// </summary>
        [XmlEnum("moderator")]
        Moderator,

        /// <summary>
        /// Participant.
        /// </summary>
        [XmlEnum("participant")]
        Participant,

        /// <summary>
        /// Visitor, in a future version one could listen to the chat without being able to write.
        /// </summary>
        [XmlEnum("visitor")]
        Visitor
    }
}
