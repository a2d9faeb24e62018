/*
 * Lists the call-control request kinds, such as dial, hold, transfer and answer.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public enum CUXRequestType
    {
        Dial,
        DialUser,
        Hangup,
        Hold,
        Redirect,
        Transfer,
        TransferDirect,
        TransferDirectUser,
        Answer,
        Resume,
        DTMF,
        /// <summary>
        /// Each forward and breakthrough kind has a matching cancel member.
        /// </summary>
        ForwardSet,
        ForwardCancel,
        PermanentForwardSet,
        PermanentForwardCancel,
        BreakthroughForward,
        BreakthroughCancel,
    }
}
