/*
 * Hosts the trip planning control in a fixed-size MDI child window and supplies the placeholder
 * fill that is shared with the invite form. The constructor localizes the control, builds a
 * TripPlanningDb from the SQL handler and user base provider, and initializes the control starting
 * at today. A close request from the control or from the header's close button ends in Close. The
 * closing flag keeps OnClose from calling Close more than once. FillValues is static and turns a
 * language template into finished text for a given trip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;


namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public class TripPlanning : MdiChildForm
    {
        private TripPlanningControl control;
        /// <summary>
        /// Set on the first OnClose, so later OnClose calls do not call Close again.
        /// </summary>
        private bool closing = false;
        private IContainer components = null;

        public DatePicker Datepicker
        {
            get
            {
                return this.control.DatePicker;
            }
        }

        public TripPlanning(LanguageConfig langconf, UserBaseProvider userBaseProvider, MsSqlHandler sqlHandler, MessageForm messageForm, UserProvider userProvider, BackgroundScheduler scheduler, MailClient mailClient, string regex_math, string regex_replace, bool onlyMatches)
        {
            base.InInitializeComponent = true;
            this.InitializeComponent();
            base.InInitializeComponent = false;
            this.IsDockable = false;

            // All four edges are made non-resizable, which matches Resizeable being false in the
            // designer setup.
            this.ResizableBottom = false;
            this.ResizableLeft = false;
            this.ResizableRight = false;
            this.ResizableTop = false;

            control.Localize(langconf);

            TripPlanningDb database = new TripPlanningDb(sqlHandler, userBaseProvider);
            // The database is created here and passed to the control, which opens on
            // DateTime.Today, and the regex arguments and onlyMatches are passed on unchanged.
            control.Init(userBaseProvider, DateTime.Today, database, messageForm, userProvider, scheduler, mailClient, regex_math, regex_replace, onlyMatches);
            Text = langconf.EntryString(LanguageIdentifiers.trip_planning);

            // A Close event from the control closes the form directly, while the header close
            // button goes through the guarded OnClose.
            control.Close += new EventHandler(control_Close);
            CloseClicked += new EventHandler(TripPlanning_CloseClicked);
        }

        private void TripPlanning_CloseClicked(object sender, EventArgs e)
        {
            OnClose();
        }

        private void control_Close(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnClose()
        {
            if (!closing)
            {
                closing = true;

                Close();
            }
        }

        /// <summary>
        /// Tokens are replaced literally and case-sensitively in this fixed order, so the token
        /// spellings here must match the language entries exactly. For example, with From "A" and
        /// To "B", the template "[from] - [to]" becomes "A - B".
        /// </summary>
        public static string FillValues(string data, TripDrive trip, string recipient, string ownName)
        {
            data = data.Replace("[recepient]", recipient);
            data = data.Replace("[ownname]", ownName);

            data = data.Replace("[driver]", trip.Trip.Driver.DisplayName);
            data = data.Replace("[from]", trip.From);
            data = data.Replace("[to]", trip.To);
            data = data.Replace("[leavingdate]", TripPlanningControl.FormatDate(trip.LeavingDate));
            data = data.Replace("[arrivingdate]", TripPlanningControl.FormatDate(trip.ArrivalDate));
            // The two-character sequence backslash-n becomes a real line break. Values inserted
            // before this step, such as the driver name or places, are converted too.
            data = data.Replace("\\n", Environment.NewLine);
            data = data.Replace("[leavingtime]", trip.LeavingHour.ToString() + ":" + trip.LeavingMinute);
            data = data.Replace("[arrivingtime]", trip.ArrivalHour.ToString() + ":" + trip.ArrivalMinute);


            // AppendLine puts each guest on its own line, so a non-empty list ends with a line
            // break and an empty list substitutes an empty string.
            StringBuilder guestsOut = new StringBuilder();
            foreach (UserBase user in trip.Trip.GuestsOut)
            {
                guestsOut.AppendLine(user.DisplayName);
            }

            StringBuilder guestsHome = new StringBuilder();
            foreach (UserBase user in trip.Trip.GuestsHome)
            {
                guestsHome.AppendLine(user.DisplayName);
            }

            data = data.Replace("[guestsout]", guestsOut.ToString());
            data = data.Replace("[guestshome]", guestsHome.ToString());

            return data;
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
            this.control = new TripPlanningControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.control);
            this.panel1.Location = new Point(2, 20);
            this.panel1.Size = new Size(781, 749);
            // 
            // control
            // 
            this.control.BackColor = Color.White;
            this.control.Location = new Point(1, 2);
            this.control.Name = "control";
            this.control.Size = new Size(780, 739);
            this.control.TabIndex = 0;
            // 
            // TripPlanning
            // 
            this.AllowKeyboardRedirect = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderColor = Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.ClientSize = new Size(785, 771);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = Color.FromArgb(0, 0, 0);
            this.HeaderBackLightColor = Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = Color.FromArgb(255, 255, 255);
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TripPlanning";
            this.Resizeable = false;
            this.Text = "TripPlanning";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
