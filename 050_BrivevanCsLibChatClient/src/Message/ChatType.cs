using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    /// <summary>
    /// The chat type.
    /// </summary>
    public enum ChatType
    {
        /// <summary>
        /// Unknown and Group have no XmlEnum, so XmlSerializer uses their member names on the wire.
        /// </summary>
        Unknown,
        [XmlEnum("normal")]
        Normal,
        Group
    }
}
