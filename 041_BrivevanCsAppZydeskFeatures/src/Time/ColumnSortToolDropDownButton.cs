/*
 * A toolbar drop-down that lets the user pick one SortType, with each menu entry carrying its type
 * in Tag. Entries are added with AddDropDownButton. Choosing one, by hand or through
 * ClickFilterItem, goes through the DropDownItemClicked handler, which checks only that entry,
 * stores its type, rewrites the button text and raises FilterChanged. As an ILayoutItem the chosen
 * type is saved as its name through LayoutParam, and Update replays the stored type as a click so
 * the checked entry and text catch up.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public class ColumnSortToolDropDownButton : ToolStripDropDownButton, ILayoutItem, IComparable<ILayoutItem>
    {
        /// <summary>
        /// Stays Default until a menu entry is clicked or LayoutParam is set.
        /// </summary>
        private SortType filtertype = SortType.Default;
        private string sourcetext = "";

        public event EventHandler FilterChanged;

        public ColumnSortToolDropDownButton()
            : base()
        {
            this.DropDownItemClicked += new ToolStripItemClickedEventHandler(ColumnSortToolDropDownButton_DropDownItemClicked);
        }

        public SortType Filter
        {
            get { return filtertype; }
        }

        public string SourceText
        {
            get { return sourcetext; }
            set { sourcetext = value; }
        }

        public int CompareTo(ILayoutItem item)
        {
            return this.LayoutFamily.CompareTo(item.LayoutFamily);
        }

        public void SetDefaultValues()
        {
            ClickFilterItem(SortType.Default);
        }

        public void Update()
        {
            ClickFilterItem(filtertype);
        }

        /// <summary>
        /// Performs a click on the first entry whose Tag equals the type, which runs the same
        /// handler as a user click. If no entry matches, nothing changes and no event fires. Every
        /// entry needs a SortType Tag, because the cast throws on any other value.
        /// </summary>
        public void ClickFilterItem(SortType filter)
        {
            foreach (ToolStripItem item in this.DropDownItems)
                if (((SortType)item.Tag).Equals(filter))
                {
                    item.PerformClick();
                    return;
                }
        }

        private void SetText()
        {
            // Prefixes the source text when present, e.g. source "Name" with type Office gives
            // "Name: Office"; with no source text the result is just "Office".
            this.Text = !string.IsNullOrEmpty(sourcetext) ? sourcetext + ": " + filtertype.ToString() : filtertype.ToString();
            OnFilterChanged(new EventArgs());
        }

        private void SetText(string text)
        {
            this.Text = !string.IsNullOrEmpty(sourcetext) ? sourcetext + ": " + text : text;
            OnFilterChanged(new EventArgs());
        }

        public void AddDropDownButton(SortType type, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Tag = type;
            this.DropDownItems.Add(item);
        }

        private void ColumnSortToolDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripItem item in this.DropDownItems)
                if (item.Equals(e.ClickedItem))
                {
                    SetChecked(item, true);
                    // The type is recovered by parsing the Tag's name, e.g. a Tag of
                    // SortType.Email gives "Email", which maps back to Email.
                    filtertype = EnumMap<SortType>.Get(item.Tag.ToString());
                    // SetText already raises FilterChanged, so together with the next call each
                    // click raises the event twice.
                    SetText(item.Text);
                    OnFilterChanged(new EventArgs());
                }
                else
                    SetChecked(item, false);
        }

        private void SetChecked(ToolStripItem item, bool value)
        {
            ToolStripMenuItem menuitem = item as ToolStripMenuItem;
            if (menuitem != null)
                menuitem.Checked = value;
        }

        private void OnFilterChanged(EventArgs e)
        {
            if (FilterChanged != null)
                FilterChanged(this, e);
        }

        #region ILayoutItem Member

        public string LayoutIdentifier
        {
            get { return "gantt_columnsort"; }
        }

        public string LayoutParam
        {
            get
            {
                return filtertype.ToString();
            }
            set
            {
                // Unknown names fall back to Default. Setting this changes only the stored type;
                // Update must be called afterwards to check the matching entry and refresh the
                // text.
                if (EnumMap<SortType>.IsDefined(value))
                    filtertype = EnumMap<SortType>.Get(value);
                else
                    filtertype = SortType.Default;
            }
        }

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.Button; }
        }

        #endregion

        /// <summary>
        /// LayoutParam stores and reads these member names. A renamed member therefore makes saved
        /// layouts holding the old name fall back to Default.
        /// </summary>
        public enum SortType
        {
            Default = 0,
            Organization,
            Department,
            Office,
            Reverse,
            Keyword,
            Managed,
            Email,
            Title,
            OfficeNumber,
            MobileNumber,
            LyncNumber,
            ShortNumber,
            Company,
            Custom01,
            ReverseOrganization,
            ReverseDepartment,
            ReverseOffice,
            ReverseKeyword,
            ReverseManaged,
            ReverseEmail,
            ReverseTitle,
            ReverseOfficeNumber,
            ReverseMobileNumber,
            ReverseLyncNumber,
            ReverseShortNumber,
            ReverseCompany,
            ReverseCustom01
        }
    }
}
