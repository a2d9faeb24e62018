/*
 * A legend entry is a check box plus a coloured label; the entry sizes itself and re-raises the
 * box's change as its own CheckedChanged. LegendPanel places entries in a single non-wrapping
 * left-to-right row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    /// <summary>
    /// One colour legend in the legend bar under the gantt: a check box and the legend's text on
    /// its colour. CheckedChanged is raised when the user or SetIsChecked changes the check.
    /// </summary>
    public class LegendItem : UserControl
    {
        private readonly CheckBox check = new CheckBox();
        private readonly Label label = new Label();
        private int maxHeight = 16;

        public event EventHandler CheckedChanged;

        public LegendItem(string text, Color backColor)
        {
            check.AutoSize = true;
            // Set before the handler is attached, so a new item starts checked without raising
            // CheckedChanged.
            check.Checked = true;
            check.Dock = DockStyle.Left;
            // The sender is the LegendItem, not the inner box. The event fires only on a real
            // change, so SetIsChecked with the current value raises nothing.
            check.CheckedChanged += (s, e) => { if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty); };
            label.AutoSize = true;
            label.Dock = DockStyle.Left;
            label.Text = text;
            label.BackColor = backColor;
            // Docking is laid out from the end of the Controls collection, so the check box, added
            // last, takes the left edge and the label sits to its right.
            Controls.Add(label);
            Controls.Add(check);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public string LabelText
        {
            get { return label.Text; }
        }

        public Font LabelFont
        {
            get { return label.Font; }
            set { label.Font = value; }
        }

        public override Color ForeColor
        {
            get { return label.ForeColor; }
            set { label.ForeColor = value; }
        }

        public int MaxHeight
        {
            get { return maxHeight; }
            // A width of 0 in MaximumSize means no width limit, so only the height is capped.
            set { maxHeight = value; MaximumSize = new Size(0, value); }
        }

        public bool IsChecked
        {
            get { return check.Checked; }
        }

        public void SetIsChecked(bool value)
        {
            check.Checked = value;
        }
    }

    /// <summary>
    /// The row of legend items shown in the gantt's legend bar.
    /// </summary>
    public class LegendPanel : FlowLayoutPanel
    {
        public LegendPanel()
        {
            AutoSize = true;
            WrapContents = false;
            FlowDirection = FlowDirection.LeftToRight;
        }

        public void AddLegendItem(LegendItem item)
        {
            Controls.Add(item);
        }

        public void AddLegendItems(LegendItem[] items)
        {
            Controls.AddRange(items);
        }

        public void RemoveLegendItem(LegendItem item)
        {
            Controls.Remove(item);
        }

        public void RemoveLegendItems(LegendItem[] items)
        {
            // Removed items are detached but not disposed.
            foreach (LegendItem item in items)
                Controls.Remove(item);
        }
    }
}
