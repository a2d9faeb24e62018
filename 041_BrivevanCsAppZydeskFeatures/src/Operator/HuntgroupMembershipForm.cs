/*
 * Hosts the huntgroup membership grid and two pairs of radio buttons. One pair picks between the
 * user's own and all huntgroups, and only raises events for the owner to act on. The other pair
 * shows and changes the own terminal's huntgroup login. Init must run before the form first
 * becomes visible, because the visibility handler queues UpdateState, which reads callCenter.
 * Terminal and visibility changes read the terminal's HuntgroupState and, when it differs from the
 * cached laststate, SetState applies it to the buttons on the UI thread. Clicking Logged in or
 * Logged out queues a sign-in or sign-out through the call controller on the thread pool, and a
 * failed call forces the unavailable state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    public partial class HuntgroupMembershipForm : MdiChildForm
    {
        #region Private fields

        private string LOGID = "HuntgroupMembershipForm";
        private CallCenter callCenter;
        private ICallController callController;
        /// <summary>
        /// Last state applied to the buttons. It starts as unavailable to match the disabled Logged
        /// in/out buttons the designer creates, so an initial unavailable reading changes nothing.
        /// </summary>
        private HuntgroupState laststate = HuntgroupState.unavailable;
        /// <summary>
        /// True while the login buttons are set from code, so their CheckedChanged handlers do not
        /// turn a displayed state back into a sign-in or sign-out request.
        /// </summary>
        private bool buttonsbeingset = false;
        #endregion

        #region Public fields
        public HuntgroupMembership HuntgroupMembership
        {
            get { return grid; }
        }
        public event EventHandler ShowMyHuntgroups;
        public event EventHandler ShowAllHuntgroups;

        #endregion

        #region Construct/destroy

        public HuntgroupMembershipForm()
        {
            InInitializeComponent = true;

            // Required for Windows Form Designer support
            InitializeComponent();

            InInitializeComponent = false;

            this.VisibleChanged += new EventHandler(HuntgroupMembershipForm_VisibleChanged);
        }
        #endregion

        public void Init(CallCenter callCenter, ICallController callController)
        {
            this.callCenter = callCenter;
            this.callController = callController;

            // Only an existing terminal can be hooked here; a terminal that appears later is
            // hooked by callCenter_OwnTerminalChanged.
            if (callCenter.OwnTerminal != null)
            {
                callCenter.OwnTerminal.HuntgroupsChanged += new EventHandler(OwnTerminal_HuntgroupsChanged);
            }
            callCenter.OwnTerminalChanged += new EventHandler(callCenter_OwnTerminalChanged);
        }

        private void callCenter_OwnTerminalChanged(object sender, EventArgs e)
        {
            if (callCenter.OwnTerminal != null)
            {
                callCenter.OwnTerminal.HuntgroupsChanged += new EventHandler(OwnTerminal_HuntgroupsChanged);
                // Refreshes the buttons at once, since the new terminal's state may differ from
                // laststate.
                UpdateState(null);
            }
        }

        private void OwnTerminal_HuntgroupsChanged(object sender, EventArgs e)
        {
            UpdateState(null);
        }

        private void HuntgroupMembershipForm_VisibleChanged(object sender, EventArgs e)
        {
            // Reads the state off the UI thread; SetState marshals any button change back through
            // BeginInvoke.
            ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateState));
        }

        /// <summary>
        /// Takes an unused object so it fits WaitCallback; it runs both on the thread pool and on
        /// event threads. Comparing with laststate skips redundant updates: a HuntgroupsChanged
        /// that leaves the terminal logged in touches no button.
        /// </summary>
        private void UpdateState(object o)
        {
            if (callCenter.OwnTerminal != null)
            {
                HuntgroupState state = callCenter.OwnTerminal.HuntgroupState;

                if (laststate != state)
                {
                    SetState(state);
                }
            }
        }

        /// <summary>
        /// Forces the unavailable look without consulting laststate, after a sign-in or sign-out
        /// call reports failure. Nothing happens when there is no own terminal.
        /// </summary>
        private void SetServiceNotAvailable()
        {
            if (callCenter.OwnTerminal != null)
            {
                HuntgroupState state = HuntgroupState.unavailable;
                SetState(state);
            }
        }

        private delegate void SetStateDelegate(HuntgroupState state);
        private void SetState(HuntgroupState state)
        {
            // Calls from other threads re-enter this method on the UI thread asynchronously, so
            // the caller does not wait for the buttons to change.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetStateDelegate(SetState), state);
            }
            else
            {
                // Held until every assignment in the switch is done, because each Checked
                // assignment can raise CheckedChanged.
                buttonsbeingset = true;
                // A state outside these three cases changes no button and leaves laststate as it
                // was.
                switch (state)
                {
                    case HuntgroupState.loggin:
                        loggedInRadioButton.Checked = true;
                        loggedOutRadioButton.Checked = false;
                        loggedInRadioButton.Enabled = true;
                        loggedOutRadioButton.Enabled = true;
                        laststate = state;
                        break;
                    case HuntgroupState.loggout:
                        loggedInRadioButton.Checked = false;
                        loggedOutRadioButton.Checked = true;
                        loggedInRadioButton.Enabled = true;
                        loggedOutRadioButton.Enabled = true;
                        laststate = state;
                        break;
                    case HuntgroupState.unavailable:
                        loggedInRadioButton.Enabled = false;
                        loggedOutRadioButton.Enabled = false;
                        loggedInRadioButton.Checked = false;
                        loggedOutRadioButton.Checked = false;
                        laststate = state;
                        break;
                }
                buttonsbeingset = false;
            }
        }
        public void Localize(LanguageConfig langconf)
        {
            // Only the filter buttons are localized; the Logged in and Logged out texts keep their
            // designer values.
            myRadioButton.Text = langconf.EntryString(LanguageIdentifiers.huntgroups_my_huntgroups);
            allRadioButton.Text = langconf.EntryString(LanguageIdentifiers.huntgroups_all_huntgroups);
        }
        /// <summary>
        /// CheckedChanged fires on unchecking as well as checking, so switching between My and All
        /// raises both ShowMyHuntgroups and ShowAllHuntgroups.
        /// </summary>
        private void myRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowMyHuntgroups != null)
            {
                ShowMyHuntgroups(this, e);
            }
        }

        private void allRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowAllHuntgroups != null)
            {
                ShowAllHuntgroups(this, e);
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. The buttons already show the requested choice, and only a
        /// false result from HuntgroupSignIn changes them, to unavailable.
        /// </summary>
        private void BackgroundSignIn(object state)
        {
            if (callCenter.OwnTerminal != null)
            {
                if (!callController.HuntgroupSignIn(callCenter.OwnTerminal.UserID))
                    SetServiceNotAvailable();
            }
        }

        private void BackgroundSignOut(object state)
        {
            if (callCenter.OwnTerminal != null)
            {
                if (!callController.HuntgroupSignOut(callCenter.OwnTerminal.UserID))
                    SetServiceNotAvailable();
            }
        }

        private void loggedInRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Past the flag, only a user's check gets through: SetState raises buttonsbeingset
            // first, and the sibling button being unchecked fails the Checked test.
            if ((!buttonsbeingset) && loggedInRadioButton.Checked)
            {
                buttonsbeingset = true;
                Log.LogOkLowLevel(LOGID, "LoggedInRadioButton checked changed");
                // The controller call is queued rather than made here, so the UI thread does not
                // wait on it.
                ThreadPool.QueueUserWorkItem(new WaitCallback(BackgroundSignIn));
                buttonsbeingset = false;
            }
        }

        /// <summary>
        /// Mirrors the logged-in handler, but queues BackgroundSignOut instead.
        /// </summary>
        private void loggedOutRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if ((!buttonsbeingset) && loggedOutRadioButton.Checked)
            {
                buttonsbeingset = true;
                Log.LogOkLowLevel(LOGID, "LoggedOutRadioButton checked changed");
                ThreadPool.QueueUserWorkItem(new WaitCallback(BackgroundSignOut));
                buttonsbeingset = false;
            }
        }
    }
}
