/*
 * Shows a list of news strings either as a horizontal marquee or as a ticker that scrolls one line
 * up at a time, and fades between the old and new list whenever NewsText is set. The NewsText
 * setter only prepares the new list (nextText with widths measured ahead of time). A 50 ms Windows
 * Forms timer then recomputes the fade alpha, swaps the prepared list in at the low point of the
 * fade, and invalidates the control only when alpha or the scroll position changed. OnPaint
 * renders the active mode into a temporary bitmap. A clickable picture box collapses the text away
 * or expands it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Threading;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public partial class NewsTicker : UserControl
    {
        /// <summary>
        /// text is the list being drawn, and nextText is the pending list that UpdateTexts swaps
        /// in; each width array holds pixel widths with the same indexes as its list.
        /// </summary>
        string[] text, nextText;
        int[] textWidths, nextTextWidths;
        
        /// <summary>
        /// alpha is the current text opacity; lastAlpha is the value from the previous tick, used
        /// to tell whether the fade is rising again.
        /// </summary>
        int alpha = 255, lastAlpha = 255;
        bool expanded = true;
        
        /// <summary>
        /// Times are in milliseconds from GetTime; changeTime marks the last NewsText assignment
        /// and drives the one-second fade.
        /// </summary>
        long changeTime;
        /// <summary>
        /// Length in milliseconds of one up-scroll step; the default advances one line every 30
        /// seconds.
        /// </summary>
        long interval = 30000;
        Type tickerType;

        // Extra variables used by up scroller:
        float lastYPos = -1;

        // Extra variables used by side scroller:
        int totalWidth, nextTotalWidth;
        /// <summary>
        /// Starts at 1 so the first tick's comparison always differs from any position GetXPos can
        /// return, which is zero or negative.
        /// </summary>
        float lastXPos = 1;
        /// <summary>
        /// Shifts the up-scroll clock; NewsTicker_Click sets it to start the next step immediately.
        /// </summary>
        long timeOffset;
        /// <summary>
        /// Horizontal position of the strip, kept in the range from -totalWidth up to 0 and moved
        /// one pixel left on each side-scroller paint.
        /// </summary>
        int xPos;

        System.Windows.Forms.Timer updateTimer;

        long startTime;

        StringFormat sFormat;
        GScaleIcon expandImage, collapseImage;

        /// <summary>
        /// Index of the line shown at the top in up-scrolling mode; reset to 0 whenever a new list
        /// is swapped in.
        /// </summary>
        int upScrollerIndex = 0;
        bool scrolling = false;

        #region Public Properties
        public string[] NewsText
        {
            get { return text; }
            set
            {
                // Restarting the fade clock here is what makes UpdateAlpha fade the current text
                // out and the new one in over the next second.
                changeTime = GetTime();

                // Add dots if more than two news entries exist:
                if (value == null)
                {
                    nextText = new string[0];
                    return;
                }
                else if (value.Length > 2)
                {
                    // With three or more entries a "..." marker is appended, so three entries
                    // become four items and the end of the cycle is visible.
                    nextText = new string[value.Length + 1];
                    value.CopyTo(nextText, 0);
                    nextText[value.Length] = "...";
                }
                else
                    nextText = value;

                // The widths are measured here, once per assignment, so DrawSideScroller and
                // GetFirstIndex can lay out the strip without measuring on every frame.
                nextTextWidths = new int[nextText.Length];
                nextTotalWidth = 0;

                // Graphics context for check of string size:
                Graphics g = Graphics.FromImage(new Bitmap(1, 1));

                // Calculate measures:
                for (int i = 0; i < nextText.Length; i++)
                {
                    // TickerType must be set before NewsText, because the " | " separator is added
                    // only if the mode is already side scrolling when the list is assigned.
                    if (tickerType == Type.sidescrolling)
                        nextText[i] = " | " + nextText[i];

                    // Special rule for dots
                    if (nextText[i] == " | ...")
                    {
                        // The dots marker gets a fixed 20-pixel width instead of a measured one;
                        // this special case matches only the side-scrolling " | ..." form.
                        nextTextWidths[i] = 20;
                    }
                    // Calculate size of string - with lost of performance!
                    else
                        nextTextWidths[i] = (int)g.MeasureString(nextText[i], Font).Width;

                    nextTotalWidth += nextTextWidths[i];
                }
            }
        }

        public Type TickerType
        {
            get { return tickerType; }
            set { tickerType = value; }
        }

        /// <summary>
        /// Set / get the interval for the entire cycle for the news ticker.
        /// </summary>
        public long Interval
        {
            get {return interval;}
            set {interval = value;}
        }

        public Image ExpandImage
        {
            get { return expandImage == null ? null : expandImage.Bitmap; }
            set 
            { 
                expandImage = new GScaleIcon(value);
                if (expanded == false)
                    this.expandCollapsBox.Image = expandImage.SetAlpha(0.5f).Bitmap;
            }
        }
        public Image CollapseImage
        {
            get { return collapseImage == null ? null : collapseImage.Bitmap; }
            set 
            { 
                collapseImage = new GScaleIcon(value);
                if (expanded == true)
                    this.expandCollapsBox.Image = collapseImage.SetAlpha(0.5f).Bitmap;
            }
        }
        #endregion

        #region Public Event
        public event EventHandler Expand;
        public event EventHandler Collapse;
        #endregion

        #region Constructor

        public NewsTicker()
        {
            InitializeComponent();

			// Start timer:
			startTime = GetTime();

            updateTimer = new System.Windows.Forms.Timer();
            updateTimer.Interval = 50;
            updateTimer.Tick += new EventHandler(updateTimer_Tick);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            sFormat = new StringFormat();
            sFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        #endregion

        /// <summary>
        /// Runs every 50 ms on the UI thread and repaints only when something visible moved or the
        /// fade is in progress.
        /// </summary>
        void updateTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                bool update = false;

                // Update stuff!
                UpdateAlpha();
                UpdateTexts();

                // Update when the text is not static!
                update |= alpha != 255;

                switch (tickerType)
                {
                    case Type.sidescrolling:
                        // Passes false so that only the next position is previewed here; the
                        // position itself advances only when DrawSideScroller paints.
                        float xPos = GetXPos(false);
                        update |= xPos != lastXPos;
                        lastXPos = xPos;
                        break;

                    case Type.upscrolling:
                        float yPos = GetYPos();
                        update |= yPos != lastYPos;
                        lastYPos = yPos;
                        break;
                }

                if (update)
                    Invalidate();
            }
            catch
            {
                // Stop the timer if updating fails
                updateTimer.Stop();
            }
        }

        #region Update Stuff:
        private void UpdateAlpha()
        {
            // alpha = 255 - sin(t·π)·255, because cos(x - π/2) equals sin(x). That gives 255 at
            // t=0, 0 at t=0.5 and 255 again at t=1, so the text fades fully out and back in within
            // one second.
            float t = (GetTime() - changeTime) * 0.001f;

            if (t > 1)
                alpha = 255;
            else
            {
                alpha = 255 - (int)(Math.Cos(t * Math.PI - 0.5 * Math.PI) * 255);
                if (alpha < 0 || alpha > 255)
                    alpha = 255;
            }
        }

        void UpdateTexts()
        {
            // Because && binds tighter than ||, the swap happens when a pending list exists and
            // alpha has begun rising, which is just past the invisible midpoint. It also happens
            // whenever nothing has been shown yet.
            if (nextText != null && lastAlpha < alpha || text == null)
            {
                text = nextText;
                textWidths = nextTextWidths;
                totalWidth = nextTotalWidth;
                nextText = null;
                nextTextWidths = null;

                upScrollerIndex = 0;

                // Assigning new news while the ticker is collapsed expands it again.
                if (expanded == false)
                    OnExpand();
            }

            lastAlpha = alpha;
        }
        #endregion

        /// <summary>
        /// Left empty because OnPaint covers the whole client area; together with the
        /// double-buffering styles set in the constructor, this avoids flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Draws only when there is text and the control is expanded; otherwise it just fills
            // with BackColor.
            if (text != null && text.Length != 0 && expanded == true)
            {
                Bitmap targetBitmap;

                switch (tickerType)
                {
                    case Type.sidescrolling:
                        targetBitmap = DrawSideScroller();
                        break;

                    default:
                    case Type.upscrolling:
                        targetBitmap = DrawUpScroller();
                        break;
                }

                g.DrawImage(targetBitmap, 0, 0);
                targetBitmap.Dispose();
            }
            else
                g.Clear(BackColor);
        }

        #region Drawing
        private Bitmap DrawUpScroller()
        {
            Bitmap targetBitmap = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(targetBitmap);
            g.Clear(BackColor);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Lists with one or two entries never scroll; the dots rule gives longer lists at
            // least four items.
            float yPos = text.Length > 2 ? GetYPos() : 0;

            // Special handling of motion between scrolltypes - ensure no text jumps and quick update of scroller end
            if (scrolling)
            {
                // The step is finished once the offset is back at 0 after a scroll, so the top
                // index moves to the next entry. The 'scrolling' flag makes sure this happens only
                // once per step.
                if (yPos == 0)
                {
                    upScrollerIndex = (upScrollerIndex + 1) % text.Length;
                    scrolling = false;
                }
            }

            DrawUpScrollerText(g, text[upScrollerIndex], yPos);

            // Draw neighbour text:
            if (text.Length > 1)
                DrawUpScrollerText(g, text[(upScrollerIndex + 1) % text.Length], yPos + FontHeight);

            // While a step is in motion, the entry after the incoming one is drawn a further line
            // down so that the gap below stays filled.
            if (yPos != 0)
            {
                scrolling = true;

                // Draw on top:
                int nextIndex = (upScrollerIndex + 2) % text.Length;
                DrawUpScrollerText(g, text[nextIndex], yPos + 2 * FontHeight);
            }

            g.Dispose();
            return targetBitmap;
        }

        private void DrawUpScrollerText(Graphics g, string text, float yPos)
        {
            SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, ForeColor));
            if (text == "...")
            {
                // The dots are three 6x6 squares 12 pixels apart, centred vertically in one line
                // and horizontally across the control.
                float yCirclePos = (FontHeight - 6) / 2;
                float xCirclePos = (Width - 36) / 2;

                g.FillRectangles(
                    brush,
                    new RectangleF[]{
                    new RectangleF(xCirclePos     , yPos + yCirclePos, 6, 6),
                    new RectangleF(xCirclePos + 12, yPos + yCirclePos, 6, 6),
                    new RectangleF(xCirclePos + 24, yPos + yCirclePos, 6, 6)});
            }
            else
            {
                // Text is clipped to the left edge of the expand/collapse box, and the
                // StringFormat trims it with an ellipsis.
                g.DrawString(
                    text, Font, brush,
                    new RectangleF(0, yPos, expandCollapsBox.Left, FontHeight),
                    sFormat);
            }
            brush.Dispose();
        }

        private Bitmap DrawSideScroller()
        {
            Bitmap targetBitmap = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(targetBitmap);

            g.Clear(BackColor);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Calculate position of the first text:
			float xPos = GetXPos(true);
            int offset;
            // Skips entries that have scrolled fully past the left edge; offset is the summed
            // width of the skipped entries.
            int index = GetFirstIndex(xPos, out offset);

            float xEndPos;
            SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, ForeColor));
            // Draws entries one after another, wrapping the index with modulo, until one ends at
            // or past the right edge; the strip therefore repeats seamlessly.
            do
            {
                if (text[index] == " | ...")
                {
                    float yCirclePos = (FontHeight - 6) / 2;

                    g.FillRectangles(
                        brush,
                        new RectangleF[]{
                            new RectangleF(xPos + offset     , yCirclePos, 6, 6),
                            new RectangleF(xPos + offset + 12, yCirclePos, 6, 6),
                            new RectangleF(xPos + offset + 24, yCirclePos, 6, 6)});
                }
                else
                {
                    g.DrawString(
                        text[index], Font, brush, 
                        new RectangleF(xPos + offset, 0, expandCollapsBox.Left - xPos - offset, FontHeight));
                }

                xEndPos = xPos + offset + textWidths[index];
                offset += textWidths[index];
                index = (index + 1) % text.Length;
            }
            while (xEndPos < Width);

            brush.Dispose();
            g.Dispose();
            return targetBitmap;
        }
        #endregion

        #region Helperfunctions
        /// <summary>
        /// Cubic ease 3t²-2t³, clamped to [0,1], which starts and ends the up-scroll motion
        /// smoothly.
        /// </summary>
        float SmoothStep(float t) { return Math.Max(0, Math.Min(1, t * t * (3 - 2 * t))); }

        int GetFirstIndex(float xPos, out int offset)
        {
            offset = 0;

            int i = 0;
            // Example with widths 100, 80, 120 and xPos=-150: entry 0 ends at 100 < 150 and is
            // skipped, entry 1 ends at 180, so the method returns 1 with offset 100 and entry 1 is
            // drawn at x=-50.
            while (offset + textWidths[i] < -xPos)
            {
				offset += textWidths[i];
                i++;
            }
            return i;
        }

        private float GetYPos()
        {
            long currTime = GetTime();
			// timer counts down from interval to 1 in each cycle. In the last 500 ms the line
			// moves up by up to FontHeight; for example timer=250 gives SmoothStep(0.5)=0.5, which
			// is half a line up.
			long timer = interval - (currTime + timeOffset) % interval;

            if (timer < 500)
                return -FontHeight * SmoothStep(1 - (float)timer / 500);
            else
                return 0;
        }

        /// <summary>
        /// Function to get the xPosition
        /// when using the sidescroller
        /// to display the news ticker
        /// </summary>
        /// <param name="update">boolean set if the xPos variable should be updated or just
        /// simply return the result</param>
        /// <returns>the x position while scrolling the news ticker</returns>
        private float GetXPos(bool update)
        {
            // Before any widths are known the position stays at 0, which also keeps the modulo
            // from dividing by zero.
            if (totalWidth == 0)
                return 0;
            // Steps one pixel left and wraps. With totalWidth=300, xPos=-300 gives (599%300)-300 =
            // -1, and xPos=-299 gives 0-300 = -300.
            if (update)
                return xPos = ((xPos + 2 * totalWidth - 1) % totalWidth) - totalWidth;
            else
                return ((xPos + 2 * totalWidth - 1) % totalWidth) - totalWidth;
        }

        /// <summary>
        /// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds.
        /// </summary>
        private static long GetTime() { return DateTime.Now.Ticks / 10000; }

        private void NewsTicker_Click(object sender, EventArgs e)
        {
            if (tickerType == Type.upscrolling)
            {
                long offsetVal = GetTime() % interval;
                // This makes (now + timeOffset) % interval equal interval - 500, so GetYPos's
                // timer is 500 and the next line starts scrolling on the following tick.
                timeOffset = interval - offsetVal - 500;
            }
        }

        private void NewsTicker_Load(object sender, EventArgs e)
        {
			// The timer runs only if the control is visible when it loads.
			if (Visible)
			{
				// Start timer again:
				startTime = GetTime();

				updateTimer.Start();
			}
			else
				updateTimer.Stop();
        }
        #endregion

        private void expandCollapsBox_Click(object sender, EventArgs e)
        {
            // Fire event
            if (expanded == true)
                OnCollapse();
            else
                OnExpand();
        }

        /// <summary>
        /// The event is raised before the state and icon change, so handlers still see the old
        /// state.
        /// </summary>
        private void OnExpand()
        {
            // raise event when listeners exists
            if (Expand != null)
                Expand(this, EventArgs.Empty);

            expanded = true;
            // While expanded, the box offers the collapse icon, drawn from the icon's
            // SetAlpha(0.5f) bitmap.
            this.expandCollapsBox.Image = collapseImage == null ? null : collapseImage.SetAlpha(0.5f).Bitmap;
            Invalidate();
        }

        private void OnCollapse()
        {
            // raise event when listeners exists
            if (Collapse != null)
                Collapse(this, EventArgs.Empty);

            expanded = false;
            // While collapsed, the box shows the expand icon instead; OnPaint then only clears the
            // background.
            this.expandCollapsBox.Image = expandImage == null ? null : expandImage.SetAlpha(0.5f).Bitmap;
            Invalidate();
        }

        /// <summary>
        /// Any value other than sidescrolling is drawn with the up scroller.
        /// </summary>
        public enum Type
        {
            sidescrolling = 0,
            upscrolling = 1,
            // the contact-centre form (054) names the expandable line-by-line ticker so
            Expand = upscrolling,
        }
    }
}
