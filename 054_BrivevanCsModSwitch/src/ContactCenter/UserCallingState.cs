/*
 * A status strip for calls, drawn by hand in one of two modes. If no provider values are mapped,
 * it shows one centred bold line built from the state machine's work state and agent state.
 * Otherwise each provider value is drawn in the quarter of the control that its Anchor names. Init
 * wires the provider, and from then on DataChanged replaces the value list, Calc rebuilds the
 * rectangle-to-value map on data or size changes, and OnPaint reads that map. The list and the map
 * are shared by the event handlers and painting, and every access to them runs under a lock taken
 * on valuemap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using StateMachine;


namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public partial class UserCallingState : UserControl
    {
        /// <summary>
        /// Source of the quadrant values and of the headset mute flag; DataChanged signals that
        /// Data must be read again as a whole set.
        /// </summary>
        public interface ICallingStateProvider
        {
            event EventHandler DataChanged;

            DataValue[] Data { get; }
            bool InStandBy { get; }
            bool HeadsetMuted { get; }
        }

        private ICallingStateProvider provider;
        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Values currently shown, owned by this control: they are disposed when the provider
        /// delivers a new set.
        /// </summary>
        private List<DataValue> values = new List<DataValue>();
        /// <summary>
        /// Quadrant rectangle to value, rebuilt by Calc. It is also the object locked by every
        /// method that touches values or this map, so painting never sees a half-built set.
        /// </summary>
        private Dictionary<Rectangle, DataValue> valuemap = new Dictionary<Rectangle, DataValue>();
        private Font font = new Font("Tahoma", 10);
        /// <summary>
        /// English defaults, used until Init replaces them with the caller's texts.
        /// </summary>
        private string noCalls = "No calls";
        private string standby = "Standby";
        private string loggedOut = "Logged out";
        private string disconnected = "Disconnected";
        private string unavailable = "Unavailable";
        private string phoneBusy = "Phone busy";
        private string headsetMuted = "Muted";


        /// <summary>
        /// Shows the full status text when it is shortened on screen.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Double-buffered user painting keeps frequent value updates from flickering, and
        /// ResizeRedraw together with the SizeChanged hook keeps both the map and the drawing in
        /// step with the size.
        /// </summary>
        public UserCallingState()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            SizeChanged += new EventHandler(UserCallingState_SizeChanged);
        }

        /// <summary>
        /// Must run before the provider raises DataChanged. Each call adds another DataChanged
        /// subscription, and while newStateMachine is null OnPaint draws only the background.
        /// </summary>
        public void Init(ICallingStateProvider provider, StateMachine.StateMachine newStateMachine, string noCalls, string loggedOut, string disconnected, string standby, string unavailable, string phonebusy, string headsetMuted)
        
        {
            this.provider = provider;
            this.newStateMachine = newStateMachine;
            this.provider.DataChanged += new EventHandler(provider_DataChanged);
            this.noCalls = noCalls;
            this.loggedOut = loggedOut;
            this.disconnected = disconnected;
            this.standby = standby;
            this.unavailable = unavailable;
            this.phoneBusy = phonebusy;
            this.headsetMuted = headsetMuted;
         }

    /// <summary>
    /// Replaces the whole value set: old values are disposed before the list is cleared, and each
    /// new value gets a ValueChanged hook so a single update can repaint just its area. Calc runs
    /// after the lock is released and takes it again to rebuild the map.
    /// </summary>
    private void provider_DataChanged(object sender, EventArgs e)
        {
            using (ZyLock.Lock(valuemap))
            {
                for (int i = 0; i < values.Count; i++)
                {
                    values[i].Dispose();

                }
                values.Clear();

                foreach (DataValue dv in provider.Data)
                {
                    dv.ValueChanged += new EventHandler(UserCallingState_ValueChanged);
                    values.Add(dv);
                }
            }

            Calc();
        }

        /// <summary>
        /// Invalidates only the area that holds the changed value. A sender that is not a DataValue
        /// repaints nothing, and an anchor outside the four corner cases falls back to the whole
        /// client rectangle.
        /// </summary>
        void UserCallingState_ValueChanged(object sender, EventArgs e)
        {
            string s = string.Empty;
            DataValue dv = sender as DataValue;
            Bitmap b = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(b);


            if (dv != null)
            {
                Rectangle rectangle = ClientRectangle;
                s = dv.Value;
                switch (dv.Anchor)
                {
                    // Left anchors repaint only their own quarter, e.g. 100 by 15 at the top of a
                    // 201 by 31 control.
                    case AnchorStyles.Left | AnchorStyles.Top:
                        rectangle = new Rectangle(0, 0, Width / 2, Height / 2);
                        break;
                    case AnchorStyles.Left | AnchorStyles.Bottom:
                        rectangle = new Rectangle(0, Height / 2, Width / 2, Height / 2);
                        break;
                    case AnchorStyles.Right | AnchorStyles.Top:
                        // The whole row is repainted, so any earlier, longer text drawn flush
                        // right is cleared as well.
                        rectangle = new Rectangle(0, 0, Width, Height / 2);
                        break;
                    case AnchorStyles.Right | AnchorStyles.Bottom:
                        rectangle = new Rectangle(0, Height / 2, Width, Height / 2);
                        break;
                }
                Lib.Windows.Forms.Invoke.Invalidate(this, rectangle);

            }

        }

        void UserCallingState_SizeChanged(object sender, EventArgs e)
        {
            Calc();
        }

        /// <summary>
        /// Maps each value to the quarter its Anchor names, using integer halves of the current
        /// size. For 201 by 31, Right|Bottom becomes (100, 15, 100, 15). A value with any other
        /// anchor stays out of the map and is never drawn, and the whole control is invalidated
        /// afterwards.
        /// </summary>
        private void Calc()
        {
            using (ZyLock.Lock(valuemap))
            {
                valuemap.Clear();
                // Works on a copy of the list.
                foreach (DataValue val in values.ToArray())
                {
                    Rectangle r;
                    switch (val.Anchor)
                    {
                        case AnchorStyles.Left | AnchorStyles.Top:
                            r = new Rectangle(0, 0, this.Width / 2, this.Height / 2);
                            break;
                        case AnchorStyles.Left | AnchorStyles.Bottom:
                            r = new Rectangle(0, this.Height / 2, this.Width / 2, this.Height / 2);
                            break;
                        case AnchorStyles.Right | AnchorStyles.Top:
                            r = new Rectangle(this.Width / 2, 0, this.Width / 2, this.Height / 2);
                            break;
                        case AnchorStyles.Right | AnchorStyles.Bottom:
                            r = new Rectangle(this.Width / 2, this.Height / 2, this.Width / 2, this.Height / 2);
                            break;
                        default:
                            continue;
                    }
                    // A later value with the same rectangle replaces the earlier one.
                    valuemap[r] = val;
                }
            }
            Lib.Windows.Forms.Invoke.Invalidate(this);
        }

       /// <summary>
       /// Estimates how many characters fit by dividing the width left of the padding by the
       /// typographic width of one "a", so the result is a character count rather than a measured
       /// fit. Shorter text is returned as is. Text at or over the count is cut to count minus 3
       /// characters plus "...", and a count of 3 or less gives an empty string. Example: 201
       /// pixels at 7 per "a" allows 28, so 40 characters become the first 25 plus "...". Also
       /// switches g to anti-aliased text for later draws.
       /// </summary>
       private string EllipsisString(string s, Graphics g, Font f)
        {
            int iEllipse;
            string ellSting= s;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            
            //String is larger than possible. Return a sting with ellipse at the end 
           
            SizeF fontH=g.MeasureString("a",f,new PointF(0,0),StringFormat.GenericTypographic);
            float width = this.Width - this.Padding.Left;
            iEllipse =(int)(width / fontH.Width) ;
            if (s.Length < iEllipse)
            {
                ellSting = s;
            }
            else 
                if (iEllipse > 3)
            {
                 
                ellSting = s.Substring(0, (iEllipse - 3)) + "...";
             
            }
            else
            {
                ellSting = "";
            }
            return ellSting;
        }
        
        private void SetStatusTooltip(string tip)
        {
         
            this.toolTip.SetToolTip(this,tip);
        }

        /// <summary>
        /// Quadrant mode shows no tooltip.
        /// </summary>
        private void ClearStatusTooltip()
        {
            toolTip.RemoveAll();
        }

        /// <summary>
        /// Runs entirely under the lock, so the value set cannot change mid-paint. No mapped
        /// rectangles means the single status line; otherwise each mapped value is drawn in its
        /// quadrant.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            string s = string.Empty;
            DataValue d;
            Point p = Point.Empty;
            Rectangle[] rectangles;
            using (ZyLock.Lock(valuemap))
            {
                rectangles = valuemap.Keys.ToArray();
                // The clip area is cleared first, so it ends up blank even when painting stops
                // early below.
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);

                if (this.newStateMachine == null)
                {
                    
                    return;
                }

                // Status text is chosen by work state first, then by agent state. A case that
                // leaves the text empty draws nothing and keeps the previous tooltip.
                if (rectangles.Length == 0)
                {
                    switch (newStateMachine.WorkState)
                    {
                        // Ready or not-ready work with an active agent shows the busy text;
                        // otherwise the logged-out text followed by the work state reason.
                        case Agent.WorkState.Notready:
                        case Agent.WorkState.Ready:
                            if (newStateMachine.AgentState == Agent.AgentState.Active)
                                s = phoneBusy;
                            else
                                s = loggedOut + " " + newStateMachine.WorkStateReason;
                            break;
                        // Closed shows text only when the agent is not logged in; a logged-in
                        // agent in Closed gets no text.
                        case Agent.WorkState.Closed:
                            if (!newStateMachine.IsLoggedIn)
                            {
                                s = disconnected + " " + newStateMachine.WorkStateReason;
                            }
                            break;
                        case Agent.WorkState.Standby:
                            if (newStateMachine.AgentState == Agent.AgentState.NotReady)
                            {
                                s = unavailable;
                            }
                            else
                            {
                                // The reason gets the standby prefix unless it already starts with
                                // it: with the default prefix, "Break" gives "Standby Break",
                                // while "Standby lunch" stays unchanged.
                                s = newStateMachine.WorkStateReason;
                                if (!s.StartsWith(standby))
                                {
                                    s = standby + " " + s;
                                }
                            }
                            break;
                        default:
                            // Other work states go by agent state: not ready shows unavailable,
                            // and states other than not ready and active show the no-calls text.
                            switch (newStateMachine.AgentState)
                            {
                                case Agent.AgentState.NotReady:
                                    s = unavailable;
                                    break;
                                case Agent.AgentState.Active:
                                    // Busy needs no pending queue reason code, at least one active
                                    // channel not in wrap-up, and no offering channel. Muted needs
                                    // a wrap-up channel, no offering channel and a muted headset.
                                    // If neither holds, the text stays empty and at most an
                                    // extended-log entry is written.
                                    if (!newStateMachine.RequiresQueueReasonCode &&
                                        newStateMachine.GetActiveChannels().Any(c => c.State != Agent.ChannelState.Wrapup) &&
                                        !newStateMachine.HasOfferingChannel())
                                        s = phoneBusy;
                                    else if (newStateMachine.GetActiveChannels().Any(c => c.State == Agent.ChannelState.Wrapup) &&
                                             !newStateMachine.HasOfferingChannel() && provider.HeadsetMuted)
                                        s = headsetMuted;
                                    else if (Log.EnableExtendedLog)
                                        Log.LogOkLowLevel("UserCallingState", string.Format("OnPaint. HeadsetMuted = {0}", provider.HeadsetMuted));
                                    
                                    break;
                                default:
                                     s = noCalls;
                                    break;
                            }
                            break;
                    }
                    if (!string.IsNullOrEmpty(s))
                    {
                        // The tooltip gets the text before shortening, so a truncated status can
                        // still be read in full.
                        SetStatusTooltip(s);
                        // Bold form of the value font, used only for the status line.
                        Font bf = new Font(font, FontStyle.Bold);
                        s = EllipsisString(s,e.Graphics,bf);
                        SizeF size = e.Graphics.MeasureString(s, bf);
                        // Centres the shortened text; e.g. text 81 pixels wide in a 201-wide
                        // control starts at x 60.
                        p = new Point((int)(Width - size.Width) / 2, (int)(Height - size.Height) / 2);
                        e.Graphics.DrawString(s, bf, new SolidBrush(this.ForeColor), p);
                    }


                }
                else
                {
                    ClearStatusTooltip();
                    for (int i = 0; i < rectangles.Length; i++)
                    {
                        // Only quadrants touching the clip area are redrawn, which pairs with the
                        // partial invalidation in the ValueChanged handler.
                        if (rectangles[i].IntersectsWith(e.ClipRectangle))
                        {
                            if (valuemap.TryGetValue(rectangles[i], out d))
                            {
                                s = d.Value;
                                switch (d.Anchor)
                                {
                                    case AnchorStyles.Left | AnchorStyles.Top:
                                        p = new Point(0, 0);
                                        break;
                                    case AnchorStyles.Left | AnchorStyles.Bottom:
                                        p = new Point(0, this.Height / 2);
                                        break;
                                    // Right anchors start at the width minus the measured full
                                    // text, so the text ends at the right edge. The offset is
                                    // measured before shortening.
                                    case AnchorStyles.Right | AnchorStyles.Top:
                                        p = new Point(Width - e.Graphics.MeasureString(s, font).ToSize().Width, 0);
                                        break;
                                    case AnchorStyles.Right | AnchorStyles.Bottom:
                                        p = new Point(Width - e.Graphics.MeasureString(s, font).ToSize().Width, this.Height / 2);
                                        break;
                                    default:
                                        continue;
                                }
                                s = EllipsisString(s,e.Graphics,font);
                                
                                e.Graphics.DrawString(s, font, new SolidBrush(this.ForeColor), p);
                            }
                        }
                    }
                }
            }

        }
        

    }
}
