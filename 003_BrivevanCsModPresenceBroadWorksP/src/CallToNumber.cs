/*
 * Lists the kinds of call-to number and holds one entry: its kind, an alternate number ID and a
 * mobile number.
 */
namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    public enum CallToNumberType
    {
        Unknown = 0,
        Primary = 1,
        Alternate = 2,
        Mobility = 3,
    }

    public class CallToNumber
    {
        public CallToNumberType CallToNumberType { get; set; }
        public int AlternateNumberId { get; set; }
        public string MobilePhoneNumber { get; set; }
    }
}
