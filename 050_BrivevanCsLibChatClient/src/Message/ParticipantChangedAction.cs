using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// The action that caused a participant to change its status.
    /// </summary>
    public enum ParticipantChangedAction
    {
        /// <summary>
        /// This member is listed first and so is the default. The wire strings are the lowercase
        /// XmlEnum texts.
        /// </summary>
        [XmlEnum("unknown")]
        Unknown,

        /// <summary>
        /// Participant joined the chat.
        /// </summary>
        [XmlEnum("joined")]
        Joined,

        /// <summary>
        /// Participant left the chat.
        /// </summary>
        [XmlEnum("left")]
        Left
    }
}
