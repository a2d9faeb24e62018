/*
 * A toolbar drop-down that chooses a queue filter, either All or MyQueues. Items added by
 * AddDropDownButton carry their FilterType in Tag. Clicking an item checks it and unchecks the
 * rest, stores the filter, updates the button text and raises FilterChanged. As a layout item, the
 * filter is saved and restored by name through LayoutParam. Setting LayoutParam only stores the
 * value; Update applies it by clicking the matching item.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.User
{
    public class QueueFilterDropDownButton : ToolStripDropDownButton, ILayoutItem
    {
        public enum FilterType
        {
            All,
            MyQueues
        }

        private FilterType filtertype = FilterType.All;
        private string sourcetext = "";

        public event EventHandler FilterChanged;

        /// <summary>
        /// A choice derived from the contents of the drop down list.
        /// </summary>
        public FilterType Filter
        {
            get { return filtertype; }
        }

        /// <summary>
        /// The text prepended in the button text before showing the actual filter chosen.
        /// </summary>
        public string SourceText
        {
            get { return sourcetext; }
            set { sourcetext = value; }
        }

        #region ILayoutItem Members

        public string LayoutIdentifier
        {
            get { return "QueueView_filters"; }
        }

        public string LayoutParam
        {
            get { return filtertype.ToString(); }
            // Any name that is not a FilterType member falls back to All. The menu is not touched
            // until Update or ClickFilterItem runs.
            set
            {
                if (EnumMap<FilterType>.IsDefined(value))
                    filtertype = EnumMap<FilterType>.Get(value);                
                else
                    filtertype = FilterType.All;                
            }
        }

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.filters; }
        }

        #endregion

        public QueueFilterDropDownButton()
        {
            this.DropDownItemClicked += new ToolStripItemClickedEventHandler(QueueFilterDropDownButton_DropDownItemClicked);
        }

        /// <summary>
        /// Orders layout items by layout family only, so any two filter items compare as equal.
        /// </summary>
        public int CompareTo(ILayoutItem item)
        {
            return LayoutFamily.CompareTo(item.LayoutFamily);
        }

        public void SetDefaultValues()
        {
            ClickFilterItem(FilterType.All);
        }

        public void Update()
        {
            ClickFilterItem(filtertype);
        }

        /// <summary>
        /// Every drop-down item's Tag must hold a FilterType, or the cast fails. If no item
        /// matches, nothing is clicked and the filter stays unchanged.
        /// </summary>
        public void ClickFilterItem(FilterType filter)
        {
            foreach (ToolStripItem item in DropDownItems)
            {
                if (((FilterType)item.Tag).Equals(filter))
                {
                    item.PerformClick();
                    return;
                }
            }
        }

        private void SetText()
        {
            // With SourceText "Queues" and filter MyQueues, the text reads "Queues: MyQueues".
            Text = sourcetext + ": " + filtertype;
            OnFilterChanged(new EventArgs());
        }

        public void AddDropDownButton(FilterType type, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Tag = type;
            DropDownItems.Add(item);
        }

        void QueueFilterDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripItem item in DropDownItems)
            {
                if (item.Equals(e.ClickedItem))
                {
                    SetChecked(item, true);
                    // Maps the tag's enum name back to the FilterType value through EnumMap.
                    filtertype = EnumMap<FilterType>.Get(item.Tag.ToString());
                    SetText();
                    OnFilterChanged(new EventArgs());
                }
                else
                    SetChecked(item, false);
            }
        }

        private void SetChecked(ToolStripItem item, bool value)
        {
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
                menuItem.Checked = value;
        }

        private void OnFilterChanged(EventArgs e)
        {
            if (FilterChanged != null) FilterChanged(this, e);
        }
    }
}
