namespace Brivevan.Cs.Mod.BroadWorks.Com
{
    /// <summary>
    /// The error the platform reported for a failed request.
    /// </summary>
    public class ErrorInfo
    {
    }
}
