namespace Brivevan.Cs.Lib.Data
{
    public enum VoiceType
    {
        /// <summary>
        /// Unknown is zero, so a default VoiceType value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Asterisk = 1,
        Broadworks = 2,
        Lync = 3,
        // names ZyDesk's phone settings use
        Normal = 4,
        None = Unknown,
    }
}
