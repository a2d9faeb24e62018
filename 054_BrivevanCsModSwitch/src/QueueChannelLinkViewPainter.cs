using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Formatter class to paint colors on the channelgrid
    /// </summary>
    public class QueueChannelLinkViewPainter : GridColumnStringPainter
    {
        /// <summary>
        /// Returns the correct color for the current row
        /// </summary>
        public override Brush Brush 
        {
            get {
                // Gray only applies when some grid row is owned by this agent and the current row
                // has no owner (Owner below 1). A null channelData also makes the comparison
                // false, so the base brush is used.
                if (channelDataView.GridSource.Contains(IsMyReturnedCall) && channelData?.Owner < 1) return Brushes.DarkGray;
                return base.Brush; }
        }
        /// <summary>
        /// Checks if the channel is owned by myself
        /// </summary>
        /// <param name="channelData">The channel to check</param>
        /// <returns>True if channel is owner by this agent, otherwise false</returns>
        private bool IsMyReturnedCall(ChannelData channelData)
        {
            // This is called for every grid row, so it asks the view for the own agent id each
            // time it runs.
            return channelData.Owner.Equals(channelDataView.OwnAgentId());
        }

        /// <summary>
        /// Channel that gets generated. Setting another property without
        /// updating this property could result in errors
        /// </summary>
        private ChannelData channelData = null;
        /// <summary>
        /// Link to the Queuechannelview. Needed to check the current owned id.
        /// </summary>
        private ChannelDataView channelDataView;
        /// <summary>
        /// Constructor for the painter
        /// </summary>
        /// <param name="channelDataView">Queuechannelview</param>
        public QueueChannelLinkViewPainter(ChannelDataView channelDataView)
        {
            this.channelDataView = channelDataView;
        }

        /// <summary>
        /// Call this method in the CalculateColumnView of the datagrouping class
        /// </summary>
        /// <param name="channelData">The channel that is going to be painted</param>
        protected void Prepare(ChannelData channelData)
        {
            // Painting reads this field, so Prepare has to be called for each row before it is
            // drawn, or the previous row's channel is used.
            this.channelData = channelData;
        }

        /// <summary>
        /// Make a cell bold if owned by me. Needs a fallback if this gets called
        /// </summary>
        /// <param name="e">Not used</param>
        /// <returns>The own font variable</returns>
        protected override Font SolveFont(IGridPaintEventArgs e)
        {
            Font returnfont = base.SolveFont(e);
            int ownagentid = channelDataView.OwnAgentId();
            string ownextension = channelDataView.OwnAgentDn();
            // A row is bold when this agent owns it, or when it came back here after a failed
            // transfer from our own extension.
            if (channelData != null && (channelData.IsOwner || (channelData.PreviousOwner.Equals(ownextension) && channelData.HistoricalState == Agent.HistoricalState.TRANSFER_FAILED)))
            {
                returnfont = new Font(returnfont, FontStyle.Bold);
            }
            else
            {
                // A font with any style gets a fresh regular copy, so bold from an earlier row
                // doesn't carry over.
                if (returnfont.Style != 0)
                {
                    returnfont = new Font(returnfont, FontStyle.Regular);
                }
            }
            return returnfont;
        }
    }
}
