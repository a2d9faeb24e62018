/*
 * Filters an ICollectionView of strings by the text of a TextBox. Each TextChanged copies the
 * box's text into searchText and refreshes the view. The view's Filter keeps items containing that
 * text, ignoring case under the invariant culture. An empty search shows every item, while null or
 * empty items are hidden during a search.
 */
using System;
using System.Collections.Generic; //List
using System.ComponentModel;
using System.Windows.Controls;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class TextSearchFilter
    {
        private TextBox inputBox;
        private ICollectionView filteredView;
        private string searchText = "";

        public TextSearchFilter(ICollectionView filteredView, TextBox inputBox)
        {
            SetCollectionView(filteredView);

            SetInputBox(inputBox);
        }

        /// <summary>
        /// Enumerates the view, so the result holds only the items that pass the filter, in view
        /// order.
        /// </summary>
        public List<string> FilteredItems
        {
            get
            {
                var output = new List<string>();
                
                foreach (string s in filteredView)
                    output.Add(s);
                
                return output;
            }
        }

        public void SetInputBox(TextBox inputBox)
        {
            // Unhooks the previous box so it no longer drives this filter.
            if (this.inputBox != null)
                this.inputBox.TextChanged -= FilterRun;

            this.inputBox = inputBox;
            
            this.inputBox.TextChanged += FilterRun;
        }

        public void SetCollectionView(ICollectionView filteredView)
        {
            this.filteredView = filteredView;

            // Assigning Filter refreshes the view, so the current searchText applies at once to a
            // newly set view.
            filteredView.Filter = (obj) =>
            {
                if (string.IsNullOrEmpty(searchText)) return true;
                var s = obj as string;
                if (string.IsNullOrEmpty(s)) return false;

                return s.IndexOf(searchText, 0, StringComparison.InvariantCultureIgnoreCase) > -1;
            };
        }

        private void FilterRun(object sender, TextChangedEventArgs e)
        {
            searchText = inputBox.Text;

            filteredView.Refresh();
        }
    }
}
