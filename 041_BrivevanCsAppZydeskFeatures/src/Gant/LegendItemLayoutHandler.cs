/*
 * Saving reads the live check state as "True"/"False". Restoring only parses into a pending value,
 * and Update later applies it to the item. So LayoutParam or SetDefaultValues must precede Update.
 */
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    /// <summary>
    /// Saves and restores whether a legend item is checked ("True"/"False"), like
    /// ToolStripItemLayoutHandler does for tool strip items.
    /// </summary>
    public class LegendItemLayoutHandler : ILayoutItem
    {
        private readonly LegendItem item;
        private readonly LayoutFamily layoutFamily;
        private readonly string layoutIdentifier;
        private bool updateValue = true;

        public LegendItemLayoutHandler(LegendItem item, LayoutFamily layoutFamily, string layoutIdentifier)
        {
            this.item = item;
            this.layoutFamily = layoutFamily;
            this.layoutIdentifier = layoutIdentifier;
        }

        public LayoutFamily LayoutFamily { get { return layoutFamily; } }

        public string LayoutIdentifier { get { return layoutIdentifier; } }

        public string LayoutParam
        {
            get { return item.IsChecked.ToString(); }
            set
            {
                bool val;
                // Parsing ignores case; text that does not parse, such as "1", keeps the previous
                // pending value.
                if (bool.TryParse(value, out val))
                    updateValue = val;
            }
        }

        /// <summary>A legend is shown unless a layout unchecks it.</summary>
        public void SetDefaultValues()
        {
            updateValue = true;
        }

        public int CompareTo(ILayoutItem other)
        {
            // Within one family, handlers are ordered by the hash of their runtime type, so two
            // handlers of the same type compare equal.
            if (layoutFamily.Equals(other.LayoutFamily))
                return this.GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
            return layoutFamily.CompareTo(other.LayoutFamily);
        }

        public void Update()
        {
            // Raises the item's CheckedChanged only when this changes the state.
            item.SetIsChecked(updateValue);
        }
    }
}
