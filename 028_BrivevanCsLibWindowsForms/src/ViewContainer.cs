/*
 * Defines a View that also carries a DockPosition and is hosted in an MdiForm's
 * MdiChildrenControl. Its designables share its area in equal integer percentages, with any
 * remainder given to the last one. When its first designable arrives or its last leaves, it asks
 * its parent view to redesign, since its presence changes the parent's layout.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    public class ViewContainer : View
    {
        #region Variables

        private DockPosition dockPosition;

        #endregion

        #region Properties

        /// <summary>
        /// Hides the inherited DockPosition member. The value is fixed in the constructor.
        /// </summary>
        new public DockPosition DockPosition
        {
            get
            {
                return this.dockPosition;
            }
        }

        #endregion

        #region Construction and Destruction

        public ViewContainer(View parentView, MdiForm parentForm, DockPosition dockPosition)
            : base(parentForm.MdiChildrenControl, parentView)
        {
            this.dockPosition = dockPosition;
            this.DesignableAdded += new DesignableEventHandler<IDesignable>(this.ViewContainer_DesignableAdded);
            this.DesignableRemoved += new DesignableEventHandler<IDesignable>(this.ViewContainer_DesignableRemoved);
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return string.Format("ViewContainer, {0}", this.dockPosition.ToString());
        }

        #endregion

        #region Protected Methods

        protected override void InitRelations()
        {
            double first = 100;

            // Each share is 100 / count in integer arithmetic. For 3 items each gets 33, first
            // ends at 1, and the last share becomes 34. With no designables the last line indexes
            // -1 and throws IndexOutOfRangeException.
            this.designRelations = new double[this.DesignablesCount];

            for (int i = 0; i < this.designRelations.Length; i++)
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    this.designRelations[i] = 100 / (this.designRelations.Length);
                }
                else
                {
                    this.designRelations[i] = 100 / (this.designRelations.Length);
                }

                first -= this.designRelations[i];
            }

            this.designRelations[this.designRelations.Length - 1] += first;
        }

        #endregion

        #region Event Handling

        private void ViewContainer_DesignableAdded(object sender, DesignableEventArgs<IDesignable> e)
        {
            // Runs only on the change from empty to one item, when the container first needs space
            // in the parent.
            if (this.DesignablesCount == 1)
            {
                this.ParentView.Design();
            }
        }

        private void ViewContainer_DesignableRemoved(object sender, DesignableEventArgs<IDesignable> e)
        {
            if (this.DesignablesCount == 0)
            {
                this.ParentView.Design();
            }
        }

        #endregion
    }
}
