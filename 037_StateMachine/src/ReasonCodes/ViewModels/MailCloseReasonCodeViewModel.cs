/*
 * Adds nothing to StateReasonCodesViewModel: it forwards the string reason codes, the forced and
 * multi selection flags and the labels to the base constructor.
 */
using System.Collections.Generic;
using StateMachineTestClient.ReasonCodes.ViewModels;

namespace StateMachine.ReasonCodes.ViewModels
{
    public class MailCloseReasonCodeViewModel : StateReasonCodesViewModel
    {
        public MailCloseReasonCodeViewModel(List<string> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf) : base(reasonCodes, forceSelection, multiSelection, langconf)
        {

        }
    }
}
