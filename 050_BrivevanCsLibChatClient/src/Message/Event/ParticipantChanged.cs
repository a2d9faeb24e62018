/*
 * Reports a participant joining or leaving a chat, along with their id, display name and role, all
 * read from attributes.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Lib.ChatClient.Message.Event
{
    public class ParticipantChanged : ChatInstanceEvent
    {
        [XmlAttribute("action")]
        public ParticipantChangedAction Action { get; set; }
        [XmlAttribute("participant")]
        public string Participant { get; set; }
        [XmlAttribute("participant_display_name")]
        public string ParticipantDisplayName { get; set; }
       [XmlAttribute("role")]
        public ParticipantRole Role { get; set; }
    }
}
