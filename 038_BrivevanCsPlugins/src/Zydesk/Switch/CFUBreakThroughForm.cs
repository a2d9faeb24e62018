/*
 * Asks the operator whether to break through a forwarded office phone and carries out the answer
 * through the call center. The Yes button asks the call center to enable breakthrough forwarding
 * for the phone's Dn and starts a 5 second abort timer. A timely Ok switches to a 5 second reset
 * timer and watches the own user's switch link, transfers and channel history, so that
 * breakthrough is disabled again once a call appears or the dial or transfer fails. Gatekeeper
 * callbacks, timers, operator events and buttons all end in SetDialogResult, which moves to the UI
 * thread, stores CFUDialogResult and closes the form; ErrMsg carries the failure text.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Service;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Operator;
using System.Timers;
using Form = Brivevan.Cs.Mod.Form.MdiChildForm;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    public partial class CFUBreakThroughForm : Form
    {
        #region "Constructors"

        public CFUBreakThroughForm()
        {
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            IsDockable = false;

            // Both timers fire once (AutoReset false), and a System.Timers.Timer reports Enabled
            // as false after a one-shot elapse; the gatekeeper callback relies on that to tell
            // whether the 5000 ms abort window has already passed.
            aborttimer.AutoReset = false;
            aborttimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(new ElapsedEventHandler(aborttimer_Elapsed)));
            aborttimer.Interval = 5000;

            resettimer.AutoReset = false;
            resettimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(new ElapsedEventHandler(resettimer_Elapsed)));
            resettimer.Interval = 5000;


            // The default question is shown until the Question property replaces it.
            msgtextBox.Text = question;
            this.Shown += new EventHandler(CFUBreakThroughForm_Shown);
        }

        private void CFUBreakThroughForm_Shown(object sender, EventArgs e)
        {
            //Focus was set temporarly to cancel closebox and then set to okbutton.
            //focus was lost in delayed okbutton.Click so now begin invoke is used.
            System.Threading.ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(SetFokus));
        }

        private void SetFokus(object state)
        {
            //Wait for focus to have been set
            System.Threading.Thread.Sleep(400);
            BeginSetFocus();
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself again on okbutton's
        /// thread with BeginInvoke, so BringToFront and Focus always run on the thread that owns
        /// the control.
        /// </summary>
        private void BeginSetFocus()
        {
            if (okbutton.InvokeRequired)
            {
                okbutton.BeginInvoke(new MethodInvoker(BeginSetFocus));
            }
            else
            {
                okbutton.BringToFront();
                // Focus returns false when the button cannot take focus; the result is only
                // written to the console.
                bool ok=okbutton.Focus();
                Console.WriteLine(ok);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor for layout and timers, then keeps the
        /// collaborators that the Yes path and the reset logic use.
        /// </summary>
        public CFUBreakThroughForm(OfficePhone officePhone, OperatorGenerator operatorGenerator, Mod.Operator.CallCenter callcenter, ICallManager callmanager, SwitchConfig config, DestinationEventArgs args) : this()
        {
            this.officePhone = officePhone;
            this.operatorGenerator = operatorGenerator;
            this.callcenter = callcenter;
            this.callmanager = callmanager;
            this.config = config;
            this.args = args;

            // The header close box sets the Form's DialogResult to Cancel; CFUDialogResult keeps
            // its Cancel default because SetDialogResult does not run on this path.
            CloseClicked += new EventHandler(CFUBreakThroughForm_CloseClicked);

            if (officePhone != null)
            {
                // Operator updates for this phone's Dn drive OperatorUserEvent. Unsubscribing on
                // FormClosed, and again in the finalizer, stops the generator from calling into a
                // closed form.
                this.operatorGenerator.Subscribe(officePhone.Dn, OperatorUserEvent );
                this.FormClosed += delegate { this.operatorGenerator.Unsubscribe(officePhone.Dn, OperatorUserEvent ); };
            }
        }

        ~CFUBreakThroughForm()
        {
            if (officePhone != null)
                this.operatorGenerator.Unsubscribe(officePhone.Dn, OperatorUserEvent );
        }

        /// <summary>
        /// Runs two independent checks. Once the phone is no longer forwarded, the dialog closes
        /// with Yes. While ResetForward(false) is waiting, the first reported phone call triggers
        /// the immediate reset that disables breakthrough.
        /// </summary>
        private void OperatorUserEvent( OperatorUser operatoruser )
        {
            if (!operatoruser.OfficePhone.IsForwarded)
            {
                SetDialogResult( DialogResult.Yes );
            }

            if (waitingForSuccess)
            {
                if (operatoruser.PhoneCallsCount > 0)
                    ResetForward(true);
            }
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// These setters let the caller replace the texts. Question also refreshes the shown text,
        /// while the two forward texts are only read when the Yes path runs.
        /// </summary>
        public string Question { set { question = value; msgtextBox.Text = question; } }
        public string ForwardCancelTrying { set { forwardcanceltrying = value; } }
        public string ForwardCancelFailed { set { forwardcancelfailed = value; } }
        public string Yes { set { okbutton.Text = value; } }
        public string No { set { nobutton.Text = value; } }
        public string Cancel { set { cancelbutton.Text = value; } }
        public string ErrMsg { get { return errmsg; } }
        /// <summary>
        /// True after any failure path has stored forwardcancelfailed in errmsg.
        /// </summary>
        public bool HasErrMsg { get { return !string.IsNullOrEmpty(errmsg); } }
        #endregion

        #region "Fields"
        private OfficePhone officePhone;
        private Mod.Operator.CallCenter callcenter;
        private ICallManager callmanager;
        private SwitchConfig config;
        private DestinationEventArgs args;
        private OperatorGenerator operatorGenerator;

        string question = "Do you wish to break through to the user?";
        string forwardcanceltrying = "Breaking through..";
        string forwardcancelfailed = "Could not break through. Call cancelled";
        string errmsg = string.Empty;
        /// <summary>
        /// Read by the caller after the form closes; it stays Cancel unless SetDialogResult stores
        /// another value.
        /// </summary>
        public DialogResult CFUDialogResult = DialogResult.Cancel;

        /// <summary>
        /// Holds the channel whose history is watched after breakthrough succeeds. It stays Empty
        /// until it is taken from the own user's switch link or outgoing transfer channel.
        /// </summary>
        SwitchChannel userchannel = SwitchChannel.Empty;
        System.Timers.Timer aborttimer = new System.Timers.Timer();
        System.Timers.Timer resettimer = new System.Timers.Timer();
        /// <summary>
        /// Set when a reset was asked for but the operator had no phone calls yet;
        /// OperatorUserEvent then completes the reset.
        /// </summary>
        bool waitingForSuccess = false;

        #endregion

        private void CFUBreakThroughForm_CloseClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override bool AcceptUserClosing()
        {
            return true;
        }

        /// <summary>
        /// Matches SetDialogResult's signature so that the method can call itself again through
        /// BeginInvoke.
        /// </summary>
        private delegate void DialogResultHandler( DialogResult result );

        /// <summary>
        /// Only the three listed breakthrough methods act on Yes; any other configured method
        /// leaves the dialog open and unchanged.
        /// </summary>
        private void okbutton_Click(object sender, EventArgs e)
        {
            switch (config.IConfig.ForwardBreakthroughMethod)
            {
                case FwdBreakthroughMethod.OnCall:
                case FwdBreakthroughMethod.OnCallUnAnswered:
                case FwdBreakthroughMethod.OnNotReachable:
                    HandleCF_BF_CallCenter();
                    break;
            }
        }

        private void HandleCF_BF_CallCenter()
        {
            // The trying text is shown and the 5 second abort window is armed before the
            // asynchronous request, so a callback that never arrives still ends in Cancel.
            msgtextBox.Text = forwardcanceltrying;
            aborttimer.Start();

            try
            {
                // If the phone is not forwarded, no request is sent. The form then closes with Yes
                // on the next operator event that shows the phone unforwarded, or with Cancel when
                // the abort timer fires.
                if (officePhone.IsForwarded)
                {
                    callcenter.EnableBreakthroughForward(officePhone.Dn,
                        delegate(GateKeeperResult result)
                        {
                            if (result == GateKeeperResult.Ok)
                            {
                                // Enabled is still true only if neither the abort timer elapsed
                                // nor SetDialogResult stopped it. For example, Ok at 3 s keeps the
                                // request, while Ok at 6 s arrives after the form has already
                                // chosen Cancel.
                                if (aborttimer.Enabled)
                                {
                                    Log.LogOkMiddleLevel("CFUBreakThrough", "Forward cancelled");
                                    aborttimer.Stop();
                                    // From here the reset timer allows 5 seconds for the
                                    // break-through call to show up; after that,
                                    // ResetForward(true) disables breakthrough anyway.
                                    resettimer.Start();
                                    
                                    callmanager.OwnUser.SwitchTransfersChanged += new EventHandler(OwnUser_SwitchTransfersChanged);
                                    callmanager.OwnUser.SwitchLinkChanged += new EventHandler(OwnUser_SwitchLimkChanged);
                                    // Captures the channel of the current switch link. If it is
                                    // empty, CheckForReset may later take the outgoing transfer
                                    // channel instead.
                                    userchannel = callmanager.OwnUser.SwitchLink.SwitchChannel;
                                    if (!userchannel.IsEmpty)
                                        userchannel.HistoryChanged += new EventHandler(SwitchChannel_HistoryChanged);
                                }
                                else
                                {
                                    Log.LogWarningMiddleLevel("CFUBreakThrough", "Forward NOT cancelled cancelled by BreakthroughForward (2)");
                                    // The late success is rolled back so that breakthrough does
                                    // not stay enabled after the dialog has given up.
                                    callcenter.DisableBreakthroughForward(officePhone.Dn,
                                        delegate(GateKeeperResult disableResult)
                                        {
                                            if (disableResult != GateKeeperResult.Ok)
                                                Log.LogWarningMiddleLevel("CFUBreakThrough", "Unable to disable Breakthrough");
                                        }
                                        );
                                    errmsg = forwardcancelfailed;
                                    SetDialogResult(DialogResult.Cancel);
                                }
                            }
                            else
                            {
                                Log.LogWarningMiddleLevel("CFUBreakThrough", "Forward NOT cancelled by BreakthroughForward (1)");
                                errmsg = forwardcancelfailed;
                                SetDialogResult(DialogResult.Cancel);
                            }
                        }
                        );
                }
            }
            catch
            {
                // A synchronous failure of the request ends the same way as a refused one.
                errmsg = forwardcancelfailed;
                SetDialogResult(DialogResult.Cancel);
            }
        }

        private void SwitchChannel_HistoryChanged(object sender, EventArgs e)
        {
            CheckForReset();
        }

        private void OwnUser_SwitchTransfersChanged(object sender, EventArgs e)
        {
            CheckForReset();
        }

        private void OwnUser_SwitchLimkChanged(object sender, EventArgs e)
        {
            CheckForReset();
        }

        /// <summary>
        /// Called from each of the three watched events. It first takes the outgoing transfer
        /// channel if no channel was captured. Then an existing switch link or a TransferTrying
        /// last entry waits for a phone call via ResetForward(false), a DialFailed or
        /// TransferFailed last entry resets at once, and anything else waits for the next event or
        /// the reset timer.
        /// </summary>
        private void CheckForReset()
        {
            if (userchannel.IsEmpty && callmanager.OwnUser.HasOutgoingTransferChannel)
            {
                userchannel = callmanager.OwnUser.OutgoingTransferChannel;
                if (!userchannel.IsEmpty)
                    userchannel.HistoryChanged += new EventHandler(SwitchChannel_HistoryChanged);
            }

            SwitchChannelEvent.TransferTrying tt;
            SwitchChannelEvent.TransferFailed tf;
            SwitchChannelEvent.DialFailed df;

            // HasSwitchLink is tested first, so a present link wins over any failure in the
            // channel history.
            if (callmanager.OwnUser.HasSwitchLink)
            {
                Log.LogOkMiddleLevel("CFUBreakThrough", "OwnUser_SwitchTransfersChanged, calling ResetForward");
                ResetForward(false);
            }
            else if (userchannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out tt))
            {
                Log.LogOkMiddleLevel("CFUBreakThrough", "SwitchChannel_HistoryChanged, calling ResetForward");
                ResetForward(false);
            }
            else if (userchannel.GetLastHistoryAs<SwitchChannelEvent.DialFailed>(out df))
            {
                Log.LogOkMiddleLevel("CFUBreakThrough", "SwitchChannel_HistoryChanged: Dialfailed, calling ResetForward");
                ResetForward(true);
            }
            else if (userchannel.GetLastHistoryAs<SwitchChannelEvent.TransferFailed>(out tf))
            {
                Log.LogOkMiddleLevel("CFUBreakThrough", "SwitchChannel_HistoryChanged: TransferFailed, calling ResetForward");
                ResetForward(true);
            }
            else
            {
                Log.LogOkMiddleLevel("CFUBreakThrough", "CheckForReset, waiting");
            }
        }

        /// <summary>
        /// With resetNow true, breakthrough is disabled straight away: the waiting flag is cleared,
        /// the handlers are dropped and the reset timer is stopped. With resetNow false, it resets
        /// only if the operator for the Dn already has a call or is not found; with zero calls it
        /// sets waitingForSuccess and leaves the rest to OperatorUserEvent or the reset timer.
        /// </summary>
        private void ResetForward(bool resetNow)
        {
            if (resetNow)
            {
                waitingForSuccess = false;
                CleanupEventSubscriptions();
                resettimer.Stop();

                switch (config.IConfig.ForwardBreakthroughMethod)
                {
                    case FwdBreakthroughMethod.OnCall:
                    case FwdBreakthroughMethod.OnCallUnAnswered:
                    case FwdBreakthroughMethod.OnNotReachable:
                        callcenter.DisableBreakthroughForward(officePhone.Dn,
                            delegate(GateKeeperResult result)
                            {
                                if (result != GateKeeperResult.Ok)
                                {
                                    Log.LogWarningMiddleLevel("CFUBreakThrough", "Unable to disable Breakthrough");
                                }
                            }
                            );
                        break;
                }
            }
            else
            {
                OperatorUser oper;
                if (operatorGenerator.GetOperatorUser(officePhone.Dn, out oper))
                {
                    if (oper.PhoneCallsCount > 0)
                        ResetForward(true);
                    else
                        waitingForSuccess = true;
                }
                else
                    ResetForward(true);
            }
        }

        private void CleanupEventSubscriptions()
        {
            // Removing a new delegate over the same method and target matches the one that was
            // added, because delegates compare by target and method.
            userchannel.HistoryChanged -= new EventHandler(SwitchChannel_HistoryChanged);
            callmanager.OwnUser.SwitchTransfersChanged -= new EventHandler(OwnUser_SwitchTransfersChanged);
            callmanager.OwnUser.SwitchLinkChanged -= new EventHandler(OwnUser_SwitchLimkChanged);
        }

        /// <summary>
        /// Runs when 5 s pass without a usable gatekeeper answer. The reset timer is stopped too so
        /// that it cannot fire after the form has closed.
        /// </summary>
        private void aborttimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Log.LogOkMiddleLevel("CFUBreakThrough", "Aborting");
            aborttimer.Stop();
            resettimer.Stop();
            errmsg = forwardcancelfailed;
            SetDialogResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Fallback when no watched event has finished the reset within 5 s of the successful
        /// enable.
        /// </summary>
        private void resettimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Log.LogOkMiddleLevel("CFUBreakThrough", "Resetting");
            ResetForward(true);
        }

        private void nobutton_Click(object sender, EventArgs e)
        {
            SetDialogResult(DialogResult.No);
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            SetDialogResult(DialogResult.Cancel);
        }

        /// <summary>
        /// The abort timer is stopped before marshalling, on whatever thread called, so a
        /// gatekeeper Ok arriving afterwards sees Enabled false and rolls back. The UI-thread pass
        /// then stores the result and closes the form, which also fires the FormClosed
        /// unsubscription.
        /// </summary>
        private void SetDialogResult(DialogResult result)
        {
            aborttimer.Stop();
            if (InvokeRequired)
                BeginInvoke(new DialogResultHandler(SetDialogResult), result);
            else
            {
                CFUDialogResult = result;
                Close();
            }
        }
    }
}
