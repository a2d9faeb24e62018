/*
 * Panel that paints the date across its top, the time as HH:mm near its bottom, and the day of
 * month in a bold font that ends at x 25. A timer refreshes the stored moment once a minute,
 * aligned to the minute boundary, and painting reads only that stored moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class TodayDisplay : Panel
    {
        DateTime last;
        Font bigfont, smallfont;
        Brush brush;
        Timer timer;

        public string[] dayNames = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        public TodayDisplay()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            bigfont = new Font("Arial", 12, FontStyle.Bold);
            smallfont = new Font("Arial", 7);
            brush = new SolidBrush(Color.Black);
            this.TimerInit();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this.Cursor = Cursors.Hand;
        }

        private void TimerInit()
        {
            timer = new Timer();
            timer.Tick += new EventHandler(TimerTick);
            last = DateTime.Now;
            // Sets the first tick for the next whole minute: at 10:15:45 the interval is 15000 ms,
            // and at second 0 it is a full 60000 ms.
            timer.Interval = (60 - last.Second) * 1000;
            timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            last = DateTime.Now;
            // Re-aligns on every tick, so each refresh lands near a minute boundary.
            timer.Interval = (60 - last.Second) * 1000;
            Invalidate();
        }

        /// <summary>
        /// Draws from last rather than the current clock, so the display matches the latest tick;
        /// dayNames is indexed by DayOfWeek, where Sunday is 0, and Month runs 1 to 12.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            //Day
            string dow = string.Format("{0}, {1}, {2}", dayNames[(int)last.DayOfWeek], DateTimeUtils.MonthNames[last.Month - 1], last.Year);
            e.Graphics.DrawString(dow, smallfont, brush, new PointF(25, 3));

            //Time
            string hr;
            // Pads to two digits, so hour 9 becomes "09".
            if (last.Hour < 10)
                hr = "0" + last.Hour.ToString();
            else
                hr = last.Hour.ToString();
            string mn;
            if (last.Minute < 10)
                mn = "0" + last.Minute.ToString();
            else
                mn = last.Minute.ToString();
            var tm = hr + ":" + mn;
            var sr = e.Graphics.MeasureString(tm, smallfont).ToSize();
            e.Graphics.DrawString(tm, smallfont, brush,
                new PointF(25, Height - 3 - sr.Height));

            sr = e.Graphics.MeasureString(last.Day.ToString(), bigfont).ToSize();
            // Subtracting the width right-aligns the day number against x 25, to the left of both
            // text lines.
            e.Graphics.DrawString(last.Day.ToString(), bigfont, brush,
                new PointF(25 - sr.Width, Height - 3 - sr.Height + 2));
        }
    }
}
