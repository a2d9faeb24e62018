/*
 * Bundles the Belverex DK state parts of one subscriber under the BELVEREX_DK_MOBILE_PRESENCE tag
 * that it passes to the shared base type. Each part begins as a default-constructed object, and
 * ResetToDefault asks every part to reset itself in place rather than swapping in new objects.
 */
using System;
using System.Web;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Presence data for one Belverex DK subscriber: phone, forward, roaming, do-not-disturb and
    /// location parts.
    /// </summary>
    [Serializable]
    public class BelverexDKMobileData : MobilePresenceDataType
    {
        /// <summary>
        /// The parts are created by field initialisers, so both constructors start from default
        /// parts; the setters can replace any of them with another instance.
        /// </summary>
        private BelverexDKMobilePhoneStateData phoneStateData = new BelverexDKMobilePhoneStateData();
        private BelverexDKMobileForwardStateData forwardStateData = new BelverexDKMobileForwardStateData();
        private BelverexDKMobileRoamingStateData roamingStateData = new BelverexDKMobileRoamingStateData();
        private BelverexDKMobileDNDStateData dndStateData = new BelverexDKMobileDNDStateData();
        private BelverexDKMobileLocationData locationData = new BelverexDKMobileLocationData();

        public BelverexDKMobilePhoneStateData PhoneStateData { get => phoneStateData; set => phoneStateData = value; }
        public BelverexDKMobileForwardStateData ForwardStateData { get => forwardStateData; set => forwardStateData = value; }
        public BelverexDKMobileRoamingStateData RoamingStateData { get => roamingStateData; set => roamingStateData = value; }
        public BelverexDKMobileDNDStateData DndStateData { get => dndStateData; set => dndStateData = value; }
        public BelverexDKMobileLocationData LocationData { get => locationData; set => locationData = value; }

        /// <summary>
        /// Passes an empty string as the mSISDN.
        /// </summary>
        public BelverexDKMobileData() : base(MobilePresenceType.BELVEREX_DK_MOBILE_PRESENCE, "")
        {
        }

        public BelverexDKMobileData(String mSISDN) : base(MobilePresenceType.BELVEREX_DK_MOBILE_PRESENCE, mSISDN)
        {
        }

        /// <summary>
        /// Resets whichever part objects are current, including any swapped in through a setter,
        /// and keeps the same references.
        /// </summary>
        public override void ResetToDefault()
        {
            this.phoneStateData.ResetToDefault();
            this.forwardStateData.ResetToDefault();
            this.roamingStateData.ResetToDefault();
            this.dndStateData.ResetToDefault();
            this.locationData.ResetToDefault();
        }
    }
}
