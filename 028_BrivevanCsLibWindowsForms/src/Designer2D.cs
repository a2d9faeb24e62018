/*
 * Lays out a row or column of IDesignable children inside one rectangle. The length along
 * Orientation is split by the percentage shares in designRelations, with Seperation pixels left
 * between neighbours. Design is the central pass: it rebuilds anchors, turns shares into sizes,
 * grows children that are below their MinimumSize, lets AutoExpand children absorb disabled
 * neighbours, snaps the ends to the container edges, writes the result back and raises
 * PairDesigned for each gap. Edge changes go through AddToRight, AddToBottom, AddToLeft and
 * AddToTop, which move or stretch children by their DesignAnchor and pass the change down, so
 * nested designers resize as one tree. ControlDesigner turns each PairDesigned gap into a splitter
 * control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Implements IDesignable itself, so one designer can be the child of another and take part in
    /// its parent's layout. Every public change to the child order, namely AddDesignable,
    /// RemoveDesignable and Swap, ends in a Design pass.
    /// </summary>
    public class Designer2D<T> : IDesignable
        where T : IDesignable
    {
        public event DesignableEventHandler<T> DesignableAdded;
        public event DesignableEventHandler<T> DesignableRemoved;
        /// <summary>
        /// Raised from Design once for each adjacent pair left after disabled neighbours are
        /// absorbed, but only when at least one of the two is enabled. It always comes between
        /// DesignBegin and DesignEnded.
        /// </summary>
        public event Designer2DEventHandler PairDesigned;
        public event EventHandler LocationChanged;
        public event EventHandler SizeChanged;
        public event EventHandler SeperationChanged;
        public event EventHandler AnchorChanged;
        public event EventHandler DesignBegin;
        public event EventHandler DesignEnded;
        public event EventHandler EnabledChanged;
        public event EventHandler Invalidated;

        /// <summary>
        /// Children in layout order. designRelations[i] is the share of the child at index i, so
        /// the two must be reordered together, as Swap does.
        /// </summary>
        private List<T> iDesignables;

        /// <summary>
        /// Value of DesignIndex when this designer is itself a child. An outer Design writes it
        /// through its holder; this class only stores it.
        /// </summary>
        private int dockIndex;

        /// <summary>
        /// While true, Design raises DesignBegin and DesignEnded but changes no child. There is no
        /// nesting count: one ResumeLayout clears any number of SuspendLayout calls.
        /// </summary>
        private bool layoutsuspended;
        public bool LayoutSuspended
        {
            get { return layoutsuspended; }
        }

        private bool enabled;
        /// <summary>
        /// Plain stored flag. AddDesignable and RemoveDesignable raise EnabledChanged without
        /// changing it.
        /// </summary>
        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Read by a parent designer. There it decides which child stretches in SetAnchors, which
        /// child receives InitRelations' rounding remainder, and whether this child absorbs
        /// disabled neighbours in Design.
        /// </summary>
        private bool autoExpand;
        public virtual bool AutoExpand
        {
            get { return autoExpand; }
            set { autoExpand = value; }
        }

        /// <summary>
        /// Sums the enabled children's minimums along the layout axis and takes the largest minimum
        /// across it, then adds Seperation once per enabled child; disabled children add nothing.
        /// Example, horizontal, minimums 50x20 and 60x30, Seperation 4: width 50+60+2*4 = 118,
        /// height 30. AddToRight and AddToBottom refuse to shrink below this.
        /// </summary>
        public virtual Size MinimumSize
        {
            get
            {
                int count = 0;
                int width = count;
                int height = width;
                int seperators = width;
                if (Orientation == Orientation.Horizontal)
                {
                    foreach (var item in Designables)
                    {
                        if (item.Enabled)
                        {
                            width += item.MinimumSize.Width;
                            height = height > item.MinimumSize.Height ? height : item.MinimumSize.Height;
                            seperators++;
                        }
                    }
                    width += seperators * Seperation;
                }
                else
                {
                    foreach (var item in Designables)
                    {
                        if (item.Enabled)
                        {
                            height += item.MinimumSize.Height;
                            width = width > item.MinimumSize.Width ? width : item.MinimumSize.Width;
                            seperators++;
                        }
                    }
                    height += seperators * Seperation;
                }
                return new Size(width, height);
            }
        }

        /// <summary>
        /// Each child's current extent along the axis, in list order. The setter is ignored unless
        /// the array has one entry per child. It writes sizes straight to the children without
        /// running Design, so designRelations keeps its old shares.
        /// </summary>
        public virtual int[] DesignablesSizes
        {
            get
            {
                int[] sizes = new int[iDesignables.Count];
                if (sizes.Length > 0)
                {
                    for (int i = 0; i < iDesignables.Count; i++)
                    {
                        if (orientation == Orientation.Horizontal)
                            sizes[i] = iDesignables[i].Size.Width;
                        else
                            sizes[i] = iDesignables[i].Size.Height;
                    }
                }
                return sizes;
            }
            set
            {
                if (iDesignables.Count == value.Length)
                {
                    for (int i = 0; i < iDesignables.Count; i++)
                    {
                        if (orientation == Orientation.Horizontal)
                            iDesignables[i].Size = new Size(value[i], iDesignables[i].Size.Height);
                        else
                            iDesignables[i].Size = new Size(iDesignables[i].Size.Width, value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Percentage share of each child along the axis, expected to sum to 100. If it is null or
        /// its length differs from the child count, the getter and Design rebuild it from the
        /// current sizes.
        /// </summary>
        protected double[] designRelations;
        public double[] DesignRelations
        {
            get
            {
                if (designRelations == null || designRelations.Length != iDesignables.Count)
                {
                    InitRelations();
                }
                return designRelations;
            }
            // The input is replaced by shares computed from current sizes when it is null, has the
            // wrong length, or has a sum that does not round to 100. An accepted array is stored
            // as the same reference, so later edits by the caller show up in the next Design.
            // Design runs in every case.
            set
            {
                if (value == null)
                    InitRelations();
                else
                {
                    if (value.Length != iDesignables.Count)
                        InitRelations();
                    else
                    {
                        double sum = 0;
                        foreach (double d in value)
                        {
                            sum += d;
                        }
                        // Rounding allows for small floating error: a sum of 99.6 is accepted,
                        // 99.4 is not.
                        if (Math.Round(sum) == 100)
                        {
                            designRelations = value;
                        }
                        else
                            InitRelations();
                    }
                }
                Design();
            }
        }

        private AnchorStyles anchor;
        /// <summary>
        /// SetAnchors of a parent designer sets this on every Design pass. AnchorChanged is raised
        /// on each set, even when the value is unchanged.
        /// </summary>
        public AnchorStyles DesignAnchor
        {
            get { return anchor; }
            set
            {
                anchor = value;
                OnAnchorChanged(new EventArgs());
            }
        }

        public int DesignIndex
        {
            get { return dockIndex; }
            set { dockIndex = value; }
        }

        private int seperation = 4;
        /// <summary>
        /// Gap in pixels between neighbours. Setting the same value does nothing; a new value
        /// reruns Design before SeperationChanged is raised.
        /// </summary>
        public virtual int Seperation
        {
            get { return seperation; }
            set
            {
                if (seperation != value)
                {
                    seperation = value;
                    Design();
                    OnSeperationChanged(new EventArgs());
                }
            }
        }

        protected Point location;
        public Point Location
        {
            get { return location; }
            // A move shifts every child by the same distance and leaves the size as it is.
            set
            {
                // Each axis is applied separately, so a diagonal move updates the children twice
                // and raises LocationChanged twice, first after X and then after Y.
                int dx = value.X - location.X;
                int dy = value.Y - location.Y;
                if (dx != 0)
                {
                    foreach (T item in iDesignables)
                        item.Location = new Point(item.Location.X + dx, item.Location.Y);
                    location = new Point(location.X + dx, location.Y);
                    OnLocationChanged(new EventArgs());
                }
                if (dy != 0)
                {
                    foreach (T item in iDesignables)
                        item.Location = new Point(item.Location.X, item.Location.Y + dy);
                    location = new Point(location.X, location.Y + dy);
                    OnLocationChanged(new EventArgs());
                }
            }
        }

        protected Size size;
        public Size Size
        {
            get { return size; }
            // The field is not assigned here. The width and height deltas go through AddToRight
            // and AddToBottom, which refuse a value below MinimumSize and then leave that axis
            // unchanged.
            set
            {
                int dw = value.Width - size.Width;
                int dh = value.Height - size.Height;
                if (dw != 0)
                {
                    AddToRight(dw);
                }
                if (dh != 0)
                {
                    AddToBottom(dh);
                }
            }
        }

        private Orientation orientation;
        /// <summary>
        /// Every set reruns Design even when the value is unchanged. SetAnchors then rebuilds the
        /// children's anchors for the new axis.
        /// </summary>
        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                Design();
            }
        }

        public int DesignablesCount
        {
            get { return iDesignables.Count; }
        }

        /// <summary>
        /// Lazy iterator over the live list. AddToLeft and AddToTop cast each entry back to T,
        /// which holds here because only T values are stored.
        /// </summary>
        public virtual IEnumerable<IDesignable> Designables
        {
            get
            {
                foreach (var designable in iDesignables)
                {
                    yield return designable;
                }
            }
        }

        /// <summary>
        /// Starts with no children, zero Size and Location, Horizontal orientation and Seperation
        /// 4. Design lays nothing out until Size is set to something other than 0 x 0.
        /// </summary>
        public Designer2D()
        {
            iDesignables = new List<T>();
        }

        /// <summary>
        /// Depth-first search. It yields the designable itself when it is a TDesignable; otherwise
        /// it searches the designable's Designables recursively. Children of a match are not
        /// searched. For a designer holding A and B, where only A matches, the result is A followed
        /// by any matches found inside B.
        /// </summary>
        protected IEnumerable<TDesignable> AllDesignablesAs<TDesignable>(IDesignable designable) where TDesignable : IDesignable
        {
            if (designable is TDesignable inst)
            {
                yield return inst;
            }
            else
            {
                foreach (var dsgnbl in designable.Designables)
                {
                    foreach (var enumerated in AllDesignablesAs<TDesignable>(dsgnbl))
                    {
                        yield return enumerated;
                    }
                }
            }
        }

        #region public methods
        public virtual void SuspendLayout()
        {
            layoutsuspended = true;
        }
        /// <summary>
        /// Always runs Design, even when layout was never suspended.
        /// </summary>
        public virtual void ResumeLayout()
        {
            layoutsuspended = false;
            Design();
        }

        /// <summary>
        /// The index is not checked here; the list throws ArgumentOutOfRangeException for a bad
        /// one.
        /// </summary>
        public IDesignable DesignableAt(int index) => iDesignables[index];
        public void Invalidate() { Invalidate(false); }

        public int IndexOf(T designable)
        {
            if (iDesignables.Contains(designable))
                return iDesignables.IndexOf(designable);
            return -1;
        }
        /// <summary>
        /// With children set to true, each child is invalidated recursively before this designer
        /// raises Invalidated, so nested designers fire from the innermost level outward.
        /// </summary>
        public void Invalidate(bool children)
        {
            if (children)
            {
                foreach (var designable in Designables)
                {
                    designable.Invalidate(children);
                }
            }
            OnInvalidated(new EventArgs());
        }

        /// <summary>
        /// Subscribed in AddDesignable and removed in RemoveDesignable. Enabling or disabling any
        /// child relays out the whole row, because disabled children drop out of the minimums and
        /// can be absorbed by AutoExpand neighbours.
        /// </summary>
        private void iDesignable_EnabledChanged(object sender, EventArgs e)
        {
            Design();
        }

        #region protected methods
        /// <summary>
        /// Rebuilds the shares from the children's current extents along the axis, giving each
        /// child 100 * extent / total. A floating remainder is added to the first AutoExpand child,
        /// or to the last child if none is AutoExpand. Example, widths 100 and 300: shares 25 and
        /// 75. If all extents are zero, every share stays 0 and the correction gives that one child
        /// the full 100.
        /// </summary>
        protected virtual void InitRelations()
        {
            if (iDesignables.Count == 0)
            {
                designRelations = new double[] { };
                return;
            }
            if (iDesignables.Count == 1)
            {
                designRelations = new double[] { 100 };
                return;
            }
            designRelations = new double[iDesignables.Count];
            double length = 0;
            foreach (T iDesignable in iDesignables)
            {
                IDesignable item = iDesignable;
                if (orientation == Orientation.Horizontal)
                    length += item.Size.Width;
                else
                    length += item.Size.Height;
            }
            double sum = 0;
            for (int i = 0; i < iDesignables.Count; i++)
            {
                if (length > 0)
                {
                    IDesignable item = iDesignables[i];
                    if (orientation == Orientation.Horizontal)
                        designRelations[i] = (100 * item.Size.Width) / length;
                    else
                        designRelations[i] = (100 * item.Size.Height) / length;
                    sum += designRelations[i];
                }
            }
            if (sum != 100)
            {
                int index = iDesignables.Count - 1;
                for (int i = 0; i < iDesignables.Count; i++)
                {
                    if (iDesignables[i].AutoExpand)
                    {
                        index = i;
                        break;
                    }
                }
                designRelations[index] += 100 - sum;
            }
        }
        #endregion
        /// <summary>
        /// Moves the child at fromIndex to toIndex rather than exchanging two entries: for [A, B,
        /// C], Swap(0, 2) gives [B, C, A]. Shares are first recomputed from current sizes and moved
        /// the same way. They are then assigned through DesignRelations, whose setter runs Design.
        /// Returns false when either index is out of range.
        /// </summary>
        public bool Swap(int fromIndex, int toIndex)
        {
            if (fromIndex < iDesignables.Count && toIndex < iDesignables.Count && fromIndex > -1 && toIndex > -1)
            {
                InitRelations();
                List<double> temp = new List<double>(DesignRelations);

                T iDesignable = iDesignables[fromIndex];
                iDesignables.RemoveAt(fromIndex);
                iDesignables.Insert(toIndex, iDesignable);

                double designrelation = temp[fromIndex];
                temp.RemoveAt(fromIndex);
                temp.Insert(toIndex, designrelation);

                DesignRelations = temp.ToArray();
                return true;
            }
            return false;
        }

        public bool AddDesignable(T iDesignable) => AddDesignable(iDesignable, DesignablesCount);
        /// <summary>
        /// A child that is already present is rejected with false. A negative index inserts at the
        /// front and an index past the end appends. EnabledChanged is raised only when the list
        /// goes from empty to one child.
        /// </summary>
        public bool AddDesignable(T iDesignable, int index)
        {
            if (!iDesignables.Contains(iDesignable))
            {
                if (index > -1)
                {
                    if (index <= iDesignables.Count)
                        iDesignables.Insert(index, iDesignable);
                    else
                        iDesignables.Add(iDesignable);
                }
                else
                    iDesignables.Insert(0, iDesignable);
                iDesignable.EnabledChanged += iDesignable_EnabledChanged;
                if (iDesignables.Count == 1)
                    OnEnabledChanged(new EventArgs());
                // Runs before DesignableAdded, so handlers already see the new layout. The share
                // array no longer matches the child count, so Design rebuilds every share from
                // current sizes; the new child's share therefore comes from its own current
                // extent.
                Design();
                OnDesignableAdded(new DesignableEventArgs<T>(iDesignable));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unhooks EnabledChanged and reruns Design; the removed child keeps the bounds it had
        /// last. EnabledChanged is raised when the list becomes empty.
        /// </summary>
        public bool RemoveDesignable(T iDesignable)
        {
            if (iDesignables.Contains(iDesignable))
            {
                iDesignables.Remove(iDesignable);
                iDesignable.EnabledChanged -= iDesignable_EnabledChanged;
                if (iDesignables.Count == 0)
                    OnEnabledChanged(new EventArgs());
                Design();
                OnDesignableRemoved(new DesignableEventArgs<T>(iDesignable));
                return true;
            }
            return false;
        }

        public bool Contains(T iDesignable) => iDesignables.Contains(iDesignable);
        #endregion

        #region Private methods
        /// <summary>
        /// Adjusts the proposed rectangles in place. Along the axis, a top-down pass grows each
        /// enabled child below its MinimumSize height and takes the space from the next enabled
        /// child; a bottom-up pass then does the same, taking from the previous enabled child.
        /// Disabled children are skipped. A lone enabled child gets the container's full Y and
        /// height. When the layout is horizontal, every rectangle instead spans the container
        /// vertically.
        /// </summary>
        private void UpdateVertical(Rectangle[] rects)
        {
            if (Orientation == Orientation.Vertical)
            {
                List<int> enabledIndices = new List<int>();
                for (int i = 0; i < iDesignables.Count; i++)
                {
                    if (iDesignables[i].Enabled)
                    {
                        enabledIndices.Add(i);
                    }
                }
                if (enabledIndices.Count == 1)
                {
                    rects[enabledIndices[0]].Y = Location.Y;
                    rects[enabledIndices[0]].Height = Size.Height;
                }
                else
                {
                    for (int i = 0; i < enabledIndices.Count - 1; i++)
                    {
                        //top part
                        if (rects[enabledIndices[i]].Height < iDesignables[enabledIndices[i]].MinimumSize.Height)
                        {
                            int dy = iDesignables[enabledIndices[i]].MinimumSize.Height - rects[enabledIndices[i]].Height;
                            rects[enabledIndices[i]].Height += dy;
                            // Example: heights 20 and 100 with minimums 30 and 10. The first
                            // becomes 30 high, and the second starts 10 lower and is 90 high.
                            rects[enabledIndices[i + 1]].Y += dy;
                            rects[enabledIndices[i + 1]].Height -= dy;
                        }
                    }
                    for (int i = enabledIndices.Count - 1; i > 0; i--)
                    {
                        //bottom part
                        if (rects[enabledIndices[i]].Height < iDesignables[enabledIndices[i]].MinimumSize.Height)
                        {
                            int dy = iDesignables[enabledIndices[i]].MinimumSize.Height - rects[enabledIndices[i]].Height;
                            rects[enabledIndices[i]].Y -= dy;
                            rects[enabledIndices[i]].Height += dy;
                            rects[enabledIndices[i - 1]].Height -= dy;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < rects.Length; i++)
                {
                    rects[i].Y = Location.Y;
                    rects[i].Height = Size.Height;
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateVertical for X and Width. The horizontal branch enforces minimum widths;
        /// the other branch makes every rectangle span the container's full width.
        /// </summary>
        private void UpdateHorizontal(Rectangle[] rects)
        {
            if (Orientation == Orientation.Horizontal)
            {
                List<int> enabledIndices = new List<int>();
                for (int i = 0; i < iDesignables.Count; i++)
                {
                    if (iDesignables[i].Enabled)
                    {
                        enabledIndices.Add(i);
                    }
                }
                if (enabledIndices.Count == 1)
                {
                    rects[enabledIndices[0]].X = Location.X;
                    rects[enabledIndices[0]].Width = Size.Width;
                }
                else
                {
                    for (int i = 0; i < enabledIndices.Count - 1; i++)
                    {
                        //left part
                        if (rects[enabledIndices[i]].Width < iDesignables[enabledIndices[i]].MinimumSize.Width)
                        {
                            int dx = iDesignables[enabledIndices[i]].MinimumSize.Width - rects[enabledIndices[i]].Width;
                            rects[enabledIndices[i]].Width += dx;
                            rects[enabledIndices[i + 1]].X += dx;
                            rects[enabledIndices[i + 1]].Width -= dx;
                        }
                    }
                    for (int i = enabledIndices.Count - 1; i > 0; i--)
                    {
                        //right side
                        if (rects[enabledIndices[i]].Width < iDesignables[enabledIndices[i]].MinimumSize.Width)
                        {
                            int dx = iDesignables[enabledIndices[i]].MinimumSize.Width - rects[enabledIndices[i]].Width;
                            // Example: widths 100 and 20 with minimums 10 and 30. The last moves
                            // left by 10 and becomes 30 wide, and the first shrinks to 90.
                            rects[enabledIndices[i]].X -= dx;
                            rects[enabledIndices[i]].Width += dx;
                            rects[enabledIndices[i - 1]].Width -= dx;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < rects.Length; i++)
                {
                    rects[i].X = Location.X;
                    rects[i].Width = Size.Width;
                }
            }
        }

        /// <summary>
        /// Moves the right edge by dx and is rejected when the new width would fall below
        /// MinimumSize. Enabled children anchored Right are widened if also anchored Left,
        /// otherwise shifted. With SetAnchors in horizontal mode and widths 100, 100, 100 where the
        /// middle child is AutoExpand, dx 20 gives 100, 120, 100, with the third child 20 further
        /// right.
        /// </summary>
        public virtual void AddToRight(int dx)
        {
            if (dx == 0)
                return;
            if (Size.Width + dx < MinimumSize.Width)
                return;
            Rectangle[] rects = new Rectangle[iDesignables.Count];
            for (int i = 0; i < iDesignables.Count; i++)
            {
                IDesignable item = iDesignables[i];
                rects[i] = new Rectangle(item.Location, item.Size);
                if (item.Enabled && AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Right))
                {
                    if (AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Left))
                        rects[i].Width += dx;
                    else
                        rects[i].X += dx;
                }
            }
            // The field is set before UpdateHorizontal because its lone-child and cross-axis cases
            // read Size.Width.
            size = new Size(size.Width + dx, size.Height);
            UpdateHorizontal(rects);
            for (int i = 0; i < iDesignables.Count; i++)
            {
                // Differences are passed rather than absolute bounds, so a child that is itself a
                // designer spreads the change over its own children.
                iDesignables[i].AddToLeft(rects[i].X - iDesignables[i].Location.X);
                iDesignables[i].AddToRight(rects[i].Width - iDesignables[i].Size.Width);
            }
            OnSizeChanged(new EventArgs());
        }

        /// <summary>
        /// Vertical counterpart of AddToRight. Enabled Bottom-anchored children grow by dy when
        /// also anchored Top, otherwise they move down by dy.
        /// </summary>
        public virtual void AddToBottom(int dy)
        {
            if (dy == 0)
                return;
            if (Size.Height + dy < MinimumSize.Height)
                return;
            Rectangle[] rects = new Rectangle[iDesignables.Count];
            for (int i = 0; i < iDesignables.Count; i++)
            {
                IDesignable item = iDesignables[i];
                rects[i] = new Rectangle(item.Location, item.Size);
                if (item.Enabled && AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Bottom))
                {
                    if (AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Top))
                        rects[i].Height += dy;
                    else
                        rects[i].Y += dy;
                }
            }
            size = new Size(size.Width, size.Height + dy);
            UpdateVertical(rects);
            for (int i = 0; i < iDesignables.Count; i++)
            {
                iDesignables[i].AddToTop(rects[i].Top - iDesignables[i].Location.Y);
                iDesignables[i].AddToBottom(rects[i].Height - iDesignables[i].Size.Height);
            }
            OnSizeChanged(new EventArgs());
        }

        /// <summary>
        /// Moves the near horizontal edge by dx. Only enabled panels anchored Left are moved. Size
        /// is not changed here.
        /// </summary>
        public virtual void AddToLeft(int dx)
        {
            if (dx == 0)
                return;
            foreach (var designable in Designables)
            {
                T item = (T)designable;
                if (item.Enabled && AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Left))
                    item.AddToLeft(dx);
            }
            location = new Point(location.X + dx, location.Y);
            OnLocationChanged(new EventArgs());
        }

        /// <summary>
        /// Vertical counterpart of AddToLeft. It moves the top edge and the enabled Top-anchored
        /// children by dy without changing any height.
        /// </summary>
        public virtual void AddToTop(int dy)
        {
            if (dy == 0)
                return;
            foreach (var designable in Designables)
            {
                T item = (T)designable;
                if (item.Enabled && AnchorStyleHasSame(item.DesignAnchor, AnchorStyles.Top))
                    item.AddToTop(dy);
            }
            location = new Point(location.X, location.Y + dy);
            OnLocationChanged(new EventArgs());
        }

        /// <summary>
        /// Full layout pass. It stops early, still raising DesignEnded, when layout is suspended,
        /// when there are no children, or when the size is 0 x 0. Otherwise all work is done on
        /// ID2DHolder copies, so no child is touched until the final write-back loop.
        /// </summary>
        public void Design()
        {
            // Raised first in every case; ControlDesigner removes the splitters of the previous
            // pass here.
            OnDesignBegin(EventArgs.Empty);
            if (layoutsuspended)
            {
                OnDesignEnded(EventArgs.Empty);
                return;
            }
            // Anchors are rebuilt before the empty and zero-size exits, so AddToRight and
            // AddToBottom see anchors for the current order even when nothing is laid out.
            SetAnchors();
            if (iDesignables.Count == 0)
            {
                OnDesignEnded(EventArgs.Empty);
                return;
            }
            // default(Size) is 0 x 0. A size with only one zero dimension is still laid out.
            if (size == default(Size))
            {
                OnDesignEnded(EventArgs.Empty);
                return;
            }
            if (designRelations == null || designRelations.Length != iDesignables.Count)
            {
                InitRelations();
            }
            Rectangle[] rects = new Rectangle[iDesignables.Count];
            int rest_width = size.Width;
            int rest_height = size.Height;
            for (int i = 0; i < iDesignables.Count; i++)
            {
                Rectangle r = new Rectangle();
                if (orientation == Orientation.Horizontal)
                {
                    // The share is rounded after multiplying and then divided as an integer, so
                    // fractions are cut. Example, width 300, shares 50 and 50, Seperation 4: the
                    // first child is 150 - 4 = 146 and the second 150. rest_width counts widths
                    // before the gap is taken off, so it ends at 0.
                    r.Width = (int)Math.Round(designRelations[i] * size.Width) / 100;
                    rest_width -= r.Width;
                    r.Height = size.Height;
                    rest_height = 0;
                    if (i < iDesignables.Count - 1)
                        r.Width -= Seperation;
                }
                else if (orientation == Orientation.Vertical)
                {
                    r.Width = size.Width;
                    rest_width = 0;
                    r.Height = (int)Math.Round(designRelations[i] * size.Height) / 100;
                    rest_height -= r.Height;
                    if (i < iDesignables.Count - 1)
                        r.Height -= Seperation;
                }
                rects[i] = r;
            }
            // Pixels lost to integer division go to the last child. Example, width 301 with two
            // equal shares: 15050 / 100 = 150 each, so 1 pixel is left and the last child is 151
            // wide.
            rects[rects.Length - 1].Width += rest_width;
            rects[rects.Length - 1].Height += rest_height;
            if (orientation == Orientation.Horizontal)
                UpdateHorizontal(rects);
            else if (orientation == Orientation.Vertical)
                UpdateVertical(rects);

            // Holders are placed end to end from Location with Seperation between them. Only the
            // sizes from rects are used, not their X or Y.
            int x = location.X;
            int y = location.Y;
            List<ID2DHolder> designables = new List<ID2DHolder>();
            foreach (var d in iDesignables)
            {
                designables.Add(new ID2DHolder(d));
            }
            for (int i = 0; i < designables.Count; i++)
            {
                designables[i].Location = new Point(x, y);
                designables[i].Size = rects[i].Size;
                if (i < designables.Count - 1)
                {
                    if (orientation == Orientation.Horizontal)
                        x += (designables[i].Size.Width + Seperation);
                    else if (orientation == Orientation.Vertical)
                        y += (designables[i].Size.Height + Seperation);
                }
            }
            // Repeats until nothing changes. An enabled AutoExpand child takes over the span of a
            // disabled neighbour, either the one before it, by moving its near edge back, or the
            // one after it, by stretching its far edge. The absorbed holder is then dropped.
            // Restarting after each removal lets one child absorb a run of disabled neighbours.
            // Dropped holders are not aligned, written back, renumbered or given a PairDesigned
            // gap below.
            bool foundException = true;
            while (foundException)
            {
                foundException = false;
                for (int i = 0; i < designables.Count; i++)
                {
                    if (i > 0)
                    {
                        if (orientation == Orientation.Horizontal)
                        {
                            if (!designables[i - 1].Enabled && designables[i].Enabled)
                            {
                                if (designables[i].AutoExpand)
                                {
                                    //expand
                                    int dx = designables[i].Location.X - designables[i - 1].Location.X;
                                    // Example: a disabled holder at X 0 and an enabled AutoExpand
                                    // one at X 150, 150 wide. dx is 150, so the latter moves to X
                                    // 0 and becomes 300 wide.
                                    designables[i].AddToLeft(-dx);
                                    designables[i].AddToRight(dx);
                                    designables.RemoveAt(i - 1);
                                    foundException = true;
                                    break;
                                }
                                continue;
                            }
                            if (designables[i - 1].Enabled && !designables[i].Enabled && designables[i - 1].AutoExpand)
                            {
                                //expand
                                int dx = ((designables[i].Location.X + designables[i].Size.Width) - designables[i - 1].Location.X) - designables[i - 1].Size.Width;
                                // dx runs from this holder's right edge to the right edge of the
                                // disabled holder after it, so both the gap and the absorbed width
                                // are added.
                                designables[i - 1].AddToRight(dx);
                                designables.RemoveAt(i);
                                foundException = true;
                                break;
                            }
                        }
                        else
                        {
                            if (!designables[i - 1].Enabled && designables[i].Enabled)
                            {
                                if (designables[i].AutoExpand)
                                {
                                    //expand
                                    int dy = designables[i].Location.Y - designables[i - 1].Location.Y;
                                    designables[i].AddToTop(-dy);
                                    designables[i].AddToBottom(dy);
                                    designables.RemoveAt(i - 1);
                                    foundException = true;
                                    break;
                                }
                                continue;
                            }
                            if (designables[i - 1].Enabled && !designables[i].Enabled && designables[i - 1].AutoExpand)
                            {
                                //expand
                                int dy = ((designables[i].Location.Y + designables[i].Size.Height) - designables[i - 1].Location.Y) - designables[i - 1].Size.Height;
                                designables[i - 1].AddToBottom(dy);
                                designables.RemoveAt(i);
                                foundException = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Snaps the row to the container. The first holder's near edge moves to Location and
            // its far edge stays put. The last holder's far edge moves to the container's far
            // edge. Each earlier holder is resized so exactly Seperation pixels separate it from
            // the next. A single holder gets both end rules.
            for (int i = 0; i < designables.Count; i++)
            {
                if (i == 0)
                {
                    //add to left
                    if (Orientation == Orientation.Horizontal)
                    {
                        int dx = designables[i].Location.X - Location.X;
                        designables[i].AddToLeft(-dx);
                        designables[i].AddToRight(dx);
                    }
                    else
                    {
                        int dy = designables[i].Location.Y - Location.Y;
                        designables[i].AddToTop(-dy);
                        designables[i].AddToBottom(dy);
                    }
                }
                if (i == designables.Count - 1)
                {
                    //add to right
                    if (Orientation == Orientation.Horizontal)
                    {
                        int dx = ((Location.X + Size.Width) - designables[i].Location.X) - designables[i].Size.Width;
                        designables[i].AddToRight(dx);
                    }
                    else
                    {
                        int dy = ((Location.Y + Size.Height) - designables[i].Location.Y) - designables[i].Size.Height;
                        designables[i].AddToBottom(dy);
                    }
                }
                if (i > 0)
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        int dx = (designables[i].Location.X - designables[i - 1].Location.X) - designables[i - 1].Size.Width - Seperation;
                        designables[i - 1].AddToRight(dx);
                    }
                    else
                    {
                        int dy = (designables[i].Location.Y - designables[i - 1].Location.Y) - designables[i - 1].Size.Height - Seperation;
                        designables[i - 1].AddToBottom(dy);
                    }
                }
            }
            // Writes the holders back to their children and numbers DesignIndex by position in the
            // reduced list. For each adjacent pair with an enabled member, it raises PairDesigned
            // with the gap rectangle. In horizontal mode that rectangle starts at the left
            // holder's right edge, is as wide as the gap and is as tall as the right holder.
            for (int i = 0; i < designables.Count; i++)
            {
                designables[i].Update();
                designables[i].DockIndex = i;
                if (i > 0)
                {
                    if (designables[i - 1].Enabled || designables[i].Enabled)
                    {
                        Rectangle rect;
                        if (orientation == Orientation.Horizontal)
                        {
                            rect = new Rectangle(
                                designables[i - 1].Location.X + designables[i - 1].Size.Width,
                                designables[i - 1].Location.Y,
                                (designables[i].Location.X - designables[i - 1].Location.X) - designables[i - 1].Size.Width,
                                designables[i].Size.Height
                                );
                        }
                        else
                        {
                            rect = new Rectangle(
                                designables[i - 1].Location.X,
                                designables[i - 1].Location.Y + designables[i - 1].Size.Height,
                                designables[i].Size.Width,
                                (designables[i].Location.Y - designables[i - 1].Location.Y) - designables[i - 1].Size.Height
                                );
                        }
                        OnPairDesigned(new Designer2DEventArgs(designables[i - 1].IDesignable, designables[i].IDesignable, rect, orientation));
                    }
                }
            }
            OnDesignEnded(new EventArgs());
        }

        /// <summary>
        /// Anchors every child on both sides across the axis. Along the axis, the first AutoExpand
        /// child, or the last child if none comes earlier, is anchored at both ends and stretches.
        /// Children before it keep the near edge and children after it keep the far edge; Enabled
        /// is not considered. Example, horizontal A, B, C with B AutoExpand: A is Left, B is Left
        /// and Right, C is Right.
        /// </summary>
        protected void SetAnchors()
        {
            bool found = false;
            for (int i = 0; i < iDesignables.Count; i++)
            {
                if (orientation == Orientation.Horizontal)
                    iDesignables[i].DesignAnchor = AnchorStyles.Top | AnchorStyles.Bottom;
                else
                    iDesignables[i].DesignAnchor = AnchorStyles.Left | AnchorStyles.Right;
                if (!found)
                {
                    if (i == iDesignables.Count - 1 || iDesignables[i].AutoExpand)
                    {
                        if (orientation == Orientation.Horizontal)
                            iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Left | AnchorStyles.Right;
                        else
                            iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Top | AnchorStyles.Bottom;
                        found = true;
                        continue;
                    }
                    else
                    {
                        if (orientation == Orientation.Horizontal)
                            iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Left;
                        else
                            iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Top;
                    }
                }
                else
                {
                    if (orientation == Orientation.Horizontal)
                        iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Right;
                    else
                        iDesignables[i].DesignAnchor = iDesignables[i].DesignAnchor | AnchorStyles.Bottom;
                }
            }
        }
        #endregion
        #region event methods
        /// <summary>
        /// Each On method raises its event only when handlers are attached. ControlDesigner
        /// overrides OnDesignBegin and OnPairDesigned and calls the base, so these events still
        /// fire.
        /// </summary>
        protected virtual void OnAnchorChanged(EventArgs e)
        {
            AnchorChanged?.Invoke(this, e);
        }
        protected virtual void OnLocationChanged(EventArgs e)
        {
            LocationChanged?.Invoke(this, e);
        }
        protected virtual void OnSizeChanged(EventArgs e)
        {
            SizeChanged?.Invoke(this, e);
        }
        protected virtual void OnSeperationChanged(EventArgs e)
        {
            SeperationChanged?.Invoke(this, e);
        }
        protected virtual void OnDesignBegin(EventArgs e)
        {
            DesignBegin?.Invoke(this, e);
        }
        protected virtual void OnDesignEnded(EventArgs e)
        {
            DesignEnded?.Invoke(this, e);
        }
        protected virtual void OnPairDesigned(Designer2DEventArgs e)
        {
            PairDesigned?.Invoke(this, e);
        }
        protected virtual void OnDesignableAdded(DesignableEventArgs<T> e)
        {
            DesignableAdded?.Invoke(this, e);
        }
        protected virtual void OnDesignableRemoved(DesignableEventArgs<T> e)
        {
            DesignableRemoved?.Invoke(this, e);
        }
        protected virtual void OnEnabledChanged(EventArgs e)
        {
            EnabledChanged?.Invoke(this, e);
        }
        protected virtual void OnInvalidated(EventArgs e)
        {
            Invalidated?.Invoke(this, e);
        }
        #endregion
        /// <summary>
        /// Scratch copy of one child's bounds, used by Design. AddToLeft and AddToTop move the
        /// position, AddToRight and AddToBottom change the size, and Update writes both back at
        /// once. DockIndex, Enabled and AutoExpand read through to the child.
        /// </summary>
        private class ID2DHolder
        {
            T iDesignable;

            private Size size;
            public Size Size
            {
                get { return size; }
                set { size = value; }
            }

            private Point location;
            public Point Location
            {
                get { return location; }
                set { location = value; }
            }

            public int DockIndex
            {
                get { return iDesignable.DesignIndex; }
                set { iDesignable.DesignIndex = value; }
            }
            
            public bool Enabled
            {
                get { return iDesignable.Enabled; }
            }

            public bool AutoExpand
            {
                get { return iDesignable.AutoExpand; }
            }

            public T IDesignable => iDesignable;

            public ID2DHolder(T iDesignable)
            {
                this.iDesignable = iDesignable;
                size = iDesignable.Size;
                location = iDesignable.Location;
            }
            /// <summary>
            /// Size is written before Location. For a child that is itself a Designer2D, this runs
            /// its AddToRight and AddToBottom first and then moves each of its children by the
            /// Location delta.
            /// </summary>
            public void Update() {
                iDesignable.Size = size;
                iDesignable.Location = location;
            }
            public void AddToLeft(int distance)
            {
                location.X += distance;
            }
            public void AddToRight(int distance)
            {
                size.Width += distance;
            }
            public void AddToTop(int distance)
            {
                location.Y += distance;
            }
            public void AddToBottom(int distance)
            {
                size.Height += distance;
            }
        }

        /// <summary>
        /// True only when haystack shares at least one flag with needle and with each extra needle.
        /// Example: Left | Right against Right gives true, and Top | Bottom against Right gives
        /// false. With no extra needles, only needle is checked.
        /// </summary>
        public static bool AnchorStyleHasSame(AnchorStyles haystack, AnchorStyles needle, params AnchorStyles[] needles)
        {
            if (((int)haystack & (int)needle) <= 0)
                return false;
            foreach (var item in needles)
            {
                if (((int)haystack & (int)item) <= 0)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Carries one designed pair to PairDesigned handlers. It holds the two children in layout
    /// order, the gap rectangle between them in the same coordinates as the designer's Location,
    /// and the orientation in force. All values are fixed at construction.
    /// </summary>
    public class Designer2DEventArgs : EventArgs
    {
        IDesignable first;
        IDesignable second;
        Orientation orientation;
        Rectangle splitArea;

        public IDesignable First
        {
            get { return first; }
        }

        public IDesignable Second
        {
            get { return second; }
        }

        public Orientation Orientation
        {
            get { return orientation; }
        }

        public Rectangle SplitArea
        {
            get { return splitArea; }
        }

        public Designer2DEventArgs(IDesignable first, IDesignable second, Rectangle splitArea, Orientation orientation)
        {
            this.first = first;
            this.second = second;
            this.splitArea = splitArea;
            this.orientation = orientation;
        }
    }
}
