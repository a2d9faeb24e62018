/*
 * Supplies the display strings for the reason-code dialog: window and form titles, prompts for
 * each situation (inactive, standby, queue, callback, dial-out), tab headers, time unit words,
 * callback result labels, error and validation messages, and the accept and cancel buttons. Every
 * member is a read-only string.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes {
    public interface IReasonCodeLang {
        string ReasonCodeWindowTitle { get; }
        string ReasonCodeForInactive { get; }
        string ReasonCodeForStandby { get; }
        string ReasonCodeForQueue { get; }
        string ReasonCodeForCallback { get; }
        string ReasonCodeForDialout { get; }

        string CallbackResultTab { get; }
        string PostponeTimeTab { get; }
        string ReasonCodesTab { get; }
        /// <summary>
        /// Hour and Day have singular and plural forms so a caller can pick one by count; Seconds
        /// and Minutes have only one form each.
        /// </summary>
        string Seconds { get; }
        string Minutes { get; }
        string Hour { get; }
        string Hours { get; }
        string Day { get; }
        string Days { get; }
        string Finish { get; }
        string Success { get; }
        string Busy { get; }
        string NoAnswer { get; }
        string PostponeBusy { get; }
        string PostponeNoAnswer { get; }
        string SelectReason { get; }
        string SelectReasons { get; }
        string SelectPostponeInterval { get; }
        string MessageNotValidOpeningHours { get; }
        string MessageTitle { get; }
        string MessageError { get; }
        string FormTitle { get; }
        string NoReasonCodeSelectedCategory { get; }
        string NoReasonCodeSelected { get; }
        string FormTitleMail { get; }
        string PostponeReason { get; }
        string FormTitleSocial { get; }
        string CustomTimeLabel { get; }
        string AcceptButton { get; }
        string CancelButton { get; }
    }
}
