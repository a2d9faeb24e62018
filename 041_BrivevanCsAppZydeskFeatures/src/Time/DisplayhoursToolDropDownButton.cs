/*
 * Keeps an hour window for the gantt, from 0 to 24 with "from" below "to", chosen from two 24-item
 * submenus or set through the properties. Every change goes through SetRange, which checks the
 * window, updates check marks and caption, and raises DisplayRangeChanged only for a real change.
 * The layout side works in two steps: LayoutParam and SetDefaultValues only store pending hours,
 * and Update then hands them to SetRange.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// Drop-down with two hour lists ("from" and "to") that set the hours the gantt shows. The
    /// range is saved and restored through LayoutParam as "from;to".
    /// </summary>
    public class DisplayhoursToolDropDownButton : ToolStripDropDownButton, ILayoutItem, IComparable<ILayoutItem>
    {
        private const int DefaultFrom = 7;
        private const int DefaultTo = 18;

        private int fromHour = DefaultFrom;
        private int toHour = DefaultTo;
        private string displayText;
        private readonly ToolStripMenuItem fromMenu = new ToolStripMenuItem("-");
        private readonly ToolStripMenuItem toMenu = new ToolStripMenuItem("+");

        public event EventHandler DisplayRangeChanged;

        public DisplayhoursToolDropDownButton(string text)
        {
            displayText = text;
            // Each pass adds one "from" item tagged h (00:00 to 23:00) and one "to" item tagged h
            // + 1 (01:00 to 24:00), so the menus can never offer from = 24 or to = 0.
            for (int h = 0; h < 24; h++)
            {
                ToolStripMenuItem f = new ToolStripMenuItem(h.ToString("00") + ":00") { Tag = h };
                // The click keeps the other end of the window. Picking from 19:00 while "to" is 18
                // is rejected by SetRange and changes nothing.
                f.Click += (s, e) => SetRange((int)((ToolStripItem)s).Tag, toHour);
                fromMenu.DropDownItems.Add(f);
                ToolStripMenuItem t = new ToolStripMenuItem((h + 1).ToString("00") + ":00") { Tag = h + 1 };
                t.Click += (s, e) => SetRange(fromHour, (int)((ToolStripItem)s).Tag);
                toMenu.DropDownItems.Add(t);
            }
            DropDownItems.Add(fromMenu);
            DropDownItems.Add(toMenu);
            // Sets the initial check marks and caption; for example, text "Hours" gives "Hours
            // 07-18".
            SetText();
        }

        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; SetText(); }
        }

        public int DisplayFromHour
        {
            get { return fromHour; }
            set { SetRange(value, toHour); }
        }

        public int DisplayToHour
        {
            get { return toHour; }
            set { SetRange(fromHour, value); }
        }

        /// <summary>"from" must lie before "to"; a range that would be empty is not taken.</summary>
        private void SetRange(int from, int to)
        {
            // Skipping an unchanged window keeps DisplayRangeChanged from firing when Update
            // reapplies the current hours.
            if (from < 0 || to > 24 || from >= to || (from == fromHour && to == toHour))
                return;
            fromHour = from;
            toHour = to;
            SetText();
            if (DisplayRangeChanged != null)
                DisplayRangeChanged(this, EventArgs.Empty);
        }

        private void SetText()
        {
            foreach (ToolStripMenuItem i in fromMenu.DropDownItems) i.Checked = (int)i.Tag == fromHour;
            foreach (ToolStripMenuItem i in toMenu.DropDownItems) i.Checked = (int)i.Tag == toHour;
            // The {1:00} format pads to two digits, so 7 and 18 show as "07-18".
            Text = string.Format("{0} {1:00}-{2:00}", displayText, fromHour, toHour);
        }

        #region ILayoutItem Member
        public string LayoutIdentifier
        {
            get { return "gantt_displayhours"; }
        }

        public string LayoutParam
        {
            // Reports the live hours, not the pending ones, so a stored value that Update has not
            // yet applied is not read back.
            get { return fromHour + ";" + toHour; }
            set
            {
                string[] v = (value ?? "").Split(';');
                int f, t;
                // Text that does not split into exactly two integers forming a valid window is
                // ignored, and the pending values stay as they were; "8;6" or "8" leave them
                // unchanged.
                if (v.Length == 2 && int.TryParse(v[0], out f) && int.TryParse(v[1], out t) && f >= 0 && t <= 24 && f < t)
                {
                    pendingFrom = f;
                    pendingTo = t;
                }
            }
        }

        private int pendingFrom = DefaultFrom;
        private int pendingTo = DefaultTo;

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.Button; }
        }

        public int CompareTo(ILayoutItem item)
        {
            // Orders layout items by family only, so all Button items compare as equal.
            return this.LayoutFamily.CompareTo(item.LayoutFamily);
        }

        public void SetDefaultValues()
        {
            pendingFrom = DefaultFrom;
            pendingTo = DefaultTo;
        }

        public void Update()
        {
            // This is the only place where stored layout hours reach the display. If they match
            // the current ones, no event is raised.
            SetRange(pendingFrom, pendingTo);
        }
        #endregion
    }
}
