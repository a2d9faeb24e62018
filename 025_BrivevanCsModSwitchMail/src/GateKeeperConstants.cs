using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// The GateKeeper values the mail window compares with, under the names it uses. A sent or
    /// dropped mail is resolved as a success; a mail is open while its channel is HandlingMail, the
    /// state StateMachine.GetHandlingMail looks for; an agent takes work while Active.
    /// </summary>
    public static class GateKeeperConstants
    {
        public static class ChannelResults
        {
            public const Agent.ChannelResult RESOLVED = Agent.ChannelResult.Success;
            public const Agent.ChannelResult SUCCESS = Agent.ChannelResult.Success;
        }

        public static class ChannelStates
        {
            public const Agent.ChannelState CHANNELSTATE_HANDLING = Agent.ChannelState.HandlingMail;
        }

        public static class WorkStates
        {
            public const Agent.WorkState READY = Agent.WorkState.Active;
        }

        public static class QueueTypes
        {
            public const Agent.QueueType MAIL = Agent.QueueType.Mail;
        }
    }
}
