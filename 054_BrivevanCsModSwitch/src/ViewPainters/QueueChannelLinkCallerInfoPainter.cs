/*
 * Paints the caller-info cell of a channel row. Paint prepares the row, then asks the state
 * machine given at construction for the channel's information. The callback passes the result,
 * with the captured row and paint arguments, to GotCallInformation, which builds the cell text and
 * either paints it or invalidates the cell.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    public class QueueChannelLinkCallerInfoPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {

        StateMachine.StateMachine newStateMachine;

        public QueueChannelLinkCallerInfoPainter(ChannelDataView view, StateMachine.StateMachine newStateMachine)
            : base(view)
        {
            this.newStateMachine = newStateMachine;
        }

        void GotCallInformation(bool cached, ChannelInformation information, ChannelData channelData, IGridPaintEventArgs e)
        {
            // Only cached, non-null information with a non-null row yields text; any other case
            // invalidates the cell instead of painting it.
            if (cached && information != null && channelData != null)
            {
                string sQueueDigits = channelData.QueueDigits;
                string text = "";

                if (information.HasInfo)
                {
                    text = information.Info;
                }

                if (!string.IsNullOrEmpty(sQueueDigits))
                {
                    // Example: Info "Anna" with queue digits "204" gives "Anna (204)"; with no
                    // info the text is " (204)".
                    text += " (" + sQueueDigits + ")";
                }

                if (channelData.IsMail)
                {
                    text += channelData.MailSubject;
                }

                if (channelData.IsSocial)
                {
                    text += channelData.SocialText.Replace("\n", " ");
                }

                // When every part is empty, nothing is painted and, unlike the uncached case,
                // nothing is invalidated.
                if (text.Length > 0)
                {
                    Prepare(channelData);

                    base.Paint(text, e);
                }
            }
            else
            {
                base.Invalidate(e);
            }
        }
        

        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            Prepare(channelData);

            newStateMachine.GetChannelInfo(channelData, (cached, info) =>
            {
                GotCallInformation(cached, info, channelData, e);
            });
        }

    }
}
