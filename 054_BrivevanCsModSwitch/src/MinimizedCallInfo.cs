using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// A small information panel to use while minimized state
    /// </summary>
    public partial class MinimizedCallInfo : UserControl
    {
        /// <summary>
        /// Monodrop delegate representing the set method
        /// </summary>
        /// <param name="channelData">The channel that needs to be set</param>
        private delegate void SetDelegate(ChannelData channelData);

        /// <summary>
        /// The channel that is shown by the control
        /// </summary>
        private ChannelData ownChannelData = null;
        /// <summary>
        /// Channel information used for the setter of the control
        /// </summary>
        private ChannelInformation ownChannelInformation = null;

        /// <summary>
        /// Statemachine attached to this class
        /// </summary>
        private StateMachine.StateMachine newStateMachine;

        /// <summary>
        /// Language translation interface
        /// </summary>
        private Lang langconf;

        /// <summary>
        /// Constructor for the minimizedCallInfo.
        /// </summary>
        /// <param name="langconf">Language translation interace</param>
        /// <param name="newStateMachine">The statemachine attached to this class</param>
        public MinimizedCallInfo(Lang langconf, StateMachine.StateMachine newStateMachine)
        {
            // InitializeComponent must run before Set, because Set writes to the labels it
            // creates.
            InitializeComponent();
            this.langconf = langconf;
            this.newStateMachine = newStateMachine;
            // Set(null) clears the designer placeholder texts and shows the no-calls text from the
            // start.
            Set(null);
        }

        /// <summary>
        /// Set the channel that needs to be displayed
        /// If no channel is given, the informationpanel will be cleared.
        /// </summary>
        /// <param name="channelData">The channel that needs to be displayed</param>
        public void Set(ChannelData channelData)
        {
            // Updates can arrive from a non-UI thread; BeginInvoke queues the same call on the UI
            // thread without waiting, so the order among queued updates is kept.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetDelegate(Set), channelData);
                return;
            }
            // A different channel gets its own info instead of the cached info of the previous one.
            if (channelData != ownChannelData)
                ownChannelInformation = null;
            ownChannelData = channelData;
            // Full channel info is fetched only while none is cached. ChannelInformationUpdated
            // calls Set again; by then ownChannelInformation is set, so this branch is skipped and
            // the recursion stops after one level.
            if(ownChannelInformation == null)
            {
                if(channelData != null)
                    ChannelInformationUpdated(true, channelData.GetFullChannelInfo());
            }
            if (channelData == null)
            {
                queueLabel.Text = "";
                numberLabel.Text = "";
                incomingLabel.Text = langconf.NoCalls;
                incomingLabel.ForeColor = Color.Black;
                // Dropping the cached info on clear makes the next channel fetch its own info
                // instead of showing the name of the previous caller.
                ownChannelInformation = null;
                return;
            }
            queueLabel.Text = ownChannelData.Queue;
            // The name can still be null, so the null-conditional leaves only the extension and a
            // line break.
            numberLabel.Text = ownChannelData.Extension + Environment.NewLine + ownChannelInformation?.Name;
            incomingLabel.Text = langconf.IncomingCall;
            incomingLabel.ForeColor = Color.OrangeRed;
        }

        /// <summary>
        /// A event that gets executed when the channel information has been updated
        /// </summary>
        /// <param name="cached">If the session cache has been used</param>
        /// <param name="channelInformation">The channel information that has been cached</param>
        private void ChannelInformationUpdated(bool cached, ChannelInformation channelInformation)
        {
            ownChannelInformation = channelInformation;
            Set(ownChannelData);
        }

        /// <summary>
        /// Language implementation interface
        /// </summary>
        public interface Lang
        {
            /// <summary>
            /// String interfaces
            /// </summary>
            string NoCalls { get; } string IncomingCall { get; }
        }
    }
}
