using System;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Event
{
    /// <summary>
    /// A chat participant did either join or left the chat. To always have the correct list of chat participants,
    /// the chat participants need to be updated accordingly.
    /// </summary>
    public class ParticipantChanged : ChatInstanceEvent
    {
        /// <summary>
        /// The action on the participant.
        /// </summary>
        [XmlAttribute("action")]
        public ParticipantChangedAction Action { get; set; }

        /// <summary>
        /// The participant account
        /// </summary>
        [XmlAttribute("participant")]
        public string Participant { get; set; }

        /// <summary>
        /// The participants display-name when available. Otherwise null.
        /// </summary>
        [XmlAttribute("participant_display_name")]
        public string ParticipantDisplayName { get; set; }

        /// <summary>
        /// The role of the participant in the chat.
        /// </summary>
        [XmlAttribute("role")]
        public ParticipantRole Role { get; set; }
    }
}
