/*
 * Paints a note's agent and creation text in a grid column over up to two expanded rows, with both
 * in the tooltip.
 */
using System.Linq;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    public class NotesCreatedPainter : GridColumnStringPainter, IGridColumnPainter<NoteInfo>
    {
        public void Paint(NoteInfo note, IGridPaintEventArgs e)
        {
            e.RegisterToolTip(string.Join("\n", note.Agent, note.Created));

            // Row 0 shows the agent, or the creation text when there is no agent; row 1 shows the
            // creation text only when row 0 showed the agent.
            if(e.ExpandedIndex == 0)
            {
                Paint(!string.IsNullOrEmpty(note.Agent) ? note.Agent : note.Created, e);
            }
            else if(e.ExpandedIndex == 1 && !string.IsNullOrEmpty(note.Agent))
            {
                Paint(note.Created, e);
            }
        }
    }
}
