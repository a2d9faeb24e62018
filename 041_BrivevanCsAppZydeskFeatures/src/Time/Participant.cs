using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// One row of the appointment participants window: picture, the marker shown for the own
    /// user (null for others), name and dn.
    /// </summary>
    public class Participant
    {
        public Participant(Image picture, Image marker, string name, string participantDn)
        {
            Picture = picture;
            Marker = marker;
            Name = name;
            ParticipantDn = participantDn;
        }

        public Image Picture { get; private set; }

        public Image Marker { get; private set; }

        public string Name { get; private set; }

        public string ParticipantDn { get; private set; }
    }
}
