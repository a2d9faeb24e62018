using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// Method extensions applied to controls
 /// </summary>
 public static class Extensions
 {
  /// <summary>
  /// Instance methods win over extensions, so plain calls go to Control.Invoke and these are only
  /// reached when called as static methods.
  /// </summary>
  public static object Invoke(this Control instance, Delegate del)
  {
   return instance.Invoke(del);
  }

  public static object Invoke(this Control instance, Delegate del, params object[] args)
  {
   return instance.Invoke(del, args);
  }

  /// <summary>
  /// Places control in parent, filling it.
  /// </summary>
  public static void DockToControl(this Control control, Control parent)
  {
   control.Dock = DockStyle.Fill;
   parent.Controls.Add(control);
  }
 }
}
