using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features
{
    /// <summary>
    /// A small window that slides up above the task bar with a title and a text, stays a while
    /// and slides down again. A click in the content rectangle raises ContentClick; Closed is
    /// raised when the window has gone, by itself or by its close button.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        private enum State { Hidden, Appearing, Visible, Disappearing }

        private readonly Timer timer = new Timer();
        private State state = State.Hidden;
        private Bitmap background;
        private Bitmap closeBitmap;
        private Point closeLocation;
        private string title = "";
        private string content = "";
        private string lastTitle, lastContent;
        private int showMs, stayMs, hideMs;
        private DateTime stateStart;

        public event EventHandler ContentClick;
        public new event EventHandler Closed;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 120);
            ContentRectangle = new Rectangle(10, 30, 280, 80);
            timer.Interval = 25;
            timer.Tick += timer_Tick;
            CreateHandle();
        }

        public Rectangle ContentRectangle { get; set; }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            background = new Bitmap(image);
            Size = background.Size.IsEmpty ? Size : background.Size;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point location)
        {
            closeBitmap = new Bitmap(image);
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = location;
        }

        /// <summary>Shows the window: showMs to slide in, stayMs visible, hideMs to slide out.</summary>
        public void Show(string title, string content, int showMs, int stayMs, int hideMs)
        {
            this.title = lastTitle = title;
            this.content = lastContent = content;
            this.showMs = Math.Max(1, showMs);
            this.stayMs = stayMs;
            this.hideMs = Math.Max(1, hideMs);
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(wa.Right - Width - 10, wa.Bottom);
            SetState(State.Appearing);
            base.Show();
            Invalidate();
        }

        /// <summary>Shows the last title and text again.</summary>
        public void ShowLastMessage()
        {
            if (lastTitle != null)
                Show(lastTitle, lastContent, 500, 5000, 500);
        }

        public new void Hide()
        {
            timer.Stop();
            state = State.Hidden;
            base.Hide();
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }

        private void SetState(State s)
        {
            state = s;
            stateStart = DateTime.Now;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            double ms = (DateTime.Now - stateStart).TotalMilliseconds;
            switch (state)
            {
                case State.Appearing:
                    Top = wa.Bottom - (int)(Height * Math.Min(1.0, ms / showMs));
                    if (ms >= showMs) SetState(State.Visible);
                    break;
                case State.Visible:
                    if (ms >= stayMs) SetState(State.Disappearing);
                    break;
                case State.Disappearing:
                    Top = wa.Bottom - Height + (int)(Height * Math.Min(1.0, ms / hideMs));
                    if (ms >= hideMs) Hide();
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (background != null)
                e.Graphics.DrawImage(background, 0, 0);
            if (closeBitmap != null)
                e.Graphics.DrawImage(closeBitmap, closeLocation);
            e.Graphics.DrawString(title, new Font(Font, FontStyle.Bold), Brushes.Black, 10, 10);
            e.Graphics.DrawString(content, Font, Brushes.Black, ContentRectangle);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (closeBitmap != null && new Rectangle(closeLocation, closeBitmap.Size).Contains(e.Location))
                Hide();
            else if (ContentRectangle.Contains(e.Location) && ContentClick != null)
                ContentClick(this, EventArgs.Empty);
        }
    }
}
