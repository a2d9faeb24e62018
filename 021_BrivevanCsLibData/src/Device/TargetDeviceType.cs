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
    }
}
