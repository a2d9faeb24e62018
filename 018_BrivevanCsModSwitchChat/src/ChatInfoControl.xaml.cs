/*
 * Shows details about one chat channel, filled in from a ChannelData and an optional
 * ChannelInformation lookup result. Assigning null to Channel clears every field and shows the
 * no-chat placeholder. SetInformation fills the fields from the current Channel and the lookup.
 * Both paths update the controls through the Dispatcher, so callers on other threads can use them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.SwitchChat {
    /// <summary>
    /// Interaction logic for ChatInfoControl.xaml
    /// </summary>
    public partial class ChatInfoControl : UserControl {
        #region public properties
        private ChannelData channel;
        public ChannelData Channel {
            get { return channel; }
            // Only null triggers a visual change here; a non-null channel is just stored until
            // SetInformation draws it.
            set {
                channel = value;
                if (channel == null) 
                  ResetInformation();
            }
        }
        #endregion
        //============================================
        #region private members
        System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
        #endregion
        //============================================
        #region public methods  
        public ChatInfoControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Overwrites any earlier values under these two resource keys on this control.
        /// </summary>
        public void Localize(string defaulttext, string lookupTooltip) {
            this.Resources["NoActiveText"] = defaulttext;
            this.Resources["LookupTooltip"] = lookupTooltip;
        }
        #endregion
        //============================================
        #region private methods
        private void ResetInformation() {
            // Invoke blocks until the UI thread has run the update, so the fields are cleared when
            // the setter returns.
            this.Dispatcher.Invoke(() => {
                DefaultNoChat.Visibility = Visibility.Visible;
                DisplayNameText.Text = "";
                CompanyText.Text = "";
                QueueNameText.Text = "";
                ChannelTitle.Text = "";
                TransferText.Text = "";
                ErrorText1.Text = "";
                ErrorText2.Text = "";
                BanButton.Visibility = Visibility.Collapsed;
            });
        }
        /// <summary>
        /// Reads Channel.Extension, Queue and ChannelTitle, so Channel must already be set to a
        /// non-null value.
        /// </summary>
        public void SetInformation(ChannelInformation info) {
            this.Dispatcher.Invoke(() => {
                MainGrid.Background = (System.Windows.Media.SolidColorBrush)this.FindResource("ActiveBackgroundColor");
                DefaultNoChat.Visibility = Visibility.Collapsed;
                // CompanyText is cleared first and only filled on a match with company or title.
                CompanyText.Text = "";
                if (info != null && info.FoundMatch) {
                    // For example, name "Ann" and extension "sip:123" give "Ann (123)".
                    if (info.HasName)
                        DisplayNameText.Text = info.Name + " (" + Channel.Extension.Replace("sip:", "") + ")";
                    else
                        DisplayNameText.Text = Channel.Extension.Replace("sip:", "");
                    // Company "Acme" with title "CEO" shows "Acme, CEO"; either one alone is shown
                    // by itself.
                    if (info.HasCompany && info.HasTitle)
                        CompanyText.Text = info.Company + ", " + info.Title;
                    else if (info.HasCompany)
                        CompanyText.Text = info.Company;
                    else if (info.HasTitle)
                        CompanyText.Text = info.Title;
                }
                else {
                    // Used when info is null or the lookup found no match, so only the stripped
                    // extension is shown.
                    DisplayNameText.Text = Channel.Extension.Replace("sip:", "");
                }
                QueueNameText.Text = Channel.Queue;
                ChannelTitle.Text = Channel.ChannelTitle;
                BanButton.Visibility = Visibility.Collapsed;
            });
        }
        #endregion
        //============================================
    }
}
