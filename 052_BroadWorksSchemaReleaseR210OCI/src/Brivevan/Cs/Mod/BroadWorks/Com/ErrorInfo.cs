namespace Brivevan.Cs.Mod.BroadWorks.Com
{
    /// <summary>
    /// The error the platform reported for a failed request.
    /// </summary>
    public class ErrorInfo
    {
        public string Description { get; set; }
        public string DescriptionEnglish { get; set; }
        public int ErrorCode { get; set; }
    }
}
