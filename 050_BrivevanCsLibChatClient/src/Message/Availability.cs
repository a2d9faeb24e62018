/*
 * Presence states, each serialized by XmlEnum as a digit string from 0 to 5 rather than as its
 * name.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message
{
    public enum Availability
    {
        [XmlEnum("0")]
        Unknown,
        [XmlEnum("1")]
        Online,
        [XmlEnum("2")]
        Away,
        [XmlEnum("3")]
        Busy,
        [XmlEnum("4")]
        Dnd,
        [XmlEnum("5")]
        Offline
    }
}
