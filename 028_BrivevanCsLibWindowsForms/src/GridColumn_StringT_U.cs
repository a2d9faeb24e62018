/*
 * Implements a generic grid column that turns a row item T into a displayed value U through a data
 * provider and hands that value to a painter. Selection is kept both as an index-keyed dictionary
 * and as a newest-first list, and both are touched under one lock. Layout follows the designer
 * contract: the Location and Size setters and the AddTo* drag methods update state and raise
 * change events, and any size change clears the per-item value cache that PaintItem fills. A
 * repeating timer started in the constructor raises Invalidated with the column bounds every 60
 * seconds unless InvalidateInterval is changed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class GridColumn<T, U> : IGridColumn<T>, IDesignable
        where T : class, IEquatable<T>
    {
        private IGridColumnPainter<U> painter;
        public IGridColumnPainter<U> Painter { get { return painter; } }

        private IGridColumnDataProvider<T, U> dataProvider;
        public IGridColumnDataProvider<T, U> DataProvider { get { return dataProvider; } }

        private bool usedelayedpainting = true;

        public bool UseDelayedPainting
        {
            get { return usedelayedpainting; }
            set { usedelayedpainting = value; }
        }

        private bool expandedclearfirstrow = false;

        public bool ExpandedClearFirstRow
        {
            get { return expandedclearfirstrow; }
            set { expandedclearfirstrow = value; }
        }

        private bool onlydrawfirstrowatexpand = true;

        public bool OnlyDrawFirstRowAtExpand
        {
            get { return onlydrawfirstrowatexpand; }
            set { onlydrawfirstrowatexpand = value; }
        }

        private bool drawheadertext = true;

        public bool DrawHeaderText
        {
            get { return drawheadertext; }
            set { drawheadertext = value; }
        }

        /// <summary>
        /// selectedlock guards both collections below. selected maps a row index to its item, and
        /// selectionstack holds the same items with the newest selection at position 0.
        /// </summary>
        private object selectedlock = new object();
        private List<T> selectionstack = new List<T>();
        private Dictionary<int, T> selected = new Dictionary<int, T>();

        public virtual double CacheSpan { get{ return 0d;} }

        public virtual bool IsPrimary { get { return false; } }

        private bool isFollower = false;

        public virtual bool IsFollower { get{ return isFollower;} set{ isFollower = value;} }

        public event GridColumnEventHandler<U> Clicked;
        public event GridContextMenuStripOpeningEventHandler<T> ColumnContextMenuOpening;
        public event EventHandler EnabledChanged;
        public event EventHandler LocationChanged;
        public event EventHandler SizeChanged;
        public event EventHandler SelectedChanged;
        public event InvalidateEventHandler Invalidated;

        /// <summary>
        /// Drives periodic repainting. It is created and started in the constructor, so
        /// InvalidateInterval and SynchronizingObject are usable at any time after construction.
        /// </summary>
        private System.Timers.Timer invalidateTimer;
        public double InvalidateInterval
        {
            get
            {
                return invalidateTimer.Interval;
            }
            set
            {
                invalidateTimer.Interval = value;
            }
        }

        /// <summary>
        /// When this is set, System.Timers.Timer marshals its Elapsed event through this object
        /// instead of raising it on a thread-pool thread.
        /// </summary>
        public ISynchronizeInvoke SynchronizingObject
        {
            get
            {
                return invalidateTimer.SynchronizingObject;
            }
            set
            {
                invalidateTimer.SynchronizingObject = value;
            }
        }

        public U LastSelected
        {
            get
            {
                using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.LastSelected (selectedlock)"))
                {
                    if (selectionstack.Count > 0)
                    {
                        // Index 0 is the most recent selection because Select inserts at the
                        // front. The value is fetched fresh from the data provider, not from a
                        // stored copy.
                        return DataProviderRequest(selectionstack[0]) ?? default(U);
                    }
                    else
                    {
                        return default(U);
                    }
                }
            }
        }

        public IEnumerable<U> Selected
        {
            get
            {
                // Capacity is read before the lock is taken. The values follow the dictionary's
                // enumeration order, not selection order; LastSelected gives the newest.
                List<U> selections = new List<U>(selected.Count);

                using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.Selected (selectedlock)"))
                {
                    foreach(var key in selected.Values)
                    {
                        selections.Add(DataProviderRequest(key) ?? default(U));
                    }
                }

                return selections;
            }
        }

        public U SelectedAt(int index)
        {
            try
            {
                // Takes a snapshot of the keys and indexes into it, so index is a position among
                // the selections, not a row index. Any failure, such as an index out of range or a
                // throwing provider, yields default(U).
                var keys = new List<int>(selected.Keys);
                return DataProviderRequest(selected[keys[index]]) ?? default(U);
            }
            catch
            {
                return default(U);
            }
        }

        public int SelectedCount
        {
            get
            {
                return selected.Count;
            }
        }

        private int designerIndex = 0;
        public int DesignIndex
        {
            get { return designerIndex; }
            set { designerIndex = value; }
        }

        public int[] DesignablesSizes
        {
            get { return new int[] { }; }
            set { }
        }
        public IEnumerable<IDesignable> Designables { get { yield break; } }
        public int DesignablesCount { get { return 0; } }

        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // A primary column that is not a follower cannot be disabled, and the assigned
                // value is ignored. EnabledChanged is raised on every assignment, even when
                // nothing changed.
                if (IsPrimary && !IsFollower)
                {
                    enabled = true;
                }
                else 
                {
                    enabled = value;
                }
                OnEnabledChanged(new EventArgs());
            }
        }

        private Point location;
        public Point Location
        {
            get { return location; }
            set { location = value; OnLocationChanged(new EventArgs()); }
        }

        private Size size;
        public Size Size
        {
            get { return size; }
            // Also resets virtualSize, so later AddToRight and AddToBottom calls accumulate from
            // the newly set size.
            set { size = value; virtualSize = value; OnSizeChanged(new EventArgs()); }
        }

        /// <summary>
        /// The unclamped size accumulated by AddToRight and AddToBottom; size holds the result
        /// after clamping to minimumSize.
        /// </summary>
        private Size virtualSize;
        private Size minimumSize;
        public Size MinimumSize
        {
            get { return minimumSize; }
            set { minimumSize = value; }
        }

        private AnchorStyles designAnchor;
        public AnchorStyles DesignAnchor
        {
            get { return designAnchor; }
            set { designAnchor = value; }
        }

        private bool autoExpand;
        public bool AutoExpand
        {
            get { return autoExpand; }
            set { autoExpand = value; }
        }

        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string text = "";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string textid = "";
        public string TextId
        {
            get { return textid; }
            set { textid = value; }
        }

        private bool sortenabled;
        public bool SortEnabled
        {
            get { return sortenabled; }
            set { sortenabled = value; }
        }

        private bool sortselected;
        public bool SortSelected
        {
            get { return sortselected; }
            set { sortselected = value; }
        }

        private string followtextid = "";

        public string FollowTextId
        {
            get { return followtextid; }
            set { followtextid = value; }
        }

        private string subtext = "";
        public string Subtext
        {
            get { return subtext; }
            set { subtext = value; }
        }

        private DragDropEffects dragDropEffects = DragDropEffects.Copy;
        public DragDropEffects DragDropEffects
        {
            get { return dragDropEffects; }
            set { dragDropEffects = value; }
        }

        /// <summary>
        /// Random per instance and fixed for its lifetime, so the hash stays stable while a column
        /// sits in hashed collections. Equals is not overridden here, so equality remains reference
        /// equality.
        /// </summary>
        private int hashcode = Guid.NewGuid().GetHashCode();

        /// <summary>
        /// Layout suspension is accepted but has no effect; every change raises its event at once.
        /// </summary>
        public void ResumeLayout()
        {
        }
        public void SuspendLayout()
        {
        }

        /// <summary>
        /// Provider results per item. PaintItem fills it and ClearCache empties it, and ClearCache
        /// also runs on every size change.
        /// </summary>
        private Dictionary<T, U> localcache = new Dictionary<T, U>();
        private Dictionary<int, GridPaintCache> cachemap = new Dictionary<int, GridPaintCache>();

        public GridColumn(IGridColumnDataProvider<T, U> dataProvider, IGridColumnPainter<U> painter)
        {
            this.dataProvider = dataProvider;
            this.painter = painter;

            invalidateTimer = new System.Timers.Timer();
            // AutoReset makes the timer fire repeatedly. The interval defaults to 60 seconds and
            // the timer starts at once, so a new column invalidates itself every minute unless
            // InvalidateInterval is changed.
            invalidateTimer.AutoReset = true;
            invalidateTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(invalidateTimer_Elapsed).Invoke;
            invalidateTimer.Interval = 60*1000;
            invalidateTimer.Start();

            // Sets a 30-pixel width floor for AddToRight; the height floor stays 0.
            MinimumSize = new Size(30, 0);
        }

        public override int GetHashCode()
        {
            return hashcode;
        }

        public void GridContextMenuStripOpening(GridContextMenuStripOpeningEventArgs<T> e)
        {
            OnColumnContextMenuOpening(e);
        }

        public virtual void Select(int index, T item)
        {
            // When the column is disabled, or the row index is already selected, the collections
            // are left alone, yet SelectedChanged is still raised in every case.
            if (Enabled)
            {
                using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.Select (selectedlock)"))
                {
                    if (!selected.ContainsKey(index))
                    {
                        selected.Add(index, item);
                        selectionstack.Insert(0, item);
                    }
                }
            }
            OnSelectedChanged(new EventArgs());
        }

        public virtual void Unselect(int index)
        {
            using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.Unselect (selectedlock)"))
            {
                if (selected.ContainsKey(index))
                {
                    var t = selected[index];
                    // List.Remove drops the first equal item. When the same item was selected
                    // under more than one index, that is its newest selection.
                    selectionstack.Remove(t);
                    selected.Remove(index);
                }
            }
            // Raised even when the index was not selected.
            OnSelectedChanged(new EventArgs());
        }

        public virtual void SeletedClear()
        {
            // Both collections are emptied together under the lock so they never disagree.
            using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.SelectedClear (selectedlock)"))
            {
                selectionstack.Clear();
                selected.Clear();
            }
            OnSelectedChanged(new EventArgs());
        }

        public bool IsSelected(T t)
        {
            using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.IsSelected (selectedlock)"))
            {
                // Matches by the item's equality, not by row index.
                return selectionstack.Contains(t);
            }
        }

        public bool IsSelected(Predicate<T> predicate)
        {
            using(var Lock = ZyLock.Lock(selectedlock, "GridColumn.IsSelected (selectedlock)"))
            {
                // Find returns null when nothing matches, because T is a reference type.
                return selectionstack.Find(predicate) != null;
            }
        }

        private void invalidateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Invalidate(true);
        }

        // Methods

        public virtual int ExpandedLength(T item)
        {
            // For example, a provider length of 1 becomes 2 when ExpandedClearFirstRow is set.
            var min = dataProvider.ExpandedLength(item);
            if (ExpandedClearFirstRow)
            {
                return min + 1;
            }
            else
            {
                return min;
            }
        }

        public void AddToLeft(int dx)
        {
            // Moves only X and leaves the width unchanged, so dragging the left edge shifts the
            // column rather than resizing it.
            location.X += dx;
            OnLocationChanged(new EventArgs());
        }

        public void AddToRight(int dx)
        {
            // Take a 30-pixel minimum and width 40. dx -15 makes virtualSize 25, so size snaps to
            // minimumSize. Another -3 gives 28 and leaves the width at 30. Only once virtualSize
            // climbs back to 30 or more does size follow it again. No event is raised when nothing
            // changes.
            virtualSize.Width += dx;
            if (virtualSize.Width >= minimumSize.Width)
            {
                size = virtualSize;
                OnSizeChanged(new EventArgs());
            }
            else
            {
                if (size.Width > minimumSize.Width)
                {
                    size = minimumSize;
                    OnSizeChanged(new EventArgs());
                }
            }
        }

        public void AddToTop(int dy)
        {
            location.Y += dy;
            OnLocationChanged(new EventArgs());
        }

        public void AddToBottom(int dy)
        {
            // Same clamping as AddToRight, applied to the height only; the width is left alone.
            virtualSize = new Size(virtualSize.Width, virtualSize.Height + dy);
            if (virtualSize.Height >= minimumSize.Height)
            {
                size.Height = virtualSize.Height;
                OnSizeChanged(new EventArgs());
            }
            else
            {
                if (size.Height > minimumSize.Height)
                {
                    size.Height = minimumSize.Height;
                    OnSizeChanged(new EventArgs());
                }
            }
        }

        public void Invalidate()
        {
            OnInvalidated(new InvalidateEventArgs(new Rectangle(Location, Size)));
        }

        public void Invalidate(bool invalidateChildren)
        {
            // Raises the same bounds rectangle as the parameterless overload; the timer calls this
            // overload.
            OnInvalidated(new InvalidateEventArgs(new Rectangle(Location, Size)));
        }

        public bool Intersepts(Rectangle rectangle)
        {
            // If R2 spans R1
            if (   location.X + size.Width - 1 >= rectangle.Left  
                && location.X <= rectangle.Right - 1 ) 
            {
                return true;
            }
            return false;
        }

        public bool Spans(Point point)
        {
            // Inclusive at both ends and horizontal only: X 10 with width 20 accepts point X
            // values 10 through 29.
            if (   location.X <=  point.X  
                && location.X + size.Width - 1 >= point.X ) 
            {
                return true;
            }
            return false;
        }

        public bool SpansFirstHalf(Point point)
        {
            // The halves share the midpoint. With X 10 and width 20, the first half is 10..20 and
            // the second half is 20..30, so 20 falls in both.
            if (location.X <= point.X &&
                location.X + size.Width / 2 >= point.X)
            {
                return true;
            }
            return false;
        }

        public bool SpansSecondHalf(Point point)
        {
            if (location.X + size.Width / 2 <= point.X &&
                location.X + size.Width >= point.X)
            {
                return true;
            }
            return false;
        }

        public virtual bool AcceptsDrop(DragEventArgs e)
        {
            return false;
        }

        public virtual object ToDragValue(IEnumerable<T> keyCollection)
        {
            // Each item is mapped through the provider and the list is wrapped in a
            // DragDataObject; null values are kept in the list.
            List<Object> items = new List<Object>();
            foreach (var value in keyCollection)
            {
                items.Add(DataProviderRequest(value));
            }
            return new DragDataObject(items);
        }

        // Events

        public virtual void Click(T t)
        {
            // The provider is queried only when a handler is attached.
            if (Clicked != null)
            {
                var d = DataProviderRequest(t);
                Clicked(this, new GridColumnEventArgs<U>(d));
            }
        }

        protected virtual U DataProviderRequest(T t)
        {
            // This is the one point through which the base reads provider values, so an override
            // changes the values from Click, the selection accessors and ToDragValue together.
            return dataProvider.Request(t);
        }

        protected virtual U DataProviderRequestPeriodsShown(T t)
        {
            return dataProvider.RequestPeriodsShown(t);
        }

        protected virtual U DataProviderRequestForUpdate(T t, GridDataRequestArgs<T> e)
        {
            // Used by PaintItem, so overriding it changes what is painted and cached.
            return dataProvider.RequestForUpdate(t, e);
        }

        public virtual void ColumnHeaderClick(Point p)
        {
        }

        public virtual void ColumnClick(T item)
        {
        }

        public virtual void ColumnSingleClick(T item, bool isexpanded, int expandedindex)
        {
        }

        public virtual bool ColumnDoubleClick(T item, bool isexpanded, int expandedindex)
        {
            return false;
        }

        public virtual bool DoubleClickWhenNotExpanded { get { return false; } }

        public virtual void Drop(DragEventArgs e)
        {
        }

        public virtual void ClearCache()
        {
            // Empties only the per-item value cache.
            localcache.Clear();
        }

        /// <summary>
        /// Returns an instance of U to be used with the supplied item given
        /// significant data parameters
        /// </summary>
        /// <param name="item"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual U PaintItem(T item, GridPaintEventArgs<T> e)
        {
            U data = default(U);
            // default(T) is null here, so a null item skips the provider and paints nothing.
            if (item != default(T))
            {
                // With UseCache, the provider is asked only on a miss, so a value stays until
                // ClearCache runs, for example after a resize.
                if (e.UseCache)
                {   // cache supported mode
                    if (!localcache.TryGetValue(item, out data))
                    {   // item should be cached but is not
                        data = DataProviderRequestForUpdate(item, e);
                        localcache[item] = data;
                    }
                    // else nothing to do
                }
                else
                {   // cache not supported mode
                    // Without UseCache the provider is asked every time, and the fresh value still
                    // overwrites the cache, so a later cached paint sees it.
                    data = DataProviderRequestForUpdate(item, e);
                    localcache[item] = data;
                }
            }

            // When data is null, nothing is painted and null is returned.
            if (data != null)
            {
                var hashcode = 0;
                GridPaintCache cached = null;
                var visualizationcheck = CacheSpan;
                if (hashcode > 0 && cachemap.TryGetValue(hashcode, out cached) && cached.IsValid(TimeSpan.FromMilliseconds(CacheSpan)))
                {   // cached exists and is ok to use
                    cached.PaintToArgs(e);
                }
                else 
                {   // no cached exists or cache is invalid
                    painter.Paint(data, e);
                    if (cached != null)
                    {
                        cached.Release();
                    }
                    if (hashcode > 0)
                    {
                        cachemap[hashcode] = GridPaintCache.FromPaintArgs(e);
                    }
                }
            }
            return data;
        }
        
        public virtual void PaintBackground(T t, GridPaintEventArgs<T> e)
        {
        }

        public void Paint(T t, GridPaintEventArgs<T> e)
        {
            // Paints through PaintItem only; PaintBackground is not called here and the returned
            // value is discarded.
            PaintItem(t, e);
        }

        public virtual void PaintHeader(GridHeaderPaintEventArgs<T> e)
        {
            // Fills the clip rectangle except its bottom row, then draws that row as the border
            // line.
            Pen bp = new Pen(e.BorderColor);

            // Paint area background
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height-1);
            // Border bottom
            e.Graphics.DrawLine(bp, e.ClipRectangle.Left, e.ClipRectangle.Bottom -1, e.ClipRectangle.Right - 1, e.ClipRectangle.Bottom -1);


            string subText = "";
            if (!string.IsNullOrEmpty(subtext))
            {
                // Text "Price" with Subtext "EUR" gives the caption "Price (EUR)"; an empty
                // Subtext adds nothing.
                subText = " (" + subtext + ")";
            }

            string caption = text + subText;

            if (DrawHeaderText)
            {
                // Paint text
                Brush b = Brushes.Black;
                Rectangle rect = e.ClipRectangle;
                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 2;
                rect.Height -= 2;
                StringFormat f = new StringFormat();
                f.Trimming = StringTrimming.EllipsisCharacter;

                // Calculate the integer optimized height
                float rowheight = e.Graphics.MeasureString(caption, e.DefaultFont).Height;
                // Rounds the height down to whole text lines so no partial line is drawn: a
                // 38-pixel rectangle with 15-pixel lines becomes 30, which is two lines.
                rect.Height = (int)(Math.Floor(rect.Height / rowheight) * rowheight);

                e.Graphics.DrawString(caption, e.DefaultFont, b, rect, f);
            }
            else {
                // With the header text hidden, the caption is still reachable as a tooltip over
                // the whole header cell.
                e.RegisterTooltip(caption, e.ClipRectangle);
            }
        }

        protected virtual void OnLocationChanged(EventArgs e)
        {
            if (LocationChanged != null)
            {
                LocationChanged(this, e);
            }
        }

        protected virtual void OnSizeChanged(EventArgs e)
        {
             // Clearing first means handlers that repaint get fresh provider values rather than
             // cached ones.
             ClearCache();
            if (SizeChanged != null)
            {
                SizeChanged(this, e);
            }
        }

        private void OnEnabledChanged(EventArgs e)
        {
            if (EnabledChanged != null)
            {
                EnabledChanged(this, e);
            }
        }

        private void OnInvalidated(InvalidateEventArgs e)
        {
            if (Invalidated != null)
            {
                Invalidated(this, e);
            }
        }

        private void OnSelectedChanged(EventArgs e)
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        private void OnColumnContextMenuOpening(GridContextMenuStripOpeningEventArgs<T> e)
        {
            if (ColumnContextMenuOpening != null)
            {
                ColumnContextMenuOpening(this, e);
            }
        }
    }

    /// <summary>
    /// Carries the provider value of the clicked item to Clicked handlers.
    /// </summary>
    public class GridColumnEventArgs<T> : EventArgs
    {
        private T data;
        public T Data { get { return data; } }

        public GridColumnEventArgs(T data)
        {
            this.data = data;
        }
    }
}
