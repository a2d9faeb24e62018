/*
 * Shows who is on the active channel, with their company and title, its queue and call time.
 * Callers set Channel first and then assign ChannelInformation; that assignment decides between
 * filling the texts and resetting them. Both paths go through Dispatcher.Invoke, so they can be
 * driven from a non-UI thread. Localize swaps the labels held in the control's resources and the
 * prefix put before the caller's name. StringToVisibilityConverter lets bindings hide elements
 * whose text is empty.
 */
namespace Brivevan.Cs.Mod.SwitchMail {
    using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Data;
    using System.Globalization;

    /// <summary>
    /// Interaction logic for MailInfoControl.xaml
    /// </summary>
    public partial class MailInfoControl : UserControl {
        /// <summary>
        /// Raw channel data
        /// </summary>
        public ChannelData Channel {
            get;
            set;
        }

        /// <summary>
        /// Filled information about the channel
        /// </summary>
        private ChannelInformation channelInformation;

        public ChannelInformation ChannelInformation {
            get {
                return this.channelInformation;
            }
            // The assigned value must be non-null, since FoundMatch is read at once; Channel
            // should already be set, because the fill reads its extension, queue and time.
            set {
                this.channelInformation = value;
                if (this.channelInformation.FoundMatch)
                    this.SetInformation();
                else
                    this.ResetInformation();
            }
        }
        /// <summary>
        /// Prefix put before the caller's name; it stays at this default until Localize is called.
        /// </summary>
        private string localizedfrom = "From: ";

        public MailInfoControl() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clear text
        /// </summary>
        private void ResetInformation() {
            // Invoke runs the block on the UI thread and waits for it, so the texts are cleared
            // before the setter returns.
            this.Dispatcher.Invoke((Action)(() => {
                this.DefaultNoSwitchchannel.Visibility = Visibility.Visible;
                this.DisplayNameText.Text = "";
                this.CompanyText.Text = "";
                this.QueueNameText.Text = "";
                this.TransferText.Text = "";
                this.ErrorText1.Text = "";
                this.ErrorText2.Text = "";
            }));
        }

        /// <summary>
        /// Updates the resource entries the XAML looks up by key, so the labels change without
        /// rebuilding the control.
        /// </summary>
        public void Localize(string defaulttext, string fromtext, string timetooltip, string lookupTooltip) {
            this.Resources["NoActiveText"] = defaulttext;
            this.Resources["FromText"] = fromtext;
            this.Resources["TimeTooltip"] = timetooltip;
            this.Resources["LookupTooltip"] = lookupTooltip;
            // Stores the label with its separator, e.g. "From" becomes "From: ", for prefixing
            // DisplayNameText.
            this.localizedfrom = fromtext + ": ";
        }
        /// <summary>
        /// Fill text with information about the active channel
        /// </summary>
        private void SetInformation() {
            // We want to know who / which position is talking to is, let's set that up
            this.Dispatcher.Invoke((Action)(() => {
                // FindResource throws if no resource has this key.
                this.MainGrid.Background = (SolidColorBrush)this.FindResource("ActiveBackgroundColor");
                this.DefaultNoSwitchchannel.Visibility = Visibility.Hidden;
                if (this.ChannelInformation != null && this.ChannelInformation.FoundMatch) {
                    // An empty or null name falls back to the channel's extension, still prefixed,
                    // e.g. "From: " plus the extension.
                    if (!String.IsNullOrEmpty(this.ChannelInformation.Name))
                        this.DisplayNameText.Text = this.localizedfrom + this.ChannelInformation.Name;
                    else this.DisplayNameText.Text = this.localizedfrom + this.Channel.Extension;

                    // Both non-empty gives "North, Lead", one alone shows by itself, and neither
                    // clears CompanyText.
                    if (!String.IsNullOrEmpty(this.ChannelInformation.Company) && !String.IsNullOrEmpty(this.ChannelInformation.Title))
                        this.CompanyText.Text = this.ChannelInformation.Company + ", " + this.ChannelInformation.Title;
                    else if (!String.IsNullOrEmpty(this.ChannelInformation.Company))
                        this.CompanyText.Text = this.ChannelInformation.Company;
                    else if (!String.IsNullOrEmpty(this.ChannelInformation.Title))
                        this.CompanyText.Text = this.ChannelInformation.Title;
                    else
                        this.CompanyText.Text = "";
                }
                else {
                    this.DisplayNameText.Text = this.Channel.Extension;
                }

                // The queue and call time are written after both branches, whether or not the name
                // came from the lookup.
                this.QueueNameText.Text = this.Channel.Queue;
                this.TimeText.Text = this.Channel.CallTime.ToString();
            }));
        }
    }

    public class StringToVisibilityConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only string values are judged: "" or null text gives Collapsed, anything else
            // Visible.
            if (value is string) {
                return String.IsNullOrEmpty(value.ToString()) ? Visibility.Collapsed : Visibility.Visible;
            }
            // Non-string values, including null, are returned unchanged.
            return value;
        }

        /// <summary>
        /// Throws on any call, so bindings using this converter have to be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
