using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// Lets handlers change the context menu items for a given key before the menu is shown.
 /// </summary>
 public class GridContextMenuStripOpeningEventArgs<T> : EventArgs
 {
  // properties
  private T key;
  /// <summary>
  /// Settable so a handler can swap in a whole different item collection.
  /// </summary>
  private ToolStripItemCollection items;
  /// <summary>
  /// Object attached to event for identification or further processing.
  /// </summary>
  public T Key { get { return key; } }
  /// <summary>
  /// Items to modify prior drawing.
  /// </summary>
  public ToolStripItemCollection Items { get { return items; } set { items = value; } }

  /// <summary>
  /// Inicialization.
  /// </summary>
  /// <param name="key"></param>
  /// <param name="items"></param>
  public GridContextMenuStripOpeningEventArgs(T key, ToolStripItemCollection items)
   : base()
  {
   this.key = key;
   this.items = items;
  }
 }
}
