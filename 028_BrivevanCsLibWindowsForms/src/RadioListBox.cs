using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A list whose items are drawn as radio buttons, the selected one checked, with ItemMargin
    /// to the left and a LineSeperatorColor line under each item.
    /// </summary>
    public class RadioListBox : ListBox
    {
        public RadioListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemMargin = 5;
            LineSeperatorColor = Color.LightGray;
        }

        public int ItemMargin { get; set; }

        public Color LineSeperatorColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            Rectangle r = e.Bounds;
            using (Brush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, r);
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Point glyph = new Point(r.X + ItemMargin, r.Y + (r.Height - 13) / 2);
            DrawGlyph(e.Graphics, glyph, selected);
            Rectangle text = new Rectangle(glyph.X + 13 + ItemMargin, r.Y, r.Width - 13 - 2 * ItemMargin, r.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen line = new Pen(LineSeperatorColor))
                e.Graphics.DrawLine(line, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
        }

        protected virtual void DrawGlyph(Graphics g, Point location, bool selected)
        {
            RadioButtonRenderer.DrawRadioButton(g, location, selected ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
        }
    }

    /// <summary>
    /// A multi-selection list whose items are drawn as check boxes; the selected items are the
    /// checked ones.
    /// </summary>
    public class ZyDeskCheckedListBox : RadioListBox
    {
        public ZyDeskCheckedListBox()
        {
            SelectionMode = SelectionMode.MultiSimple;
        }

        protected override void DrawGlyph(Graphics g, Point location, bool selected)
        {
            CheckBoxRenderer.DrawCheckBox(g, location, selected ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}
