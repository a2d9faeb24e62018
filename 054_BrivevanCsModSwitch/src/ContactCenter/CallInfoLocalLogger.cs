/*
 * A small panel showing how many voice calls were answered today and their average length, read
 * from a CallHistoryHandler. Init stores the handler, subscribes to its TodaysChanged event, sets
 * the caption labels and does a first refresh. Each later event triggers another refresh through
 * BeginSetData, which runs on the UI thread. Init must run before any refresh, since BeginSetData
 * reads the stored handler.
 */
namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    using Brivevan.Cs.Mod.Switch;

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    public class CallInfoLocalLogger : UserControl
    {
        CallHistoryHandler callHistoryHandler = null;

        private Label labelValueAnsweredcalls;
        private Label labelValueAverageduration;
        private Label labelKeyAnsweredcalls;
        private Label labelKeyAverageduration;

        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CallInfoLocalLogger()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes control.
        /// </summary>
        public void Init(CallHistoryHandler callHistoryHandler, string answeredCallsToday, string averageCallDuration)
        {
            this.callHistoryHandler = callHistoryHandler;
            // This subscribes on every call, so calling Init twice makes each change trigger two
            // refreshes.
            this.callHistoryHandler.TodaysChanged += new EventHandler(callHistoryHandler_TodaysChanged);

            this.labelKeyAnsweredcalls.Text = answeredCallsToday;
            this.labelKeyAverageduration.Text = averageCallDuration;

            this.BeginSetData();
        }

        void callHistoryHandler_TodaysChanged(object sender, EventArgs e)
        {
            this.BeginSetData();
        }

        private void BeginSetData()
        {
            // The event can arrive on another thread; BeginInvoke queues this same method on the
            // control's thread without waiting, and that second pass takes the else branch.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.BeginSetData));
            else
            {
                List<CallHistoryItem> today = new List<CallHistoryItem>(
                    this.callHistoryHandler.Read(new List<DateTime>() { DateTime.Today }));

                int count = 0;
                double sum = 0;
                foreach (CallHistoryItem item in today)
                {
                    // Only answered voice items count: AnswerSecs must be zero or more, and
                    // MediaType must equal "Voice" exactly, case included.
                    if (item.AnswerSecs >= 0 && item.MediaType.Equals("Voice"))
                    {
                        sum += item.Duration;
                        count++;
                    }
                }
                // With no matching items this is 0/0, which gives NaN; the count > 0 check below
                // then leaves the duration label with its previous text.
                sum /= count;

                this.labelValueAnsweredcalls.Text = count.ToString();

                TimeSpan timeSpan = TimeSpan.Zero;
                if (count > 0 && sum > 0)
                {
                    // Example: durations 30 and 95 give sum 125 and count 2, so 62.5, which is cut
                    // to 62 seconds and shown as "00:01:02".
                    timeSpan = new TimeSpan(0, 0, (int)sum);
                    this.labelValueAverageduration.Text = string.Format("{0}:{1}:{2}", this.Prefix(timeSpan.Hours), this.Prefix(timeSpan.Minutes), this.Prefix(timeSpan.Seconds));
                }
            }
        }

        /// <summary>
        /// Pads single-digit values to two digits, so 7 becomes "07" and 12 stays "12".
        /// </summary>
        private string Prefix(int i)
        {
            if (i < 10)
                return string.Format("0{0}", i);

            return i.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelValueAnsweredcalls = new System.Windows.Forms.Label();
            this.labelValueAverageduration = new System.Windows.Forms.Label();
            this.labelKeyAnsweredcalls = new System.Windows.Forms.Label();
            this.labelKeyAverageduration = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelValueAnsweredcalls
            // 
            this.labelValueAnsweredcalls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelValueAnsweredcalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelValueAnsweredcalls.Location = new System.Drawing.Point(138, 6);
            this.labelValueAnsweredcalls.Name = "labelValueAnsweredcalls";
            this.labelValueAnsweredcalls.Size = new System.Drawing.Size(55, 13);
            this.labelValueAnsweredcalls.TabIndex = 0;
            this.labelValueAnsweredcalls.Text = "0";
            this.labelValueAnsweredcalls.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelValueAverageduration
            // 
            this.labelValueAverageduration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelValueAverageduration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelValueAverageduration.Location = new System.Drawing.Point(135, 25);
            this.labelValueAverageduration.Name = "labelValueAverageduration";
            this.labelValueAverageduration.Size = new System.Drawing.Size(58, 13);
            this.labelValueAverageduration.TabIndex = 1;
            this.labelValueAverageduration.Text = "00:00:00";
            this.labelValueAverageduration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelKeyAnsweredcalls
            // 
            this.labelKeyAnsweredcalls.AutoSize = true;
            this.labelKeyAnsweredcalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelKeyAnsweredcalls.Location = new System.Drawing.Point(3, 6);
            this.labelKeyAnsweredcalls.Name = "labelKeyAnsweredcalls";
            this.labelKeyAnsweredcalls.Size = new System.Drawing.Size(107, 13);
            this.labelKeyAnsweredcalls.TabIndex = 2;
            this.labelKeyAnsweredcalls.Text = "Answered calls today";
            // 
            // labelKeyAverageduration
            // 
            this.labelKeyAverageduration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKeyAverageduration.AutoSize = true;
            this.labelKeyAverageduration.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelKeyAverageduration.Location = new System.Drawing.Point(3, 25);
            this.labelKeyAverageduration.Name = "labelKeyAverageduration";
            this.labelKeyAverageduration.Size = new System.Drawing.Size(107, 13);
            this.labelKeyAverageduration.TabIndex = 3;
            this.labelKeyAverageduration.Text = "Average call duration";
            // 
            // CallInfoLocalLogger
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelKeyAverageduration);
            this.Controls.Add(this.labelKeyAnsweredcalls);
            this.Controls.Add(this.labelValueAverageduration);
            this.Controls.Add(this.labelValueAnsweredcalls);
            this.Name = "CallInfoLocalLogger";
            this.Size = new System.Drawing.Size(194, 44);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
