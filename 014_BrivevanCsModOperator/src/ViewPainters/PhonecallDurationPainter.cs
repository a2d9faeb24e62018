/*
 * Shows the time elapsed since the call's Begin as zero-padded HH:MM:SS; for example, 75 seconds
 * gives "00:01:15".
 */
using System;
using System.Text;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.ViewPainters
{
  public class PhonecallDurationPainter : PhonecallBasePainter, IGridColumnPainter<Phonecall>
  {
    public void Paint(Phonecall u, IGridPaintEventArgs e)
    {
      if (u != null)
      {
        // Hours is only the hours part of the span, so a call lasting 25 hours shows 01:00:00.
        TimeSpan ts = DateTime.Now - u.Begin;
        StringBuilder builder = new StringBuilder();
        if (ts.Hours < 10)
          builder.Append("0");
        builder.Append(ts.Hours);
        builder.Append(":");
        if (ts.Minutes < 10)
          builder.Append("0");
        builder.Append(ts.Minutes);
        builder.Append(":");
        if (ts.Seconds < 10)
          builder.Append("0");
        builder.Append(ts.Seconds);

        this.Paint(builder.ToString(), e, u);
      }
    }
  }
}
