/*
 * Contract for one reason code dialog page. The page supplies its UserControl and the accept
 * button state, and returns the chosen reasons, channel result and postpone time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace StateMachine.ReasonCodes
{
    public interface IReasonCodes
    {
        UserControl ReasonCodeUserControl { get; }
        bool       ButtonEnabled { get; set; }

        ChannelResult ChannelResult { get; set; }

        bool IsPostponing { get; set; }
        List<string> GetReasonCodes();
        TimeSpan GetPostponeTime();
    }
}
