using System.Collections.Generic;

namespace Brivevan.Cs.Mod.SipekSoftphone
{
    /// <summary>
    /// Text for a SIP status code (account and call states) or a native stack status (70000 and
    /// above). 0, no state, gives an empty text.
    /// </summary>
    public static class SipToHuman
    {
        private static readonly Dictionary<int, string> texts = new Dictionary<int, string>
        {
            { 100, "Trying" }, { 180, "Ringing" }, { 183, "Session Progress" },
            { 200, "OK" }, { 202, "Accepted" },
            { 400, "Bad Request" }, { 401, "Unauthorized" }, { 403, "Forbidden" }, { 404, "Not Found" },
            { 407, "Proxy Authentication Required" }, { 408, "Request Timeout" }, { 480, "Temporarily Unavailable" },
            { 486, "Busy Here" }, { 487, "Request Terminated" }, { 488, "Not Acceptable Here" },
            { 500, "Server Internal Error" }, { 502, "Bad Gateway" }, { 503, "Service Unavailable" },
            { 504, "Server Time-out" }, { 600, "Busy Everywhere" }, { 603, "Decline" },
        };

        public static string Convert(int code)
        {
            string text;
            if (code == 0)
                return "";
            if (texts.TryGetValue(code, out text))
                return text;
            return code >= 70000 ? "Softphone error " + code : "SIP " + code;
        }
    }
}
