/*
 * Shows the agent's current contacts from a state machine in one window part. Init hands the state
 * machine to the timer, call information and history parts and subscribes to its state, channel
 * and property events, each of which reruns UpdateView. UpdateView picks the incoming and outgoing
 * channels and passes each, with its timer state from ActiveCallState.Of, to the parts. It may
 * also trigger an automatic caller lookup once per contact tag, then sets the buttons and status
 * text on the UI thread through RunOnUi. Button clicks are forwarded as events or as state machine
 * calls, and the queue caller id texts appear only when PushUpdateQueueCallerId is called.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls;
using Brivevan.Cs.Mod.User;
using StateMachine.StateMachineEvents;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// The active call window's content: the incoming contact (state, timer, caller details and
    /// history), the outgoing call, the callback buttons, and the queue caller id links. It
    /// follows the state machine's state and channel events.
    /// </summary>
    public class ActiveCallView : UserControl
    {
        /// <summary>
        /// What the timer part shows for a contact. Names that mean the same state share a value,
        /// so a bitmap set under one is found under the other.
        /// </summary>
        public enum CallState
        {
            Unknown,
            Ringing,
            Offered,
            Announcing,
            Conferenced,
            OnHold,
            Holding,
            Queued,
            ReconnectPending,
            TransferPending,
            Granted,
            Idle,
            Redirected,
            Handled,
            Released,
            Dialing_Out,
            CHAT,
            RECEIVING_CHAT,
            CHAT_OFFER,
            EMAIL_OFFER,
            WORKING_ON_EMAIL,
            EMAIL_REQUEST_APPROVAL,
            EMAIL_IS_APPROVED,
            /// <summary>
            /// These aliases carry the same values as earlier members, so Offering and Offered are
            /// one value, and a switch or dictionary can hold only one name of each pair.
            /// </summary>
            Offering = Offered,
            Fetch = Announcing,
            Talking = Conferenced,
            Hold = OnHold,
            EmailOffer = EMAIL_OFFER,
            EmailAccepted = WORKING_ON_EMAIL
        }

        /// <summary>
        /// Gives the caption for a call state.
        /// </summary>
        public interface CallStateTranslator
        {
            string GetString(CallState state, bool muted, bool spying);
        }

        /// <summary>
        /// Raised with the view as sender; the view does nothing else on a history click.
        /// </summary>
        public event EventHandler HistoryButtonClicked;
        public event EventHandler CallerIdChanged;
        public event EventHandler ResetCallerId;

        private const string logId = "ActiveCallView";

        private StateMachine.StateMachine newStateMachine;
        private UserProvider userprovider;
        private Delegate presenceaggregator;
        private ICallerLookup lookup;
        private bool autoLookup;
        /// <summary>
        /// Tag of the contact last looked up automatically; UpdateView runs on every state machine
        /// event, and this lets it look each contact up once rather than on each refresh.
        /// </summary>
        private string lastLookupZyTag = "";
        /// <summary>
        /// Set by every UpdateView and read by ClickLookupButton, so a manual lookup applies to the
        /// contact the view is showing.
        /// </summary>
        private ChannelData incoming;
        private ChannelData outgoing;

        private ActiveCallViewTimerState timerStateIncoming;
        private ActiveCallViewTimerState timerStateOutgoing;
        private ActiveCallViewCallInformation callInformationIncoming;
        private ActiveCallViewCallInformation callInformationOutgoing;
        private ActiveCallViewHistory historyIncoming;
        private CallbackControl callbackControl;
        private Button lookupButton;
        private Button historyButton;
        private Label statusLabel;
        private Label queueInformationLabel;
        private LinkLabel changeCallerIdLink;
        private LinkLabel resetCallerIdLink;

        public ActiveCallView()
        {
            InitializeComponent();
            // Clicks are turned into the view's own events or into state machine calls; the dial
            // callback is ignored until Init has set the state machine.
            lookupButton.Click += (s, e) => ClickLookupButton();
            historyButton.Click += (s, e) => HistoryButtonClicked?.Invoke(this, e);
            changeCallerIdLink.LinkClicked += (s, e) => CallerIdChanged?.Invoke(this, EventArgs.Empty);
            resetCallerIdLink.LinkClicked += (s, e) => ResetCallerId?.Invoke(this, EventArgs.Empty);
            callbackControl.DialButtonClicked += (s, e) => newStateMachine?.DialCallback();
            callbackControl.MessageButtonClicked += CallbackControl_MessageButtonClicked;
        }

        #region Parts and texts

        public ActiveCallViewTimerState ActiveCallViewTimerStateIncomming => timerStateIncoming;
        public ActiveCallViewTimerState ActiveCallViewTimerStateOutgoing => timerStateOutgoing;
        public ActiveCallViewCallInformation ActiveCallViewCallInformationIncoming => callInformationIncoming;
        public ActiveCallViewCallInformation ActiveCallViewCallInformationOutgoing => callInformationOutgoing;
        public ActiveCallViewHistory ActiveCallViewHistoryIncoming => historyIncoming;

        /// <summary>
        /// The lookup button is offered only with the service-centre module.
        /// </summary>
        public bool IsServiceCenter
        {
            // The button's Visible flag is the only store for this setting.
            get { return lookupButton.Visible; }
            set { lookupButton.Visible = value; }
        }

        public string TextUnavailable { get; set; } = "Unavailable";
        public string TextInactive { get; set; } = "Inactive";
        public string TextDisconnected { get; set; } = "Disconnected";
        public string TextPhoneForwarded { get; set; } = "Phone Forwarded";
        public string TextCallbackNumber { get; set; } = "Callback number";
        public string TextDialbackNumber { get; set; } = "Dialback number";
        public string TextDialoutQueue { get; set; } = "Dialout queue";
        public string TextForwardingActive { get; set; } = "Forwarding active";
        public string TextCallForwardingAlways { get; set; } = "Unconditional Forwarding Active";
        public string TextCallForwardingCalendar { get; set; } = "Calendar Forwarding Active";

        /// <summary>
        /// These values change nothing on screen until PushUpdateQueueCallerId runs.
        /// </summary>
        public string QueueInformationText { get; set; } = "";
        public string MakeOutgoingCallAsText { get; set; } = "";
        public string ChangeCallerIdLinkText { get; set; } = "";
        public string ResetCallerIdText { get; set; } = "";
        public bool ShowChangeCallerIdLink { get; set; }
        public bool ShowResetCallerIdLink { get; set; }
        public System.Drawing.Color CallerIdTextColor { get; set; } = System.Drawing.SystemColors.ControlText;

        /// <summary>
        /// Shows the queue caller id texts, their colour and the links as last set.
        /// </summary>
        public void PushUpdateQueueCallerId()
        {
            RunOnUi(() =>
            {
                // For example, the prefix "Calling as" with the queue text "Sales" shows "Calling
                // as Sales"; an empty queue text blanks the label whatever the prefix.
                queueInformationLabel.Text = string.IsNullOrEmpty(QueueInformationText) ? "" : MakeOutgoingCallAsText + " " + QueueInformationText;
                queueInformationLabel.ForeColor = CallerIdTextColor;
                changeCallerIdLink.Text = ChangeCallerIdLinkText;
                changeCallerIdLink.Visible = ShowChangeCallerIdLink;
                resetCallerIdLink.Text = ResetCallerIdText;
                resetCallerIdLink.Visible = ShowResetCallerIdLink;
            });
        }

        #endregion

        /// <summary>
        /// Hands the state machine and the texts to the parts and starts following the state
        /// machine. The five images are: transfer withdrawn, transfer failed, camp withdrawn, camp
        /// returned, camp failed.
        /// </summary>
        public void Init(StateMachine.StateMachine newStateMachine, CallStatusTranslator statusTranslator,
            ActiveCallViewHistoryInformation.Lang langconf, Image withdrawn, Image noAnswer, Image campWithdrawn,
            Image campReturned, Image campFailed, UserProvider userprovider, Delegate presenceaggregator,
            GScaleIcon icon_other_queue, string otherQueueText, ICallerLookup lookup, IWin32Window owner,
            bool autoLookup, GScaleIcon icon_callback, string activeCallInfoSettings)
        {
            this.newStateMachine = newStateMachine;
            this.userprovider = userprovider;
            this.presenceaggregator = presenceaggregator;
            this.lookup = lookup;
            this.autoLookup = autoLookup;

            // The parts are given the state machine before the events are subscribed, so the first
            // UpdateView finds them ready.
            timerStateIncoming.Init(newStateMachine);
            timerStateOutgoing.Init(newStateMachine);
            callInformationIncoming.Init(newStateMachine, activeCallInfoSettings, icon_callback, icon_other_queue);
            callInformationOutgoing.Init(newStateMachine, activeCallInfoSettings, icon_callback, icon_other_queue);
            historyIncoming.Init(newStateMachine, userprovider, statusTranslator, langconf, withdrawn, noAnswer, campWithdrawn, campReturned, campFailed);

            // Every state, channel or property change refreshes the whole view; nothing is
            // filtered by the kind of change.
            newStateMachine.StateChanged += (s, e) => UpdateView();
            newStateMachine.ChannelsChanged += (s, e) => UpdateView();
            newStateMachine.PropertyChanged += (s, e) => UpdateView();
            // Draws the current state at once instead of waiting for the first event.
            UpdateView();
        }

        public void UpdateActiveCallInfo(string settings)
        {
            callInformationIncoming.SetActiveCallInfo(settings);
            callInformationOutgoing.SetActiveCallInfo(settings);
            // Invalidate(true) repaints the child controls too, so both information parts redraw
            // with the new settings.
            Invalidate(true);
        }

        public void ClickLookupButton()
        {
            // Does nothing when no incoming contact is shown, when there is no lookup, or when the
            // lookup has nothing for this contact.
            if (incoming != null && lookup != null && lookup.HasLookup(incoming))
            {
                lookup.ClickLookup(incoming);
            }
        }

        public void ClickHistoryButton()
        {
            historyButton.PerformClick();
        }

        public void ClickPlayMessagebutton()
        {
            callbackControl.ClickMessageButton();
        }

        public void ClickDialCallbackButton()
        {
            callbackControl.ClickDialButton();
        }

        private void CallbackControl_MessageButtonClicked(object sender, EventArgs e)
        {
            if (newStateMachine == null)
                return;
            // One button both starts and ends listening to the callback message, depending on
            // which the state machine allows; when neither is allowed, the click does nothing.
            if (newStateMachine.CanCallbackListen)
                newStateMachine.CallbackListen();
            else if (newStateMachine.CanCallbackListenEnd)
                newStateMachine.CallbackListenEnd();
        }

        /// <summary>
        /// The incoming side shows the offered contact, else the first incoming (or callback)
        /// contact; the outgoing side shows the outgoing call. Without a contact, the agent's
        /// status is written instead.
        /// </summary>
        private void UpdateView()
        {
            if (newStateMachine == null)
                return;

            ChannelData offering;
            // An offered contact wins over active ones; otherwise the first active channel that is
            // incoming or a callback call is taken, so an outgoing callback call can show on the
            // incoming side.
            ChannelData inChannel = newStateMachine.HasOfferingChannel(out offering) ? offering
                : newStateMachine.GetActiveChannels().FirstOrDefault(c => !c.IsOutgoing || c.IsCallbackCall);
            ChannelData outChannel;
            // A channel already shown on the incoming side is not shown again as the outgoing
            // call.
            if (!newStateMachine.HasOutgoingChannel(out outChannel) || outChannel == inChannel)
                outChannel = null;

            incoming = inChannel;
            outgoing = outChannel;

            // Parts get null when there is no contact, and ActiveCallState.Of maps null to
            // Unknown.
            timerStateIncoming.Set(inChannel, ActiveCallState.Of(inChannel), callbackControl);
            timerStateOutgoing.Set(outChannel, ActiveCallState.Of(outChannel), callbackControl);
            callInformationIncoming.Set(inChannel, callbackControl, userprovider, TextCallbackNumber, TextDialbackNumber, TextDialoutQueue, timerStateIncoming.Width);
            callInformationIncoming.Set(inChannel, callbackControl, userprovider, presenceaggregator, timerStateIncoming.Width);
            callInformationOutgoing.Set(outChannel, callbackControl, userprovider, TextCallbackNumber, TextDialbackNumber, TextDialoutQueue, timerStateOutgoing.Width);
            historyIncoming.Set(inChannel);

            // The tag comparison makes the lookup run once per new contact; a refresh for the same
            // contact does not repeat it.
            if (autoLookup && inChannel != null && inChannel.ZyTag != lastLookupZyTag && lookup != null && lookup.HasLookup(inChannel))
            {
                lastLookupZyTag = inChannel.ZyTag;
                lookup.ClickLookup(inChannel);
            }

            // The state machine values are read here, before RunOnUi, so the UI step uses this
            // refresh's values even when it runs later.
            bool connected = newStateMachine.Connected;
            bool canDialCallback = newStateMachine.CanDialCallback;
            bool canListen = newStateMachine.CanCallbackListen || newStateMachine.CanCallbackListenEnd;
            string status = StatusText(connected, newStateMachine.IsLoggedIn, newStateMachine.WorkState, newStateMachine.AgentState, newStateMachine.CurrentState?.Forwards?.Any() ?? false);
            RunOnUi(() =>
            {
                // The callback buttons show only for an incoming callback contact; their enabled
                // state follows what the state machine allows at this moment.
                callbackControl.Visible = inChannel != null && inChannel.IsCallback;
                callbackControl.DialButtonEnabled = canDialCallback;
                callbackControl.MessageButtonEnabled = canListen;
                historyButton.Enabled = inChannel != null;
                lookupButton.Enabled = inChannel != null;
                // The status text appears only when neither side shows a contact.
                statusLabel.Text = inChannel == null && outChannel == null ? status : "";
            });
        }

        /// <summary>
        /// The text shown while no contact is on the view: disconnected before anything else,
        /// then inactive, unavailable and forwarding; otherwise nothing.
        /// </summary>
        public string StatusText(bool connected, bool loggedIn, Agent.WorkState workState, Agent.AgentState agentState, bool forwarded)
        {
            // The checks run in order and the first match wins; for example, connected, logged in,
            // active, unavailable and forwarded gives the unavailable text, not the forwarding
            // one.
            if (!connected)
                return TextDisconnected;
            if (!loggedIn || workState == Agent.WorkState.Inactive)
                return TextInactive;
            if (agentState == Agent.AgentState.Unavailable)
                return TextUnavailable;
            if (forwarded)
                return TextForwardingActive;
            return "";
        }

        private void RunOnUi(Action action)
        {
            // Off the UI thread the action is queued with BeginInvoke; without a window handle
            // BeginInvoke cannot run, so the action is dropped. On the UI thread it runs at once.
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Lays out the parts at fixed pixel positions: the incoming row on top, the outgoing row
        /// below, history filling the rest, and the caller id labels kept at the bottom edge by
        /// their anchors. The callback control sits over the incoming timer and is brought to front
        /// so it covers the timer when visible.
        /// </summary>
        private void InitializeComponent()
        {
            timerStateIncoming = new ActiveCallViewTimerState();
            timerStateOutgoing = new ActiveCallViewTimerState();
            callInformationIncoming = new ActiveCallViewCallInformation();
            callInformationOutgoing = new ActiveCallViewCallInformation();
            historyIncoming = new ActiveCallViewHistory();
            callbackControl = new CallbackControl();
            lookupButton = new Button();
            historyButton = new Button();
            statusLabel = new Label();
            queueInformationLabel = new Label();
            changeCallerIdLink = new LinkLabel();
            resetCallerIdLink = new LinkLabel();
            SuspendLayout();

            timerStateIncoming.Location = new Point(0, 0);
            timerStateIncoming.Size = new Size(70, 78);
            callInformationIncoming.Location = new Point(70, 0);
            callInformationIncoming.Size = new Size(300, 78);
            callInformationIncoming.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            timerStateOutgoing.Location = new Point(0, 78);
            timerStateOutgoing.Size = new Size(70, 60);
            callInformationOutgoing.Location = new Point(70, 78);
            callInformationOutgoing.Size = new Size(300, 60);
            callInformationOutgoing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            callbackControl.Location = new Point(0, 0);
            callbackControl.Visible = false;
            historyIncoming.Location = new Point(0, 140);
            historyIncoming.Size = new Size(370, 60);
            historyIncoming.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            lookupButton.Text = "?";
            lookupButton.Size = new Size(25, 25);
            lookupButton.Location = new Point(375, 0);
            lookupButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lookupButton.Visible = false;
            historyButton.Text = "...";
            historyButton.Size = new Size(25, 25);
            historyButton.Location = new Point(375, 30);
            historyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            statusLabel.AutoSize = true;
            statusLabel.Location = new Point(75, 30);
            queueInformationLabel.AutoSize = true;
            queueInformationLabel.Location = new Point(5, 205);
            queueInformationLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            changeCallerIdLink.AutoSize = true;
            changeCallerIdLink.Location = new Point(5, 222);
            changeCallerIdLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            changeCallerIdLink.Visible = false;
            resetCallerIdLink.AutoSize = true;
            resetCallerIdLink.Location = new Point(200, 222);
            resetCallerIdLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            resetCallerIdLink.Visible = false;

            Controls.Add(callbackControl);
            Controls.Add(timerStateIncoming);
            Controls.Add(callInformationIncoming);
            Controls.Add(timerStateOutgoing);
            Controls.Add(callInformationOutgoing);
            Controls.Add(historyIncoming);
            Controls.Add(lookupButton);
            Controls.Add(historyButton);
            Controls.Add(statusLabel);
            Controls.Add(queueInformationLabel);
            Controls.Add(changeCallerIdLink);
            Controls.Add(resetCallerIdLink);
            callbackControl.BringToFront();
            Name = "ActiveCallView";
            Size = new Size(405, 246);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// What the active call window's timer part shows for a contact.
    /// </summary>
    public static class ActiveCallState
    {
        /// <summary>
        /// The timer part's state for a contact: chats and mails by whether they are still
        /// offered, calls by direction and channel state. Null gives Unknown.
        /// </summary>
        public static ActiveCallView.CallState Of(ChannelData channel)
        {
            // Null yields Unknown, so callers can pass an absent channel directly.
            if (channel == null)
                return ActiveCallView.CallState.Unknown;

            // Chats and mails are classed only as offered or in progress; the switch below applies
            // to calls.
            bool offered = channel.InState(Agent.ChannelState.Offered) || channel.InState(Agent.ChannelState.Offering)
                || channel.InState(Agent.ChannelState.Alerting) || channel.InState(Agent.ChannelState.Ringing);
            // Checked before the switch, so a chat or mail never gets a call state such as
            // Talking.
            if (channel.IsChat)
                return offered ? ActiveCallView.CallState.CHAT_OFFER : ActiveCallView.CallState.CHAT;
            if (channel.IsMail)
                return offered ? ActiveCallView.CallState.EMAIL_OFFER : ActiveCallView.CallState.WORKING_ON_EMAIL;

            switch (channel.State)
            {
                case Agent.ChannelState.Dialing:
                case Agent.ChannelState.Alerting:
                case Agent.ChannelState.Ringing:
                    // Direction decides the state: an outgoing channel that is dialing or ringing
                    // shows Dialing_Out, and an incoming one shows Ringing.
                    return channel.IsOutgoing ? ActiveCallView.CallState.Dialing_Out : ActiveCallView.CallState.Ringing;
                case Agent.ChannelState.Offered:
                case Agent.ChannelState.Offering:
                    return ActiveCallView.CallState.Offered;
                case Agent.ChannelState.Queued:
                    return ActiveCallView.CallState.Queued;
                case Agent.ChannelState.Announcing:
                    return ActiveCallView.CallState.Announcing;
                case Agent.ChannelState.Held:
                case Agent.ChannelState.Paused:
                    // Held and Paused share OnHold, while Parked gets the separate Holding value.
                    return ActiveCallView.CallState.OnHold;
                case Agent.ChannelState.Parked:
                    return ActiveCallView.CallState.Holding;
                case Agent.ChannelState.Transferring:
                case Agent.ChannelState.Transfer:
                case Agent.ChannelState.Camped:
                    return ActiveCallView.CallState.TransferPending;
                case Agent.ChannelState.Accepted:
                case Agent.ChannelState.Talking:
                case Agent.ChannelState.Connected:
                case Agent.ChannelState.Handling:
                case Agent.ChannelState.Spying:
                    // Talking is the same value as Conferenced, so all these channel states show
                    // as a conferenced call.
                    return ActiveCallView.CallState.Talking;
                case Agent.ChannelState.Redirecting:
                    return ActiveCallView.CallState.Redirected;
                case Agent.ChannelState.Handled:
                    return ActiveCallView.CallState.Handled;
                case Agent.ChannelState.Removed:
                case Agent.ChannelState.Departed:
                case Agent.ChannelState.Destroyed:
                    return ActiveCallView.CallState.Released;
                // Any channel state not listed above shows as Unknown.
                default:
                    return ActiveCallView.CallState.Unknown;
            }
        }
    }
}
