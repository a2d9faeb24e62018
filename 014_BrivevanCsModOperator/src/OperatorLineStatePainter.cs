/*
 * Paints a line or a single call as an icon followed by text in a grid cell. For a line, the first
 * match in this order decides: no user paints nothing, then a disconnected phone, the active call,
 * DND, the first forward, and idle. Animated states pick their frame from the wall clock, so each
 * repaint can show a different frame without stored state. Forward destinations are shown by
 * display name when the call center user provider can resolve them.
 */
using System;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Paints a phone line's state into a grid cell: an icon, then a short text. A line shows
    /// DND, a forward or disconnected before its calls; a call shows ringing frames while it
    /// rings and busy frames (grey while held) otherwise.
    /// </summary>
    public class OperatorLineStatePainter : GridColumnStringPainter, IGridColumnPainter<OperatorUser>
    {
        /// <summary>
        /// Lets a caller swap the icon chosen for a call, given the paint arguments and the call.
        /// It is called only when an icon was chosen.
        /// </summary>
        public delegate GScaleIcon GScaleIconModifier(GScaleIcon icon, IGridPaintEventArgs e, Phonecall call);

        /// <summary>
        /// Each animation frame is shown for this many milliseconds of wall-clock time.
        /// </summary>
        private const int FrameMilliseconds = 250;

        private readonly CallCenterUserProvider callcenteruserprovider;
        private readonly string permanentlyForwardedTo, calendarForwardedTo, forwardedTo, forwardedToRemoteOffice,
            noCalls, incoming, outgoing, disconnected, mobile, doNotDisturb;
        private readonly GScaleIcon disconnectedIcon, idleIcon, busyIcon, forwardIcon, permanentForwardIcon,
            calendarForwardIcon, remoteOfficeIcon, dndIcon, dndForwardIcon;
        /// <summary>
        /// Any of these arrays may be null or empty, and Frame then falls back to a single static
        /// icon.
        /// </summary>
        private readonly GScaleIcon[] ringingIcons, busyIcons, heldIcons;

        /// <summary>
        /// Whether the painted text is also registered as the cell's tooltip.
        /// </summary>
        public bool SetTooltip { get; set; } = true;

        /// <summary>
        /// When false, lines whose phone is not connected are left blank.
        /// </summary>
        public bool PaintDisconnected { get; set; } = true;

        public OperatorLineStatePainter(CallCenterUserProvider callcenteruserprovider,
            string permanentlyForwardedTo, string calendarForwardedTo, string forwardedTo, string forwardedToRemoteOffice,
            string noCalls, string incoming, string outgoing, string disconnected, string mobile, string doNotDisturb,
            GScaleIcon disconnectedIcon, GScaleIcon idleIcon, GScaleIcon busyIcon, GScaleIcon forwardIcon,
            GScaleIcon permanentForwardIcon, GScaleIcon calendarForwardIcon, GScaleIcon remoteOfficeIcon,
            GScaleIcon dndIcon, GScaleIcon dndForwardIcon,
            GScaleIcon[] ringingIcons, GScaleIcon[] busyIcons, GScaleIcon[] heldIcons,
            IPhonenumberFormatter formatter)
        {
            this.callcenteruserprovider = callcenteruserprovider;
            this.permanentlyForwardedTo = permanentlyForwardedTo;
            this.calendarForwardedTo = calendarForwardedTo;
            this.forwardedTo = forwardedTo;
            this.forwardedToRemoteOffice = forwardedToRemoteOffice;
            this.noCalls = noCalls;
            this.incoming = incoming;
            this.outgoing = outgoing;
            this.disconnected = disconnected;
            this.mobile = mobile;
            this.doNotDisturb = doNotDisturb;
            this.disconnectedIcon = disconnectedIcon;
            this.idleIcon = idleIcon;
            this.busyIcon = busyIcon;
            this.forwardIcon = forwardIcon;
            this.permanentForwardIcon = permanentForwardIcon;
            this.calendarForwardIcon = calendarForwardIcon;
            this.remoteOfficeIcon = remoteOfficeIcon;
            this.dndIcon = dndIcon;
            this.dndForwardIcon = dndForwardIcon;
            this.ringingIcons = ringingIcons;
            this.busyIcons = busyIcons;
            this.heldIcons = heldIcons;
        }

        public void Paint(OperatorUser u, IGridPaintEventArgs e)
        {
            if (u == null)
                return;

            // The disconnected check comes before everything else, so a disconnected line never
            // shows calls, DND or forwards. With PaintDisconnected false the cell stays blank.
            if (!u.OfficePhone.Connected)
            {
                if (PaintDisconnected)
                    Paint(disconnectedIcon, disconnected, e);
                return;
            }

            // An active call takes precedence over DND and forwarding.
            Phonecall call = u.ActivePhonecall;
            if (call != null)
            {
                Paint(call, e, null);
                return;
            }

            if (u.DnD)
            {
                // DND on a forwarded line gets its own icon, while the text is the DND text in
                // both cases.
                Paint(u.IsForwarded ? dndForwardIcon : dndIcon, doNotDisturb, e);
                return;
            }

            if (u.IsForwarded)
            {
                // Only the first forward is shown. A remote-office type is checked before the
                // forward level, so it wins even when the level is permanent or calendar.
                Forward f = u.Forwards[0];
                string to = DestinationText(f.Destination);
                if (f.ForwardType == ForwardType.RemoteOffice)
                    Paint(remoteOfficeIcon, forwardedToRemoteOffice + " " + to, e);
                else if (f.ForwardLevel == ForwardLevel.Permanent)
                    Paint(permanentForwardIcon, permanentlyForwardedTo + " " + to, e);
                else if (f.ForwardLevel == ForwardLevel.Calendar)
                    Paint(calendarForwardIcon, calendarForwardedTo + " " + to, e);
                else
                    Paint(forwardIcon, forwardedTo + " " + to, e);
                return;
            }

            // The phone type is compared exactly with "mobile"; any other value shows the no-calls
            // text.
            Paint(idleIcon, u.OfficePhone.PhoneType == "mobile" ? mobile : noCalls, e);
        }

        /// <summary>
        /// Paints one call; the modifier may change the chosen icon before it is drawn.
        /// </summary>
        public void Paint(Phonecall call, IGridPaintEventArgs e, GScaleIconModifier modifier)
        {
            if (call == null)
                return;

            GScaleIcon icon;
            switch (call.UserPhoneState)
            {
                case UserPhoneState.Ringing:
                case UserPhoneState.RingingNoAnswer:
                    // Without ringing frames the idle icon is used; held and busy calls fall back
                    // to the busy icon.
                    icon = Frame(ringingIcons, idleIcon);
                    break;
                case UserPhoneState.OnHold:
                    icon = Frame(heldIcons, busyIcon);
                    break;
                case UserPhoneState.Talking:
                case UserPhoneState.Dialing:
                case UserPhoneState.OffHook:
                case UserPhoneState.Activation:
                case UserPhoneState.Resume:
                    icon = Frame(busyIcons, busyIcon);
                    break;
                default:
                    icon = idleIcon;
                    break;
            }
            // A null icon, for example when the matching frames and fallback are null, is not
            // passed to the modifier.
            if (modifier != null && icon != null)
                icon = modifier(icon, e, call);

            // An incoming call shows the incoming text and the caller, and any other call shows
            // the outgoing text and the callee.
            string text = call.IsIncoming ? incoming + " " + call.From : outgoing + " " + call.To;
            Paint(icon, text, e);
        }

        private string DestinationText(string destination)
        {
            CallCenterUser cu;
            // The destination is replaced by a display name only when the provider exists,
            // resolves the number and the resolved user is not empty. Otherwise the raw
            // destination is shown.
            if (callcenteruserprovider != null && callcenteruserprovider.SolveFromPhonenumber(destination, out cu) && !cu.Base.IsEmpty)
                return cu.Base.DisplayName;
            return destination;
        }

        private static GScaleIcon Frame(GScaleIcon[] frames, GScaleIcon fallback)
        {
            if (frames == null || frames.Length == 0)
                return fallback;
            // The milliseconds since the tick epoch are divided by 250 and taken modulo the frame
            // count. For example, 1,000,750 ms gives 4003, and with 4 frames that selects index 3,
            // so the frame advances every quarter second.
            return frames[(int)(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond / FrameMilliseconds % frames.Length)];
        }

        private void Paint(GScaleIcon icon, string text, IGridPaintEventArgs e)
        {
            int left = 0;
            if (icon != null && icon.Bitmap != null)
            {
                // The icon is centred vertically and drawn 2 pixels in from the left. A 16-pixel
                // icon in a 24-pixel-high cell goes at r.Y + 4, and the text then starts 20 pixels
                // in.
                Rectangle r = e.ClipRectangle;
                int y = r.Y + (r.Height - icon.Bitmap.Height) / 2;
                e.Graphics.DrawImage(icon.Bitmap, r.X + 2, y, icon.Bitmap.Width, icon.Bitmap.Height);
                left = icon.Bitmap.Width + 4;
            }
            // With no icon or bitmap, left stays 0 and the text starts at the cell's edge.
            Paint(text, Brush, e, left);
            // Empty text registers no tooltip.
            if (SetTooltip && !string.IsNullOrEmpty(text))
                e.RegisterToolTip(text);
        }
    }
}
