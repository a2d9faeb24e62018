/*
 * Shows a list of trips and, once the user picks one and confirms, builds an invitation message
 * for one recipient and hands it to the message form. The constructor stores its inputs, then
 * localizes the labels and fills the list view in the same order as the trips list, so a selected
 * row index is also an index into that list. The OK button starts disabled and is enabled by the
 * first row selection. Its click handler passes the chosen trip to the static SendInvitation,
 * which fills the subject and body templates through TripPlanning.FillValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend;

using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;


namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
    public class TripInviteForm : MdiChildForm
    {
        private LanguageConfig langconf;
        /// <summary>
        /// Row i of tripListView shows trips[i], which okButton_Click relies on when it maps the
        /// selected index back to a trip.
        /// </summary>
        private List<TripDrive> trips;
        private User to;
        private MessageForm messageForm;
        private UserBase ownUser;

        private ListView tripListView;
        private Button cancelButton;
        private Button okButton;
        private Label inviteLabel;
        private ColumnHeader fromColumnHeader;
        private ColumnHeader toColumnHeader;
        private ColumnHeader departureColumnHeader;
        private ColumnHeader arrivalColumnHeader;
        private ColumnHeader freeSeatsColumnHeader;
        private IContainer components = null;


        public TripInviteForm(LanguageConfig langconf, MessageForm messageForm, List<TripDrive> trips, User to, UserBase ownUser)
        {
            // The base-class flag stays true only while the designer setup runs and is cleared
            // before any other setup.
            base.InInitializeComponent = true;
            this.InitializeComponent();
            base.InInitializeComponent = false;
            IsDockable = false;            

            this.ownUser = ownUser;
            this.langconf = langconf;
            this.to = to;
            this.trips = trips;
            this.messageForm = messageForm;

            // Localize and FillTrips write to controls created by InitializeComponent, so they
            // must run after it.
            this.Localize(to);
            this.FillTrips();
            CenterToParent();

        }

        private void Localize(User to)
        {
            Text = langconf.EntryString(LanguageIdentifiers.trip_planning_invite_form);

            string str = langconf.EntryString(LanguageIdentifiers.trip_planning_invite_form_invite_name_to_join_your_trip);
			// Only the "[name]" token is replaced; for example, "Invite [name] to join your trip"
			// with display name "X" becomes "Invite X to join your trip".
			this.inviteLabel.Text = str.Replace("[name]", to.DisplayName);

            this.okButton.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_invite_form_create_message);
            this.cancelButton.Text = langconf.EntryString(LanguageIdentifiers.cancel);
            this.fromColumnHeader.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_from);
            this.toColumnHeader.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_to);
            this.departureColumnHeader.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_departure);
            this.arrivalColumnHeader.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_arrival);
            this.freeSeatsColumnHeader.Text = langconf.EntryString(LanguageIdentifiers.trip_planning_free_seats);
        }

        private void FillTrips()
        {
            // The rows are built into an array and added with one AddRange call, keeping row i
            // matched to trips[i].
            ListViewItem[] items = new ListViewItem[trips.Count];

            for (int i = 0; i < trips.Count; i++)
            {
                TripDrive trip = trips[i];
                ListViewItem item = new ListViewItem();
                item.Text = trip.From;
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trip.To));
                // Hour and minute are joined with a colon as they are, with no padding applied
                // here.
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, TripPlanningControl.FormatDate(trip.LeavingDate) + " " + trip.LeavingHour + ":" + trip.LeavingMinute));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, TripPlanningControl.FormatDate(trip.ArrivalDate) + " " + trip.ArrivalHour + ":" + trip.ArrivalMinute));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trip.FreeSeats.ToString()));
                items[i] = item;
            }

            this.tripListView.Items.AddRange(items);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // With no row selected the click does nothing and the form stays open.
            if (tripListView.SelectedIndices.Count > 0)
            {
                // Only the first selected index is used, even if more than one row is selected.
                TripDrive trip = trips[tripListView.SelectedIndices[0]];
                SendInvitation(trip, messageForm, langconf, to, ownUser);

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Static and independent of form state, so any caller holding a trip and the same services
        /// can send an invitation without opening this form.
        /// </summary>
        public static void SendInvitation(TripDrive trip, MessageForm messageForm, LanguageConfig langconf, User to, UserBase ownUser)
        {
            string subject = langconf.EntryString(LanguageIdentifiers.trip_planning_invite_form_message_subject);
            subject = TripPlanning.FillValues(subject, trip, to.DisplayName, ownUser.DisplayName);

            string data = langconf.EntryString(LanguageIdentifiers.trip_planning_invite_form_message_text);
            data = TripPlanning.FillValues(data, trip, to.DisplayName, ownUser.DisplayName);

            // The finished subject and body go to messageForm.Show together with the recipient.
            messageForm.Show(to, subject, data);
        }

        private void tripListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler only enables the button; if the selection is later cleared, the button
            // stays enabled and okButton_Click ignores the click.
            if (tripListView.SelectedIndices.Count > 0)
            {
                okButton.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tripListView = new ListView();
            this.fromColumnHeader = new ColumnHeader();
            this.toColumnHeader = new ColumnHeader();
            this.departureColumnHeader = new ColumnHeader();
            this.arrivalColumnHeader = new ColumnHeader();
            this.freeSeatsColumnHeader = new ColumnHeader();
            this.inviteLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.inviteLabel);
            this.panel1.Controls.Add(this.tripListView);
            this.panel1.Location = new Point(2, 20);
            this.panel1.Size = new Size(485, 247);
            // 
            // tripListView
            // 
            this.tripListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tripListView.Columns.AddRange(new ColumnHeader[] {
                this.fromColumnHeader,
                this.toColumnHeader,
                this.departureColumnHeader,
                this.arrivalColumnHeader,
                this.freeSeatsColumnHeader});
            this.tripListView.FullRowSelect = true;
            this.tripListView.Location = new Point(10, 32);
            this.tripListView.Name = "tripListView";
            this.tripListView.Size = new Size(465, 175);
            this.tripListView.TabIndex = 0;
            this.tripListView.UseCompatibleStateImageBehavior = false;
            this.tripListView.View = View.Details;
            this.tripListView.SelectedIndexChanged += new EventHandler(this.tripListView_SelectedIndexChanged);
            // 
            // fromColumnHeader
            // 
            this.fromColumnHeader.Text = "From";
            this.fromColumnHeader.Width = 110;
            // 
            // toColumnHeader
            // 
            this.toColumnHeader.Text = "To";
            this.toColumnHeader.Width = 110;
            // 
            // departureColumnHeader
            // 
            this.departureColumnHeader.Text = "Departure";
            this.departureColumnHeader.Width = 80;
            // 
            // arrivalColumnHeader
            // 
            this.arrivalColumnHeader.Text = "Arrival";
            this.arrivalColumnHeader.Width = 80;
            // 
            // freeSeatsColumnHeader
            // 
            this.freeSeatsColumnHeader.Text = "Free seats";
            this.freeSeatsColumnHeader.Width = 70;
            // 
            // inviteLabel
            // 
            this.inviteLabel.AutoSize = true;
            this.inviteLabel.Location = new Point(11, 16);
            this.inviteLabel.Name = "inviteLabel";
            this.inviteLabel.Size = new Size(122, 13);
            this.inviteLabel.TabIndex = 1;
            this.inviteLabel.Text = "Invite .. to drive with you";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Enabled = false;
            this.okButton.Location = new Point(221, 214);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(124, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Create message";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(351, 214);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(124, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // TripInviteForm
            // 
            this.AcceptButton = this.okButton;
            this.AllowKeyboardRedirect = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderColor = Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(489, 269);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = Color.FromArgb(0, 0, 0);
            this.HeaderBackLightColor = Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = Color.FromArgb(255, 255, 255);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TripInviteForm";
            this.Text = "TripInviteForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
