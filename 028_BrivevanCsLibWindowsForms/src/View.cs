/*
 * Defines a layout node built on ControlDesigner<IDesignable>. Its designables are placed side by
 * side or stacked according to Orientation, with their shares given as percentages in
 * DesignRelations. LocateTarget maps a point to the ViewContainer under it, recursing into nested
 * views, and computes the slot index and preview rectangle where a new item would be inserted.
 * GetViewContainers walks the tree breadth first, yielding containers and expanding splitters.
 * After each size change, CheckConsistence calls Design again when neighbouring enabled
 * designables overlap.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    public class View : ControlDesigner<IDesignable>
    {
        #region Variables

        private View parentView;

        /// <summary>
        /// Bitmap data stored for the caller; nothing in this class reads it.
        /// </summary>
        private byte[] bitmapByteArr;

        private string name;

        #endregion

        #region Properties

        public View ParentView
        {
            get
            {
                return this.parentView;
            }
            set
            {
                this.parentView = value;
            }
        }

        public byte[] BitmapByteArr
        {
            get
            {
                return this.bitmapByteArr;
            }

            set
            {
                this.bitmapByteArr = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public override bool Enabled
        {
            get
            {
                // A view counts as enabled only while it holds at least one designable. Assigning
                // Enabled throws NotImplementedException.
                return this.DesignablesCount > 0;
            }
            set
            {
                throw new NotImplementedException("Property not implemented");
            }
        }

        #endregion

        #region Construction and Destruction

        public View(Control parentControl, View parentView)
            : base(parentControl)
        {
            this.parentView = parentView;
            this.SizeChanged += new EventHandler(this.View_SizeChanged);
        }

        #endregion

        #region Public Methods

        public bool Spans(Point point)
        {
            // Strict comparisons, so a point lying exactly on the border is outside the view.
            return this.Location.X < point.X && this.Location.X + this.Size.Width > point.X && this.Location.Y < point.Y && this.Location.Y + this.Size.Height > point.Y;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Splits area among the designables by their percentage shares. For Horizontal, width 300
        /// and relations [50, 50], the rectangles span x 0 to 150 and 150 to 300. A point at x =
        /// 200 hits the second, with targetIndex 1.
        /// </summary>
        protected void LocateTarget(Point point, Rectangle area, out ViewContainer targetContainer, out Rectangle targetRectangle, out int targetIndex)
        {
            targetRectangle = Rectangle.Empty;
            targetContainer = null;
            targetIndex = 0;

            int nextX = area.X;
            int nextY = area.Y;
            double[] relations = this.DesignRelations;

            foreach (IDesignable iDesignable in this.Designables)
            {
                Rectangle rectangle = new Rectangle();

                if (this.Orientation == Orientation.Horizontal)
                {
                    rectangle.X = nextX;
                    rectangle.Y = area.Y;
                    rectangle.Width = (int)(area.Width * relations[targetIndex] / 100);
                    rectangle.Height = area.Height;

                    nextX += rectangle.Width;
                }
                else
                {
                    rectangle.X = area.X;
                    rectangle.Y = nextY;
                    rectangle.Width = area.Width;
                    rectangle.Height = (int)(area.Height * relations[targetIndex] / 100);

                    nextY += rectangle.Height;
                }

                if (rectangle.Contains(point))
                {
                    // A container stops the search and produces the insertion slot. A nested View
                    // restarts the search inside its own rectangle, and its results replace the
                    // out values.
                    if (iDesignable is ViewContainer)
                    {
                        targetContainer = iDesignable as ViewContainer;
                        targetIndex = targetContainer.CreateFutureTargetIndex(rectangle, point);
                        targetRectangle = targetContainer.CreateFutureTargetRectangle(rectangle, targetIndex);

                        return;
                    }
                    else if (iDesignable is View)
                    {
                        (iDesignable as View).LocateTarget(point, rectangle, out targetContainer, out targetRectangle, out targetIndex);
                    }

                    // If the hit designable is neither a container nor a view, targetContainer
                    // stays null and targetRectangle stays empty.
                    return;
                }

                targetIndex++;
            }

            return;
        }

        #endregion

        #region Private Methods

        private int CreateFutureTargetIndex(Rectangle area, Point point)
        {
            if (this.Orientation == Orientation.Horizontal)
            {
                // The area is split into DesignablesCount + 1 equal slots. For width 300 and 2
                // designables each slot is 100 wide, so an offset of 250 gives index 2. If the
                // area is narrower than the slot count, the integer slot width is 0 and this
                // throws DivideByZeroException.
                return (point.X - area.X) / (area.Width / (this.DesignablesCount + 1));
            }
            else
            {
                return (point.Y - area.Y) / (area.Height / (this.DesignablesCount + 1));
            }
        }

        private Rectangle CreateFutureTargetRectangle(Rectangle area, int futureIndex)
        {
            int x = default(int);
            int y = default(int);
            int width = default(int);
            int height = default(int);

            if (this.Orientation == Orientation.Horizontal)
            {
                // Uses the same slot width as CreateFutureTargetIndex. For index 2 and slot width
                // 100, x = area.X + 200 and width = 100.
                x = area.X + futureIndex * (area.Width / (this.DesignablesCount + 1));
                y = area.Y;
                width = area.Width / (this.DesignablesCount + 1);
                height = area.Height;
            }
            else
            {
                x = area.X;
                y = area.Y + futureIndex * (area.Height / (this.DesignablesCount + 1));
                width = area.Width;
                height = area.Height / (this.DesignablesCount + 1);
            }

            return new Rectangle(x, y, width, height);
        }

        private void CheckConsistence()
        {
            IDesignable left = null;
            IDesignable right = null;

            left = null;

            foreach (IDesignable iDesignable in this.Designables)
            {
                left = right;
                right = iDesignable;

                // Compares only consecutive pairs in which both items are enabled. Design runs
                // once for each pair that overlaps, counting Seperation.
                if (left != null && right != null && left.Enabled && right.Enabled)
                {
                    if (this.Orientation == Orientation.Horizontal)
                    {
                        if ((left.Location.X + left.Size.Width + this.Seperation) > right.Location.X)
                        {
                            this.Design();
                        }
                    }
                    else
                    {
                        if ((left.Location.Y + left.Size.Height + this.Seperation) > right.Location.Y)
                        {
                            this.Design();
                        }
                    }
                }
            }
        }

        public ViewContainer GetViewContainer(DockPosition dockPosition)
        {
            // Returns the first match in breadth-first order, or null if no container has that
            // dock position.
            foreach (ViewContainer viewContainer in this.GetViewContainers())
            {
                if (viewContainer.DockPosition == dockPosition)
                {
                    return viewContainer;
                }
            }

            return null;
        }

        public IEnumerable<ViewContainer> GetViewContainers()
        {
            return this.GetViewContainers(this);
        }

        /// <summary>
        /// Left empty, so layout suspend and resume calls on a view have no effect.
        /// </summary>
        public override void SuspendLayout()
        {
        }

        public override void ResumeLayout()
        {
        }

        /// <summary>
        /// Hides the base single-argument overload and always appends at the end. It sets
        /// ParentView only when the base add succeeds and the item is a View.
        /// </summary>
        private new bool AddDesignable(IDesignable iDesignable)
        {
            if (this.AddDesignable(iDesignable, this.DesignablesCount))
            {
                if (iDesignable is View)
                {
                    (iDesignable as View).ParentView = this;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs lazily on enumeration. Containers are yielded but not looked inside, splitters are
        /// expanded, and any other designable is skipped.
        /// </summary>
        protected IEnumerable<ViewContainer> GetViewContainers(View sourceView)
        {
            Queue<IDesignable> queue = new Queue<IDesignable>();

            foreach (IDesignable designable in sourceView.Designables)
            {
                queue.Enqueue(designable);
            }

            while (queue.Count > 0)
            {
                IDesignable designable = queue.Dequeue();

                if (designable is ViewContainer)
                {
                    yield return designable as ViewContainer;
                }
                else if (designable is ViewSplitter)
                {
                    foreach (IDesignable iDesignable in (designable as ViewSplitter).Designables)
                    {
                        queue.Enqueue(iDesignable);
                    }
                }
            }
        }

        #endregion

        #region Event Handling

        private void View_SizeChanged(object sender, EventArgs e)
        {
            this.CheckConsistence();
        }

        #endregion
    }
}
