
namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// Base class for layout item of ToolStripItem.
    /// </summary>
    public class ToolStripItemLayoutHandler : ILayoutItem
    {
        private ToolStripItemProvider itemProvider;

        private bool updateValue;

        private LayoutFamily layoutFamily;
        /// <summary>
        /// The layout group.
        /// </summary>
        public LayoutFamily LayoutFamily
        {
            get { return layoutFamily; }
        }

        private string layoutIdentifier;
        /// <summary>
        /// The name of the layout item.
        /// </summary>
        public string LayoutIdentifier
        {
            get { return layoutIdentifier; }
        }

        /// <summary>
        /// The Layout of the item.
        /// </summary>
        public string LayoutParam
        {
            // Saved as "True" or "False" from the provider's current checked state.
            get { return itemProvider.Checked.ToString(); }
            set
            {
                bool val;
                // A value that isn't a valid bool leaves the pending value as it was; nothing is
                // applied until Update.
                if (bool.TryParse(value, out val))
                {
                    updateValue = val;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemProvider"></param>
        /// <param name="layoutFamily"></param>
        /// <param name="layoutIdentifier"></param>
        public ToolStripItemLayoutHandler(ToolStripItemProvider itemProvider, LayoutFamily layoutFamily, string layoutIdentifier)
        {
            this.itemProvider = itemProvider;
            this.layoutFamily = layoutFamily;
            this.layoutIdentifier = layoutIdentifier;
        }

        /// <summary>
        /// Sets the default setting for the items.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            updateValue = false;
        }

        /// <summary>
        /// Compares with another layout item.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual int CompareTo(ILayoutItem item)
        {
            // Within one family the order follows the hash codes of the runtime types, so it is
            // fixed within a run but not a meaningful order.
            if (layoutFamily.Equals(item.LayoutFamily))
                return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
            else
                return layoutFamily.CompareTo(item.LayoutFamily);
        }

        /// <summary>
        /// Updates the LayoutParam to the news values.
        /// </summary>
        public void Update()
        {
            // Applies the pending value, which is false after SetDefaultValues, through the
            // Checked setter so all items and CheckedChanged listeners follow.
            itemProvider.Checked = updateValue;
        }
    }
}
