/*
 * Drives a wrap-up panel where an agent closes a contact: picks an outcome, picks reason codes, or
 * picks a postpone interval before pressing Finish. Assigning SwitchChannel runs SetReasonCodes
 * and then SetWrapUpChoices. SetWrapUpChoices selects wrap-up index 0, which fires
 * wrapUpRadioList_SelectedIndexChanged. That handler either refills reason codes or swaps the same
 * radio list over to postpone intervals through SetPostponeTimes. Callers read
 * HasSelectedReasonCode, SelectedReasonCodes, CurrentWrapUpResult and PostponeTime afterwards, and
 * every selection handler re-evaluates whether Finish is enabled. Init must supply the language
 * strings before the lang-reading paths run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Mixed;
using System.Drawing;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User.Access;
using Brivevan.Cs.Mod.Permission;
using Brivevan.Cs.Mod.Switch.Missed;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    public class ReasonCodeControl : UserControl
    {
        /// <summary>
        /// Localized captions the control reads through lang once Init has stored an
        /// implementation; the time-unit entries label the preset postpone intervals.
        /// </summary>
        public interface ILanguage
        {
            //Timelimits
            String Seconds { get; }
            String Minutes { get; }
            String Hour { get; }
            String Hours { get; }
            String Day { get; }
            String Days { get; }

            String Finish { get; }
            String Success { get; }
            String Busy { get; }
            String NoAnswer { get; }

            String PostponeBusy { get; }
            String PostponeNoAnswer { get; }

            String SelectReason { get; }
            String SelectReasons { get; }
            String SelectPostponeInterval { get; }

            String MessageNotValidOpeninghours { get; }
            String MessageTitle { get; }
            String MessageError { get; }

            String FormTitle { get; }
            String NoReasonCodeSelected { get; }
            String FormTitleMail { get; }
            String PostponeReason { get; }
            String FormTitleSocial { get; }
        }

        /// <summary>
        /// Design-time position of reasonCodePanel below the wrap-up panel, restored whenever the
        /// wrap-up options are shown.
        /// </summary>
        private Point location = new Point(3, 140);
        #region ILanguage
        //Timelimits
        private String second = "Second";
        private String seconds = "Seconds";
        private String minute = "Minute";
        private String minutes = "Minutes";
        private String hour = "Hour";
        private String hours = "Hours";
        private String day = "Day";
        private String days = "Days";

        private String reasoncodelabeltext = "Reason codes";
        private String reasoncodelabelpostponetext = "Choose postpone interval";
        private String wrapuplabelfinishtext = "Finish";
        private String wrapuplabelpostponetext = "Postpone";
        private String finishbuttontext = "Finish";
        #endregion

        /// <summary>
        /// Null until Init is called; SetWrapUpChoices, SetReasonCodes, SetPostponeTimes and the
        /// wrap-up handler dereference it.
        /// </summary>
        private ILanguage lang;
        /// <summary>
        /// Kept non-null by the SwitchChannel setter, which substitutes SwitchChannel.Empty for
        /// null.
        /// </summary>
        private SwitchChannel switchchannel = SwitchChannel.Empty;
        private bool showpostponemail = false;
        /// <summary>
        /// When non-empty, SetReasonCodes shows these as single-choice reasons instead of the
        /// queue's own list.
        /// </summary>
        private List<string> customreasons = new List<string>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel reasonCodePanel;
        private System.Windows.Forms.Label ReasonCodeLabel;
        private Brivevan.Cs.Lib.Windows.Forms.RadioListBox reasonCodeRadioListBox;
        private NoteButton finishButton;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel wrapUpOptionPanel;
        private Brivevan.Cs.Lib.Windows.Forms.RadioListBox wrapUpRadioList;
        private System.Windows.Forms.Label wrapUpLabel;
        private System.Windows.Forms.Panel customPostponePanel;
        private System.Windows.Forms.RadioButton radioButtonCustomPostpone;
        private System.Windows.Forms.DateTimePicker CustomDateTimePicker;
        private System.Windows.Forms.DateTimePicker customDateTextBox;
        private Brivevan.Cs.Lib.Windows.Forms.ZyDeskCheckedListBox reasonCodeCheckedListBox;

        public NoteButton FinishButton
        {
            get { return this.finishButton; }
        }

        /// <summary>
        /// True only for a non-postpone outcome (index 2 or lower, which also admits -1) that has a
        /// choice in either reason list; the radio check ignores which list is visible, and a
        /// preselected index 0 already counts.
        /// </summary>
        public bool HasSelectedReasonCode
        {
            get
            {
                if (this.wrapUpRadioList.SelectedIndex <= 2 && !IsPostponingMail() && (this.reasonCodeRadioListBox.SelectedIndex != -1 || this.reasonCodeCheckedListBox.SelectedItems.Count > 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Indices 3 and 4 are the two callback postpone outcomes; a mail postpone sits at index 0
        /// and is caught by IsPostponingMail instead.
        /// </summary>
        public bool IsPostponingCallback()
        {
            if (this.wrapUpRadioList.SelectedIndex > 2 || IsPostponingMail())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only index 0 can mean a mail postpone, and only while ShowPostponeMail is set; that
        /// option is the sole wrap-up item in the mail branches of SetWrapUpChoices.
        /// </summary>
        public bool IsPostponingMail()
        {
            switch (this.wrapUpRadioList.SelectedIndex)
            {
                case 0:
                    if (showpostponemail)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns an empty list unless HasSelectedReasonCode holds. For a single-choice list, the
        /// NoReasonCodeSelected entry at index 0 is returned as its text like any other reason.
        /// </summary>
        public List<string> SelectedReasonCodes()
        {
            List<string> reasoncodes = new List<string>();

            if (HasSelectedReasonCode)
            {
                if (this.reasonCodeCheckedListBox.Visible)
                {
                    foreach (string item in this.reasonCodeCheckedListBox.SelectedItems)
                    {
                        reasoncodes.Add(item);
                    }
                }
                else
                {
                    if (this.reasonCodeRadioListBox.SelectedItem != null)
                        reasoncodes.Add(this.reasonCodeRadioListBox.SelectedItem.ToString());
                }
            }

            return reasoncodes;
        }
        
        /// <summary>
        /// Read by SetWrapUpChoices and the wrap-up handler, so it must be set before SwitchChannel
        /// is assigned or the control becomes visible to affect the layout.
        /// </summary>
        public bool ShowPostponeMail
        {
            get
            {
                return showpostponemail;
            }
            set
            {
                showpostponemail = value;
            }
        }

        public bool MarkedAsSpam { get; set; }

        #region SwitchChannel
        public List<string> CustomReasons
        {
            get
            {
                return this.customreasons;
            }
            set
            {
                this.customreasons = value;
            }
        }

        /// <summary>
        /// Maps the wrap-up index to a status: 0 Success, 1 and 3 Busy, 2 and 4 NoAnswer, anything
        /// else None. A mail postpone takes precedence and reports Other.
        /// </summary>
        public SwitchChannelCallbackStatusResult CurrentWrapUpResult
        {
            get
            {
                if (IsPostponingMail())
                {
                    return SwitchChannelCallbackStatusResult.Other;
                    
                }
                else if (this.wrapUpRadioList.SelectedIndex == 0)
                {
                    return SwitchChannelCallbackStatusResult.Success;
                }
                else if (this.wrapUpRadioList.SelectedIndex == 1)
                {
                    return SwitchChannelCallbackStatusResult.Busy;
                }
                else if (this.wrapUpRadioList.SelectedIndex == 2)
                {
                    return SwitchChannelCallbackStatusResult.NoAnswer;
                }
                else if (this.wrapUpRadioList.SelectedIndex == 3)
                {
                    return SwitchChannelCallbackStatusResult.Busy;
                }
                else if (this.wrapUpRadioList.SelectedIndex == 4)
                {
                    return SwitchChannelCallbackStatusResult.NoAnswer;
                }
                else return SwitchChannelCallbackStatusResult.None;
            }
        }
        /// <summary>
        /// A preset interval wins over the custom fields; with neither chosen the result is 10
        /// minutes.
        /// </summary>
        public TimeSpan PostponeTime
        {
            get
            {
                if (this.reasonCodeRadioListBox.SelectedIndex > -1)
                {
                    // The Tag holds the TimeSpan that SetPostponeTimes stored with each caption.
                    ComboBoxItem<TimeSpan> selectedItem = this.reasonCodeRadioListBox.SelectedItem as ComboBoxItem<TimeSpan>;
                    return selectedItem.Tag;
                }
                else if (this.radioButtonCustomPostpone.Checked)
                {
                    // The date picker supplies the day at midnight as SetPostponeTimes sets it,
                    // and the HH:mm picker text supplies the time of day.
                    DateTime date = this.customDateTextBox.Value;
                    TimeSpan time = TimeSpan.Parse(this.CustomDateTimePicker.Text);
                    // Example: date today, time text "14:30", now 14:00 gives a 30-minute span; a
                    // moment earlier than now yields a negative span.
                    return new TimeSpan(date.Add(time).Ticks - DateTime.Now.Ticks);
                }
                else return new TimeSpan(0, 10, 0);
            }
        }

        /// <summary>
        /// Setting the channel rebuilds both lists; SetReasonCodes runs first because
        /// SetWrapUpChoices ends by selecting index 0, whose handler may refill or replace the
        /// reason list.
        /// </summary>
        public SwitchChannel SwitchChannel
        {
            get
            {
                return switchchannel;
            }
            set
            {
                if (value != null)
                {
                    this.switchchannel = value;
                }
                else
                {
                    this.switchchannel = SwitchChannel.Empty;
                }
                SetReasonCodes();
                SetWrapUpChoices();
            }
        }
        #endregion
        /// <summary>
        /// Handlers are attached after InitializeComponent, because the child controls exist only
        /// once it has run.
        /// </summary>
        public ReasonCodeControl()
        {
            this.MarkedAsSpam = false;
            InitializeComponent();
            this.wrapUpRadioList.SelectedIndexChanged += new EventHandler(wrapUpRadioList_SelectedIndexChanged);
            this.radioButtonCustomPostpone.CheckedChanged += new EventHandler(radioButtonCustomPostpone_CheckedChanged);
            this.reasonCodeRadioListBox.SelectedIndexChanged += new EventHandler(reasonCodeRadioListBox_SelectedIndexChanged);
            this.reasonCodeCheckedListBox.SelectedIndexChanged += new EventHandler(reasonCodeCheckedListBox_SelectedIndexChanged);
            this.VisibleChanged += new EventHandler(ReasonCodeControl_VisibleChanged);
            this.customDateTextBox.ValueChanged += new EventHandler(customDateTextBox_ValueChanged);
            this.CustomDateTimePicker.ValueChanged += new EventHandler(CustomDateTimePicker_ValueChanged);
        }

        /// <summary>
        /// Must run before the control is shown or given a channel, since the layout and label code
        /// reads lang.
        /// </summary>
        public void Init(ILanguage langconf)
        {
            this.lang = langconf;
            this.finishButton.Text = this.lang.Finish;
        }



        /// <summary>
        /// Touching either custom picker selects the custom postpone option, which in turn clears
        /// the preset selection.
        /// </summary>
        void CustomDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            this.radioButtonCustomPostpone.Checked = true;
        }


        void customDateTextBox_ValueChanged(object sender, EventArgs e)
        {
            this.radioButtonCustomPostpone.Checked = true;
        }

        /// <summary>
        /// Rebuilds the wrap-up choices on each show, so a channel or ShowPostponeMail change made
        /// while hidden takes effect.
        /// </summary>
        void ReasonCodeControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetWrapUpChoices();
                this.finishButton.Enabled = finishButtonEnabled();
            }
        }

        /// <summary>
        /// Finish stays disabled only when the last queue forces a reason, the channel is not a
        /// secretary channel, and the agent has neither a reason selection nor a postpone outcome;
        /// in all other cases it is enabled.
        /// </summary>
        private bool finishButtonEnabled()
        {
            if (this.switchchannel.LastQueue.ReasonForced && !this.switchchannel.IsSecretary)
            {
                if (HasSelectedReasonCode || IsPostponingCallback())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The preset list and the custom radio button behave as one group: picking a preset
        /// unchecks the custom option.
        /// </summary>
        void reasonCodeRadioListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.reasonCodeRadioListBox.SelectedIndex == -1))
            {
                this.radioButtonCustomPostpone.Checked = false;
            }
            this.finishButton.Enabled = finishButtonEnabled();
        }

        /// <summary>
        /// The reverse half of the exclusion: checking the custom option clears the preset list,
        /// which fires the list handler to update Finish.
        /// </summary>
        void radioButtonCustomPostpone_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCustomPostpone.Checked)
            {
                this.reasonCodeRadioListBox.SelectedIndex = -1;
            }
        }

        void reasonCodeCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
             this.finishButton.Enabled = finishButtonEnabled();
        }

        /// <summary>
        /// Cases 0 to 2 are the plain outcomes unless ShowPostponeMail turns index 0 into a mail
        /// postpone. Cases 3 and 4 show postpone intervals. Both postpone branches reuse
        /// reasonCodeRadioListBox for intervals and reveal the custom date and time panel.
        /// </summary>
        void wrapUpRadioList_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            switch (this.wrapUpRadioList.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    if (ShowPostponeMail)
	                {
                        this.wrapUpLabel.Text = wrapUpLabel.Text = lang.PostponeReason;  
                        this.ReasonCodeLabel.Text = lang.SelectPostponeInterval;
                        this.ReasonCodeLabel.Visible = true;
                        SetPostponeTimes();
                        this.customPostponePanel.Visible = true;
                        this.finishButton.Enabled = finishButtonEnabled();
	                }
                    else
                    {
                        this.wrapUpLabel.Text = lang.Finish;
                        SetReasonCodes();
                        // The heading is singular or plural according to which list SetReasonCodes
                        // made visible; it is hidden when neither list has entries.
                        this.ReasonCodeLabel.Text = this.reasonCodeCheckedListBox.Visible ? lang.SelectReasons : lang.SelectReason;
                        this.ReasonCodeLabel.Visible = (this.reasonCodeCheckedListBox.Items.Count > 0 || this.reasonCodeRadioListBox.Items.Count > 0);
                        this.customPostponePanel.Visible = false;
                        this.finishButton.Enabled = finishButtonEnabled();
                    }
                    break;
                case 3:
                case 4:
                    this.wrapUpLabel.Text = lang.Finish;
                    this.ReasonCodeLabel.Text = lang.SelectPostponeInterval;
                    this.ReasonCodeLabel.Visible = true;
                    SetPostponeTimes();
                    this.customPostponePanel.Visible = true;
                    this.finishButton.Enabled = finishButtonEnabled();
                    break;
                default:
                
                    break;
            }
        }

        /// <summary>
        /// Callback channels get five outcomes. Mail with ShowPostponeMail gets one postpone
        /// option. Plain mail and every other channel hide the option panel and move the reason
        /// panel up into its place.
        /// </summary>
        private void SetWrapUpChoices()
        {
            if (this.switchchannel.IsCallback)
            {
                this.wrapUpOptionPanel.Visible = true;

                this.wrapUpRadioList.Items.Clear();
                // Index order matters: CurrentWrapUpResult, IsPostponingCallback and the selection
                // handler all rely on this sequence.
                this.wrapUpRadioList.Items.AddRange(new Object[] { this.lang.Success, this.lang.Busy, this.lang.NoAnswer, this.lang.PostponeBusy, this.lang.PostponeNoAnswer });

                this.wrapUpOptionPanel.Visible = true;

                this.buttonPanel.Location = new Point(3, 373);
                this.reasonCodePanel.Location = this.location;   
            }
            else if (this.switchchannel.IsMail && ShowPostponeMail)
            {
                this.wrapUpOptionPanel.Visible = true;

                this.wrapUpRadioList.Items.Clear();
                this.wrapUpRadioList.Items.AddRange(new Object[] { this.lang.PostponeBusy });

                this.wrapUpOptionPanel.Visible = true;

                this.buttonPanel.Location = new Point(3, 373);
                this.reasonCodePanel.Location = this.location;
            }
            else if (this.switchchannel.IsMail)
            {
                this.wrapUpRadioList.Items.Clear();
                this.wrapUpRadioList.Items.AddRange(new Object[] { this.lang.PostponeBusy });
                this.wrapUpOptionPanel.Visible = false;

                // With the option panel hidden, the reason panel moves to its spot at (3, 6), and
                // the button panel follows 5 pixels below it.
                this.reasonCodePanel.Location = this.wrapUpOptionPanel.Location;

                this.buttonPanel.Location = new Point( this.reasonCodePanel.Location.X, this.reasonCodePanel.Bottom +  5);
            }
            else
            {
                this.wrapUpOptionPanel.Visible = false;

                this.reasonCodePanel.Location = this.wrapUpOptionPanel.Location;

                this.buttonPanel.Location = new Point(this.reasonCodePanel.Location.X, this.reasonCodePanel.Bottom + 5);
            }

            // Shrinks the control to fit its contents. Example: with the options shown the button
            // panel spans 373 to 409, giving 413; without them the reason panel ends at 195, the
            // buttons at 236, giving 240.
            this.Height =  this.buttonPanel.Bottom + 4;
            // Selecting the first outcome runs the wrap-up handler, which fills the reason or
            // interval list to match.
            this.wrapUpRadioList.SelectedIndex = 0;
        }

        /// <summary>
        /// Both lists are emptied first, so a secretary channel or a queue with no reasons leaves
        /// nothing selectable and hides the heading.
        /// </summary>
        private void SetReasonCodes()
        {
            this.reasonCodeRadioListBox.Items.Clear();
            this.reasonCodeRadioListBox.ClearSelected();
            this.reasonCodeCheckedListBox.Items.Clear();
            this.reasonCodeCheckedListBox.ClearSelected();

            if (this.switchchannel.IsSecretary)
            {
                this.ReasonCodeLabel.Visible = false;
            }
            else if (this.CustomReasons.Count > 0)
            {
                this.reasonCodeRadioListBox.Items.AddRange(this.CustomReasons.ToArray());
                this.reasonCodeRadioListBox.SelectedIndex = 0;

                this.reasonCodeRadioListBox.Visible = true;
                this.reasonCodeCheckedListBox.Visible = false;

                this.ReasonCodeLabel.Visible = true;
            }
            else if (this.switchchannel.HasLastQueue && !String.IsNullOrEmpty(this.switchchannel.LastQueue.CallReasons))
            {
                // The queue's reasons come as one ';'-separated string, e.g. "Sale;Support" gives
                // two entries; a trailing ';' gives an empty last entry.
                string[] reasons = this.switchchannel.LastQueue.CallReasons.Split(';');

                // Multi-select queues use the checked list, where nothing is preselected.
                if (this.switchchannel.LastQueue.ReasonMultiSelect)
                {
                    this.reasonCodeCheckedListBox.Items.AddRange(reasons);
                    this.reasonCodeCheckedListBox.Visible = true;
                    this.reasonCodeRadioListBox.Visible = false;

                    this.ReasonCodeLabel.Visible = true;
                }
                else
                {
                    // When a reason is optional, the NoReasonCodeSelected text is placed at index
                    // 0, so "Sale;Support" becomes three entries with that text preselected. A
                    // forced queue instead preselects its first real reason.
                    if (!this.switchchannel.LastQueue.ReasonForced)
                    {
                        String[] rc = new string[reasons.Length + 1];
                        rc[0] = lang.NoReasonCodeSelected;
                        reasons.CopyTo(rc, 1);
                        this.reasonCodeRadioListBox.Items.AddRange(rc);
                    }
                    else
                    {
                        this.reasonCodeRadioListBox.Items.AddRange(reasons);
                    }

                    this.reasonCodeRadioListBox.SelectedIndex = 0;

                    this.reasonCodeRadioListBox.Visible = true;
                    this.reasonCodeCheckedListBox.Visible = false;

                    this.ReasonCodeLabel.Visible = true;
                }
            }
            else
            {
                this.ReasonCodeLabel.Visible = false;
            }
        }

        /// <summary>
        /// Replaces the reason entries with eight preset intervals, from 30 seconds to 1 day, each
        /// carrying its TimeSpan for PostponeTime; the 30-second entry is preselected, which also
        /// unchecks the custom option.
        /// </summary>
        private void SetPostponeTimes()
        {
            this.reasonCodeRadioListBox.Items.Clear();
            this.reasonCodeRadioListBox.ClearSelected();

            this.reasonCodeRadioListBox.Items.AddRange(new ComboBoxItem<TimeSpan>[] {
                new ComboBoxItem<TimeSpan>(new TimeSpan(0,0,30), "30 " + lang.Seconds),
                new ComboBoxItem<TimeSpan>(new TimeSpan(0,5,0), "5 " + lang.Minutes),
                new ComboBoxItem<TimeSpan>(new TimeSpan(0,10,0), "10 "+ lang.Minutes),
                new ComboBoxItem<TimeSpan>(new TimeSpan(0,20,0), "20 "+ lang.Minutes),
                new ComboBoxItem<TimeSpan>(new TimeSpan(0,30,0), "30 "+ lang.Minutes),
                new ComboBoxItem<TimeSpan>(new TimeSpan(1,0,0), "1 "+ lang.Hour),
                new ComboBoxItem<TimeSpan>(new TimeSpan(2,0,0), "2 "+ lang.Hours),
                new ComboBoxItem<TimeSpan>(new TimeSpan(24,0,0), "1 "+ lang.Day)
            });
            this.reasonCodeRadioListBox.SelectedIndex = 0;

            // The picker handlers are detached while resetting to today and now; otherwise the
            // reset would check the custom option and clear the preset just selected.
            this.customDateTextBox.ValueChanged -= new EventHandler(customDateTextBox_ValueChanged);
            this.CustomDateTimePicker.ValueChanged -= new EventHandler(CustomDateTimePicker_ValueChanged);
            DateTime now = DateTime.Now;
            // The date picker cannot go before today's midnight, and its value is set with no time
            // part, so PostponeTime adds the HH:mm picker's time to a clean date.
            this.customDateTextBox.MinDate = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            this.customDateTextBox.Value = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            this.CustomDateTimePicker.Value = now;
            this.customDateTextBox.ValueChanged += new EventHandler(customDateTextBox_ValueChanged);
            this.CustomDateTimePicker.ValueChanged += new EventHandler(CustomDateTimePicker_ValueChanged);

            this.reasonCodeCheckedListBox.Visible = false;
            this.reasonCodeRadioListBox.Visible = true;
        }

        /// <summary>
        /// Releases the components container when it was created, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and their fixed layout. Only the reason panel, the button
        /// panel and the control's height are moved at run time. The list items set here are
        /// cleared and refilled by SetReasonCodes, SetPostponeTimes or SetWrapUpChoices. The time
        /// picker's HH:mm format is the text PostponeTime parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.reasonCodePanel = new System.Windows.Forms.Panel();
            this.reasonCodeCheckedListBox = new Brivevan.Cs.Lib.Windows.Forms.ZyDeskCheckedListBox();
            this.ReasonCodeLabel = new System.Windows.Forms.Label();
            this.reasonCodeRadioListBox = new Brivevan.Cs.Lib.Windows.Forms.RadioListBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.finishButton = new Brivevan.Cs.Mod.Switch.NoteButton();
            this.wrapUpOptionPanel = new System.Windows.Forms.Panel();
            this.wrapUpRadioList = new Brivevan.Cs.Lib.Windows.Forms.RadioListBox();
            this.wrapUpLabel = new System.Windows.Forms.Label();
            this.customPostponePanel = new System.Windows.Forms.Panel();
            this.customDateTextBox = new System.Windows.Forms.DateTimePicker();
            this.CustomDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.radioButtonCustomPostpone = new System.Windows.Forms.RadioButton();
            this.reasonCodePanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.wrapUpOptionPanel.SuspendLayout();
            this.customPostponePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // reasonCodePanel
            // 
            this.reasonCodePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reasonCodePanel.BackColor = System.Drawing.Color.White;
            this.reasonCodePanel.Controls.Add(this.reasonCodeCheckedListBox);
            this.reasonCodePanel.Controls.Add(this.ReasonCodeLabel);
            this.reasonCodePanel.Controls.Add(this.reasonCodeRadioListBox);
            this.reasonCodePanel.Location = new System.Drawing.Point(3, 140);
            this.reasonCodePanel.Name = "reasonCodePanel";
            this.reasonCodePanel.Size = new System.Drawing.Size(238, 189);
            this.reasonCodePanel.TabIndex = 1;
            // 
            // reasonCodeCheckedListBox
            // 
            this.reasonCodeCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reasonCodeCheckedListBox.BackColor = System.Drawing.SystemColors.Window;
            this.reasonCodeCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reasonCodeCheckedListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.reasonCodeCheckedListBox.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reasonCodeCheckedListBox.FormattingEnabled = true;
            this.reasonCodeCheckedListBox.ItemHeight = 20;
            this.reasonCodeCheckedListBox.Items.AddRange(new object[] {
            "Reason code 1",
            "Reason code 2",
            "Reason cdoe 3 super extra long style reason code test",
            "Reason code 4",
            "Reason code 5",
            "Reason cdoe 6",
            "Reason code 7",
            "Reason code 8",
            "Reason code 9",
            "Reason code 10",
            "Reason code 11"});
            this.reasonCodeCheckedListBox.ItemMargin = 5;
            this.reasonCodeCheckedListBox.LineSeperatorColor = System.Drawing.Color.LightGray;
            this.reasonCodeCheckedListBox.Location = new System.Drawing.Point(3, 24);
            this.reasonCodeCheckedListBox.Name = "reasonCodeCheckedListBox";
            this.reasonCodeCheckedListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.reasonCodeCheckedListBox.Size = new System.Drawing.Size(234, 160);
            this.reasonCodeCheckedListBox.TabIndex = 1;
            // 
            // ReasonCodeLabel
            // 
            this.ReasonCodeLabel.AutoSize = true;
            this.ReasonCodeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReasonCodeLabel.Location = new System.Drawing.Point(4, 5);
            this.ReasonCodeLabel.Name = "ReasonCodeLabel";
            this.ReasonCodeLabel.Size = new System.Drawing.Size(96, 16);
            this.ReasonCodeLabel.TabIndex = 0;
            this.ReasonCodeLabel.Text = "Reason codes";
            // 
            // reasonCodeRadioListBox
            // 
            this.reasonCodeRadioListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reasonCodeRadioListBox.BackColor = System.Drawing.SystemColors.Window;
            this.reasonCodeRadioListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reasonCodeRadioListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.reasonCodeRadioListBox.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reasonCodeRadioListBox.FormattingEnabled = true;
            this.reasonCodeRadioListBox.ItemHeight = 20;
            this.reasonCodeRadioListBox.Items.AddRange(new object[] {
            "Reason code 1",
            "Reason code 2",
            "Reason cdoe 3 super extra long style reason code test",
            "Reason code 4",
            "Reason code 5",
            "Reason cdoe 6",
            "Reason code 7",
            "Reason code 8",
            "Reason code 9",
            "Reason code 10",
            "Reason code 11"});
            this.reasonCodeRadioListBox.ItemMargin = 5;
            this.reasonCodeRadioListBox.LineSeperatorColor = System.Drawing.Color.LightGray;
            this.reasonCodeRadioListBox.Location = new System.Drawing.Point(3, 24);
            this.reasonCodeRadioListBox.Name = "reasonCodeRadioListBox";
            this.reasonCodeRadioListBox.Size = new System.Drawing.Size(233, 160);
            this.reasonCodeRadioListBox.TabIndex = 2;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.finishButton);
            this.buttonPanel.Location = new System.Drawing.Point(3, 373);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(236, 36);
            this.buttonPanel.TabIndex = 6;
            // 
            // finishButton
            // 
            this.finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finishButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(22)))), ((int)(((byte)(7)))));
            this.finishButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(20)))), ((int)(((byte)(7)))));
            this.finishButton.BehindColor = System.Drawing.Color.White;
            this.finishButton.CheckedColor = System.Drawing.Color.Snow;
            this.finishButton.CheckedColor2 = System.Drawing.Color.Snow;
            this.finishButton.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.finishButton.CornerRadius = 3;
            this.finishButton.DisabledBackColor = System.Drawing.Color.White;
            this.finishButton.DisabledBackColor2 = System.Drawing.Color.White;
            this.finishButton.DisabledForeColor = System.Drawing.Color.DimGray;
            this.finishButton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.finishButton.EnableToggleShowImage = false;
            this.finishButton.ForeColor = System.Drawing.Color.White;
            this.finishButton.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(195)))));
            this.finishButton.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(95)))), ((int)(((byte)(81)))));
            this.finishButton.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(93)))), ((int)(((byte)(81)))));
            this.finishButton.ImageDisabled = null;
            this.finishButton.ImageEnabled = null;
            this.finishButton.Info = "";
            this.finishButton.Location = new System.Drawing.Point(2, 1);
            this.finishButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.finishButton.Name = "finishButton";
            this.finishButton.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.finishButton.PressColor = System.Drawing.Color.Silver;
            this.finishButton.PressColor2 = System.Drawing.Color.LightGray;
            this.finishButton.ShowImage = false;
            this.finishButton.Size = new System.Drawing.Size(233, 33);
            this.finishButton.TabIndex = 0;
            this.finishButton.Text = "Finish";
            this.finishButton.UseGradientAtCornerRadius0 = false;
            this.finishButton.UseVisualStyleBackColor = false;
            // 
            // wrapUpOptionPanel
            // 
            this.wrapUpOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapUpOptionPanel.BackColor = System.Drawing.Color.White;
            this.wrapUpOptionPanel.Controls.Add(this.wrapUpRadioList);
            this.wrapUpOptionPanel.Controls.Add(this.wrapUpLabel);
            this.wrapUpOptionPanel.Location = new System.Drawing.Point(3, 6);
            this.wrapUpOptionPanel.Name = "wrapUpOptionPanel";
            this.wrapUpOptionPanel.Size = new System.Drawing.Size(238, 137);
            this.wrapUpOptionPanel.TabIndex = 0;
            // 
            // wrapUpRadioList
            // 
            this.wrapUpRadioList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapUpRadioList.BackColor = System.Drawing.SystemColors.Window;
            this.wrapUpRadioList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wrapUpRadioList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wrapUpRadioList.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wrapUpRadioList.FormattingEnabled = true;
            this.wrapUpRadioList.ItemHeight = 20;
            this.wrapUpRadioList.Items.AddRange(new object[] {
            "Success",
            "Busy",
            "No answer",
            "Postpone - Busy",
            "Postpone - No answer"});
            this.wrapUpRadioList.ItemMargin = 5;
            this.wrapUpRadioList.LineSeperatorColor = System.Drawing.Color.LightGray;
            this.wrapUpRadioList.Location = new System.Drawing.Point(3, 28);
            this.wrapUpRadioList.Name = "wrapUpRadioList";
            this.wrapUpRadioList.Size = new System.Drawing.Size(234, 100);
            this.wrapUpRadioList.TabIndex = 1;
            // 
            // wrapUpLabel
            // 
            this.wrapUpLabel.AutoSize = true;
            this.wrapUpLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wrapUpLabel.Location = new System.Drawing.Point(4, 9);
            this.wrapUpLabel.Name = "wrapUpLabel";
            this.wrapUpLabel.Size = new System.Drawing.Size(46, 16);
            this.wrapUpLabel.TabIndex = 0;
            this.wrapUpLabel.Text = "Finish";
            // 
            // customPostponePanel
            // 
            this.customPostponePanel.Controls.Add(this.customDateTextBox);
            this.customPostponePanel.Controls.Add(this.CustomDateTimePicker);
            this.customPostponePanel.Controls.Add(this.radioButtonCustomPostpone);
            this.customPostponePanel.Location = new System.Drawing.Point(3, 330);
            this.customPostponePanel.Name = "customPostponePanel";
            this.customPostponePanel.Size = new System.Drawing.Size(238, 40);
            this.customPostponePanel.TabIndex = 3;
            this.customPostponePanel.Visible = false;
            // 
            // customDateTextBox
            // 
            this.customDateTextBox.Location = new System.Drawing.Point(89, 10);
            this.customDateTextBox.Name = "customDateTextBox";
            this.customDateTextBox.Size = new System.Drawing.Size(131, 20);
            this.customDateTextBox.TabIndex = 2;
            // 
            // CustomDateTimePicker
            // 
            this.CustomDateTimePicker.CustomFormat = "HH:mm";
            this.CustomDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CustomDateTimePicker.Location = new System.Drawing.Point(28, 10);
            this.CustomDateTimePicker.Name = "CustomDateTimePicker";
            this.CustomDateTimePicker.ShowUpDown = true;
            this.CustomDateTimePicker.Size = new System.Drawing.Size(55, 20);
            this.CustomDateTimePicker.TabIndex = 1;
            // 
            // radioButtonCustomPostpone
            // 
            this.radioButtonCustomPostpone.AutoSize = true;
            this.radioButtonCustomPostpone.Location = new System.Drawing.Point(8, 12);
            this.radioButtonCustomPostpone.Name = "radioButtonCustomPostpone";
            this.radioButtonCustomPostpone.Size = new System.Drawing.Size(14, 13);
            this.radioButtonCustomPostpone.TabIndex = 0;
            this.radioButtonCustomPostpone.TabStop = true;
            this.radioButtonCustomPostpone.UseVisualStyleBackColor = true;
            // 
            // ReasonCodeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.customPostponePanel);
            this.Controls.Add(this.wrapUpOptionPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.reasonCodePanel);
            this.Name = "ReasonCodeControl";
            this.Size = new System.Drawing.Size(244, 413);
            this.reasonCodePanel.ResumeLayout(false);
            this.reasonCodePanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.wrapUpOptionPanel.ResumeLayout(false);
            this.wrapUpOptionPanel.PerformLayout();
            this.customPostponePanel.ResumeLayout(false);
            this.customPostponePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
