/*
 * Declares the handler signatures the state machine uses to report agent, channel, spy agent and
 * queue changes, channel history and information, reason code data, login and logout checks, state
 * changes and the outcome of the reason code dialog. It also declares the ReasonCodeType enum.
 */
using StateMachine.ReasonCodes;
using System;
using System.Collections.Generic;
using System.Windows;
using Brivevan.Cs.Lib.Net.GateKeeper;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace StateMachine
{
    public delegate void CallbackOfferingDelegate(CallbackData callbackData);

    public delegate void AgentsChangedDelegate(StateMachineEvents.AgentEventType eventType, List<AgentData> agents);
    public delegate void ChannelsChangedDelegate(StateMachineEvents.ChannelEventType eventType, List<ChannelData> channels);
    public delegate void SpyAgentsChangedDelegate(StateMachineEvents.SpyAgentEventType eventType, List<SpyAgentData> spyAgents);
    public delegate void QueuesChangedDelegate(StateMachineEvents.QueueEventType eventType, List<QueueData> queues);

    public delegate void ChannelHistoryDelegate(List<ChannelHistory> channelHistory);
    public delegate void ChannelInfoDelegate(bool cached, ChannelInformation channelInfo);

    /// <summary>
    /// The Pending variants carry a zytag string next to the same payloads that
    /// ChannelHistoryDelegate and ChannelInfoDelegate pass.
    /// </summary>
    public delegate void PendingChannelHistoryDelegate(string zytag, List<ChannelHistory> channelHistroy);
    public delegate void PendingChannelInfoDelegate(string zytag, ChannelInformation channelInfo);

    public delegate void ReasonCodeDelegate(ReasonCodeData reasonCodeData);

    public delegate void SafeLogoutDelegate(bool safe, List<string> reasons);
    public delegate void SafeLogin(GateKeeperResult result);

    public delegate void StateChangedDelegate(State state);
    /// <summary>
    /// Inactive and standby reason lists arrive separately, matching the ReasonCodeType members of
    /// the same names.
    /// </summary>
    public delegate void StateReasonCodeDelegate(List<string> inactive, List<string> standby);

    /// <summary>
    /// Each parameter lines up with an IReasonCodes member: isPostponing with IsPostponing,
    /// postponeDuration with GetPostponeTime, result with ChannelResult and reasons with
    /// GetReasonCodes.
    /// </summary>
    public delegate void ReasonCodesAcceptedDelegate(ReasonCodeControl.ReasonCodeFor reasonCodeFor, bool isPostponing, TimeSpan   postponeDuration, ChannelResult result, List<string> reasons);
    public delegate void ReasonCodesCancelledDelegate();

    /// <summary>
    /// Members take implicit values 0 to 6 in declared order, so Standby is 0. Inserting a member
    /// shifts every value after it wherever numbers are stored.
    /// </summary>
    public enum ReasonCodeType
    {
        Standby,
        Inactive,
        Queue,
        Callback,
        MailSpam,
        MailClose,
        MailPostpone,
    }
        
}
