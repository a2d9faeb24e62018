/*
 * Carries a switch channel and a SocialAction as event data, both fixed in the constructor.
 * SwitchSocialHandler receives it through HasAcceptedSocialChanged but uses it only as a signal to
 * recompute its state.
 */
namespace Brivevan.Cs.Mod.Switch
{
    using System;

    using Brivevan.Cs.Mod.User;

    public class SocialEventArgs : EventArgs
    {
        private SwitchChannel switchchannel;
        private SocialAction action;

        public SwitchChannel SwitchChannel
        {
            get { return switchchannel; }
        }

        public SocialAction Action
        {
            get { return action; }
        }

        public SocialEventArgs(SwitchChannel switchchannel, SocialAction action)
        {
            this.switchchannel = switchchannel;
            this.action = action;
        }
    }
}
