/*
 * Lets any thread change common properties of WinForms controls and forms. Each public method
 * checks InvokeRequired. Off the UI thread, it queues itself through BeginInvoke with a cached
 * delegate to the same method; on the UI thread, that second call takes the direct branch and sets
 * the property or calls the method. BeginInvoke does not wait, so the caller returns before the
 * change is made. Exceptions on either path are caught and passed to Log.LogExceptionLowLevel
 * under logId, and are not rethrown.
 */
using System;
using Brivevan.Cs.Lib.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// Assures processing in UI thread.
 /// </summary>
 public static class Invoke
 {
  private const string logId = "Invoke";

  /// <summary>
  /// Delegate shapes for zero to three arguments. BeginInvoke takes a Delegate, so a concrete
  /// delegate type is needed that matches each static method below.
  /// </summary>
  delegate void FuncVoid();
  delegate void FuncVoid<A0>(A0 a0);
  delegate void FuncVoid<A0, A1>(A0 a0, A1 a1);
  delegate void FuncVoid<A0, A1, A2>(A0 a0, A1 a1, A2 a2);

  /// <summary>
  /// One cached delegate per method, created once with the class, so queueing does not build a new
  /// delegate on every call. Each field points back at the method that uses it.
  /// </summary>
  static FuncVoid<MdiForm> activate = ActivateIfParentActive;
  static FuncVoid<MdiForm, bool> topmost = TopMost;
  static FuncVoid<Control, bool> visible = Visible;
  static FuncVoid<Form, FormWindowState> windowState = WindowState;
  static FuncVoid<Form, bool> showInTaskbar = ShowInTaskbar;
  static FuncVoid<Control, bool> enabled = Enabled;
  static FuncVoid<UserControl, Size> autoscrollminsize = AutoScrollMinSize;
  static FuncVoid<Control, int> left = Left;
  static FuncVoid<Control, string> text = Text;
  static FuncVoid<Control, int> top = Top;
  static FuncVoid<Control, int> width = Width;
  static FuncVoid<Control, Size> minimumSize = MinimumSize;
  static FuncVoid<Control, int> height = Height;
  static FuncVoid<Control, Size> size = Size;
  /// <summary>
  /// The four Invalidate fields pick their overload by delegate signature: no extra argument, bool,
  /// Rectangle, or Rectangle plus bool.
  /// </summary>
  static FuncVoid<Control> invalidate = Invalidate;
  static FuncVoid<Control, bool> invalidateB = Invalidate;
  static FuncVoid<Control, Rectangle> invalidateR = Invalidate;
  static FuncVoid<Control, Rectangle, bool> invalidateRB = Invalidate;
  static FuncVoid<Control> bringToFront = BringToFront;
  static FuncVoid<Control> show = Show;
  static FuncVoid<Control> focus = Focus;
  static FuncVoid<Control> hide = Hide;
  static FuncVoid<Control> clearcontrols = ClearControls;
  static FuncVoid<Form> close = Close;

  /// <summary>
  /// If parent form is active the form is activated. Invoke is used.
  /// </summary>
  /// <param name="form"></param>
  /// <remarks>Execution in background.</remarks>
  public static void ActivateIfParentActive(MdiForm form)
  {
   try
   {
    if (form.InvokeRequired)
    {
     // The queued call re-enters this method on the UI thread. There InvokeRequired is false, and
     // the activation branch runs under the inner try.
     form.BeginInvoke(activate, new object[] { form });
    }
    else
    {
     // Activation errors are logged with their own message, apart from errors raised while
     // queueing, so the log tells the two steps apart.
     try
     {
      // be sure, "if" could cross with closing
      if (form.IsMdiChild)
      {
       if (form.MdiParent.IsActive == true)
        form.Activate();
      }
     }
     catch (Exception activateExc)
     {
      Log.LogExceptionLowLevel(logId, "ActivateIfParentActive, activate error: ", activateExc);
     }
    }
   }
   catch (Exception invokeExc)
   {
    Log.LogExceptionLowLevel(logId, "ActivateIfParentActive, invoke error: ", invokeExc);
   }
  }

  /// <summary>
  /// Same pattern as every setter here. The arguments go into the object array in the delegate's
  /// parameter order, control first, then the value.
  /// </summary>
  public static void Visible(Control c, bool value)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(visible, new object[] { c, value });
    }
    else
    {
     c.Visible = value;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Visible error: ", activateExc);
   }
  }

  public static void WindowState(Form f, FormWindowState value)
  {
   try
   {
    if (f.InvokeRequired)
    {
     f.BeginInvoke(windowState, new object[] { f, value });
    }
    else
    {
     f.WindowState = value;
    }
   }
   catch (Exception activateExc)
   {
    // The requested value is formatted into the log text only when an exception is caught.
    Log.LogExceptionLowLevel(logId, string.Format("WindowState, value = {0}, error: ",
     value), activateExc);
   }
  }

  public static void ShowInTaskbar(Form f, bool value)
  {
   try
   {
    if (f.InvokeRequired)
    {
     f.BeginInvoke(showInTaskbar, new object[] { f, value });
    }
    else
    {
     f.ShowInTaskbar = value;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("ShowInTaskbar, value = {0}, error: ",
     value), activateExc);
   }
  }

  /// <summary>
  /// Accepts only UserControl, matching the parameter type of the autoscrollminsize delegate.
  /// </summary>
  public static void AutoScrollMinSize(UserControl c, Size value)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(autoscrollminsize, new object[] { c, value });
    }
    else
    {
     c.AutoScrollMinSize = value;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("AutoScrollMinSize, value = {0}, error: ",
     value), activateExc);
   }
  }

  public static void BringToFront(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(bringToFront, new object[] { c });
    }
    else
    {
     c.BringToFront();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "BringToFront error: ", activateExc);
   }
  }

  public static void Show(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(show, new object[] { c });
    }
    else
    {
     c.Show();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Show error: ", activateExc);
   }
  }

  public static void Focus(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(focus, new object[] { c });
    }
    else
    {
     c.Focus();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Focus error: ", activateExc);
   }
  }

  public static void Hide(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(hide, new object[] { c });
    }
    else
    {
     c.Hide();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Hide error: ", activateExc);
   }
  }

  /// <summary>
  /// Controls.Clear removes the child controls from c but does not dispose them.
  /// </summary>
  public static void ClearControls(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(clearcontrols, new object[] { c });
    }
    else
    {
     c.Controls.Clear();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "ClearControls error: ", activateExc);
   }
  }

  /// <summary>
  /// From a background thread the close is only queued, so the form may still be open when this
  /// returns.
  /// </summary>
  public static void Close(Form f)
  {
   try
   {
    if (f.InvokeRequired)
    {
     f.BeginInvoke(close, new object[] { f });
    }
    else
    {
     f.Close();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Close error: ", activateExc);
   }
  }

  public static void TopMost(MdiForm f, bool value)
  {
   try
   {
    if (f.InvokeRequired)
    {
     f.BeginInvoke(topmost, new object[] { f, value });
    }
    else
    {
     f.TopMost = value;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("TopMost, value = {0}, error: ", value),
     activateExc);
   }
  }

  public static void Enabled(Control c, bool b)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(enabled, new object[] { c, b });
    }
    else
    {
     c.Enabled = b;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Enabled, b = {0}, error: ", b),
     activateExc);
   }
  }

  /// <summary>
  /// Height, Width, Top and Left below each change one coordinate. Several of them called from a
  /// worker thread become separate posted calls, not one combined bounds change.
  /// </summary>
  public static void Height(Control c, int i)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(height, new object[] { c, i });
    }
    else
    {
     c.Height = i;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Height, i = {0}, error: ", i),
     activateExc);
   }
  }

  public static void Width(Control c, int i)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(width, new object[] { c, i });
    }
    else
    {
     c.Width = i;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Width, i = {0}, error: ", i),
     activateExc);
   }
  }

  public static void MinimumSize(Control c, Size s)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(minimumSize, new object[] { c, s });
    }
    else
    {
     c.MinimumSize = s;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("MinimumSize, s = {0}, error: ", s),
     activateExc);
   }
  }

  public static void Size(Control c, Size sz)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(size, new object[] { c, sz });
    }
    else
    {
     c.Size = sz;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Size, sz = {0}, error: ", sz),
     activateExc);
   }
  }

  /// <summary>
  /// The parameter text hides the static field of the same name, so the field is reached as
  /// Invoke.text.
  /// </summary>
  public static void Text(Control c, string text)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(Invoke.text, new object[] { c, text });
    }
    else
    {
     c.Text = text;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Text, text = {0}, error: ", text),
     activateExc);
   }
  }

  public static void Top(Control c, int i)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(top, new object[] { c, i });
    }
    else
    {
     c.Top = i;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Top, i = {0}, error: ", i),
     activateExc);
   }
  }

  public static void Left(Control c, int i)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(left, new object[] { c, i });
    }
    else
    {
     c.Left = i;
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Left, i = {0}, error: ", i),
     activateExc);
   }
  }

  /// <summary>
  /// Control.Invalidate only marks the area for repainting; the paint itself happens later on the
  /// UI thread, in either branch.
  /// </summary>
  public static void Invalidate(Control c)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(invalidate, new object[] { c });
    }
    else
    {
     c.Invalidate();
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, "Invalidate error: ", activateExc);
   }
  }

  /// <summary>
  /// The bool tells Control.Invalidate whether child controls are invalidated as well.
  /// </summary>
  public static void Invalidate(Control c, bool b)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(invalidateB, new object[] { c, b });
    }
    else
    {
     c.Invalidate(b);
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Invalidate, b = {0}, bool error: ", b), activateExc);
   }
  }

  /// <summary>
  /// Only rectangle r, in the control's client coordinates, is marked for repainting.
  /// </summary>
  public static void Invalidate(Control c, Rectangle r)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(invalidateR, new object[] { c, r });
    }
    else
    {
     c.Invalidate(r);
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Invalidate, r = {0}, error: ", r), activateExc);
   }
  }

  /// <summary>
  /// Combines the two previous overloads: only rectangle r is marked, with b deciding whether child
  /// controls are included.
  /// </summary>
  public static void Invalidate(Control c, Rectangle r, bool b)
  {
   try
   {
    if (c.InvokeRequired)
    {
     c.BeginInvoke(invalidateRB, new object[] { c, r, b });
    }
    else
    {
     c.Invalidate(r, b);
    }
   }
   catch (Exception activateExc)
   {
    Log.LogExceptionLowLevel(logId, string.Format("Invalidate, r = {0}, b = {1}, error: ",
     r, b), activateExc);
   }
  }
 }
}
