/*
 * Carries a switch channel and the MailAction that goes with it as event data. Both are set once
 * in the constructor and exposed read-only.
 */
namespace Brivevan.Cs.Mod.Switch
{
    using System;

    public class MailEventArgs : EventArgs
    {
        private SwitchChannel switchchannel;
        private MailAction action;

        public SwitchChannel SwitchChannel
        {
            get { return switchchannel; }
        }

        public MailAction Action
        {
            get { return action; }
        }

        public MailEventArgs(SwitchChannel switchchannel, MailAction action)
        {
            this.switchchannel = switchchannel;
            this.action = action;
        }
    }
}
