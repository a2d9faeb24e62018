/*
 * A thin bar showing an agent's state as three slanted sections: the left third for idle (green)
 * or standby (orange), the middle for wrap-up (yellow), the right for a call (red). Logged-off,
 * disconnected and offline states fill the whole bar instead. The provider's StateChanged leads to
 * SetState, which stores state, work state and login flag, runs Calc and invalidates. OnPaint then
 * picks a fill from those fields and ends with the outline, adding section separators only when no
 * whole-bar fill was used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public partial class UserStateBarometer : UserControl
    {
        /// <summary>
        /// StateChanged tells the bar to read State, WorkState and LoggedIn again.
        /// </summary>
        public interface IUserStateBarometerInterface
        {
            event EventHandler StateChanged;

            Agent.AgentState State { get; }
            Agent.WorkState WorkState { get; }
            bool LoggedIn { get; }
        }


        private IUserStateBarometerInterface provider;
        /// <summary>
        /// Defaults match the constructor's SetState call, so painting before Init shows the green
        /// idle section.
        /// </summary>
        private Agent.AgentState state=Agent.AgentState.Idle;
        private Agent.WorkState workstate=Agent.WorkState.Initial;
        private bool loggedIn=false;

        /// <summary>
        /// Set by Calc: the third of the bar that belongs to the current state, and its brush.
        /// </summary>
        private Rectangle activerect = Rectangle.Empty;
        private Brush activebrush = System.Drawing.Brushes.AliceBlue;
        /// <summary>
        /// ResizeRedraw repaints on every resize, because all geometry comes from the current size.
        /// </summary>
        public UserStateBarometer()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            this.SizeChanged += new EventHandler(UserStateBarometer_SizeChanged);

            SetState(Agent.AgentState.Idle,Agent.WorkState.Initial , false);
        }

        /// <summary>
        /// Each call adds another StateChanged subscription.
        /// </summary>
        public void Init(IUserStateBarometerInterface provider)
        {
            this.provider = provider;
            this.provider.StateChanged += new EventHandler(provider_StateChanged);
        }

        private void provider_StateChanged(object sender, EventArgs e)
        {
            SetState(provider.State, provider.WorkState, provider.LoggedIn);
        }

        /// <summary>
        /// Stores all three values before Calc and invalidation, so the next paint sees a
        /// consistent set.
        /// </summary>
        private void SetState(Agent.AgentState newuserstate, Agent.WorkState newworkstate, bool loggedIn)
        {
            this.state = newuserstate;
            this.workstate = newworkstate;
            this.loggedIn = loggedIn;
            Calc();
            BeginInvalidate();
            
        }

        /// <summary>
        /// Fill choice runs in two stages. First, paintframe is set for ready or not-ready work, or
        /// for a not-ready agent in any other work state. Without it, only the section for the
        /// agent state is filled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle newrect = e.ClipRectangle;

            newrect.Y = 0;
            newrect.Height = this.Height;

            e.Graphics.FillRectangle(new SolidBrush(BackColor), e.ClipRectangle);

            bool paintframe =false;

            switch (workstate)
            {
                case Agent.WorkState.Notready:
                case Agent.WorkState.Ready:
                    paintframe = true;
                    break;
                default:
                    if (state==Agent.AgentState.NotReady)
                    {
                        paintframe = true;
                    }
                    break;
            }
            if (!paintframe)
            {
                switch (state)
                {
                    case Agent.AgentState.Active:
                    case Agent.AgentState.Vowork:
                        PaintTalking(e);
                        break;
                    // An idle agent in standby work gets the orange left section instead of the
                    // green one.
                    case Agent.AgentState.Idle:
                        if (workstate == Agent.WorkState.Standby)
                            PaintStandby(e);
                        else
                            PaintIdle(e);
                        break;
                    case Agent.AgentState.Wrapup:
                        PaintWrapup(e);
                        break;
                }
            }
            else
            {
                // With paintframe set and no call, wrap-up or not-ready agent outside standby, the
                // whole bar turns gray. Example: work Ready with agent Idle gives a gray bar
                // without separators.
                if(workstate != Agent.WorkState.Standby && state != Agent.AgentState.NotReady && state != Agent.AgentState.Active && state != Agent.AgentState.Vowork && state!=Agent.AgentState.Wrapup)
                    PaintLoggedOff(e);
                else
                {
                    // Order matters: a call or wrap-up wins and brings the separators back, then a
                    // logged-out agent gets the disconnected fill, then a not-ready agent the dark
                    // offline fill.
                    if (state == Agent.AgentState.Active || state == Agent.AgentState.Vowork)
                    {
                        PaintTalking(e);
                        paintframe = false;
                    }
                    else if (state == Agent.AgentState.Wrapup)
                    {
                        PaintWrapup(e);
                        paintframe = false;
                    }
                    else if (!this.loggedIn)
                    {
                        PaintDisconnected(e);
                    }
                    else if (state == Agent.AgentState.NotReady)
                    {
                        PaintOffline(e);
                    }
                }
            }

            // Separators are drawn only when no whole-bar fill was painted.
            PaintFrame(e, !paintframe);
        }

        /// <summary>
        /// Left section with a slanted right edge. For a 240 by 11 bar: right is 239, a section is
        /// 79, incline 3, so the top runs 0 to 82 and the bottom 0 to 76.
        /// </summary>
        private void PaintIdle(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);

            int sectionWidth = right / 3;
            int incline = GetIncline(sectionWidth);

            right /= 3;

            GraphicsPath p = new GraphicsPath();
            p.AddLine(left, top, right + incline, top);
            p.AddLine(right + incline, top, right - incline, bottom);
            p.AddLine(right - incline, bottom, left, bottom);
            p.AddLine(left, bottom, left, top);
            p.CloseFigure();
            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.LightGreen, Color.Green), p);
        }

        /// <summary>
        /// Right section starting at two thirds of right; for 240 pixels its top starts at 161 and
        /// its bottom at 155, ending at 239.
        /// </summary>
        private void PaintTalking(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);
            int sectionWidth = right / 3;
            int incline = GetIncline(sectionWidth);

            left = (right / 3) * 2;

            GraphicsPath p = new GraphicsPath();
            p.AddLine(left + incline, top, right, top);
            p.AddLine(right, top, right, bottom);
            p.AddLine(right, bottom, left - incline, bottom);
            p.AddLine(left, bottom - incline, left + incline, top);
            p.CloseFigure();
            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.Salmon, Color.Red), p);


        }

        /// <summary>
        /// Middle section as a parallelogram; for 240 pixels its top runs 82 to 161 and its bottom
        /// 76 to 155.
        /// </summary>
        private void PaintWrapup(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);

            int sectionWidth = right / 3;
            int incline = GetIncline(sectionWidth);

            left = right / 3;
            right = left * 2;

            GraphicsPath p = new GraphicsPath();
            p.AddLine(left + incline, top, right + incline, top);
            p.AddLine(right + incline, top, right - incline, bottom);
            p.AddLine(right - incline, bottom, left - incline, bottom);
            p.AddLine(left - incline, bottom, left + incline, top);
            p.CloseFigure();
            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.LightYellow, Color.Gold), p);
        }

        /// <summary>
        /// Gray fill over the whole outline.
        /// </summary>
        private void PaintLoggedOff(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);


            GraphicsPath p = BuildFullGraphicsPath();
            
                e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.LightGray, Color.Gray), p);

        }

        /// <summary>
        /// Whole-outline fill for an agent that is not logged in.
        /// </summary>
        private void PaintDisconnected(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);

            
            GraphicsPath p = BuildFullGraphicsPath();

            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.Empty, Color.Empty), p);
                                

        }
        /// <summary>
        /// Dark fill over the whole outline for a logged-in agent who is not ready.
        /// </summary>
        private void PaintOffline(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);


            GraphicsPath p = BuildFullGraphicsPath();

            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.DimGray, Color.Black), p);


        }

        /// <summary>
        /// Same left-section shape as PaintIdle, in orange.
        /// </summary>
        private void PaintStandby(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);

            int sectionWidth = right / 3;
            int incline = GetIncline(sectionWidth);

            right /= 3;

            GraphicsPath p = new GraphicsPath();
            p.AddLine(left, top, right + incline, top);
            p.AddLine(right + incline, top, right - incline, bottom);
            p.AddLine(right - incline, bottom, left, bottom);
            p.AddLine(left, bottom, left, top);
            p.CloseFigure();
            e.Graphics.FillPath(new LinearGradientBrush(new Point(0, top), new Point(0, this.Height), Color.Orange, Color.DarkOrange), p);
        }

        /// <summary>
        /// Horizontal offset of the slanted edges, a 25th of a section: 79 gives 3, and sections
        /// under 25 pixels give 0, which makes the edges straight.
        /// </summary>
        private int GetIncline(int sectionWidth)
        {
            return sectionWidth / 25;
        }

        /// <summary>
        /// Outlines the whole bar and can add two slanted separators. Those are based on Width
        /// rather than the inset right edge: for 240 by 11 they run from (83,0) to (77,11) and from
        /// (163,0) to (157,11).
        /// </summary>
        private void PaintFrame(PaintEventArgs e, bool drawSeparators)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath p = BuildFullGraphicsPath();

            Color col = Color.Black;
            e.Graphics.DrawPath(new Pen(col), p);
            p.Dispose();
            if (drawSeparators)
            {
                int sectionWidth = this.Width / 3;
                int section1 = sectionWidth;
                int section2 = sectionWidth * 2;
                sectionWidth = this.Width / 3;
                int incline = GetIncline(sectionWidth);
                Point p1 = new Point(section1 + incline, 0);
                Point p2 = new Point(section1 - incline, this.Height);
                Point p3 = new Point(section2 + incline, 0);
                Point p4 = new Point(section2 - incline, this.Height);

                e.Graphics.DrawLine(new Pen(col), p1, p2);
                e.Graphics.DrawLine(new Pen(col), p3, p4);
            }

        }

        /// <summary>
        /// Rectangle outline of the whole bar, shared by the full fills and the frame.
        /// </summary>
        private GraphicsPath BuildFullGraphicsPath()
        {
            int left, top, right, bottom;
            GetPoints(out left, out top, out right, out bottom);

            GraphicsPath p = new GraphicsPath();
            p.AddLine(left, top, right, top);
            p.AddLine(right, top, right, bottom);
            p.AddLine(right, bottom, left, bottom);
            p.AddLine(left, bottom, left, top);
            p.CloseFigure();

            return p;

        }

        /// <summary>
        /// Right and bottom are one less than the size, so outlines drawn on them stay inside the
        /// client area.
        /// </summary>
        private void GetPoints(out int left, out int top, out int right, out int bottom)
        {
            left = 0;
            top = 0;
            right = this.Width -1;
            bottom = this.Height-1;
        }

        /// <summary>
        /// Places activerect on the third that matches the state: for 240 pixels it is 80 wide, at
        /// X 0 for idle, 80 for wrap-up and 160 for a call. Other agent states keep the previous X
        /// and brush.
        /// </summary>
        private void Calc()
        {

            activerect.Width = this.Width / 3;
            activerect.Height = this.Height;
            activerect.Y = 0;
            switch (state)
            {
                case Agent.AgentState.Idle :
                    activerect.X = 0;
                    if (workstate != Agent.WorkState.Standby)
                        activebrush = Brushes.Green;
                    else if (workstate == Agent.WorkState.Standby)
                        activebrush = Brushes.DarkOrange;
                    break;
                case Agent.AgentState.Wrapup :
                    activerect.X = this.Width / 3;
                    activebrush = Brushes.Yellow;
                    break;
                case Agent.AgentState.Active:
                case Agent.AgentState.Vowork :
                    activerect.X = this.Width - activerect.Width;
                    activebrush = Brushes.Red;
                    break;
            }
        }
        /// <summary>
        /// Width changes move the active third, so it is computed again.
        /// </summary>
        void UserStateBarometer_SizeChanged(object sender, EventArgs e)
        {
            Calc();
        }

        /// <summary>
        /// Repaints the whole bar through the library helper.
        /// </summary>
        private void BeginInvalidate()
        {
            Lib.Windows.Forms.Invoke.Invalidate(this);
        }


    }
}
