/*
 * Wraps a single Telia phone-state part and passes the TELIA_MOBILE_PRESENCE tag to the shared
 * base type. ResetToDefault resets that part in place, and the no-argument constructor passes an
 * empty mSISDN.
 */
using System;
using System.Web;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TeliaMobileData : MobilePresenceDataType
    {
        private TeliaMobilePhoneStateData phoneStateData = new TeliaMobilePhoneStateData();

        public TeliaMobilePhoneStateData PhoneStateData { get => phoneStateData; set => phoneStateData = value; }

        public TeliaMobileData() : base(MobilePresenceType.TELIA_MOBILE_PRESENCE, "")
        {
        }

        public TeliaMobileData(String mSISDN) : base(MobilePresenceType.TELIA_MOBILE_PRESENCE, mSISDN)
        {
        }

        public override void ResetToDefault()
        {
            this.phoneStateData.ResetToDefault();
        }
    }
}
