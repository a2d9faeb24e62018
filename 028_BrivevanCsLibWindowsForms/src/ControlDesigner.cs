using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// ControlDesigner for maintance of splitters between neighbour controls.
 /// </summary>
 public class ControlDesigner : ControlDesigner<IDesignable>
 {
  /// <summary>
  /// Initialization.
  /// </summary>
  /// <param name="parent">Container where all IDesignables could be placed.</param>
  public ControlDesigner(Control parent) : base(parent)
  {
  }
 }

 /// <summary>
 /// ControlDesigner for maintance of splitters between neighbour controls.
 /// </summary>
 public class ControlDesigner<T> : Designer2D<T> where T: IDesignable
 {
  private Control parent;    // Container of all IDesignables
  private List<Designer2DSplitter> splitters;

  /// <summary>
  /// Yields one by one so callers can enumerate but not change the list.
  /// </summary>
  protected internal IEnumerable<Designer2DSplitter> Splitters
  {
   get
   {
    foreach (Designer2DSplitter ds in splitters)
      yield return ds;
   }
  }

  /// <summary>
  /// Container where all IDesignables are placed.
  /// </summary>
  public Control ParentControl { get { return parent; } }

  /// <summary>
  /// Gets and sets designablessizes (designer's values of splitters).
  /// </summary>
  public override int[] DesignablesSizes
  {
   get
   {
    int[] ret = new int[splitters.Count];
    if (ret.Length > 0)
      for (int i = 0; i < splitters.Count; i++)
       ret[i] = splitters[i].DesignValue;
    return ret;
   }
   set
   {
    // A length mismatch is ignored silently, so a saved layout from a different number of
    // splitters leaves sizes unchanged.
    if (splitters.Count != value.Length) return;
    for (int i = 0; i < value.Length; i++)
     splitters[i].DesignValue = value[i];
    // A second pass in reverse order applies the values again, so each splitter ends with its
    // value after neighbours set earlier may have shifted it.
    for (int i = value.Length - 1; i > -1; i--)
     splitters[i].DesignValue = value[i];
   }
  }

  /// <summary>
  /// Initialization.
  /// </summary>
  /// <param name="parent">Container where all IDesignables could be placed.</param>
  public ControlDesigner(Control parent)
  {
   this.parent = parent;
   this.splitters = new List<Designer2DSplitter>();
  }

  // clear old splitters
  protected override void OnDesignBegin(EventArgs e)
  {
   // Old splitters are closed and detached from the parent before a new design pass, so none
   // linger on screen.
   foreach (Designer2DSplitter item in splitters)
   {
    item.Close();
    parent.Controls.Remove(item);
   }
   splitters.Clear();
   base.OnDesignBegin(e);
  }

  /// <summary>
  /// Sets splitter location after two IDesignables were designed.
  /// </summary>
  protected override void OnPairDesigned(Designer2DEventArgs e)
  {
   Designer2DSplitter splitter = CreateSplitter(e);
   parent.Controls.Add(splitter);
   // Brought to front so the splitter sits above the two items it separates and receives the
   // mouse.
   splitter.BringToFront();
   // List order follows the order pairs are designed, which is the order of DesignablesSizes.
   splitters.Add(splitter); // storing designer values
   base.OnPairDesigned(e);
  }

  protected virtual Designer2DSplitter CreateSplitter(Designer2DEventArgs e)
  {
   Designer2DSplitter newSplitter;
   // horizontal location
   if (Orientation == Orientation.Horizontal)
    newSplitter = new Designer2DSplitter(Orientation, e.First, e.Second, e.SplitArea.Width)
     {
      Size = e.SplitArea.Size,
      Location = e.SplitArea.Location
     };
   else // vertical location
    newSplitter = new Designer2DSplitter(Orientation, e.First, e.Second, e.SplitArea.Height)
     {
      Size = e.SplitArea.Size,
      Location = e.SplitArea.Location
     };
   return newSplitter;
  }
 }


 //----------------------------------------------------------------------------
 /// <summary>
 /// For maintance of grid columns in ObjectListView.
 /// </summary>
 public class GridColumnDesigner : ControlDesigner
 {
  private int headerHeight; // needed in vertical designing, specify headerHeight

  /// <summary>
  /// Location of splitters, must be set prior designing.
  /// </summary>
  public int HeaderHeight
  {
   set
   {
    headerHeight = value;
    // Resizes splitters that already exist; new ones pick up headerHeight in CreateSplitter.
    foreach (Designer2DSplitter sp in Splitters)
     sp.Height = headerHeight - 4;
   }
  }

  /// <summary>
  /// Initialization.
  /// </summary>
  /// <param name="parent">Container where all IDesignables could be placed.</param>
  public GridColumnDesigner(Control parent, int headerHeight) : base(parent)
  {
   this.headerHeight = headerHeight;
  }

  /// <summary>
  /// Modified for GridColumnDesigner.
  /// </summary>
  /// <param name="e"></param>
  /// <returns></returns>
  protected override Designer2DSplitter CreateSplitter(Designer2DEventArgs e)
  {
   GridColumnSplitter newSplitter = new GridColumnSplitter(e.First, e.Second)
    {
     Location = e.SplitArea.Location,
     Size = e.SplitArea.Size
    };
   // Inset by 2 pixels at top and 4 in total height to keep the splitter inside the header; a
   // header of 24 gives a splitter 20 high starting at 2.
   newSplitter.Top += 2;
   newSplitter.Height = headerHeight - 4;
   // Fixed 4-pixel width regardless of the split area width.
   newSplitter.Width = 4;
   return newSplitter;
  }
 }
}
