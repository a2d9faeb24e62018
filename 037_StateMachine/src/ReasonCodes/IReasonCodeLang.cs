/*
 * Interface listing every text label the reason code dialogs show. Each getter returns one
 * localized string, so each language supplies its own implementation. The labels cover window and
 * form titles, the contexts a reason can be asked for, tab headers, time units, callback outcomes,
 * prompt and error messages, and button captions. The interface holds no logic and no state.
 */
namespace StateMachine.ReasonCodes
{
    public interface IReasonCodeLang
    {
        string ReasonCodeWindowTitle { get; }

        #region REASON CODE TYPES

        /// <summary>
        /// There is one title per context in which a reason is asked for. Dialout has a label here
        /// but no member in ReasonCodeType.
        /// </summary>
        string ReasonCodeForInactive { get; }
        string ReasonCodeForStandby { get; }
        string ReasonCodeForQueue { get; }
        string ReasonCodeForCallback { get; }
        string ReasonCodeForDialout { get; }
        string ReasonCodeForMailSpam { get; }
        string ReasonCodeForMailClose { get; }
        string ReasonCodeForMailPostpone { get; }

        #endregion REASON CODE TYPES

        #region TABITEMS

        /// <summary>
        /// These are headers for the three tabs the dialog can show: callback result, postpone time
        /// and reason codes.
        /// </summary>
        string CallbackResultTab { get; }
        string PostponeTimeTab { get; }
        string ReasonCodesTab { get; }

        #endregion TABITEMS

        #region TIME LABELS

        /// <summary>
        /// Hour, Day and their plurals come as pairs, so a caller chooses the form by count, for
        /// example Hour for 1 and Hours for 2. Seconds and Minutes have only a plural form.
        /// </summary>
        string Seconds { get; }
        string Minutes { get; }
        string Hour { get; }
        string Hours { get; }
        string Day { get; }
        string Days { get; }

        #endregion TIME LABELS

        #region CALLBACK RESULTS

        /// <summary>
        /// These are the outcome labels offered when finishing a callback, including the variants
        /// that postpone after a busy line or no answer.
        /// </summary>
        string Finish { get; }
        string Success { get; }
        string Busy { get; }
        string NoAnswer { get; }
        string PostponeBusy { get; }
        string PostponeNoAnswer { get; }

        #endregion CALLBACK RESULTS

        #region MESSAGES

        /// <summary>
        /// These are prompts and error texts shown while choosing reasons or a postpone interval.
        /// </summary>
        string SelectReason { get; }
        string SelectReasons { get; }
        string SelectPostponeInterval { get; }
        string MessageNotValidOpeningHours { get; }
        string MessageTitle { get; }
        string MessageError { get; }

        #endregion MESSAGES

        #region REASON CODE TITLES

        string FormTitle { get; }
        string NoReasonCodeSelectedCategory { get; }
        string NoReasonCodeSelected { get; }
        string NoReason { get; }
        string FormTitleMail { get; }

        string PostponeReason { get; }

        // SOCIAL
        string FormTitleSocial { get; }

        #endregion REASON CODE TITLES

        #region BUTTON LABELS

        /// <summary>
        /// These are captions for the custom time entry, the accept and cancel buttons, and the
        /// postpone controls and their limit.
        /// </summary>
        string CustomTimeLabel { get; }
        string AcceptButton { get; }
        string CancelButton { get; }

        string Postpone { get; }
        string PostponeStatus { get; }
        string MaxPostpones { get; }

        #endregion BUTTON LABELS
    }
}
