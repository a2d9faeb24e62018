/*
 * Toolbar button that starts call recording through an ICallRecorder and animates its icon while
 * recording runs. It is enabled only when the recorder can record and the state machine's current
 * talking call exists and is a voice call; this is rechecked on every state and channel change.
 * The recorder's RecordingChanged event starts or stops a 100 ms Windows Forms timer. Each tick
 * redraws the active record image rotated a further 5 degrees. Stopping restores the disabled
 * image.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;

using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;


namespace Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems
{
    class Record : PhoneAction
    {    
        private Mod.Switch.ICallRecorder recorder;
        private System.Windows.Forms.Timer recordingTimer;
        /// <summary>
        /// Degrees added per tick. At the 100 ms interval, one full turn takes 72 ticks, about 7.2
        /// seconds.
        /// </summary>
        private const int rotationStep = 5;
        /// <summary>
        /// Current angle in degrees, kept between 0 and 355 by the modulo. It is not reset when
        /// recording stops, so the next recording resumes from the last angle.
        /// </summary>
        private int rotation;
        StateMachine.StateMachine newStatemachine;
             

        public Record(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, SwitchConfig config, IMsgs msgs, Mod.Switch.ICallRecorder recorder)
            : base(itemid, logicalGroup, statemachine, config, msgs)
        { 
            // Both events rerun SetEnabled, so the current talking call is rechecked whenever the
            // state or the channels change.
            statemachine.ChannelsChanged += new System.EventHandler<StateMachine.StateMachineEvents.ChannelsChangedEventArgs>(OnChannelsChanged);
            statemachine.StateChanged += new System.EventHandler<StateMachine.StateMachineEvents.StateChangedEventArgs>(OnStateChanged);
            newStatemachine = statemachine;

            this.CheckedChanged += new EventHandler(End_CheckedChanged);
            this.recorder = recorder;

            this.SetEnabled();

            recordingTimer = new System.Windows.Forms.Timer();
            recordingTimer.Interval = 100;
            recordingTimer.Enabled = false;
            recordingTimer.Tick += new EventHandler(recordingTimer_Tick);

            this.recorder.RecordingChanged += new System.EventHandler(this.recorder_RecordingChanged);
        }
        private void OnStateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
            this.SetEnabled();
        }

        private void OnChannelsChanged(object sender, StateMachine.StateMachineEvents.ChannelsChangedEventArgs e)
        {
            this.SetEnabled();
        }
        private void recorder_RecordingChanged(object sender, EventArgs e)
        {
            if (this.recorder.IsRecording)
            {
                this.recordingTimer.Enabled = true;
                this.recordingTimer.Start();
            }
            else
            {
                this.recordingTimer.Stop();
                this.recordingTimer.Enabled = false;
                this.UpdateImage(Plugins.Switch.Properties.Resources.image_record_disabled);
            }
        }

        private void recordingTimer_Tick(object sender, EventArgs e)
        {
            Image srcImage = Plugins.Switch.Properties.Resources.image_record_active;
            Bitmap bmp = new Bitmap(srcImage.Width, srcImage.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PageUnit = GraphicsUnit.Pixel;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // The angle advances before the check. For example, 175 becomes 180, and that tick
            // returns without calling UpdateImage, so the previous frame stays shown; the next
            // tick draws 185.
            this.rotation = (this.rotation + Record.rotationStep) % 360;
            if (rotation == 180)
            {
                return;
            }
            // Moving the origin to the image centre and drawing at minus half the size rotates the
            // image about its centre. For a 24 by 24 image, the origin moves to (12, 12) and the
            // image is drawn from (-12, -12).
            g.TranslateTransform(srcImage.Width / 2.0f, srcImage.Height / 2.0f);
            g.RotateTransform(this.rotation);
            g.DrawImage(srcImage, new RectangleF(-srcImage.Width / 2.0f, -srcImage.Height / 2.0f, srcImage.Width, srcImage.Height));
            g.Dispose();
            this.UpdateImage(bmp);
        }
        
        private void SetEnabled()
        {
            // CurrentTalkingCall is checked for null before IsVoice is read, relying on &&
            // short-circuiting.
            this.Enabled = this.CanRecord() && this.newStatemachine.CurrentTalkingCall != null && this.newStatemachine.CurrentTalkingCall.IsVoice;
        }
        private void End_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Checked)
            {
                this.StartRecording();
            }
        }

        public void StartRecording()
        {
            // Record is requested only when the recorder reports CanRecord; otherwise nothing
            // changes, including Checked.
            if (this.CanRecord())
            {
                this.recorder.Record();
                this.SetEnabled();
                this.Checked = false;
            }
        }

        private bool CanRecord()
        {
            return this.recorder.CanRecord;
        }

        /// <summary>
        /// Passes the recorder's setting through unchanged.
        /// </summary>
        public bool CallRecordingAlways
        {
            get { return this.recorder.CallRecordingAlways; }
        }

        protected override void GetButtonBitmaps(out System.Drawing.Bitmap endabledbackground, out System.Drawing.Bitmap enabledbackgroundmouseover, out System.Drawing.Bitmap enabledbackgroundmouseclicked, out System.Drawing.Bitmap disabledimage, out System.Drawing.Bitmap endabledimage)
        {
            endabledbackground = Plugins.Switch.Properties.Resources.button_enabled_black;
            enabledbackgroundmouseover = Plugins.Switch.Properties.Resources.button_enabled_black_mouseover;
            enabledbackgroundmouseclicked = Plugins.Switch.Properties.Resources.button_enabled_black_press;
            disabledimage = Plugins.Switch.Properties.Resources.image_record_disabled;
            endabledimage = Plugins.Switch.Properties.Resources.image_record_enabled;
        }
    }
}
