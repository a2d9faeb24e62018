/*
 * Paints a note's lines in a grid column. Calls through IGridColumnPainter<NoteInfo> reach the
 * explicit implementation, which draws one line per expanded row and shows the joined text as the
 * tooltip; the public Paint draws only the first line.
 */
using System;
using System.Linq;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    public class NotesNotePainter : GridColumnStringPainter, IGridColumnPainter<NoteInfo>
    {
        public void Paint(NoteInfo note, IGridPaintEventArgs e)
        {
            if (e.IsExpanded && e.ExpandedIndex > 0)
            {
                return;
            }

            Paint(note.Note[0], e);
        }

        #region IGridColumnPainter<NoteInfo> Members

        void IGridColumnPainter<NoteInfo>.Paint(NoteInfo u, IGridPaintEventArgs e)
        {
            int numexp = e.ExpandedIndex;
            string line = string.Join("", u.Note);
            e.RegisterToolTip(line);

            // An expanded index past the last line paints nothing, and a note with no lines paints
            // nothing on row 0 either.
            if (numexp == 0 && u.Note.Count > 0)
            {
                Paint(u.Note[0].ToString(), e);
            }
            else if (numexp < u.Note.Count)
            {
                Paint(u.Note[numexp].ToString(), e);
            }
        }

        #endregion
    }
}
