using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.Models;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.Views;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.ViewModels
{
    /// <summary>
    /// View model of the transfer window: one card for each contact this agent is transferring,
    /// camping or has parked, kept until its outcome has been shown. The selected card is the
    /// channel target. Cards are only changed on the view's dispatcher.
    /// </summary>
    public class TransferWindowViewModel : ITargetSetter
    {
        private readonly StateMachine.StateMachine statemachine;
        private readonly ITransferWindowLanguage language;
        private readonly TransferWindow view;
        private readonly RequiresAttention attention;
        private readonly Timer ticktick = new Timer { Interval = 1000, AutoReset = true };
        private TransferChannelModel selected;

        public TransferWindowViewModel(StateMachine.StateMachine statemachine, ITransferWindowLanguage language, ChannelTargetManager targetManager, TransferWindow view, RequiresAttention attention)
        {
            this.statemachine = statemachine;
            this.language = language;
            this.view = view;
            this.attention = attention;
            Channels = new ObservableCollection<TransferChannelModel>();
            view.TransferChannelsListBox.ItemsSource = Channels;
            targetManager.RegisterTargetSetter(this);
            ticktick.Start();
            statemachine.ChannelsChanged += OnChannelsChanged;
            OnChannelsChanged(this, new ChannelsChangedEventArgs(ChannelEventType.Added, statemachine.GetActiveChannels()));
        }

        public ObservableCollection<TransferChannelModel> Channels { get; }

        public TransferChannelModel SelectedChannel
        {
            get => selected;
            set
            {
                selected = value;
                TargetSet?.Invoke(this, new Target(value?.GetChannel()));
            }
        }

        /// <summary>
        /// A contact gets a card when it enters transfer, camp or park; an existing card follows
        /// its contact until the card reports its end.
        /// </summary>
        private void OnChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            var channels = e.Channels?.ToList();
            if (channels == null) return;
            view.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (ChannelData channel in channels)
                {
                    TransferChannelModel card = Channels.FirstOrDefault(c => c.ZyTag == channel.ZyTag);
                    if (card != null)
                        card.Update(channel);
                    else if (e.EventType != ChannelEventType.Removed && IsTransfer(channel))
                        Channels.Add(new TransferChannelModel(statemachine, channel, language, Died, RemoveGhost, ticktick));
                }
                attention?.Invoke(Channels.Any(c => !c.IsGhost));
            }));
        }

        /// <summary>
        /// Transfers, camps and parks this agent started.
        /// </summary>
        public static bool IsTransfer(ChannelData channel)
        {
            return (channel.InState(Agent.ChannelState.Transfer) || channel.InState(Agent.ChannelState.Camp) || channel.InState(Agent.ChannelState.Park))
                && (channel.IsOwner || channel.PreviousOwner == OwnAgentInfo.Dn);
        }

        /// <summary>
        /// An ended contact stays on view until its card has shown the outcome, but needs no
        /// attention any more.
        /// </summary>
        private void Died(TransferChannelModel card)
        {
            attention?.Invoke(Channels.Any(c => !c.IsGhost));
        }

        private void RemoveGhost(TransferChannelModel card)
        {
            view.Dispatcher.BeginInvoke(new Action(() =>
            {
                card.CleanUp();
                Channels.Remove(card);
                attention?.Invoke(Channels.Any(c => !c.IsGhost));
            }));
        }

        #region ITargetSetter

        public string TargetSetterId => "TransferWindow";

        public event TargetEvent TargetSet;

        public void ClearTarget()
        {
            selected = null;
        }

        #endregion
    }
}
