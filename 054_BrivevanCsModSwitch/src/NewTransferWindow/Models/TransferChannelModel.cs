/*
 * Tracks one transfer channel for display, copying its state from a ChannelData at construction
 * and on each Update and deriving status text, flavour text, withdrawability and processing flags,
 * with PropertyChanged raised so bindings refresh. A timer passed in by the owner drives Boom,
 * which counts ticks as seconds and formats Duration while the channel is live. When
 * CheckVitalSigns sees a final outcome, FlagDead turns the item into a ghost, which fires the Died
 * callback and records the tick of death. After the grief period Boom detaches from the timer and
 * sets RemoveSuccess or RemoveReturned. AnimationEnded then passes the item to the RemoveGhost
 * callback.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Input;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.Annotations;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.ViewModels;
using Brivevan.Cs.Mod.Switch.QueueOverview.Command;
using AgentState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.AgentState;
using ChannelState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState;
using HistoricalState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.Models
{
    public class TransferChannelModel : INotifyPropertyChanged
    {
        public string ZyTag
        {
            get => zytag;
            set
            {
                if (zytag != value)
                {
                    zytag = value;
                    OnPropertyChanged(nameof(ZyTag));
                }
            }
        }

        public string ChannelInfo
        {
            get => callername;
            set
            {
                if (callername != value)
                {
                    callername = value;
                    OnPropertyChanged(nameof(ChannelInfo));
                }
            }
        }

        public string Status
        {
            get => status;

            set
            {
                if (status != value)
                {
                    status = value;
                    OnPropertyChanged(nameof(Status));
                }
            }
        }

        public string FlavourText
        {
            get => flavourText;
            set
            {
                if (flavourText != value)
                {
                    flavourText = value;
                    OnPropertyChanged(nameof(FlavourText));
                }
            }
        }

        public bool CanWithdraw
        {
            get => canWithdraw;
            set
            {
                if (canWithdraw != value)
                {
                    canWithdraw = value;
                    OnPropertyChanged(nameof(CanWithdraw));
                }
            }
        }

        public string Duration
        {
            get => duration;
            set
            {
                if (duration != value)
                {
                    duration = value;
                    OnPropertyChanged(nameof(Duration));
                }
            }
        }

        /// <summary>
        /// Besides its own change, this raises changes for IsTransferring, IsParked and IsCamped,
        /// because those three are computed from ChannelState and have no setters of their own;
        /// without these calls their bindings would keep stale values.
        /// </summary>
        public ChannelState ChannelState
        {
            get => channelState;
            set
            {
                if (channelState != value)
                {
                    channelState = value;
                    OnPropertyChanged(nameof(ChannelState));
                    OnPropertyChanged(nameof(IsTransferring));
                    OnPropertyChanged(nameof(IsParked));
                    OnPropertyChanged(nameof(IsCamped));
                }
            }
        }

        public HistoricalState HistoricalState
        {
            get => historicalState;
            set
            {
                if (historicalState != value)
                {
                    historicalState = value;
                    OnPropertyChanged(nameof(HistoricalState));
                }
            }
        }

        public bool NewTransferEnter
        {
            get => newTransferEnter;
            set
            {
                if (newTransferEnter != value)
                {
                    newTransferEnter = value;
                    OnPropertyChanged(nameof(NewTransferEnter));
                }
            }
        }

        public bool IsProcessing
        {
            get => isProcessing;
            set
            {
                if (isProcessing != value)
                {
                    isProcessing = value;
                    OnPropertyChanged(nameof(IsProcessing));
                }
            }
        }

        /// <summary>
        /// The Died callback runs on every real change of the flag, not only when it becomes true.
        /// Because of the equality guard, repeated FlagDead calls fire it only once.
        /// </summary>
        public bool IsGhost
        {
            get => isGhost;
            set
            {
                if (isGhost != value)
                {
                    isGhost = value;
                    OnPropertyChanged(nameof(IsGhost));
                    died?.Invoke(this);
                }
            }
        }

        public bool IsSuccess
        {
            get => isSuccess;
            set
            {
                if (isSuccess != value)
                {
                    isSuccess = value;
                    OnPropertyChanged(nameof(IsSuccess));
                }
            }
        }

        public bool IsWithdrawn
        {
            get => isWithdrawn;
            set
            {
                if (isWithdrawn != value)
                {
                    isWithdrawn = value;
                    OnPropertyChanged(nameof(IsWithdrawn));
                }
            }
        }

        public bool IsFailed
        {
            get => isFailed;
            set
            {
                if (isFailed != value)
                {
                    isFailed = value;
                    OnPropertyChanged(nameof(IsFailed));
                }
            }
        }

        /// <summary>
        /// These are read-only views of ChannelState, and the ChannelState setter notifies on their
        /// behalf.
        /// </summary>
        public bool IsTransferring => ChannelState == ChannelState.Transfer;
        public bool IsParked => ChannelState == ChannelState.Park;
        public bool IsCamped => ChannelState == ChannelState.Camp;

        public ICommand RemoveGhostCommand =>
            removeGhostCommand ??= new DelegateCommand(RemoveGhost, CanRemoveGhost);

        bool CanRemoveGhost(object obj)
        {
            return true;
        }

        /// <summary>
        /// Manual dismissal of a ghost takes the same branch as the automatic one in Boom. Only a
        /// success uses RemoveSuccess, and withdrawn, failed and departed items all use
        /// RemoveReturned.
        /// </summary>
        void RemoveGhost(object obj)
        {
            if (IsSuccess)
                RemoveSuccess = true;
            else
                RemoveReturned = true;
        }

        public bool RemoveSuccess
        {
            get => removeSuccess;
            set
            {
                if (removeSuccess != value)
                {
                    removeSuccess = value;
                    OnPropertyChanged(nameof(RemoveSuccess));
                }
            }
        }

        public bool RemoveReturned
        {
            get => removeReturned;
            set
            {
                if (removeReturned != value)
                {
                    removeReturned = value;
                    OnPropertyChanged(nameof(RemoveReturned));
                }
            }
        }

        /// <summary>
        /// Forwards this item to the RemoveGhost callback given at construction. The
        /// null-conditional call makes it a no-op when no callback was supplied.
        /// </summary>
        public void AnimationEnded()
        {
            removeGhost?.Invoke(this);
        }

        public ICommand WithdrawCommand => withdrawCommand ??=
            new DelegateCommand(Withdraw, CanWithdrawCommand);
        
        bool CanWithdrawCommand(object obj)
        {
            return true;
        }

        /// <summary>
        /// A parked channel is taken back by pointing the state machine's ChannelTarget at this
        /// model's channel and then calling ResumePark. Every other state goes through Withdraw.
        /// </summary>
        void Withdraw(object obj)
        {
            if (ChannelState == ChannelState.Park)
            {
                statemachine.ChannelTarget = transferChannel;
                statemachine.ResumePark();
                return;
            }

            statemachine.Withdraw();
        }

        #region On Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// The initial "" values are what Status, FlavourText and ChannelInfo show when no case in
        /// the setters below matches. ZyTag and Duration start null until the constructor fills
        /// them.
        /// </summary>
        string callername = "";
        string zytag;
        string status = "";
        string flavourText = "";
        bool canWithdraw;
        bool newTransferEnter = false;
        string duration;
        bool isProcessing = false;
        bool isGhost = false;
        bool isSuccess = false;
        bool isWithdrawn = false;
        bool isFailed = false;
        bool removeSuccess = false;
        bool removeReturned = false;
        /// <summary>
        /// durationSecs counts Boom ticks since construction. timeOfDeath holds its value at the
        /// last FlagDead call. griefPeriod is how many ticks a ghost stays before it is removed
        /// automatically: 10 by default, or 3 for a departed channel with no known outcome.
        /// </summary>
        int durationSecs = 0;
        int timeOfDeath = 0;
        int griefPeriod = 10;

        ChannelState channelState;

        HistoricalState historicalState;

        ICommand removeGhostCommand;
        ICommand withdrawCommand;
        
        StateMachine.StateMachine statemachine;
        ChannelData transferChannel;
        Timer ticktick;
        Died died;
        ITransferWindowLanguage language;
        RemoveGhost removeGhost;

        /// <summary>
        /// The order matters here. ChannelState and HistoricalState are set before SetStatus,
        /// SetDestinationInfo and CanWithdrawCalc because all three read them. CheckVitalSigns is
        /// not called, so a channel that is already final is flagged only on its first Update. The
        /// timer handler is attached last, after every field Boom uses has been set.
        /// </summary>
        public TransferChannelModel(StateMachine.StateMachine statemachine, ChannelData transferChannel, ITransferWindowLanguage language, Died died, RemoveGhost removeGhost, Timer ticktick)
        {
            this.statemachine = statemachine;
            this.transferChannel = transferChannel;
            this.language = language;

            // ZyTag, ChannelInfo and FlavourText are computed only here. Update changes neither of
            // them, so they keep their values from the first ChannelData.
            ZyTag = transferChannel.ZyTag;

            ChannelState = transferChannel.State;
            HistoricalState = transferChannel.HistoricalState;
            // Only Transfer and Camp count as in progress, while Park does not. The same rule is
            // repeated in Update.
            IsProcessing = (ChannelState == ChannelState.Transfer || ChannelState == ChannelState.Camp);
            PrettyDuration();
            SetChannelInfo();
            SetDestinationInfo();
            SetStatus();
            CanWithdrawCalc();

            NewTransferEnter = true;

            this.died = died;
            this.removeGhost = removeGhost;

            this.ticktick = ticktick;
            ticktick.Elapsed += Boom;
        }

        /// <summary>
        /// The Park test below reads the ChannelData stored by the previous call, because
        /// transferChannel is replaced only at the end. For example, if the previous data was in
        /// Park and the new state is Connected with HistoricalState New, the history is rewritten
        /// to ParkRetrieved. SetStatus then shows the retrieved text and CheckVitalSigns marks the
        /// item withdrawn.
        /// </summary>
        public void Update(ChannelData channel)
        {
            ChannelState = channel.State;
            HistoricalState = channel.HistoricalState;

            if (transferChannel.InState(ChannelState.Park))
                if (HistoricalState == HistoricalState.New || HistoricalState == HistoricalState.TransferWithdrawn)
                    if (ChannelState == ChannelState.Connected)
                        HistoricalState = HistoricalState.ParkRetrieved;
            
            SetStatus();
            IsProcessing = (ChannelState == ChannelState.Transfer || ChannelState == ChannelState.Camp);
            CanWithdrawCalc();
            // Any Update that still lands in a final state calls FlagDead again, which moves
            // timeOfDeath forward and restarts the grief period.
            CheckVitalSigns();
            // Stored last so that the Park check above sees the old data; GetChannel returns this
            // latest data afterwards.
            transferChannel = channel;
        }

        public ChannelData GetChannel()
        {
            return transferChannel;
        }

        /// <summary>
        /// Decides whether the channel has ended. Connected with one of the listed histories means
        /// the channel came back, so it is marked withdrawn. Any other state with a succeeded
        /// history is marked success, and with an error, failure, return or cancel history it is
        /// marked failed. Each of these calls FlagDead with the current grief period. Connected
        /// with any other history leaves the item live.
        /// </summary>
        void CheckVitalSigns()
        {
            switch (ChannelState)
            {
                case ChannelState.Connected:
                    switch (HistoricalState)
                    {
                        case HistoricalState.New:
                        case HistoricalState.CampWithdrawn:
                        case HistoricalState.CampCancelledByTransferer:
                        case HistoricalState.TransferWithdrawn:
                        case HistoricalState.ParkRetrieved:
                            IsWithdrawn = true;
                            FlagDead();
                            break;
                    }

                    break;
                default:
                    switch (HistoricalState)
                    {
                        case HistoricalState.CampSucceeded:
                        case HistoricalState.TransferSucceeded:
                            IsSuccess = true;
                            FlagDead();
                            break;
                        
                        case HistoricalState.CampFailed:
                        case HistoricalState.CampReturned:
                        case HistoricalState.CampTimeoutError:
                        case HistoricalState.CampTransferConnectionError:
                        case HistoricalState.CampTransferError:
                        case HistoricalState.TransferTransferConnectionError:
                        case HistoricalState.TransferCancelledByTransferer:
                        case HistoricalState.TransferTransferError:
                        case HistoricalState.TransferTimeoutError:
                            IsFailed = true;
                            FlagDead();
                            break;
                    }

                    break;
            }
            
            // A Departed channel that reached none of the three outcomes above still becomes a
            // ghost, but with a grief period of 3 instead of 10.
            if (ChannelState == ChannelState.Departed)
            {
                if (IsSuccess == false && IsWithdrawn == false && IsFailed == false)
                {
                    FlagDead(3);
                }
            }
        }

        /// <summary>
        /// Both conditions must hold: the channel is in Transfer, Camp or Park, and the agent is
        /// On, CallReady or CallNotReady. Update calls this before CheckVitalSigns, so FlagDead's
        /// CanWithdraw = false is applied after the recalculation.
        /// </summary>
        public void CanWithdrawCalc()
        {

            CanWithdraw = ((ChannelState == ChannelState.Transfer || ChannelState == ChannelState.Camp) || ChannelState == ChannelState.Park);
            CanWithdraw = CanWithdraw && (statemachine.AgentState == AgentState.On || statemachine.AgentState == AgentState.CallReady || statemachine.AgentState == AgentState.CallNotReady);
        }

        /// <summary>
        /// Any state and history pair not listed leaves Status as it was, for example Connected
        /// with a success history, or the initial "" at construction.
        /// </summary>
        void SetStatus()
        {
            switch (ChannelState)
            {
                case ChannelState.Transfer:
                    Status = language.Transferring;
                    break;
                case ChannelState.Camp:
                    Status = language.Camped;
                    break;
                case ChannelState.Park:
                    Status = language.Parked;
                    break;
                case ChannelState.Connected:
                    switch (HistoricalState)
                    {
                        case HistoricalState.TransferWithdrawn:
                            Status = language.TransferWithdrawn;
                            break;
                        
                        case HistoricalState.CampWithdrawn:
                        case HistoricalState.CampCancelledByTransferer:
                            Status = language.CampWithdrawn;
                            break;
                        
                        case HistoricalState.ParkRetrieved:
                            Status = language.ParkRetrieved;
                            break;
                        
                        case HistoricalState.New:
                            Status = language.New;
                            break;
                    }
                    break;
                default:
                    switch (HistoricalState)
                    {
                        case HistoricalState.TransferSucceeded:
                            Status = language.TransferSucceeded;
                            break;
                        
                        case HistoricalState.CampSucceeded:
                            Status = language.CampSucceeded;
                            break;
                        
                        case HistoricalState.CampTransferConnectionError:
                        case HistoricalState.CampTransferError:
                        case HistoricalState.TransferTransferConnectionError:
                        case HistoricalState.TransferCancelledByTransferer:
                        case HistoricalState.TransferTransferError:
                        case HistoricalState.TransferTimeoutError:
                            Status = language.TransferFailed;
                            break;
                        
                        case HistoricalState.CampFailed:
                        case HistoricalState.CampTimeoutError:
                            Status = language.CampFailed;
                            break;
                            
                        case HistoricalState.CampReturned:
                            Status = language.CampReturned;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the caller text only when an Extension exists, for example Name "Desk" and
        /// Extension "204" on an outgoing channel gives "Desk (204) - " followed by
        /// language.Outgoing. Without an extension ChannelInfo stays "".
        /// </summary>
        void SetChannelInfo()
        {
            if (transferChannel != null)
            {
                if (!string.IsNullOrEmpty(transferChannel.Extension))
                {
                    if (!string.IsNullOrEmpty(transferChannel.Name))
                        ChannelInfo = $"{transferChannel.Name} ({transferChannel.Extension})";
                    else
                        ChannelInfo = transferChannel.Extension ?? "";
                    ChannelInfo += " - " + (transferChannel.IsOutgoing ? language.Outgoing : language.Incoming);
                }
            }
        }

        /// <summary>
        /// destInfo falls back to "?" when there is no destination. It replaces the "[destination]"
        /// token in the Transfer and Camp templates. Any state other than these and Park leaves
        /// FlavourText as "".
        /// </summary>
        void SetDestinationInfo()
        {
            if (transferChannel != null)
            {
                string destInfo = "?";
                if (!string.IsNullOrEmpty(transferChannel.TransferDestination))
                {
                    if (!string.IsNullOrEmpty(transferChannel.TransferDestinationName))
                        destInfo = $"{transferChannel.TransferDestinationName} ({transferChannel.TransferDestination})";
                    else
                        destInfo = transferChannel.TransferDestination ?? "";
                    }

                switch (ChannelState)
                {
                    case ChannelState.Transfer:
                        FlavourText = language.TransferringFlavourText.Replace("[destination]", destInfo);
                        break;

                    case ChannelState.Camp:
                        FlavourText = language.CampedFlavourText.Replace("[destination]", destInfo);
                        break;

                    case ChannelState.Park:
                        FlavourText = language.ParkedFlavourText; // Dont show transfer destination
                        break;
                }
            }
        }

        /// <summary>
        /// While the item is live each tick only refreshes Duration. Once it is a ghost, Duration
        /// stops changing and the tick counter is compared with the death time. For example, with
        /// timeOfDeath 40 and griefPeriod 10, removal happens when durationSecs reaches 51, because
        /// 50 is not less than 50.
        /// </summary>
        void Boom(object sender, EventArgs e)
        {
            ++durationSecs;

            if (!IsGhost)
            {
                PrettyDuration();
                return;
            }

            if (timeOfDeath + griefPeriod < durationSecs)
            {
                // Detaching first stops further ticks, so the removal flag is set only once by
                // this path.
                CleanUp();

                if(IsSuccess)
                    RemoveSuccess = true;
                else
                    RemoveReturned = true;
            }
        }

        /// <summary>
        /// Uses mm:ss below an hour and hh:mm:ss from 3600 seconds up, so 75 gives "01:15" and 3725
        /// gives "01:02:05".
        /// </summary>
        void PrettyDuration()
        {
            Duration = durationSecs >= 3600 ? new TimeSpan(0, 0, durationSecs).ToString(@"hh\:mm\:ss") : new TimeSpan(0, 0, durationSecs).ToString(@"mm\:ss");
        }

        /// <summary>
        /// The default of -1 keeps the current grief period. Any other value overwrites the field,
        /// so FlagDead(3) also shortens the period for any later call. Withdrawal is turned off and
        /// the death time is reset to the current tick.
        /// </summary>
        public void FlagDead(int gp = -1)
        {
            if (gp != -1)
                griefPeriod = gp;

            IsGhost = true;
            CanWithdraw = false;
            timeOfDeath = durationSecs;
        }

        /// <summary>
        /// Public so the owner can detach the item from the timer too. Removing a handler that is
        /// no longer attached does nothing, so a repeated call after Boom has detached is harmless.
        /// </summary>
        public void CleanUp()
        {
            ticktick.Elapsed -= Boom;
        }
    }
}
