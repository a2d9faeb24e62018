/*
 * Paints a queued channel's link history. The cell shows the first recorded link as its timestamp
 * and agent name, adding the extension in parentheses for non-agent links. The same text then
 * grows into a tooltip that adds the second and third links on their own lines, but only when
 * there are exactly two or three links.
 */
using System;
using System.Text;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Информация об истории связей.
    /// </summary>
    public class QueueChannelLinkHistoryPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkHistoryPainter(ChannelDataView view) :
            base(view)
        {
        }

        /// <summary>
        /// Рисует клеточку, используя класс представления, приготовленный SwitchQueueStaffView.
        /// </summary>
        /// <param name="channelData">Состояние вызова.</param>
        /// <param name="e">Представление, в котором рисуется поставщик данных.</param>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            List<LastLinks> lastLinks = channelData.LastLinks;
            // A null or empty list leaves the cell unpainted and registers no tooltip.
            if (lastLinks != null && lastLinks.Count > 0)
            {
                StringBuilder sb = new StringBuilder();

                // первая связь
                sb.Append(lastLinks[0].ParsedTimestamp);
                sb.Append(" " + lastLinks[0].AgentName);
                if (!lastLinks[0].IsAgentLink)
                {
                    sb.Append(" (");
                    sb.Append(lastLinks[0].ToExtension);
                    sb.Append(")");
                }

                // The text is painted at offset 0 before any more lines are appended, so the cell
                // itself holds only the first link.
                Prepare(channelData);
                base.Paint(sb.ToString(), Brush, e, 0);

                // Exactly two or three links add further lines. One link, or four or more, fall
                // into the default branch, and the tooltip repeats just the first link.
                switch (lastLinks.Count)
                {
                    case 2:
                        sb.AppendLine();
                        //вторая связь 
                        sb.Append(lastLinks[1].ParsedTimestamp);
                        sb.Append(" " + lastLinks[1].AgentName);
                        if (!lastLinks[1].IsAgentLink)
                        {
                            sb.Append(" (");
                            sb.Append(lastLinks[1].ToExtension);
                            sb.Append(")");

                        }
                        break;
                    case 3:
                        sb.AppendLine();
                        //вторая связь 
                        sb.Append(lastLinks[1].ParsedTimestamp);
                        sb.Append(" " + lastLinks[1].AgentName);
                        if (!lastLinks[1].IsAgentLink)
                        {
                            sb.Append(" (");
                            sb.Append(lastLinks[1].ToExtension);
                            sb.Append(")");

                        }
                        sb.AppendLine();

                        //третья связь
                        sb.Append(lastLinks[2].ParsedTimestamp);
                        sb.Append(" " + lastLinks[2].AgentName);
                        if (!lastLinks[2].IsAgentLink)
                        {
                            sb.Append(" (");
                            sb.Append(lastLinks[2].ToExtension);
                            sb.Append(")");
                        }
                        break;
                    default:
                        break;
                }
                // Example with two links where only the second is not an agent link: the tooltip
                // reads "<time1> <agent1>", a line break, then "<time2> <agent2> (<ext2>)".
                e.RegisterToolTip(sb.ToString());

            }
        }
    }
}
