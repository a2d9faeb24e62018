/*
 * Lets the user pick one FilterType from menu items added through AddDropDownButton. Every
 * selection, whether by mouse or by ClickFilterItem, runs through the DropDownItemClicked handler,
 * which checks the picked item, sets the caption and raises FilterChanged. LayoutParam only stores
 * the value; Update then clicks the matching item, so the restored filter is shown and announced.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// Drop-down that filters the gantt by user type; each item carries its FilterType in Tag. The
    /// chosen value is saved and restored as text through LayoutParam, like the column sort button.
    /// </summary>
    public class UserFilterToolDropDownButton : ToolStripDropDownButton, ILayoutItem, IComparable<ILayoutItem>
    {
        public enum FilterType
        {
            All = 0,
            Persons,
            Resources,
            Rooms
        }

        private FilterType filtertype = FilterType.All;

        public event EventHandler FilterChanged;

        public UserFilterToolDropDownButton()
        {
            this.DropDownItemClicked += new ToolStripItemClickedEventHandler(UserFilterToolDropDownButton_DropDownItemClicked);
        }

        public FilterType Filter
        {
            get { return filtertype; }
        }

        public string SourceText { get; set; }

        public void AddDropDownButton(FilterType type, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Tag = type;
            this.DropDownItems.Add(item);
        }

        public void ClickFilterItem(FilterType filter)
        {
            // Every drop-down item's Tag is unboxed as FilterType here, so all items need one.
            // When no item carries the filter, nothing is clicked and the caption stays as it was.
            foreach (ToolStripItem item in this.DropDownItems)
                if (((FilterType)item.Tag).Equals(filter))
                {
                    item.PerformClick();
                    return;
                }
        }

        private void UserFilterToolDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripItem item in this.DropDownItems)
            {
                ToolStripMenuItem menuitem = item as ToolStripMenuItem;
                // The loop unchecks every other item, so only the clicked one stays checked.
                bool clicked = item.Equals(e.ClickedItem);
                if (menuitem != null)
                    menuitem.Checked = clicked;
                if (clicked)
                {
                    filtertype = (FilterType)item.Tag;
                    // With SourceText "Show" and item "Rooms" the caption becomes "Show: Rooms";
                    // without SourceText it is just "Rooms".
                    this.Text = !string.IsNullOrEmpty(SourceText) ? SourceText + ": " + item.Text : item.Text;
                    if (FilterChanged != null)
                        FilterChanged(this, EventArgs.Empty);
                }
            }
        }

        #region ILayoutItem Member
        public string LayoutIdentifier
        {
            get { return "gantt_userfilter"; }
        }

        public string LayoutParam
        {
            get { return filtertype.ToString(); }
            set
            {
                // Text that EnumMap does not recognize as a FilterType falls back to All. Nothing
                // changes on screen until Update.
                filtertype = EnumMap<FilterType>.IsDefined(value) ? EnumMap<FilterType>.Get(value) : FilterType.All;
            }
        }

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.Button; }
        }

        public int CompareTo(ILayoutItem item)
        {
            return this.LayoutFamily.CompareTo(item.LayoutFamily);
        }

        public void SetDefaultValues()
        {
            // Unlike the LayoutParam setter, this takes effect at once, through a click on the All
            // item.
            ClickFilterItem(FilterType.All);
        }

        public void Update()
        {
            ClickFilterItem(filtertype);
        }
        #endregion
    }
}
