/*
 * Provides the data item and code-behind for the WPF link list. LinkDescription holds one label
 * and URL pair and raises PropertyChanged on every set. The main view sets itself as its own
 * DataContext and exposes an ObservableCollection, which callers clear with InitLinkDescription
 * and refill with AddLinkElement. Clicking a label finds the first entry with that label text and
 * starts a process with its URL, logging any exception instead of passing it on.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Input;
using Brivevan.Cs.Lib.Data;
using System.ComponentModel;

namespace Brivevan.Cs.App.Zydesk.Features.LinkCollection.Views
{
    public class LinkDescription : INotifyPropertyChanged
    {
        private string linkDescriptionLabel;
        private string linkDescriptionUrl;

        public event PropertyChangedEventHandler PropertyChanged;
        public string LinkDescriptionLabel
        {
            get { return linkDescriptionLabel; }
            // The notification is raised even when the new value equals the old one.
            set { linkDescriptionLabel = value; NotifyPropertyChanged("LinkDescriptionLabel"); }
        }
        public string LinkDescriptionUrl
        {
            get { return linkDescriptionUrl; }
            set { linkDescriptionUrl = value; NotifyPropertyChanged("LinkDescriptionUrl"); }
        }

        public LinkDescription(string label, string url)
        {
            LinkDescriptionLabel = label;
            LinkDescriptionUrl = url;
        }

        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// Interaction logic for LinkCollectionMainView.xaml
    /// </summary>
    public partial class LinkCollectionMainView : UserControl, INotifyPropertyChanged
    {
        const string logId = "LinkCollectionMainView";

        public ObservableCollection<LinkDescription> LinkDescriptionList { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public LinkCollectionMainView(ILinkCollectionLanguage langconf)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own properties, such as
            // LinkDescriptionList.
            DataContext = this;
            Localize(langconf);
            // The collection is created after DataContext is set, so the OnPropertyChanged call
            // that follows lets existing bindings pick it up instead of the earlier null.
            LinkDescriptionList = new ObservableCollection<LinkDescription>();
            OnPropertyChanged("LinkDescriptionList");
        }

        public void Localize(ILinkCollectionLanguage lang)
        {
        }

        #region InitLinkDescription
        public void InitLinkDescription()
        {
           // The property has a public setter, so it can be null here, and a new empty collection
           // takes its place.
           if (LinkDescriptionList == null)
           {
                Log.LogWarningLowLevel(logId, "InitLinkDescription. LinkDescriptionList is null!");
                LinkDescriptionList = new ObservableCollection<LinkDescription>();
           }

           LinkDescriptionList.Clear();
        }
        #endregion

        #region AddLinkElement
        /// <summary>
        /// Duplicate labels are accepted, but a click only ever resolves to the first entry that
        /// has the clicked label.
        /// </summary>
        public void AddLinkElement(string label, string url)
        {
            LinkDescriptionList.Add(new LinkDescription(label, url));
        }
        #endregion
        #region LinkDescriptionListBox_KeyDown
        private void LinkDescriptionListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press reaching the list box is marked as handled.
            e.Handled = true;
        }
        #endregion
        #region LinkLabelText_MouseDown
        /// <summary>
        /// The entry is found by the displayed text, not by position, through a linear scan. For
        /// entries "A", "B", "A", clicking the third one stops at index 0 and opens the first "A"
        /// URL. If no label matches, index ends at Count and nothing is started.
        /// </summary>
        private void LinkLabelText_MouseDown(object sender, MouseButtonEventArgs e)
        {
            string label = ((TextBlock)sender).Text;
            string url = "";
            int index = 0;
           
            try
            {
                while (index < LinkDescriptionList.Count && LinkDescriptionList[index].LinkDescriptionLabel != label)
                {
                    index++;
                }
                if (index < LinkDescriptionList.Count)
                {
                    url = LinkDescriptionList[index].LinkDescriptionUrl;
                    // Any exception from Process.Start is caught below and logged together with
                    // the index, label and URL.
                    Process.Start(url);
                }
            }
            catch (Exception ex) {
                Log.LogExceptionLowLevel(logId, String.Format("LinkLabelText_MouseDown failed for index = {0}, selected = {1}, url = {2}", index, label, url), ex);
            }
        }
        #endregion
    }
}
