/*
 * Carries one operator call event: the user phone state it reports and the Phonecall it concerns,
 * both set by the constructor and left publicly settable.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.CallAction
{
    class OperatorEvent
    {
        public UserPhoneState Type
        {
            get;
            set;
        }
        public Phonecall Call
        {
            get;
            set;
        }

        public OperatorEvent(UserPhoneState eventType, Phonecall phonecall)
        {
            this.Type = eventType;
            this.Call = phonecall;
        }
    }
}
