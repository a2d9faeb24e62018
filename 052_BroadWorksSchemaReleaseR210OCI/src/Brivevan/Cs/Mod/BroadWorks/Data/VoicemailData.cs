namespace Brivevan.Cs.Mod.BroadWorks.Data
{
    /// <summary>
    /// Voicemail data as the proxy's VoiceMail replies carry it.
    /// </summary>
    public class VoicemailSettings
    {
        public bool Active { get; set; }
    }

    public class Voicemail
    {
    }

    public class VoicemailMessageInfo
    {
    }
}
