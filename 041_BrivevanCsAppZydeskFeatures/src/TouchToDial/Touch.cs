/*
 * Builds one tab page of fixed-size buttons for each DenseGroup, with each button holding its User
 * in Tag. A click picks the number, asks the CallCenter whether the own phone can dial, and
 * remembers the button in dialled. From then on, every Invalidated or OwnTerminalChanged event
 * repaints that one button after the own terminal's state. The Groups setter and the CallCenter
 * handler move their work to the UI thread first when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.TouchToDial
{
    /// <summary>
    /// The touch dialing view: one tab per group, a large button per member. Pressing a button
    /// dials the member's office number (the mobile number when there is none) on the own
    /// terminal; that button shows the Calling colour while the call is set up and the Talking
    /// colour while it is connected.
    /// </summary>
    public class Touch : MdiChildForm
    {
        private const string logId = "Touch";

        private readonly CallCenter callCenter;
        private readonly LanguageConfig langConfig;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// The one button whose colour follows the call; null when nothing has been dialled since
        /// the groups were last set.
        /// </summary>
        private Button dialled;

        public Touch(CallCenter callCenter, LanguageConfig langConfig)
            : base("Touch")
        {
            this.callCenter = callCenter;
            this.langConfig = langConfig;
            Calling = Color.Orange;
            Talking = Color.LightGreen;
            Text = langConfig.EntryString(LanguageIdentifiers.touch_quick_dial);
            panel1.Controls.Add(tabs);
            // Both events share one handler, since either can change the own terminal's state.
            callCenter.Invalidated += callCenter_Changed;
            callCenter.OwnTerminalChanged += callCenter_Changed;
        }

        public Color Calling { get; set; }

        public Color Talking { get; set; }

        public TabAlignment TabAlignment
        {
            get { return tabs.Alignment; }
            set { tabs.Alignment = value; }
        }

        public List<DenseGroup> Groups
        {
            set
            {
                // Off the UI thread, the setter re-posts itself with BeginInvoke and returns at
                // once, so the tabs are rebuilt later rather than before the assignment returns.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => Groups = value));
                    return;
                }
                tabs.TabPages.Clear();
                // Cleared along with the tabs, so later events repaint no button from the old
                // pages.
                dialled = null;
                foreach (DenseGroup group in value)
                {
                    TabPage page = new TabPage(group.Name);
                    FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
                    foreach (Mod.User.User user in group.Users)
                    {
                        Button button = new Button { Text = user.DisplayName, Tag = user, Size = new Size(140, 70), UseVisualStyleBackColor = false };
                        button.Click += button_Click;
                        buttons.Controls.Add(button);
                    }
                    page.Controls.Add(buttons);
                    tabs.TabPages.Add(page);
                }
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            Mod.User.User user = (Mod.User.User)button.Tag;
            // A user whose office and mobile numbers are both null or empty is not dialled at all.
            string number = string.IsNullOrEmpty(user.OfficePhonenumber) ? user.MobilePhonenumber : user.OfficePhonenumber;
            if (string.IsNullOrEmpty(number))
                return;
            if (!callCenter.CanDial())
            {
                Log.LogWarningLowLevel(logId, "Cannot dial " + user.DisplayName);
                MdiMessageBox.Show(langConfig.EntryString(LanguageIdentifiers.touch_quick_dial_phone_not_ready), Text);
                return;
            }
            // With a null terminal the state is Unknown, which paints the previous button plain
            // before dialled moves to the new one.
            PaintDialled(null);
            dialled = button;
            callCenter.Dial(number);
            // Paints at once from the state right after Dial, instead of waiting for the next call
            // center event.
            PaintDialled(callCenter.OwnTerminal);
        }

        private void callCenter_Changed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(callCenter_Changed), sender, e);
                return;
            }
            PaintDialled(callCenter.OwnTerminal);
        }

        /// <summary>
        /// Colours the button dialled last after the own terminal's state; a finished call leaves
        /// it plain.
        /// </summary>
        private void PaintDialled(OperatorUser terminal)
        {
            if (dialled == null)
                return;
            UserPhoneState state = terminal == null ? UserPhoneState.Unknown : terminal.State;
            switch (state)
            {
                // Dialing and both ringing states mean the call is still being set up. Any state
                // other than these and Talking, including Unknown, gives the plain system colour.
                case UserPhoneState.Dialing:
                case UserPhoneState.Ringing:
                case UserPhoneState.RingingNoAnswer:
                    dialled.BackColor = Calling;
                    break;
                case UserPhoneState.Talking:
                    dialled.BackColor = Talking;
                    break;
                default:
                    dialled.BackColor = SystemColors.Control;
                    break;
            }
        }
    }
}
