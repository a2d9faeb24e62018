namespace Brivevan.Cs.Lib.Data.Device
{
    public enum TargetDeviceType
    {
        /// <summary>
        /// Asterisk is zero, so a default TargetDeviceType is Asterisk, not Unknown.
        /// </summary>
        Asterisk = 0,
        Internal = 1,
        External = 2,
        LyncVoicemail = 3,
        Unknown = 4,
        HEADNET = 5,
        Other = 6,
        // names ZyDesk's screens use
        OfficePhone = 7,
        SoftClient = 8,
        Cel = 9,
        MobilePhone = 10,
        IP = 11,
        SipPhonenumber = 12,
        // the switch's number formatting (038) names the SIP user agent so
        UA = 13,
        // the OCS plug-in (034) names a Lync contact and a SIP URI so
        Lync = 14,
        SipUri = 15,
        NONE = Unknown,
    }
}
