using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// EventArgs for Action event.
 /// </summary>
 public class GridDataEventArgs<T> : EventArgs
 {
  /// <summary>
  /// Read-only once built, so every handler sees the same payload.
  /// </summary>
  T data;

  /// <summary>
  /// Data associated with the event.
  /// </summary>
  public T Data { get { return data; } }

  /// <summary>
  /// Inicialization.
  /// </summary>
  public GridDataEventArgs(T data) : base()
  {
   this.data = data;
  }
 }
}
