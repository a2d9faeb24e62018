/*
 * Bundles the TDC phone, forward and roaming parts of one subscriber with a vPNID string, and
 * passes the TDC_MOBILE_PRESENCE tag to the shared base type. The parts begin default-constructed,
 * and ResetToDefault resets all three in place.
 */
using System;
using System.Web;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    [Serializable]
    public class TDCMobileData : MobilePresenceDataType
    {
        private TDCMobilePhoneStateData phoneStateData = new TDCMobilePhoneStateData();
        private TDCMobileForwardStateData forwardStateData = new TDCMobileForwardStateData();
        private TDCMobileRoamingStateData roamingStateData = new TDCMobileRoamingStateData();
        /// <summary>
        /// Set only through the constructors or the setter; ResetToDefault leaves it untouched.
        /// </summary>
        private string vPNID;

        public TDCMobilePhoneStateData PhoneStateData { get => phoneStateData; set => phoneStateData = value; }
        public TDCMobileForwardStateData ForwardStateData { get => forwardStateData; set => forwardStateData = value; }
        public TDCMobileRoamingStateData RoamingStateData { get => roamingStateData; set => roamingStateData = value; }
        public string VPNID { get => vPNID; set => vPNID = value; }

        /// <summary>
        /// Passes an empty mSISDN and starts vPNID empty, not null.
        /// </summary>
        public TDCMobileData() : base(MobilePresenceType.TDC_MOBILE_PRESENCE, "")
        {
            this.vPNID = "";
        }

        public TDCMobileData(String mSISDN, String vPNID) : base(MobilePresenceType.TDC_MOBILE_PRESENCE, mSISDN)
        {
            this.vPNID = vPNID;
        }


        /// <summary>
        /// Resets the current part objects, including any swapped in through a setter, and keeps
        /// the same references.
        /// </summary>
        public override void ResetToDefault()
        {
            this.phoneStateData.ResetToDefault();
            this.forwardStateData.ResetToDefault();
            this.roamingStateData.ResetToDefault();
        }
    }
}
