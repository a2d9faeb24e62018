using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Input;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using Brivevan.Cs.Mod.Switch.QueueOverview.Command;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Models
{
    /// <summary>
    /// One slot of the active channels view (the incoming or the outgoing contact) as a channel
    /// card shows it. The slot keeps the ZyTag it was set with, so a later update with another leg
    /// of the same contact (the outgoing leg of a callback) still matches it.
    /// </summary>
    public class ChannelModel : INotifyPropertyChanged
    {
        private readonly ICallerLookup lookup;
        private readonly IActiveChannelLanguage language;
        private readonly HistoryForm history;
        private readonly string statUrl;
        private ChannelData channel;
        private string zyTag = "";
        private bool show;
        private bool showButtons = true;
        private DateTime shownSince = DateTime.Now;
        private ICommand historyCommand;
        private ICommand lookupCommand;

        public ChannelModel(StateMachine.StateMachine statemachine, ICallerLookup lookup, IActiveChannelLanguage language, HistoryForm history, string statUrl, Timer timer)
        {
            this.lookup = lookup;
            this.language = language;
            this.history = history;
            this.statUrl = statUrl;
            // Only the running time changes between channel events.
            timer.Elapsed += (s, e) => { if (!IsEmpty) OnPropertyChanged(nameof(Duration)); };
        }

        public ChannelData Channel => channel;

        public bool IsEmpty => channel == null;

        /// <summary>
        /// The ZyTag the slot was set with; "" while empty.
        /// </summary>
        public string ZyTag => zyTag;

        public bool HasMessage => channel?.HasMessage ?? false;

        public bool IsCallbackCall => channel?.IsCallbackCall ?? false;

        public Agent.ChannelState ChannelState => channel?.State ?? Agent.ChannelState.Unknown;

        public bool Show
        {
            get => show;
            set
            {
                if (show == value) return;
                show = value;
                OnPropertyChanged();
            }
        }

        public bool ShowButtons
        {
            get => showButtons;
            set
            {
                if (showButtons == value) return;
                showButtons = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True for the slot's own ZyTag and for the ZyTag of the leg it shows now. An empty tag
        /// never matches.
        /// </summary>
        public bool IsMatch(string tag)
        {
            return !IsEmpty && !string.IsNullOrEmpty(tag) && (tag == zyTag || tag == channel.ZyTag);
        }

        /// <summary>
        /// Puts a new contact in the slot; its running time starts now.
        /// </summary>
        public void SetChannel(ChannelData channelData)
        {
            if (channelData == null)
            {
                Remove();
                return;
            }
            channel = channelData;
            zyTag = channelData.ZyTag ?? "";
            shownSince = DateTime.Now;
            Show = true;
            OnPropertyChanged(null);
        }

        /// <summary>
        /// Shows newer data of the contact in the slot, keeping the slot's ZyTag and running time.
        /// An empty slot takes it as a new contact.
        /// </summary>
        public void UpdateChannel(ChannelData channelData)
        {
            if (IsEmpty)
            {
                SetChannel(channelData);
                return;
            }
            if (channelData == null) return;
            channel = channelData;
            OnPropertyChanged(null);
        }

        public void Remove()
        {
            channel = null;
            zyTag = "";
            Show = false;
            OnPropertyChanged(null);
        }

        #region Shown values

        public string Name => channel == null ? "" : (!string.IsNullOrEmpty(channel.Name) ? channel.Name : channel.Extension);

        public string Number => channel?.IsCallback == true && !string.IsNullOrEmpty(channel.CallbackNumber) ? channel.CallbackNumber : channel?.Extension ?? "";

        public string Queue => channel?.Queue ?? "";

        public string Direction => channel == null ? "" : (channel.IsOutgoing && !channel.IsCallbackCall ? language.ChannelDirectionOutgoing : language.ChannelDirectionIncoming);

        public string Duration
        {
            get
            {
                if (channel == null) return "";
                TimeSpan t = DateTime.Now - shownSince;
                return t.TotalHours >= 1 ? t.ToString(@"hh\:mm\:ss") : t.ToString(@"mm\:ss");
            }
        }

        /// <summary>
        /// The state text of the contact; callbacks and dial-outs have their own texts for being
        /// offered and accepted.
        /// </summary>
        public string StateText
        {
            get
            {
                if (channel == null) return "";
                bool dialout = channel.IsSecretary;
                switch (channel.State)
                {
                    case Agent.ChannelState.Queued: return language.ChannelStateQueued;
                    case Agent.ChannelState.Ringing:
                    case Agent.ChannelState.Alerting: return language.ChannelStateRinging;
                    case Agent.ChannelState.Transferring:
                    case Agent.ChannelState.Transfer: return language.ChannelStateTransferring;
                    case Agent.ChannelState.Announcing: return language.ChannelStateAnnouncing;
                    case Agent.ChannelState.Offered:
                    case Agent.ChannelState.Offering:
                        return dialout ? language.ChannelStateDialoutOffering : channel.IsCallback ? language.ChannelStateCallbackOffering : language.ChannelStateOffering;
                    case Agent.ChannelState.Accepted:
                        return dialout ? language.ChannelStateDialoutAccepted : channel.IsCallback ? language.ChannelStateCallbackAccepted : language.ChannelStateAccepted;
                    case Agent.ChannelState.Spying: return language.ChannelStateSpying;
                    case Agent.ChannelState.Held:
                    case Agent.ChannelState.Paused: return language.ChannelStateOnHold;
                    case Agent.ChannelState.Parked: return language.ChannelStateParked;
                    case Agent.ChannelState.Camped: return language.ChannelStateCamped;
                    case Agent.ChannelState.Handling:
                    case Agent.ChannelState.Talking:
                    case Agent.ChannelState.Connected: return language.ChannelStateHandling;
                    case Agent.ChannelState.Handled: return language.ChannelStateHandled;
                    case Agent.ChannelState.Removed:
                    case Agent.ChannelState.Departed: return language.ChannelStateEnded;
                    default: return "";
                }
            }
        }

        /// <summary>
        /// How many extra lines the expanded card shows: original queue, priority, queue weight,
        /// IVR digits, company, e-mail address and notes, each only when the contact has it.
        /// </summary>
        public int MetaDataCount()
        {
            if (channel == null) return 0;
            int count = 0;
            if (!string.IsNullOrEmpty(channel.OriginalQueue) && channel.OriginalQueue != channel.Queue) count++;
            if (!string.IsNullOrEmpty(channel.Priority)) count++;
            if (channel.QueueWeight > 0) count++;
            if (channel.HasQueueDigits) count++;
            if (!string.IsNullOrEmpty(channel.Company)) count++;
            if (!string.IsNullOrEmpty(channel.MailTo)) count++;
            if (channel.HasNotes) count++;
            return count;
        }

        public string HistoryTooltip => language?.HistoryTooltip;

        public string LookupTooltip => language?.LookupTooltip;

        /// <summary>
        /// Opens the history window for the contact; there is none without a history window.
        /// </summary>
        public ICommand HistoryCommand => historyCommand ?? (historyCommand = new DelegateCommand(
            o => history.Show(channel, statUrl), o => history != null && !IsEmpty));

        /// <summary>
        /// Runs the caller lookup for the contact, when the lookup has one for it.
        /// </summary>
        public ICommand LookupCommand => lookupCommand ?? (lookupCommand = new DelegateCommand(
            o => lookup.ClickLookup(channel), o => lookup != null && !IsEmpty && lookup.HasLookup(channel)));

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
