/*
 * Describes a personal assistant presence setting and defines when two settings count as equal.
 * Equals always compares presence type, the expiration flag and the expiration time, then
 * branches. With a call-to-number list present it checks that list. Otherwise it compares the
 * attendant transfer flag, the attendant number and ring splash.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    public enum PersonalAssistantPresenceType
    {
        None = 0,
        BusinessTrip = 1,
        GonefortheDay = 2,
        Lunch = 3,
        Meeting = 4,
        OutOfOffice = 5,
        TemporarilyOut = 6,
        Training = 7,
        Unavailable = 8,
        Vacation = 9,
    }

    public class PersonalAssistant
    {
        public PersonalAssistantPresenceType PresenceType { get; set; }
        public bool EnableExpirationTime { get; set; }
        public DateTime? ExpirationTime { get; set; }
        public bool EnableTransferToAttendant { get; set; }
        public string AttendantNumber { get; set; }
        public bool RingSplash { get; set; }
        public CallToNumber[] CallToNumberList { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is PersonalAssistant)
            {
                PersonalAssistant pa = (PersonalAssistant)obj;
                // presence type
                if (!(PresenceType.Equals(pa.PresenceType)))
                {
                    return false;
                }
                // enable expiration time and expiration time
                if ((EnableExpirationTime != pa.EnableExpirationTime) || (ExpirationTime.HasValue && !(pa.ExpirationTime.HasValue) || !(ExpirationTime.HasValue) && (pa.ExpirationTime.HasValue) || !(ExpirationTime.Equals(pa.ExpirationTime))))
                {
                    return false;
                }
                // call to number list or transfer to attendant and ring splash
                if (CallToNumberList != null)
                {
                    if (pa.CallToNumberList == null || CallToNumberList.Length != pa.CallToNumberList.Length)
                    {
                        return false;
                    }
                    for (int i = 0; i < CallToNumberList.Length; i++)
                    {
                        Boolean partnerHasElement = false;
                        for (int j = 0; j < pa.CallToNumberList.Length; j++)
                        {
                            // CallToNumber does not override Equals, so this matches only the very
                            // same instance, not a separate one with equal fields.
                            if (pa.CallToNumberList[j].Equals(CallToNumberList[i]))
                            {
                                partnerHasElement = true;
                            }
                        }
                        // Order does not matter here: a list [a, b] matches [b, a] when the same
                        // instances appear.
                        if (!partnerHasElement)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // A null AttendantNumber equals only another null, through string.Equals.
                    if (!EnableTransferToAttendant.Equals(pa.EnableTransferToAttendant) || !string.Equals(AttendantNumber, pa.AttendantNumber) || !RingSplash.Equals(pa.RingSplash))
                    {
                        return false;
                    }
                }

                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int result = 0;
            if (CallToNumberList != null) { result &= CallToNumberList.GetHashCode(); };
            if (ExpirationTime != null) { result &= ExpirationTime.GetHashCode(); };
            if (AttendantNumber != null) { result &= AttendantNumber.GetHashCode(); };
            return result & PresenceType.GetHashCode() & EnableExpirationTime.GetHashCode() & EnableTransferToAttendant.GetHashCode() & RingSplash.GetHashCode();
        }
    }
}
