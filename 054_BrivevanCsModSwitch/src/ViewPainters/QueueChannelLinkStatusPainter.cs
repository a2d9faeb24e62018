/*
 * Paints a queued contact's transfer status. The text comes from the injected
 * SwitchChannelStatusDataProvider, so this cell and that provider word each status the same way.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Queue channel cell: the contact's transfer status text, as the status data provider words it.
    /// </summary>
    public class QueueChannelLinkStatusPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        /// <summary>
        /// Shared with whoever created it; this painter only reads status text through it.
        /// </summary>
        private readonly ViewProviders.SwitchChannelStatusDataProvider dataProvider;

        public QueueChannelLinkStatusPainter(ChannelDataView view, ViewProviders.SwitchChannelStatusDataProvider dataProvider) : base(view)
        {
            this.dataProvider = dataProvider;
        }

        /// <summary>
        /// A null row paints nothing. Prepare runs first, then the provider fills text and icon
        /// from the channel and the paint arguments, and only the text is handed to the base string
        /// painter.
        /// </summary>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            if (channelData == null) return;
            Prepare(channelData);
            dataProvider.GetLinkStatusData(channelData, e, out string text, out GScaleIcon icon);
            base.Paint(text, e);
        }
    }
}
