using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// The filters now narrowing the user list (search, group ...), by name. The status bar's
    /// notice shows them while there are any.
    /// </summary>
    public class FilterNotifier
    {
        private readonly List<string> filters = new List<string>();

        public event EventHandler FiltersChanged;

        public int FilterCount
        {
            get { lock (filters) return filters.Count; }
        }

        public IEnumerable<string> Filters
        {
            get { lock (filters) return filters.ToArray(); }
        }

        /// <summary>A filter already set is not added twice.</summary>
        public void AddFilter(string filter)
        {
            lock (filters)
            {
                if (filters.Contains(filter))
                    return;
                filters.Add(filter);
            }
            OnFiltersChanged();
        }

        public void RemoveFilter(string filter)
        {
            bool removed;
            lock (filters)
                removed = filters.Remove(filter);
            if (removed)
                OnFiltersChanged();
        }

        private void OnFiltersChanged()
        {
            if (FiltersChanged != null)
                FiltersChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The filter notice in the status bar: a text, hidden while empty, with the filters as tool tip.
    /// </summary>
    public class FilterNotifierControl : Label
    {
        private readonly ToolTip tooltip = new ToolTip();

        public FilterNotifierControl()
        {
            AutoSize = true;
            ForeColor = Color.DarkRed;
            Visible = false;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Visible = !string.IsNullOrEmpty(value);
            }
        }

        public string Tip
        {
            get { return tooltip.GetToolTip(this); }
            set { tooltip.SetToolTip(this, value); }
        }
    }
}
