using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 //---------------------------------------------------------------------------
 /// <summary>
 /// Layout handler for grid column.
 /// </summary>
 /// <typeparam name="T">object implementing IEquatable</typeparam>
 public class GridColumnLayoutHandler<T> : ILayoutItem, IComparable<ILayoutItem> where T : class, IEquatable<T>
 {
  private IGridColumn<T> gridcolumn;
  private int dockIndex;
  private bool enabled;
  string layoutIdentifier;
  LayoutFamily layoutFamily;

  /// <summary>
  /// Gets the layout identifier.
  /// </summary>
  public string LayoutIdentifier { get { return layoutIdentifier; } }

  /// <summary>
  /// Gets the layout family.
  /// </summary>
  public LayoutFamily LayoutFamily { get { return layoutFamily; } }

  /// <summary>
  /// Gets and sets design index and enabled state.
  /// </summary>
  public string LayoutParam
  {
   get
   {
    // Stored as "index;enabled", for example "3;True"; the setter reads the same form back.
    return gridcolumn.DesignIndex.ToString() + ";" + gridcolumn.Enabled;
   }
   set
   {
    string[] s;
    // Any text without exactly one separator is ignored, and each part that fails to parse keeps
    // its previous value.
    s = (value as string).Split(new char[] { (char)';' });
    if (s.Length == 2)
    {
     int newIndex;
     if (int.TryParse(s[0], out newIndex) == true)
      dockIndex = newIndex;
     bool b;
     if (bool.TryParse(s[1], out b) == true)
      enabled = b;
    }
   }
  }

  /// <summary>
  /// Initialization.
  /// </summary>
  public GridColumnLayoutHandler(IGridColumn<T> column, string layoutIdentifier,
   LayoutFamily layoutFamily)
  {
   gridcolumn = column;
   this.layoutIdentifier = layoutIdentifier;
   this.layoutFamily = layoutFamily;
  }

  /// <summary>
  /// Compares for order in collection that support ILayoutItem.
  /// </summary>
  public int CompareTo(ILayoutItem item)
  {
   if (item is GridColumnLayoutHandler<T>)
   {
    GridColumnLayoutHandler<T> lh = item as GridColumnLayoutHandler<T>;
    // Grid column handlers of the same type are ordered by their stored dock index.
    return dockIndex.CompareTo(lh.dockIndex);
   }
   else
   {
    // Other item types in the same family are ordered by the hash of their type, which gives a
    // grouping but no meaningful sequence.
    if (layoutFamily.Equals(item.LayoutFamily))
     return GetType().GetHashCode().CompareTo(
      item.GetType().GetHashCode());
    else
     return layoutFamily.CompareTo(item.LayoutFamily);
   }
  }

  /// <summary>
  /// Sets control to its Design values.
  /// </summary>
  public virtual void SetDefaultValues()
  {
   dockIndex = 0;
   enabled = false;
  }

  /// <summary>
  /// Updates control to actual unarchived values.
  /// </summary>
  public void Update()
  {
   // Parsed values reach the column only here; LayoutParam alone does not change it.
   gridcolumn.DesignIndex = dockIndex;
   gridcolumn.Enabled = enabled;
  }
 }
}
