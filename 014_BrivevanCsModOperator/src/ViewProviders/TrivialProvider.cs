/*
 * Grid data provider in which each item is its own row data. It remembers the latest request
 * arguments for each item so that subclasses can ask the grid to repaint one row or all rows.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.ViewProviders
{
  public abstract class TrivialProvider<T> : IGridColumnDataProvider<T, T> where T : class, IEquatable<T>
  {
    /// <summary>
    /// Log id for this class
    /// </summary>
    private const string logId = "TrivialProvider";
    /// <summary>
    /// Keyed by T's equality, so for phone calls one entry serves every wrapper with the same
    /// CallId; the last RequestForUpdate wins.
    /// </summary>
    private Dictionary<T, GridDataRequestArgs<T>> map = new Dictionary<T, GridDataRequestArgs<T>>();


    public abstract IGridColumnDataProvider<T, T> Clone();

    public T Request(T item)
    {
      return item;
    }

    public T RequestPeriodsShown(T item)
    {
      throw new NotImplementedException("Method not implemented");
    }

    public T RequestForUpdate(T item, GridDataRequestArgs<T> e)
    {
      map[item] = e;
      return item;
    }

		protected void Invalidate()
    {
      try
      {
        // Copies the values first, so the map can change during the callbacks without breaking the
        // loop; failures are logged.
        foreach (GridDataRequestArgs<T> p in new List<GridDataRequestArgs<T>>(map.Values))
        {
          p.Invalidate();
        }
      }
      catch (Exception e)
      {
        Log.LogExceptionLowLevel(logId, "Invalidate: Failed", e);
      }
    }

		protected void Invalidate(T item)
    {
      GridDataRequestArgs<T> p;
      // Items never passed to RequestForUpdate are skipped.
      if (map.TryGetValue(item, out p))
      {
        p.Invalidate();
      }
    }

    public virtual int ExpandedLength(T item)
    {
      return 1;
    }
  }
}
