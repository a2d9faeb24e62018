/*
 * Shows a strip of three image buttons: two toggle view flags (earlier appointments and available
 * time slots) and one offers creating a meeting. Init supplies the localized texts and the
 * permission, and must run before anything that sets tooltips. Each toggle can be called from any
 * thread. It moves itself to the UI thread, flips its flag, swaps the button image, raises its
 * event and refreshes the tooltips. Listeners read ShowPreviousAppointments and ShowAvailableSlots
 * to learn the new state, because the events carry EventArgs.Empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Calendar.Properties;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Calendar.CalendarDetails
{
    public partial class ButtonMenu : UserControl
    {
        #region Classes

        /// <summary>
        /// Supplies the localized tooltip texts; SetToolTips and UpdateCreateAppointmentTooltip
        /// read these members.
        /// </summary>
        public interface Language
        {
            String ShowAllAppointments { get; }
            String ShowFutureAppointments { get; }
            String ShowAvailableTimeSlots { get; }
            String HideAvailableTimeSlots { get; }
            String CreateMeeting { get; }
            String CreateMeetingFor { get; }
        }

        #endregion
        
        #region Members

        /// <summary>
        /// Set only in Init and null until then; SetToolTips and UpdateCreateAppointmentTooltip
        /// dereference it, so Init must have run before either is called.
        /// </summary>
        private Language lang;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Both flags start false, which matches the designer's initial images show_future and
        /// hide_available.
        /// </summary>
        private bool showPreviousAppointments = false;
        private bool showAvailableSlots = false;
        /// <summary>
        /// Kept from Init so EnableCreateAppointmentButton can never show the button when meetings
        /// may not be created.
        /// </summary>
        private bool canCreateMeeting = false;

        #endregion

        #region CTOR

        public ButtonMenu()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Call this once before use. It stores the texts, hides the create button if either flag
        /// is false, and sets the first tooltips.
        /// </summary>
        public void Init(Language lang, bool canCreateMeeting, bool showCreateAppointment)
        {
            this.lang = lang;
            this.canCreateMeeting = canCreateMeeting;

            if (!this.canCreateMeeting || !showCreateAppointment) 
            {
                this.createAppointmentButton.Visible = false;
            }

            SetToolTips();
        }

        /// <summary>
        /// Does nothing without permission. With permission it shows or hides the button as asked,
        /// which can also show a button that Init hid because showCreateAppointment was false.
        /// </summary>
        public void EnableCreateAppointmentButton(bool enable)
        {
            if (this.canCreateMeeting)
            {
                this.createAppointmentButton.Visible = enable;
            }
        }

        #endregion

        #region Public Properties

        public bool ShowPreviousAppointments
        {
            get { return showPreviousAppointments; }
        }

        public bool ShowAvailableSlots
        {
            get { return showAvailableSlots; }            
        }

        #endregion

        #region Events

        public event EventHandler previousAppointmentsButtonClicked;
        public event EventHandler availableTimeButtonClicked;
        public event EventHandler createMeetingButtonClicked;

        #endregion
        
        #region Event Handler

        private void previousAppointmentsButton_Click(object sender, EventArgs e)
        {            
            ToggleShowEarlierAppointments();
        }

        private void availableTimeButton_Click(object sender, EventArgs e)
        {
            ToggleShowAvailableSlots();            
        }

        private void createAppointmentButton_Click(object sender, EventArgs e)
        {
            // Forwards the original click arguments, unlike the toggles, which send
            // EventArgs.Empty.
            if (createMeetingButtonClicked != null)
            { 
                createMeetingButtonClicked(this, e);
            }
        }
                
        #endregion

        #region Internal Methods

        /// <summary>
        /// Called by the button click and by other code in the assembly. Off the UI thread it
        /// re-posts itself with BeginInvoke and returns, so the flip happens once, on the UI
        /// thread.
        /// </summary>
        internal void ToggleShowAvailableSlots()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ToggleShowAvailableSlots));
                return;
            }
            else
            {
                // Flag, image and event stay in step: true shows show_available, false shows
                // hide_available.
                showAvailableSlots = !showAvailableSlots;

                if (showAvailableSlots)
                {
                    availableTimeButton.Image = Properties.Resources.show_available;
                }
                else
                {
                    availableTimeButton.Image = Properties.Resources.hide_available;
                }

                if (availableTimeButtonClicked != null)
                {
                    availableTimeButtonClicked(this, EventArgs.Empty);
                }
            }

            //set proper tooltip
            SetToolTips();
        }

        /// <summary>
        /// Follows the same pattern as ToggleShowAvailableSlots for the earlier-appointments flag:
        /// true shows show_all and false shows show_future.
        /// </summary>
        internal void ToggleShowEarlierAppointments()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ToggleShowEarlierAppointments));
                return;
            }
            else
            {
                showPreviousAppointments = !showPreviousAppointments;

                if (showPreviousAppointments)
                {
                    previousAppointmentsButton.Image = Properties.Resources.show_all;
                }
                else
                {
                    previousAppointmentsButton.Image = Properties.Resources.show_future;
                }

                if (previousAppointmentsButtonClicked != null)
                {
                    previousAppointmentsButtonClicked(this, EventArgs.Empty);
                }
            }

            //set proper tooltip
            SetToolTips();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each tooltip names what the next click will do. With earlier appointments shown it
        /// offers future-only, and with slots shown it offers hiding them. It also resets the
        /// create tooltip to the generic text, which drops any user-specific text after every
        /// toggle.
        /// </summary>
        private void SetToolTips()
        {
            string text = showPreviousAppointments ? lang.ShowFutureAppointments : lang.ShowAllAppointments;
            toolTip.SetToolTip(previousAppointmentsButton, text);

            text = showAvailableSlots ? lang.HideAvailableTimeSlots : lang.ShowAvailableTimeSlots;
            toolTip.SetToolTip(availableTimeButton, text);

            UpdateCreateAppointmentTooltip(null);
        }

        /// <summary>
        /// Null gives the plain CreateMeeting text. Otherwise the text is CreateMeetingFor, a
        /// space, and the user's DisplayName.
        /// </summary>
        public void UpdateCreateAppointmentTooltip(UserBase user)
        {
            string text;

            if (user == null)
            {
                text = lang.CreateMeeting;
            }
            else
            {
                text = lang.CreateMeetingFor + " " + user.DisplayName;
            }

            toolTip.SetToolTip(createAppointmentButton, text);
        }

        #endregion
    }
}
