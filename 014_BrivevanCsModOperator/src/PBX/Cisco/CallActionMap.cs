/*
 * Maps each CUX request type to the callControl query path that selects its action, for example
 * 'callControl?action=hold' for Hold. Get returns an empty string for a type with no entry. The
 * keys are the same as in Action, so for one request type the two maps give the path and the key
 * prefix.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    internal static class CallActionMap
    {
        public static string Get(CUXRequestType type)
        {
            // For DTMF this returns 'callControl?action=dtmf'; a missing type gives string.Empty
            // and no action parameter.
            return callActionMap.ContainsKey(type) ? callActionMap[type] : string.Empty;
        }

        #region private static Dictionary<CUXRequestType, string> callActionMap...
        /// <summary>
        /// Each value already holds '?', so any further query parameter added to it must start with
        /// '&amp;'; a duplicate key here makes the type initializer throw.
        /// </summary>
        private static Dictionary<CUXRequestType, string> callActionMap =
            new Dictionary<CUXRequestType, string>()
                   {
                       { CUXRequestType.Dial, "callControl?action=dial" },
                       { CUXRequestType.DialUser, "callControl?action=dialUser" },
                       { CUXRequestType.Hangup, "callControl?action=hangup" },
                       { CUXRequestType.Hold, "callControl?action=hold" },
                       { CUXRequestType.Redirect, "callControl?action=redirect" },
                       { CUXRequestType.Transfer, "callControl?action=transfer" },
                       { CUXRequestType.TransferDirect, "callControl?action=transferDirect" },
                       { CUXRequestType.TransferDirectUser, "callControl?action=transferDirectUser" },
                       { CUXRequestType.Answer, "callControl?action=answer" },
                       { CUXRequestType.Resume, "callControl?action=resume" },
                       { CUXRequestType.DTMF, "callControl?action=dtmf" },
                       { CUXRequestType.ForwardSet, "callControl?action=forwardSet" },
                       { CUXRequestType.ForwardCancel, "callControl?action=forwardCancel" },
                       { CUXRequestType.PermanentForwardSet, "callControl?action=permanentForwardSet" },
                       { CUXRequestType.PermanentForwardCancel, "callControl?action=permanentForwardCancel" },
                       { CUXRequestType.BreakthroughForward, "callControl?action=breakthroughForward" },
                       { CUXRequestType.BreakthroughCancel, "callControl?action=breakthroughCancel" },
                   };
        #endregion
    }
}
