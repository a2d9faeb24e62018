/*
 * Paints a phone call's cell text. When the grid tag says the viewer has own calls, other users'
 * calls are drawn in light gray, and calls owned by the viewer are drawn bold. The bold font is
 * made once from the grid font and reused.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{

  public class PhonecallBasePainter: GridColumnStringPainter
  {
    private Font boldfont = null;
    private bool useboldfont = false;

    protected override Font SolveFont(IGridPaintEventArgs e)
    {
      if (useboldfont)
      {
        return boldfont;
      }
      return e.GridFont;
    }

    protected void Paint(string s, IGridPaintEventArgs e, Phonecall call)
    {
      if (call != null)
      {
        if (boldfont == null)
        {
          boldfont = new Font(e.GridFont, FontStyle.Bold);
        }
        Brush brush = this.Brush;
        if (e.Tag != null)
        {
          // The tag must be an IncommingCallsView.State, or this cast throws.
          IncommingCallsView.State state = (IncommingCallsView.State) e.Tag;
          if (state.HasOwnCalls && !(call.Owner.UserID.Equals(state.OwnId)))
          {
            brush = Brushes.LightGray;
          }

          useboldfont = state.OwnId.Equals(call.Owner.UserID);
        }
        base.Paint(s, brush, e);
      }
    }
  }
}
