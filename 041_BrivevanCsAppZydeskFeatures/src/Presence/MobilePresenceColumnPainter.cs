/*
 * Draws a 16-pixel mobile-phone presence icon centred in a grid cell and registers a tooltip for
 * it. The constructor loads one icon per state and the localized tooltip texts. Paint draws a
 * forwarding icon when the phone has any forward, or otherwise a status icon. It then adds a
 * roaming overlay and calls SetTooltip, which builds matching text from the phone number, the
 * status or first forward, and the roaming country.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Drawing;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Mod.Operator;
using StatusValue = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Mobile = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Mobile;
    class MobilePresenceColumnPainter : IGridColumnPainter<Mobile>
    {
        /// <summary>
        /// These English texts are replaced by language-configuration entries in the constructor.
        /// </summary>
        private string idleTooltip = "Idle";
        private string busyTooltip = "Busy";
        private string offTooltip = "Turned off";
        private string forwarededTo = "Forwarded to ";
        private string roamingTooltip = "Roaming";
        private string dndTooltip = "Do not disturb";
        private GScaleIcon idle;
        private GScaleIcon busy;
        private GScaleIcon offline;
        private GScaleIcon forwarded;
        private GScaleIcon dnd;
        private GScaleIcon roamingOverlay;
        private Features.StringFormatter.Config.Config stringformatconfig;
        private ISecurityProvider securityProvider;
        /// <summary>
        /// Treated as the home country: a phone reporting any other non-empty roaming code is shown
        /// as roaming, so with an empty value every reported code counts.
        /// </summary>
        private string ownCountryCode = "";

        public MobilePresenceColumnPainter(LanguageConfig langconf, StringFormatter.Config.Config stringformatconfig, ISecurityProvider securityProvider, string ownCountryCode)
        {
            this.securityProvider = securityProvider;
            idle =  new GScaleIcon(Properties.Resources.mobile_idle);
            busy = new GScaleIcon(Properties.Resources.mobile_talking);
            offline = new GScaleIcon(Properties.Resources.mobile_offline);
            forwarded = new GScaleIcon(Properties.Resources.phoneforwarded);
            roamingOverlay = new GScaleIcon(Properties.Resources.mobile_roaming_overlay);
            dnd = new GScaleIcon(Properties.Resources.mobile_dnd);
            this.stringformatconfig = stringformatconfig;
            this.ownCountryCode = ownCountryCode;

            this.idleTooltip = langconf.EntryString(LanguageIdentifiers.mobile_phone_state_idle);
            this.busyTooltip = langconf.EntryString(LanguageIdentifiers.mobile_phone_state_busy);
            this.offTooltip = langconf.EntryString(LanguageIdentifiers.mobile_phone_state_turned_off);
            this.forwarededTo = langconf.EntryString(LanguageIdentifiers.mobile_phone_state_forwarded_to);
            this.roamingTooltip = langconf.EntryString(LanguageIdentifiers.mobile_phone_state_roaming);
            this.dndTooltip = langconf.EntryString(LanguageIdentifiers.presence_status_do_not_disturb);

        }
        #region IGridColumnPainter<Mobile> Members

        void IGridColumnPainter<Mobile>.Paint(Mobile u, IGridPaintEventArgs e)
        {
            // Expanded sub-rows draw nothing and register no tooltip.
            if (e.ExpandedIndex > 0)
                return;
            int PNG_SIZE = 16;
            // Centres the icon: a 40x20 cell gives px = 12 and py = 2.
            int py = (e.ClipRectangle.Height - PNG_SIZE) / 2;
            int px = (e.ClipRectangle.Width - PNG_SIZE) / 2;
            Rectangle presenceRectangle = new Rectangle(
                new Point(e.ClipRectangle.X + px, e.ClipRectangle.Y + py),
                new Size(PNG_SIZE, PNG_SIZE));
            // Statuses without a case here, such as NotLoggedIn or Ringing, leave the cell empty;
            // Away shares the idle icon.
            if (u.Forwards.Count == 0)
            {
                switch (u.Status)
                {
                    case StatusValue.LoggedOut:
                        e.Graphics.DrawImage(offline.Bitmap, presenceRectangle);
                        break;
                    case StatusValue.Idle:
                        e.Graphics.DrawImage(idle.Bitmap, presenceRectangle);
                        break;
                    case StatusValue.DND:
                        e.Graphics.DrawImage(dnd.Bitmap, presenceRectangle);
                        break;
                    case StatusValue.Busy:
                        e.Graphics.DrawImage(busy.Bitmap, presenceRectangle);
                        break;
                    case StatusValue.Away:
                        e.Graphics.DrawImage(idle.Bitmap, presenceRectangle);
                        break;
                }
            }
            else
            {
                // The forwarding icon is blended into the cell's background colour, then centred
                // vertically by its own height rather than by the 16-pixel size, keeping the
                // status icon's left edge.
                Bitmap forwardBMP = forwarded.FadeToColor(e.BackColor).Bitmap;
                int btmPadding = (e.ClipRectangle.Height - forwardBMP.Height) / 2;
                e.Graphics.DrawImage(forwardBMP, new Rectangle(presenceRectangle.X, e.ClipRectangle.Y + btmPadding,
                    forwardBMP.Width, forwardBMP.Height));
            }

            // Drawn last so it lies on top of whichever icon was painted, the forwarding one
            // included.
            if (!string.IsNullOrEmpty(u.RoamingCountryCode) && u.RoamingCountryCode != ownCountryCode)
            {
                e.Graphics.DrawImage(roamingOverlay.Bitmap, presenceRectangle);
            }

            this.SetTooltip(u, e);
        }

        private void SetTooltip(Mobile u, IGridPaintEventArgs e)
        {
            GridDataRequestArgs<Brivevan.Cs.Mod.User.User> dataArgs;
            string toolTip = "";

            // Starts with the phone number and a slash; when the paint arguments convert to user
            // data, the user's mobile number, formatted for the grid, replaces the raw number from
            // the state.
            if (!e.Convert<Brivevan.Cs.Mod.User.User>(out dataArgs))
            {
                toolTip = u.PhoneNumber + "/";
            }
            else
            {
                toolTip = stringformatconfig.PhonenumberGridFormatter.FormatString(dataArgs.Data.MobilePhonenumber) + "/";
            }

            // Forwards take precedence over status, as in Paint. Listed statuses without text keep
            // only the number prefix, while an unlisted status clears the tooltip entirely.
            if (u.Forwards.Count == 0)
            {
                switch (u.Status)
                {
                    case StatusValue.NotLoggedIn:
                        break;
                    case StatusValue.LoggedOut:
                        toolTip += offTooltip;
                        break;
                    case StatusValue.Unavailable:
                        break;
                    case StatusValue.Idle:
                        toolTip += idleTooltip;
                        break;
                    case StatusValue.Ringing:
                        break;
                    case StatusValue.Requesting:
                        break;
                    case StatusValue.DND:
                        toolTip += dndTooltip;
                        break;
                    case StatusValue.Busy:
                        toolTip += busyTooltip;
                        // For a busy phone, the remote extension of the first call is appended
                        // unless it equals the phone's own number.
                        if (u.Calls.Count > 0 && !string.IsNullOrEmpty(u.Calls[0].RemoteExtension))
                        {
                            if (!u.Calls[0].RemoteExtension.Equals(u.PhoneNumber))
                            {
                                toolTip += ": " + u.Calls[0].RemoteExtension;
                            }
                        }
                        break;
                    case StatusValue.Away:
                        break;
                    default:
                        toolTip = "";
                        break;
                }
            }
            else
            {
                // Only the first forward is shown, and only if it names a destination.
                if (!string.IsNullOrEmpty(u.Forwards[0].Destination))
                {
                    toolTip += forwarededTo + " " + u.Forwards[0].Destination; 
                }
            }

            // Appended after the status text, so the roaming suffix is added even when an unlisted
            // status cleared the tooltip.
            if (!string.IsNullOrEmpty(u.RoamingCountryCode) && u.RoamingCountryCode != ownCountryCode)
            {
                toolTip += " (" + roamingTooltip + ": " + u.RoamingCountry + ")";
            }

            // Registered on every paint, so the tooltip follows the latest state.
            e.RegisterToolTip(toolTip);
        }

        #endregion
    }
}
