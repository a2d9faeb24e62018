/*
 * Maps each CUX request type to a fixed action string, formed from 'action' plus the request name;
 * BreakthroughCanelRequest uses it in its key. Get returns an empty string for any type not in the
 * map, so an unmapped type gives no action text instead of an exception.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    internal static class Action
    {
        public static string Get(CUXRequestType type)
        {
            // For Hold this returns 'actionhold'; a request type missing from the map, such as a
            // new enum member, gives string.Empty.
            return actionMap.ContainsKey(type) ? actionMap[type] : string.Empty;
        }

        #region private static Dictionary<CUXRequestType, string> actionMap...
        /// <summary>
        /// Keys must be unique: a duplicate entry makes the type initializer throw, and every later
        /// use of Action fails.
        /// </summary>
        private static Dictionary<CUXRequestType, string> actionMap =
            new Dictionary<CUXRequestType, string>()
                   {
                       { CUXRequestType.Dial, "actiondial" },
                       { CUXRequestType.DialUser, "actiondialUser" },
                       { CUXRequestType.Hangup, "actionhangup" },
                       { CUXRequestType.Hold, "actionhold" },
                       { CUXRequestType.Redirect, "actionredirect" },
                       { CUXRequestType.Transfer, "actiontransfer" },
                       { CUXRequestType.TransferDirect, "actiontransferDirect" },
                       { CUXRequestType.TransferDirectUser, "actiontransferDirectUser" },
                       { CUXRequestType.Answer, "actionanswer" },
                       { CUXRequestType.Resume, "actionresume" },
                       { CUXRequestType.DTMF, "actiondtmf" },
                       { CUXRequestType.ForwardSet, "actionforwardSet" },
                       { CUXRequestType.ForwardCancel, "actionforwardCancel" },
                       { CUXRequestType.PermanentForwardSet, "actionpermanentForwardSet" },
                       { CUXRequestType.PermanentForwardCancel, "actionpermanentForwardCancel" },
                       { CUXRequestType.BreakthroughForward, "actionbreakthroughForward" },
                       { CUXRequestType.BreakthroughCancel, "actionbreakthroughCancel" },
                   };
        #endregion
    }
}
