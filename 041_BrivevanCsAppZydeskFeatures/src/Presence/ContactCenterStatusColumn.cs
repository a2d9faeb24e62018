/*
 * Shows a contact-center agent's state as an icon column per user. The painter loads six state
 * images and localized tooltip texts once, at construction. On paint it centres an icon in the
 * cell, picks the image and tooltip from the agent's UnifiedState, and registers the tooltip only
 * when a state with an image was matched.
 */
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    /// <summary>
    /// Same header, invalidate interval and minimum size settings as the other presence icon
    /// columns.
    /// </summary>
    public class ContactCenterStatusColumn : GridColumn<User, AgentState>
    {
        public ContactCenterStatusColumn(IGridColumnDataProvider<User, AgentState> dataprovider,
            IGridColumnPainter<AgentState> painter, string name) : base(dataprovider, painter)
        {
            Text = name;
            InvalidateInterval = 60000;
            DrawHeaderText = false;
            MinimumSize = new Size(18, 18);
        }
    }

    public class ContactCenterStatusColumnPainter : IGridColumnPainter<AgentState>
    {
        private Image idle;
        private Image busy;
        private Image unavailable;
        private Image wrapup;
        private Image standby;
        private Image inactiveqc;
        private string idleTooltip = "Idle";
        private string busyTooltip = "Busy";
        private string unavailableTooltip = "Unavaliable";
        private string wrapupTooltip = "Wrapup";
        private string standbyTooltip = "Standby";
        private string inactiveTooltip = "Inactive";
        private string inactiveQCTooltip = "Inactive";

        /// <summary>
        /// The tooltip fields start with English texts and are all replaced here from the language
        /// config, so langconf must not be null. The images come from the project resources.
        /// </summary>
        public ContactCenterStatusColumnPainter(LanguageConfig langconf)
        {
            idle = Properties.Resources.agent_idle;
            busy = Properties.Resources.agent_busy;
            unavailable = Properties.Resources.agent_unavailable;
            wrapup = Properties.Resources.agent_wrapup;
            standby = Properties.Resources.agent_standby;
            inactiveqc = Properties.Resources.agent_inactive;

            idleTooltip = langconf.EntryString(LanguageIdentifiers.contactcenter_idle);
            busyTooltip = langconf.EntryString(LanguageIdentifiers.contactcenter_busy);
            unavailableTooltip = langconf.EntryString(LanguageIdentifiers.switch_camp_status_unavailable);
            wrapupTooltip = langconf.EntryString(LanguageIdentifiers.contactcenter_wrapup);
            standbyTooltip = langconf.EntryString(LanguageIdentifiers.contactcenter_standby_in);
            inactiveTooltip = langconf.EntryString(LanguageIdentifiers.presence_status_inactive);
            inactiveQCTooltip = langconf.EntryString(LanguageIdentifiers.switch_status_inactiveqc);
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through
        /// IGridColumnPainter&lt;AgentState&gt;. Only the first sub-row of an expanded entry is
        /// painted. u must not be null, because its UnifiedState is read without a check.
        /// </summary>
        void IGridColumnPainter<AgentState>.Paint(AgentState u, IGridPaintEventArgs e)
        {
            if (e.ExpandedIndex == 0)
            {
                Graphics g = e.Graphics;
                // The frame is sized and centred from the idle image for every state, so each
                // image is drawn at idle's size. For example, a 30-pixel-wide cell and a 16-pixel
                // image give xpos = Left + 7.
                int xpos = e.ClipRectangle.Left + (e.ClipRectangle.Width - idle.Width) / 2;
                int ypos = e.ClipRectangle.Top + (e.ClipRectangle.Height - idle.Height) / 2;
                Rectangle frame = new Rectangle(xpos, ypos, idle.Width, idle.Height);
                string tooltip = "";
                switch (u.UnifiedState)
                {
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.Idle:
                        g.DrawImage(idle, frame);
                        tooltip = idleTooltip;
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.Busy:
                        g.DrawImage(busy, frame);
                        tooltip = busyTooltip;
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.Standby:
                        g.DrawImage(standby, frame);
                        tooltip = standbyTooltip;
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.Wrapup:
                        g.DrawImage(wrapup, frame);
                        tooltip = wrapupTooltip;
                        break;
                    // A chat-busy agent is shown exactly like a busy one, with the same image and
                    // tooltip.
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.BusyChat:
                        g.DrawImage(busy, frame);
                        tooltip = busyTooltip;
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.InactiveQc:
                        g.DrawImage(inactiveqc, frame);
                        tooltip = inactiveTooltip;
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.Unavailable:
                        g.DrawImage(unavailable, frame);
                        tooltip = unavailableTooltip;
                        break;
                    // Seat-reservation states and any state not listed draw nothing and leave the
                    // tooltip empty.
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.SeatReservationPassive:
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.UnifiedAgentState.SeatReservationActive:
                        break;
                    default:
                        break;
                }
                // An empty tooltip means no state image was drawn, so no tooltip is registered for
                // the cell.
                if (tooltip != "")
                {
                    e.RegisterToolTip(tooltip);
                }
            }
        }
    }
}
