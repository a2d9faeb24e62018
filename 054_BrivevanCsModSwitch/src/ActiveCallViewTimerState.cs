/*
 * A WinForms control that paints one call's state icon, its translated state caption and a running
 * duration. When no channel is set but the agent is in wrap-up, it paints the wrap-up text and a
 * countdown instead. Set, the CurrentChannelData setter and SetMuted store their inputs and call
 * Calc. Calc rebuilds the cached duration text, starts or stops a 500 ms timer whose ticks call
 * Calc again, and requests a repaint. Init must run before Set, since Set reads the state
 * machine's ResetActiveCallsTimer flag. OnPaint also calls callbackControl, so Set must have
 * supplied one before a channel is painted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using static Brivevan.Cs.Mod.Switch.ActiveCallView;

namespace Brivevan.Cs.Mod.Switch
{
    public class ActiveCallViewTimerState : UserControl
    {
        /// <summary>
        /// Fires repeatedly while enabled so the elapsed time and the wrap-up countdown keep
        /// advancing; StartStopDurationTimer decides when it runs.
        /// </summary>
        private System.Timers.Timer durationtimer;
        /// <summary>
        /// Reused for every label rebuild and cleared at the start of CalcDurationLabel.
        /// </summary>
        private StringBuilder stringbuilder;
        private CallbackControl callbackControl;
        private StateMachine.StateMachine newStateMachine;
        private const string logId = "ActiveCallViewTimerState";
        private CallStateTranslator callStateTranslator;
        private Bitmap muteBitmap;

        private string callDirectionText = "Incoming/Outgoing";

        public string CallDirectionText
        {
            set
            {
                callDirectionText = value;
            }
        }

        /// <summary>
        /// Icons keyed by call state; SetBitmap overwrites an existing entry for the same state.
        /// </summary>
        private Dictionary<CallState, Bitmap> bitmaps = new Dictionary<CallState, Bitmap>();
        /// <summary>
        /// Cached text shown under the icon; it becomes empty whenever CalcDurationLabel runs with
        /// no channel data.
        /// </summary>
        private string durationlabel;
        private CallState activestate = CallState.Unknown;
        private bool muted = false;

        private string wrapup = "";

        public string Wrapup
        {
            set
            {
                wrapup = value;
            }
        }

        /// <summary>
        /// Assigning a channel immediately recalculates the label, the timer state and the repaint.
        /// </summary>
        internal ChannelData CurrentChannelData
        {
            get
            {
                return channelData;
            }
            set
            {
                channelData = value;
                Calc();
            }
        }

        private ChannelData channelData = null;
        /// <summary>
        /// Moment the wrap-up countdown reaches zero; it stays MinValue until a wrapUp state change
        /// arrives.
        /// </summary>
        private DateTime nextIdleState = DateTime.MinValue;
        /// <summary>
        /// Base time for the elapsed-time label; Set updates it only when the reset flag allows.
        /// </summary>
        private DateTime CallStartedAt = DateTime.MinValue;

        public ActiveCallViewTimerState()
        {
            InitializeComponent();

            // User painting with double buffering keeps the twice-per-second redraws from
            // flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            durationtimer = new System.Timers.Timer();
            durationtimer.AutoReset = true;
            // A 500 ms interval refreshes the label at least once per displayed second.
            durationtimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(durationtimer_Elapsed).Invoke);
            durationtimer.Interval = 500;

            stringbuilder = new StringBuilder();
        }
        public void Init(StateMachine.StateMachine newStateMachine)
        {
            this.newStateMachine = newStateMachine;
            newStateMachine.StateChanged += NewStateMachine_StateChanged;
        }

        private void NewStateMachine_StateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
            if(e.State.AgentState == AgentState.wrapUp)
            {
                // For example, 30 seconds of wrap-up remaining sets the deadline to now plus 30 s,
                // which OnPaint counts down.
                nextIdleState = DateTime.Now.AddSeconds(e.State.WrapUpRemaining);
            }
        }
        public void setTranslator(CallStateTranslator callStateTranslator)
        {
            this.callStateTranslator = callStateTranslator;
        }

        public void SetBitmap(CallState state, Bitmap b)
        {
            bitmaps[state] = b;
        }
        public void SetMuteBitmap(Bitmap b)
        {
            muteBitmap = b;
        }
        public void SetMuted(bool mute)
        {
            Log.LogOkLowLevel(logId, string.Format("SetMuted, mute = {0}", mute));
            muted = mute;
            Calc();
        }

        /// <summary>
        /// Set computes the start time from the channel's queue data. If queued at 10:00:00 with a
        /// 20 s wait, an accepted call counts from 10:00:20, while an Offered call counts from
        /// 10:00:00 and so includes the wait. If the flag is false or no channel is given, the old
        /// start time is kept and the flag is set back to true.
        /// </summary>
        public void Set(ChannelData channelData, CallState activestate, CallbackControl callbackControl)
        {
            this.activestate = activestate;
            // The setter already calls Calc with the old start time; the Calc at the end repeats
            // it with the updated one.
            this.CurrentChannelData = channelData;
            this.callbackControl = callbackControl;
            if (channelData != null && newStateMachine.ResetActiveCallsTimer)
            {
                CallStartedAt = channelData.LastCustomQueueTime;
                if(!(activestate == CallState.Offered))
                    CallStartedAt += channelData.QueueWaitTime;
            }
            else
            {
                newStateMachine.ResetActiveCallsTimer = true;
            }
            Calc();
        }


        private void Calc()
        {
            // The label is rebuilt before the repaint request so the next paint shows fresh text.
            CalcDurationLabel();
            StartStopDurationTimer();
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
        }

        private void durationtimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Calc();
        }

        /// <summary>
        /// Runs the timer for a channel with a known state, or during wrap-up so the countdown
        /// ticks; otherwise it stops the timer. Start is called only when the timer is not already
        /// running.
        /// </summary>
        private void StartStopDurationTimer()
        {
            if (CurrentChannelData != null
                && activestate != CallState.Unknown)
            {
                if (!durationtimer.Enabled)
                {
                    durationtimer.Start();
                }
            }
            else if (newStateMachine != null 
                && newStateMachine.AgentState == AgentState.wrapUp)
            {
                if (!durationtimer.Enabled)
                {
                    durationtimer.Start();
                }
            }
            else
            {
                durationtimer.Stop();
            }
        }

        /// <summary>
        /// Hours appear only when positive, two-digit padded; minutes always appear, as a single
        /// "0" when zero; seconds are always two digits. Examples: 1 h 5 m 7 s gives "01:05:07", 45
        /// s gives "0:45" and 12 m 3 s gives "12:03". Days are dropped because Hours is only the
        /// 0–23 component. A start time in the future gives "0:00".
        /// </summary>
        private void CalcDurationLabel()
        {
            stringbuilder.Length = 0;
            ChannelData info = CurrentChannelData;

            if (info != null)
            {
                TimeSpan diff = TimeSpan.Zero;

              
                diff = DateTime.Now - CallStartedAt;


                if (diff.Hours > 0)
                {
                    if (diff.Hours < 10)
                    {
                        stringbuilder.Append("0");
                    }
                    stringbuilder.Append(diff.Hours);
                    stringbuilder.Append(":");
                }
                if (diff.Minutes > 0)
                {
                    if (diff.Minutes < 10)
                    {
                        stringbuilder.Append("0");
                    }
                    stringbuilder.Append(diff.Minutes);
                }
                else
                {
                    stringbuilder.Append("0");
                }
                stringbuilder.Append(":");

                if (diff.Seconds >= 0)
                {
                    if (diff.Seconds < 10)
                    {
                        stringbuilder.Append("0");
                    }
                    stringbuilder.Append(diff.Seconds);
                }
                else
                {
                    stringbuilder.Append("00");
                }
            }

   

            durationlabel = stringbuilder.ToString();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CurrentChannelData != null)
            {

                Font font = new Font("Arial", 8);

                // Hold status comes from the channel itself, not from activestate, and feeds the
                // translated caption.
                bool onhold = channelData?.State == ChannelState.onHold;
                string state = callStateTranslator != null ? callStateTranslator.GetString(activestate, muted, onhold) : activestate.ToString();
                int spacing = 5;
                Bitmap bitmap;

                SizeF sizedurationlabel = e.Graphics.MeasureString(durationlabel, font);
                // These defaults place the text when no icon matches the state.
                int labelTop = 5 + (int)sizedurationlabel.Height;

                SizeF sizestatelabel = e.Graphics.MeasureString(state, font);

                int textbottom = Height - 5 - (int)sizestatelabel.Height;

                int stateTextCenter = 35;


                // Chat channels use the icon for the current state. Email channels use the
                // EmailOffer icon, swapped for EmailAccepted once accepted. All other channels use
                // the current state's icon plus an optional mute overlay.
                if (CurrentChannelData.IsChat
                 && bitmaps.TryGetValue(activestate, out bitmap))
                {
                    // The icon sits 20 px from the left and is vertically centred. A 40×30 icon in
                    // the 78 px-high control gives a centre of 40, a top of 24 and a bottom of 54.
                    stateTextCenter = 20 + bitmap.Width / 2;
                    labelTop = (Height - bitmap.Height) / 2;
                    textbottom = labelTop + bitmap.Height;
                    e.Graphics.DrawImage(bitmap, 20, labelTop, bitmap.Width, bitmap.Height);
                }
                else if (CurrentChannelData.Type == ChannelType.email
                    && bitmaps.TryGetValue(CallState.EmailOffer, out bitmap))
                {
                    if (activestate == CallState.EmailAccepted)
                    {
                        bitmaps.TryGetValue(CallState.EmailAccepted, out bitmap);
                    }
                    stateTextCenter = 20 + bitmap.Width / 2;
                    labelTop = (Height - bitmap.Height) / 2;
                    textbottom = labelTop + bitmap.Height;
                    e.Graphics.DrawImage(bitmap, 20, labelTop, bitmap.Width, bitmap.Height);
                }
                else if (bitmaps.TryGetValue(activestate, out bitmap))
                {
                    stateTextCenter = 20 + bitmap.Width / 2;
                    labelTop = (Height - bitmap.Height) / 2;
                    textbottom = labelTop + bitmap.Height;
                    e.Graphics.DrawImage(bitmap, 20, labelTop, bitmap.Width, bitmap.Height);

                    if (muted)
                    {
                        // The mute overlay is drawn at the icon's origin, on top of it, and only
                        // in this branch.
                        e.Graphics.DrawImage(muteBitmap, 20, labelTop, muteBitmap.Width, muteBitmap.Height);
                    }
                }



                // The duration is centred under the icon, spaced below its bottom edge.
                e.Graphics.DrawString(durationlabel, font, Brushes.Black, stateTextCenter - sizedurationlabel.Width / 2, textbottom + spacing);

                int stateLabelTop = labelTop - (int)sizestatelabel.Height - spacing;

                // Adding Top moves the caption's top into parent coordinates. The caption is drawn
                // only when that top lies below the height reported by callbackControl.
                stateLabelTop += Top;
                int stateBottom = callbackControl.GetHeight();
                if (stateLabelTop > stateBottom)
                {
                    e.Graphics.DrawString(state, font, Brushes.Black, stateTextCenter - sizestatelabel.Width / 2, labelTop - (int)sizestatelabel.Height - spacing);
                }


            }
            else if (!string.IsNullOrEmpty(wrapup)
                && newStateMachine != null
                && newStateMachine.AgentState == AgentState.wrapUp)
            {
                // The wrap-up view needs non-empty wrap-up text, a state machine and the wrapUp
                // agent state; otherwise nothing is drawn.
                Font font = new Font("Arial", 8);

                int spacing = 5;
                SizeF sizedurationlabel = e.Graphics.MeasureString(durationlabel, font);
                int labelTop = 5 + (int)sizedurationlabel.Height;



                // Remaining time until the deadline, shown as hours, minutes and seconds each
                // padded by Prepare.
                TimeSpan timeSpan = nextIdleState - DateTime.Now;
                string time = Prepare(timeSpan.Hours) + ":" + Prepare(timeSpan.Minutes) + ":" + Prepare(timeSpan.Seconds);
                SizeF sizeTimeLabel = e.Graphics.MeasureString(time, font);

                int wrapupTextTop = labelTop - (int)sizeTimeLabel.Height;

                SizeF sizerWrapUp = e.Graphics.MeasureString(wrapup, font);
                e.Graphics.DrawString(wrapup, font, Brushes.Black, 35 - sizerWrapUp.Width / 2, wrapupTextTop - sizerWrapUp.Height - spacing);
                // The time uses the wrap-up text's x position, so both strings start at the same
                // left edge around x = 35.
                e.Graphics.DrawString(time, font, Brushes.Black, 35 - sizerWrapUp.Width / 2, wrapupTextTop + spacing);

            }
        }
        /// <summary>
        /// Adds a leading zero below ten, so 7 gives "07" and 12 gives "12".
        /// </summary>
        private string Prepare(int i)
        {
            if (i < 10)
            {
                return "0" + i.ToString();
            }
            return i.ToString();
        }

        /// <summary>
        /// Stops the timer and unsubscribes from the state machine, so no more ticks or state
        /// events reach this disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                durationtimer.Stop();
                durationtimer.Dispose();
                if (newStateMachine != null)
                {
                    newStateMachine.StateChanged -= NewStateMachine_StateChanged;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ActiveCallViewTimerState
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = logId;
            this.Size = new System.Drawing.Size(213, 78);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
