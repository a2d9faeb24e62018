namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// One participant of an appointment: the directory dn and the name shown.
    /// </summary>
    public class CalendarEntryParticipant
    {
        public readonly string dn;
        public readonly string display_name;

        public CalendarEntryParticipant(string dn, string display_name)
        {
            this.dn = dn;
            this.display_name = display_name;
        }
    }
}
