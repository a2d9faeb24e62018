/*
 * Passes its string reason codes, forced and multi selection flags and labels unchanged to the
 * StateReasonCodesViewModel constructor and adds no members.
 */
using System.Collections.Generic;
using StateMachineTestClient.ReasonCodes.ViewModels;

namespace StateMachine.ReasonCodes.ViewModels
{
    public class MailSpamReasonCodeViewModel : StateReasonCodesViewModel
    {
        public MailSpamReasonCodeViewModel(List<string> reasonCodes, bool forceSelection, bool multiSelection, IReasonCodeLang langconf) : base(reasonCodes, forceSelection, multiSelection, langconf)
        {

        }
    }
}
