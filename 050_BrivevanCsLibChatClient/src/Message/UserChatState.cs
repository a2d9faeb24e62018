using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// A chat state.
    /// </summary>
    public enum UserChatState
    {
        /// <summary>
        /// This member is listed first and so is the default. Its wire string is the XmlEnum text
        /// exactly as written, and incoming XML must match it.
        /// </summary>
        [XmlEnum("unkown")]
        Unknown,

        /// <summary>
        /// Instantiated and ready to send and receive messages.
        /// </summary>
        [XmlEnum("joined")]
        Joined,

        /// <summary>
        /// The user left the chat either by calling Close or because the chat was closed
        /// because all participants left.
        /// </summary>
        [XmlEnum("left")]
        Left
    }
}
