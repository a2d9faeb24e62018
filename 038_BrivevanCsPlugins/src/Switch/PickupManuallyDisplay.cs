/*
 * Shows a borderless dialog with a title, a message and a drawn close cross. It closes itself with
 * DialogResult.OK once the own user no longer has an incoming transfer channel, or when any part
 * of it is clicked. The channel is checked on construction, on each switch-transfers change and
 * once more after five seconds.
 */
#region

using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch;

#endregion

namespace Brivevan.Cs.Plugins.Switch
{
    public partial class PickupManuallyDisplay : System.Windows.Forms.Form
    {
        /// <summary>
        /// 16x16 close glyph built once in the static constructor and shared by every instance's
        /// close picture box.
        /// </summary>
        private static Bitmap s_cross;
        private const string LOGID = "PickupManuallyDisplay";
        private IStateMachine statemachine;

        static PickupManuallyDisplay()
        {
            s_cross = new Bitmap(16, 16);
            int split = 4;
            for(int x = split; x < s_cross.Width - split; x++)
            {
                for (int y = split; y < s_cross.Height - split; y++)
                {
                    // x and y run 4..11, leaving a 4-pixel margin; pixels are set where x == y or
                    // x + y == 15 (e.g. (4,11): 11 + 1 == 16 - 4), drawing an X.
                    if (x == y || y + 1 == s_cross.Width - x)
                    {
                        s_cross.SetPixel(x, y, Color.Black);
                    }
                }
            }
        }

        public PickupManuallyDisplay(IStateMachine statemachine, string title, string msg)
        {
            InitializeComponent();
            this.closepictureBox.Image = s_cross;
            this.title_label.Text = title;
            this.msg_label.Text = msg;
            this.statemachine = statemachine;
            this.statemachine.ConnectionManager.OwnUserProxy.SwitchTransfersChanged += new EventHandler(OwnUserProxy_SwitchTransfersChanged);
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.AutoReset = false;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            // AutoReset is false, so Elapsed fires only once, 5000 ms after opening, re-checking
            // even if no transfer event arrives.
            timer.Interval = 5000;
            timer.Start();
            Check();
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Skips the check when the form was already closed and disposed before the timer
            // fired.
            if (!this.IsDisposed)
            {
                Check();
            }
        }

        private void OwnUserProxy_SwitchTransfersChanged(object sender, EventArgs e)
        {
            Check();
        }

        private void Check()
        {
            try
            {
                // Exceptions while reading the connection state are logged and leave the dialog
                // open.
                if (!this.statemachine.ConnectionManager.OwnUser.HasIncommingTransferChannel)
                {
                    SetDialogResult();
                }
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Check failed: ", ex);
            }
        }

        private void SetDialogResult()
        {
            try
            {
                // On a form shown with ShowDialog this closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Failed setting result: ", ex);
            }
        }

        private void closepictureBox_Click(object sender, EventArgs e)
        {
            SetDialogResult();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            SetDialogResult();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            SetDialogResult();
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            SetDialogResult();
        }
    }

}
