/*
 * A WinForms control for wrapping up a contact-center call. It shows a filtered event grid for one
 * SwitchChannel, a read-only note log, callback result and reschedule inputs, and call-reason
 * lists. Init must run after construction, because Localize, InitComboBoxes, CanClose and the note
 * log use the language, call manager, user provider and host form it stores. SetChannel subscribes
 * to the channel's HistoryChanged, so each history change rebuilds the grid, the note log and the
 * postpone date; Clear unsubscribes. Finish, postpone and close clicks are raised as events for
 * the host to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Zap;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.BroadWorks;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class WrapUp : UserControl
    {
        #region ILanguage
        /// <summary>
        /// Supplies every visible text; the unit words Seconds to Days are joined with numbers to
        /// label the reschedule choices, and DatepickerDayNames is handed to the date popup.
        /// </summary>
        public interface ILanguage
        {
            string[] DatepickerDayNames { get; }
            string Agent { get; }
            string Note { get; }
            string Description { get; }
            string Time { get; }
            string Callback { get; }
            string Result { get; }
            string Choose { get; }
            string PostponeCallback { get; }
            string Reschedule { get; }
            string Seconds { get; }
            string Minutes { get; }
            string Hour { get; }
            string Hours { get; }
            string Day { get; }
            string Days { get; }
            string Enqueued { get; }
            string Current { get; }
            string Save { get; }
            string Cancel { get; }
            string Finish { get; }
            string Success { get; }
            string Busy { get; }
            string NoAnswer { get; }
            string Custom { get; }
            string Close { get; }
            string WrapupReasons { get; }
        }
        #endregion
        #region Private
        /// <summary>
        /// Host form: the close button hides it, and CanClose keeps its CloseButton flag in step
        /// with the local close button.
        /// </summary>
        MdiChildForm wrapupForm;
        ILanguage lang;
        /// <summary>
        /// Stays DateTime.MinValue until a time text first parses in SetProsponeDateTime.
        /// </summary>
        DateTime prosponedatetime = DateTime.MinValue;
        MdiGrid<SwitchChannelEvent> eventgrid;
        ICallManager callmanager;
        UserProvider userprovider;
        #endregion Private
        #region Public
        public DateTime ProsponeDateTime { get { return prosponedatetime; } }
        public MdiGrid<SwitchChannelEvent> EventGrid { get { return eventgrid; } }
        /// <summary>
        /// Raised only when a recomputed postpone date/time differs from the previous value.
        /// </summary>
        public event EventHandler ProsponeDateTimeChanged;
        public event EventHandler CallbackRemoveIssued;
        public event EventHandler CallbackProsponeIssued;
        public event EventHandler NoteUpdated;
        /// <summary>
        /// Subscribers can veto a postpone by setting Cancel; CallbackProsponeIssued is then not
        /// raised.
        /// </summary>
        public event CancelEventHandler BeforeProsponeCallback;

        /// <summary>
        /// Never null here: SetChannel and Clear fall back to SwitchChannel.Empty, so detaching
        /// handlers and reading LastQueue or History need no null check.
        /// </summary>
        SwitchChannel currentswitchchannel = SwitchChannel.Empty;
        public SwitchChannel CurrentChannel{get{return currentswitchchannel;}}
        /// <summary>
        /// Holds the locally saved note; it changes only on Save, ClearNotes or Clear, and is
        /// appended last in the note log.
        /// </summary>
        string channelNote=String.Empty;
        public string ChannelNote { get { return channelNote; } }
        /// <summary>
        /// False when the combined postpone date and time lies before now; SetPostponeButton
        /// combines it with the chosen result.
        /// </summary>
        bool postponeDateTimeOk = true;
        public bool PostponeDateTimeOk { get { return postponeDateTimeOk; } set { postponeDateTimeOk = value; } }
        /// <summary>
        /// Stores the last value given to CanClose, or the close button's visibility at Init.
        /// GetCanClose returns this, while CanClose reads closeButton.Visible, which WinForms
        /// reports as false whenever a parent is hidden.
        /// </summary>
        bool canclose = false;
        public bool GetCanClose {
            get { return canclose; } }
        public bool CanClose
        {
            get { return closeButton.Visible; }
            set
            {
                closeButton.Visible = value;
                // Local button, host form flag and stored value are set together so the three stay
                // consistent.
                wrapupForm.CloseButton = value;
                canclose = value;
            }
        }
        /// <summary>
        /// Reasons are read only when the last queue has a non-empty CallReasons string and the
        /// channel is a secretary channel; otherwise the list is empty. multiselect picks the
        /// checked list (every checked item) or the single-select list (at most one item).
        /// </summary>
        public List<string> Reasons
        {
            get
            {
                List<string> reasons = new List<string>();
                if (!String.IsNullOrEmpty(currentswitchchannel.LastQueue.CallReasons))
                {
                    if (currentswitchchannel.IsSecretary)
                    {
                        if (multiselect)
                        {
                            foreach (String ch in reasonCheckedListBox.CheckedItems)
                            {
                                reasons.Add(ch);
                            }
                        }
                        else
                        {
                            if (reasonSingleSelectListBox.SelectedItem != null)
                                reasons.Add(reasonSingleSelectListBox.SelectedItem.ToString());
                        }
                    }
                }
                return reasons;
            }
        }

        /// <summary>
        /// Hiding note entry lets the note log and grid stretch down to 5 pixels above the close
        /// button; showing it restores their fixed 184-pixel height.
        /// </summary>
        public bool ReadNoteFunctionsEnabled
        {
            set
            {
                // Suspending layout batches the visibility and size changes; ResumeLayout(false)
                // skips the immediate layout pass.
                this.SuspendLayout();
                buttonnotecancel.Visible = value;
                buttonnotecancel.Enabled = value;
                buttonnotesave.Visible = value;
                buttonnotesave.Enabled = value;
                textBoxnewnote.Visible = value;
                noteLabel.Visible = value;
                if (!value)
                {
                    notetextBox.Height = closeButton.Top - 5;
                    panelgrid.Height = closeButton.Top - 5;
                }
                else
                {
                    notetextBox.Height = 184;
                    panelgrid.Height = 184;
                }

                this.ResumeLayout(false);
            }
        }
        public bool CallBackFunctionsEnabled {
            set
            {
                this.SuspendLayout();
                buttoncallbackfinish.Visible = value;
                buttoncallbackpostpone.Visible = value;
                callbackPanel.Visible = value;
                callbackLabel.Visible = value;

                this.ResumeLayout(false);
            }
        }
        /// <summary>
        /// Only the finish button follows the value; the postpone button, callback panel and label
        /// are hidden either way.
        /// </summary>
        public bool CallReasonFunctionsEnabled
        {
            set
            {
                this.SuspendLayout();
                buttoncallbackfinish.Visible =  value;
                buttoncallbackpostpone.Visible = false;
                callbackPanel.Visible = false;

                callbackLabel.Visible = false;
                this.ResumeLayout(false);
            }
        }
        /// <summary>
        /// True hides and disables the reason panel and its label; false shows and enables them.
        /// </summary>
        public bool HideCallReasonView
        {
            set 
            {
                this.SuspendLayout();
                reasonPanel.Visible = !value;
                reasonPanel.Enabled = !value;
                reasonLabel.Visible = !value;
                this.ResumeLayout(false);
            }
        }
        /// <summary>
        /// A reason is required only when the queue defines reasons, forces them, and the channel
        /// is a secretary channel. Example: all three hold and nothing is selected, so
        /// Reasons.Count is 0 and Finish is disabled; in every other case Finish is enabled.
        /// </summary>
        public void EnableFinishButton()
        {
            if (!String.IsNullOrEmpty(currentswitchchannel.LastQueue.CallReasons) &&
                currentswitchchannel.LastQueue.ReasonForced &&
                currentswitchchannel.IsSecretary)
            {
                buttoncallbackfinish.Enabled = Reasons.Count > 0;
            }
            else
            {
                buttoncallbackfinish.Enabled = true;
            }
        }

        /// <summary>
        /// Radio buttons are checked in the order Success, Busy, NoAnswer; None is returned if none
        /// is checked.
        /// </summary>
        public SwitchChannelCallbackStatusResult CurrentWrapUpResult
        {
            get {
                if (successRadioButton.Checked)
                {
                    return SwitchChannelCallbackStatusResult.Success;
                }
                else if (busyRadioButton.Checked)
                {
                    return SwitchChannelCallbackStatusResult.Busy;
                }
                else if (noAnswerRadioButton.Checked)
                {
                    return SwitchChannelCallbackStatusResult.NoAnswer;
                }
                else
                    return SwitchChannelCallbackStatusResult.None;
            }
        }

        /// <summary>
        /// Returns the selected item's span, which is TimeSpan.Zero for the Custom entry. With
        /// nothing selected it falls back to 10 minutes, the same span as the default entry at
        /// index 3.
        /// </summary>
        public TimeSpan CurrentWrapUpDelay {
            get {
                if (comboBoxreschedule.SelectedIndex > -1)
                {
                    // Every item added in InitComboBoxes is a ComboBoxItem<TimeSpan>, so the cast
                    // matches them.
                    ComboBoxItem<TimeSpan> cbi = comboBoxreschedule.SelectedItem as ComboBoxItem<TimeSpan>;
                    return cbi.Tag;
                }
                return new TimeSpan(0, 10, 0);

            }
        }
        #endregion Public

        #region Constructor
        /// <summary>
        /// Builds the event grid inside panelgrid; its ViewChanged drives scrolling and the
        /// selection of the trailing wrap-up rows.
        /// </summary>
        public WrapUp()
        {
            InitializeComponent();
            eventgrid = new MdiGrid<SwitchChannelEvent>(new GridSource<SwitchChannelEvent>());
            eventgrid.DockToControl(panelgrid);
            eventgrid.AutoExpandAll = true;
            eventgrid.BackgroundMode = GridBackgroundMode.Striped;
            eventgrid.Name = "ContactCenterHistoryGrid";
            eventgrid.ViewChanged += new EventHandler(eventgrid_ViewChanged);
        }
        /// <summary>
        /// Callback and reason sections start hidden and disabled until the host enables them
        /// through the visibility properties. The grid height is set to the callback panel's bottom
        /// so it covers that hidden area.
        /// </summary>
        public void Init(MdiChildForm wrapupForm, ICallManager callmanager,ILanguage langconf,UserProvider userprovider)
        {
            this.callmanager = callmanager;
            lang = langconf;
            this.wrapupForm = wrapupForm;
            this.userprovider = userprovider;
            Localize();
            InitComboBoxes();
            ActiveControl = textBoxnewnote;
            // Captures the close button visibility set at layout time, before any CanClose
            // assignment.
            canclose = closeButton.Visible;
            reasonCheckedListBox.ItemCheck += new ItemCheckEventHandler(checkedListBox1_ItemCheck);
            reasonSingleSelectListBox.SelectedIndexChanged += new EventHandler(reasonSingleSelectListBox_SelectedIndexChanged);
            callbackPanel.Visible = false;
            callbackPanel.Enabled = false;
            reasonPanel.Visible = false;
            reasonPanel.Enabled = false;
            buttoncallbackfinish.Visible = false;
            buttoncallbackpostpone.Visible = false;
            callbackLabel.Visible = false;
            reasonLabel.Visible = false;
            panelgrid.Height = callbackPanel.Bottom;
        }

        /// <summary>
        /// A change in the single-select reason re-evaluates whether Finish may be pressed.
        /// </summary>
        void reasonSingleSelectListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableFinishButton();
        }
        void Localize()
        {
            callbackLabel.Text = lang.Callback;
            labelresult.Text = lang.Result;
            buttoncallbackfinish.Text = lang.Finish;
            labelreschedule.Text = lang.Reschedule;
            buttoncallbackpostpone.Text = lang.PostponeCallback;
            noteLabel.Text = lang.Note;
            buttonnotecancel.Text = lang.Cancel;
            successRadioButton.Text = lang.Success;
            busyRadioButton.Text = lang.Busy;
            noAnswerRadioButton.Text = lang.NoAnswer;
            closeButton.Text = lang.Close;
            buttonnotesave.Text = lang.Save;
            reasonLabel.Text = lang.WrapupReasons;
        }
        /// <summary>
        /// Entry 0 (Custom, TimeSpan.Zero) acts as a marker: UpdatePostPoneDate leaves the date and
        /// time text alone for it, and typing a time by hand selects it.
        /// </summary>
        void InitComboBoxes()
        {
            comboBoxreschedule.Items.AddRange(new ComboBoxItem<TimeSpan>[]
				{
					new ComboBoxItem<TimeSpan>(TimeSpan.Zero,lang.Custom+"..."),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,0,30),"30 "+lang.Seconds),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,5,0),"5 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,10,0),"10 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,20,0),"20 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,30,0),"30 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,40,0),"40 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(0,50,0),"50 "+lang.Minutes),
					new ComboBoxItem<TimeSpan>(new TimeSpan(1,0,0),"1 "+lang.Hour),
					new ComboBoxItem<TimeSpan>(new TimeSpan(2,0,0),"2 "+lang.Hours),
					new ComboBoxItem<TimeSpan>(new TimeSpan(3,0,0),"3 "+lang.Hours),
					new ComboBoxItem<TimeSpan>(new TimeSpan(4,0,0),"4 "+lang.Hours),
					new ComboBoxItem<TimeSpan>(new TimeSpan(24,0,0),"1 "+lang.Day),
					new ComboBoxItem<TimeSpan>(new TimeSpan(48,0,0),"2 "+lang.Days),
					new ComboBoxItem<TimeSpan>(new TimeSpan(72,0,0),"3 "+lang.Days),
				});

            // Index 3 is 10 minutes. Setting it raises SelectedIndexChanged, because the handler
            // was attached during layout. UpdatePostPoneDate then fills the date and time boxes
            // with now plus 10 minutes.
            comboBoxreschedule.SelectedIndex = 3;
        }

        #endregion Constructor
        #region Public functions
        /// <summary>
        /// Detaching from the old channel is harmless when it is Empty, and only a real channel
        /// gets the handler attached. Removing a freshly created delegate works because delegates
        /// compare by target and method. The result then resets to Success, which also disables
        /// Postpone.
        /// </summary>
        public void SetChannel(SwitchChannel switchchannel)
        {
            currentswitchchannel.HistoryChanged -= new EventHandler(switchchannel_HistoryChanged);
            currentswitchchannel = switchchannel ?? SwitchChannel.Empty;
            if (switchchannel != null)
            {
                currentswitchchannel.HistoryChanged += new EventHandler(switchchannel_HistoryChanged);
            }
            SetEventGrid();
            successRadioButton.Checked = true;
        }
        /// <summary>
        /// Unlike SetChannel, this leaves the grid empty, without the trailing wrap-up row, and
        /// wipes the note state and the entry box's undo buffer.
        /// </summary>
        public void Clear()
        {
            currentswitchchannel.HistoryChanged -= new EventHandler(switchchannel_HistoryChanged);
            currentswitchchannel = SwitchChannel.Empty;
            textBoxnewnote.Clear();
            textBoxnewnote.ClearUndo();
            channelNote = string.Empty;
            oldNote = string.Empty;
            eventgrid.GridSource.Clear();
            successRadioButton.Checked = true;
        }
        /// <summary>
        /// Leaves the channel and grid untouched and does not rebuild the note log text.
        /// </summary>
        public void ClearNotes()
        {
            textBoxnewnote.Clear();
            channelNote = string.Empty;
            oldNote = string.Empty;
        }
        #endregion Public

        #region Private events
        /// <summary>
        /// Compares with local time; a time exactly equal to now still counts as valid.
        /// </summary>
        void CheckPostPoneDateTime(DateTime time)
        {
            if (time >= DateTime.Now)
            {
                PostponeDateTimeOk = true;
            }
            else
            {
                PostponeDateTimeOk = false;
            }
        }
        /// <summary>
        /// Does nothing unless the time text parses. It then adds the parsed time span to the
        /// parsed date, re-checks that the result is not in the past, and raises the change event
        /// only when the value actually differs.
        /// </summary>
        void SetProsponeDateTime()
        {
            TimeSpan t;
            if (TimeSpan.TryParse(textBoxcallbackpostponetime.Text, out t))
            {
                DateTime olddatetime = prosponedatetime;
                prosponedatetime = DateStringFormatter.ParseDate(textBoxcallbackpostponedate.Text).Add(t);
                CheckPostPoneDateTime(prosponedatetime);
                if (prosponedatetime != olddatetime)
                {
                    if (ProsponeDateTimeChanged != null)
                    {
                        ProsponeDateTimeChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        private void switchchannel_HistoryChanged(object sender, EventArgs e)
        {
            SetEventGrid();
        }
        /// <summary>
        /// Works on a copy of the history. It keeps only the listed event types, plus Enqueued
        /// events whose queue is neither a hold nor a park queue. It appends one wrap-up row for
        /// the own user, then refreshes the note log and the postpone date.
        /// </summary>
        private void SetEventGrid()
        {
            List<SwitchChannelEvent> l = new List<SwitchChannelEvent>(currentswitchchannel.History);

            // Remove unused events
            for (int i = 0; i < l.Count; i++)
            {
                SwitchChannelEvent e = l[i];
                switch (e.EventType)
                {
                    case SwitchChannelEventType.BridgeSuccess:
                    case SwitchChannelEventType.CallBackDial:
                    case SwitchChannelEventType.CallBackOfferAccepted:
                    case SwitchChannelEventType.CallBackOfferFailed:
                    case SwitchChannelEventType.CallBackResceduled:
                    case SwitchChannelEventType.DialTrying:
                    case SwitchChannelEventType.DialSuccess:
                    case SwitchChannelEventType.TransferFailed:
                    case SwitchChannelEventType.TransferSuccess:
                        break;

                    case SwitchChannelEventType.Enqueued:
                        SwitchChannelEvent.Enqueued ee = e as SwitchChannelEvent.Enqueued;
                        if (ee.SwitchQueue.IsHoldQueue || ee.SwitchQueue.IsParkQueue)
                            l.RemoveAt(i--);
                        break;

                    default:
                        l.RemoveAt(i--);
                        break;
                }
            }

            // Appended last so BeginSetSelected finds it when scanning up from the bottom row.
            l.Add(new WrapUpSwitchChannelWorkerEvent(callmanager.OwnUser, currentswitchchannel));
            eventgrid.GridSource.Collection = l;
            UpdateChannelNote(false);
            UpdatePostPoneDate();
        }

        /// <summary>
        /// Row count seen at the last scroll; the grid scrolls to the bottom only when this count
        /// changes, not on every view change.
        /// </summary>
        int lastindexmapcount = 0;
        /// <summary>
        /// Re-entry guard, so a ViewChanged raised while the selection is being set does not start
        /// a nested pass.
        /// </summary>
        bool inbeginscrolltobottom = false;
        private void eventgrid_ViewChanged(object sender, EventArgs e)
        {
            BeginSetSelected();
        }
        /// <summary>
        /// Marshals to the UI thread, then selects the run of wrap-up rows at the bottom. Example:
        /// 5 rows with only the last one a wrap-up row gives i = 4, then l = {4}, and the scan
        /// stops at 3. With no rows, i = -1 and the selection is cleared.
        /// </summary>
        private void BeginSetSelected()
        {
            if (eventgrid.InvokeRequired)
            {
                eventgrid.BeginInvoke(new MethodInvoker(BeginSetSelected));
                return;
            }
            if (inbeginscrolltobottom)
            {
                return;
            }
            inbeginscrolltobottom = true;
            List<int> l = new List<int>();
            int i = eventgrid.IndexMapCount - 1;
            if (eventgrid.IndexMapCount != lastindexmapcount)
            {
                lastindexmapcount = eventgrid.IndexMapCount;
                eventgrid.ScrollTo(i);
            }
            while (i > -1 && eventgrid.RowFromIndex(i) is WrapUpSwitchChannelWorkerEvent)
            {
                l.Add(i--);
            }
            // The lock is released only while the selection is set from code, then restored.
            eventgrid.SelectedLocked = false;
            eventgrid.SetSelected(l);
            eventgrid.SelectedLocked = true;
            inbeginscrolltobottom = false;
        }

        /// <summary>
        /// Cancel is enabled only when the trimmed entry text differs from oldNote.
        /// </summary>
        private void textBoxnewnote_TextChanged(object sender, EventArgs e)
        {
            buttonnotecancel.Enabled = textBoxnewnote.Text.Trim() != oldNote;
        }
        private void buttoncallbackprosponedate_Click(object sender, EventArgs e)
        {
            // The picker result is limited to today through 7 days ahead.
            SetDate(textBoxcallbackpostponedate, DateTime.Today, DateTime.Today.AddDays(7));
        }
        /// <summary>
        /// The finish button's Click is wired here; it only forwards to CallbackRemoveIssued
        /// subscribers.
        /// </summary>
        private void buttoncallbackremove_Click(object sender, EventArgs e)
        {
            if (CallbackRemoveIssued != null)
            {
                CallbackRemoveIssued(this, e);
            }
        }
        private void buttoncallbackprospone_Click(object sender, EventArgs e)
        {
            if (BeforeProsponeCallback != null)
            {
                CancelEventArgs ce = new CancelEventArgs();
                BeforeProsponeCallback(this, ce);
                if (ce.Cancel)
                { return; }
            }

            if (CallbackProsponeIssued != null)
            {
                CallbackProsponeIssued(this, e);
            }
        }
        /// <summary>
        /// An unparsable date (MinValue) opens the popup at now, placed 2 pixels below the text box
        /// in screen coordinates. A picked date outside the range is clamped, for example 10 days
        /// ahead with a 7-day maximum becomes the maximum. A zero-tick result is written through
        /// unclamped.
        /// </summary>
        private void SetDate(DateTextBox textbox, DateTime minimum, DateTime maximum)
        {
            DateTime t = DateStringFormatter.ParseDate(textbox.Text);
            if (t == DateTime.MinValue) t = DateTime.Now;
            Point p = new Point(textbox.Location.X, textbox.Bottom + 2);
            DatePickerPopup popup = new DatePickerPopup();
            popup.SelectedDate = t;
            popup.Location = PointToScreen(p);
            popup.Localize(lang.DatepickerDayNames);
            if (popup.ShowDialog() == DialogResult.OK)
            {
                DateTime r = popup.Selected;
                if (r != new DateTime(0))
                {
                    if (r < minimum)
                    {
                        r = minimum;
                    }
                    else if (r > maximum)
                    {
                        r = maximum;
                    }
                }
                textbox.Text = DateStringFormatter.ToDateInputString(r);
            }
        }
        /// <summary>
        /// Set while UpdatePostPoneDate writes the time text, so the time TextChanged handler does
        /// not switch the combo to Custom.
        /// </summary>
        bool incombochange = false;
        /// <summary>
        /// Writing the time text raises its TextChanged right away, which recomputes
        /// prosponedatetime while incombochange is still true.
        /// </summary>
        private void UpdatePostPoneDate()
        {
            if (comboBoxreschedule.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => UpdatePostPoneDate()));
                return;
            }
            incombochange = true;
            ComboBoxItem<TimeSpan> cbi = comboBoxreschedule.SelectedItem as ComboBoxItem<TimeSpan>;
            // No selection or the Custom entry keeps whatever date and time the user typed.
            if (cbi != null && cbi.Tag != TimeSpan.Zero)
            {
                DateTime dt = DateTime.Now + cbi.Tag;
                textBoxcallbackpostponedate.Text = DateStringFormatter.ToDateInputString(dt);
                textBoxcallbackpostponetime.Text = DateStringFormatter.ToTimeInputString(dt);
            }
            incombochange = false;
        }
        private void comboBoxrescedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePostPoneDate();
        }
        /// <summary>
        /// Accepts only text that parses and has exactly 8 characters. "9:05:00" parses but has
        /// length 7, so it turns red and stops; "09:05:00" passes. A hand edit selects Custom
        /// (index 0), whose SelectedIndexChanged leaves the text alone, before the postpone value
        /// and button are updated.
        /// </summary>
        private void textBoxcallbackprosponetime_TextChanged(object sender, EventArgs e)
        {
            TimeSpan ts;
            string s = textBoxcallbackpostponetime.Text.Trim();
            if (!TimeSpan.TryParse(s, out ts) || s.Length != "hh:mm:ss".Length)
            {
                textBoxcallbackpostponetime.BackColor = Color.Red;
                return;
            }
            textBoxcallbackpostponetime.BackColor = Color.White;
            if (!incombochange)
            {
                comboBoxreschedule.SelectedIndex = 0;
            }
            SetProsponeDateTime();
            SetPostponeButton();
        }
        private void textBoxcallbackpostponedate_DateChanged(DateTextBox sender, TimeSpan change)
        {
            SetProsponeDateTime();
            SetPostponeButton();
        }
        /// <summary>
        /// UpdateChannelNote(false) copies the saved note into oldNote first, so the entry box is
        /// reset to the last saved note.
        /// </summary>
        private void buttonnotecancel_Click(object sender, EventArgs e)
        {
            UpdateChannelNote(false);
            textBoxnewnote.Text = oldNote;
        }
        /// <summary>
        /// Only hides the host form and then tells subscribers the note may have changed.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            wrapupForm.Hide();
            if (NoteUpdated != null)
            {
                NoteUpdated(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Postponing is allowed only for a non-Success result and a date/time not in the past.
        /// </summary>
        void SetPostponeButton()
        {
            buttoncallbackpostpone.Enabled =!(successRadioButton.Checked) && PostponeDateTimeOk;
        }
        /// <summary>
        /// Only Success is wired: switching between Busy and No answer leaves Success unchecked, so
        /// the button state would not change.
        /// </summary>
        private void successRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetPostponeButton();
        }

        private void buttonnotesave_Click(object sender, EventArgs e)
        {
            UpdateChannelNote(true);
        }

        /// <summary>
        /// The saved note as it stood before the latest UpdateChannelNote call; note cancel
        /// compares with it and restores it.
        /// </summary>
        string oldNote;
        /// <summary>
        /// Marshals to the UI thread. With save set, the untrimmed entry text becomes channelNote.
        /// The log is then rebuilt: each last link gives a timestamp, the agent name resolved from
        /// its DN, and the destination extension unless it is a recept link, followed by a dash
        /// separator; then each channel note message; then the own saved note stamped with now.
        /// </summary>
        private void UpdateChannelNote(bool save)
        {
            if (notetextBox.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => UpdateChannelNote(save)));
                return;
            }
            // Captured before channelNote may be overwritten, so it keeps the note from before
            // this save.
            oldNote = channelNote;
            if (save)
            {
                channelNote = textBoxnewnote.Text;
            }
           
            StringBuilder sb = new StringBuilder();
            List<LastLink> lastlinks = currentswitchchannel.LastLinks;

            if (lastlinks != null && lastlinks.Count > 0)
            {
                foreach (LastLink ll in lastlinks)
                {
                    sb.AppendLine(ll.Timestamp.ToString());

                    if (!String.IsNullOrEmpty(ll.HandlingAgent)) 
                    {
                       
                       UserBase r = userprovider.UserBaseProvider.GetUserBaseFromDn(ll.HandlingAgent);
                       if (r != null)
                           sb.Append(r.DisplayName);
                       else
                           sb.Append("");
                    }
                    sb.AppendLine();
                    if (!ll.IsReceptLink)
                    {
                        sb.Append("(");
                        sb.Append(ll.Destination.Extension);
                        sb.Append(")");
                    }
                    sb.AppendLine();
                }
                sb.Append("--------------------------------------------------");
            }

            sb.AppendLine();
            SwitchChannelNoteMessage[] messages = currentswitchchannel.SwitchChannelNote.Messages;
            for (int i = 0; i < messages.Length; i++)
            {
                sb.AppendFormat("{0} ",ToString(messages[i].DateTime));
                sb.AppendLine(messages[i].DisplayName);
                sb.AppendLine(messages[i].Text);
                sb.AppendLine();
            }
            if (!string.IsNullOrEmpty(channelNote))
            {
                sb.AppendFormat("{0} ",ToString(DateTime.Now));
                sb.AppendLine(callmanager.OwnUser.DisplayName);
                sb.AppendLine(channelNote);
            }
            notetextBox.Text = sb.ToString();

        }
        /// <summary>
        /// Produces zero-padded "day-month hour:minute" without year or seconds; hour 9 and minute
        /// 7 become "09:07", and day and month are padded the same way.
        /// </summary>
        private string ToString(DateTime dt)
        {
            StringBuilder sb = new StringBuilder();
            if (dt.Day < 10)
            {
                sb.Append("0");
            }
            sb.Append(dt.Day);
            sb.Append("-");
            if (dt.Month < 10)
            {
                sb.Append("0");
            }
            sb.Append(dt.Month);
            sb.Append(" ");
            if (dt.Hour < 10)
            {
                sb.Append("0");
            }
            sb.Append(dt.Hour);
            sb.Append(":");
            if (dt.Minute < 10)
            {
                sb.Append("0");
            }
            sb.Append(dt.Minute);
            return sb.ToString();

        }

        /// <summary>
        /// Moves the caret to the end and scrolls there, so the newest log entries stay in view
        /// after each rebuild.
        /// </summary>
        private void notetextBox_TextChanged(object sender, EventArgs e)
        {
            notetextBox.SelectionStart = notetextBox.Text.Length;
            notetextBox.ScrollToCaret();
        }
        private void notetextBox_VisibleChanged(object sender, EventArgs e)
        {
            // Appending an empty string moves the caret to the end and scrolls the box there when
            // it becomes visible.
            notetextBox.Focus();
            if (notetextBox.Text.Length > 0)
                notetextBox.Select(notetextBox.Text.Length - 1, notetextBox.Text.Length - 1);
            notetextBox.AppendText("");
        }
        #endregion
        /// <summary>
        /// Puts the caret in the new-note box each time visibility changes.
        /// </summary>
        private void WrapUp_VisibleChanged(object sender, EventArgs e)
        {
            textBoxnewnote.Select();
        }

        /// <summary>
        /// Chooses which list Reasons reads; false reads the single-select list box.
        /// </summary>
        bool multiselect = false;
        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems is not yet updated;
        /// BeginInvoke defers EnableFinishButton until the change is applied.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            BeginInvoke(new MethodInvoker(EnableFinishButton), null);
        }

        #region Component Designer generated code
        private IContainer components = null;
        private Button buttoncallbackfinish;
        private DateTextBox textBoxcallbackpostponedate;
        private TextBox textBoxcallbackpostponetime;
        private Button buttoncallbackpostpone;
        private Label labelresult;
        private ComboBox comboBoxreschedule;
        private Label labelreschedule;
        private Panel panelgrid;
        private Button buttonnotecancel;
        private TextBox textBoxnewnote;
        private Label callbackLabel;
        private Panel callbackPanel;
        private Panel panelhandlenote;
        private Button closeButton;
        private RadioButton noAnswerRadioButton;
        private RadioButton busyRadioButton;
        private RadioButton successRadioButton;
        private Panel callbackDividerPanel;
        private Label noteLabel;
        private Button buttonnotesave;
        private TextBox notetextBox;
        private CheckedListBox reasonCheckedListBox;
        private Label reasonLabel;
        private Panel reasonPanel;
        private ListBox reasonSingleSelectListBox;

        /// <summary>
        /// Disposes the components container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the child controls and wires their handlers; the finish button's Click goes to
        /// buttoncallbackremove_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttoncallbackfinish = new Button();
            this.textBoxcallbackpostponetime = new TextBox();
            this.buttoncallbackpostpone = new Button();
            this.labelresult = new Label();
            this.comboBoxreschedule = new ComboBox();
            this.labelreschedule = new Label();
            this.panelgrid = new Panel();
            this.buttonnotecancel = new Button();
            this.textBoxnewnote = new TextBox();
            this.callbackLabel = new Label();
            this.callbackPanel = new Panel();
            this.callbackDividerPanel = new Panel();
            this.noAnswerRadioButton = new RadioButton();
            this.busyRadioButton = new RadioButton();
            this.successRadioButton = new RadioButton();
            this.textBoxcallbackpostponedate = new DateTextBox();
            this.panelhandlenote = new Panel();
            this.buttonnotesave = new Button();
            this.closeButton = new Button();
            this.noteLabel = new Label();
            this.notetextBox = new TextBox();
            this.reasonCheckedListBox = new CheckedListBox();
            this.reasonLabel = new Label();
            this.reasonPanel = new Panel();
            this.reasonSingleSelectListBox = new ListBox();
            this.callbackPanel.SuspendLayout();
            this.panelhandlenote.SuspendLayout();
            this.reasonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttoncallbackfinish
            // 
            this.buttoncallbackfinish.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttoncallbackfinish.Location = new Point(8, 294);
            this.buttoncallbackfinish.Name = "buttoncallbackfinish";
            this.buttoncallbackfinish.Size = new Size(81, 23);
            this.buttoncallbackfinish.TabIndex = 2;
            this.buttoncallbackfinish.Text = "Finish";
            this.buttoncallbackfinish.UseVisualStyleBackColor = true;
            this.buttoncallbackfinish.Click += new EventHandler(this.buttoncallbackremove_Click);
            // 
            // textBoxcallbackpostponetime
            // 
            this.textBoxcallbackpostponetime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBoxcallbackpostponetime.Location = new Point(133, 64);
            this.textBoxcallbackpostponetime.Name = "textBoxcallbackpostponetime";
            this.textBoxcallbackpostponetime.Size = new Size(53, 20);
            this.textBoxcallbackpostponetime.TabIndex = 4;
            this.textBoxcallbackpostponetime.TextChanged += new EventHandler(this.textBoxcallbackprosponetime_TextChanged);
            // 
            // buttoncallbackpostpone
            // 
            this.buttoncallbackpostpone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttoncallbackpostpone.Location = new Point(139, 294);
            this.buttoncallbackpostpone.Name = "buttoncallbackpostpone";
            this.buttoncallbackpostpone.Size = new Size(81, 23);
            this.buttoncallbackpostpone.TabIndex = 3;
            this.buttoncallbackpostpone.Text = "Postpone";
            this.buttoncallbackpostpone.UseVisualStyleBackColor = true;
            this.buttoncallbackpostpone.Click += new EventHandler(this.buttoncallbackprospone_Click);
            // 
            // labelresult
            // 
            this.labelresult.AutoSize = true;
            this.labelresult.ForeColor = Color.DimGray;
            this.labelresult.Location = new Point(11, 5);
            this.labelresult.Name = "labelresult";
            this.labelresult.Size = new Size(37, 13);
            this.labelresult.TabIndex = 3;
            this.labelresult.Text = "Result";
            // 
            // comboBoxreschedule
            // 
            this.comboBoxreschedule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxreschedule.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxreschedule.FormattingEnabled = true;
            this.comboBoxreschedule.Location = new Point(133, 21);
            this.comboBoxreschedule.Name = "comboBoxreschedule";
            this.comboBoxreschedule.Size = new Size(147, 21);
            this.comboBoxreschedule.TabIndex = 2;
            this.comboBoxreschedule.SelectedIndexChanged += new EventHandler(this.comboBoxrescedule_SelectedIndexChanged);
            // 
            // labelreschedule
            // 
            this.labelreschedule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelreschedule.AutoSize = true;
            this.labelreschedule.ForeColor = Color.DimGray;
            this.labelreschedule.Location = new Point(126, 5);
            this.labelreschedule.Name = "labelreschedule";
            this.labelreschedule.Size = new Size(64, 13);
            this.labelreschedule.TabIndex = 1;
            this.labelreschedule.Text = "Reschedule";
            // 
            // panelgrid
            // 
            this.panelgrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelgrid.BackColor = Color.White;
            this.panelgrid.BorderStyle = BorderStyle.FixedSingle;
            this.panelgrid.Location = new Point(5, 3);
            this.panelgrid.Name = "panelgrid";
            this.panelgrid.Size = new Size(456, 158);
            this.panelgrid.TabIndex = 2;
            // 
            // buttonnotecancel
            // 
            this.buttonnotecancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.buttonnotecancel.Location = new Point(95, 71);
            this.buttonnotecancel.Name = "buttonnotecancel";
            this.buttonnotecancel.Size = new Size(90, 23);
            this.buttonnotecancel.TabIndex = 1;
            this.buttonnotecancel.Text = "Cancel note";
            this.buttonnotecancel.UseVisualStyleBackColor = true;
            this.buttonnotecancel.Click += new EventHandler(this.buttonnotecancel_Click);
            // 
            // textBoxnewnote
            // 
            this.textBoxnewnote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxnewnote.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxnewnote.Location = new Point(0, 0);
            this.textBoxnewnote.Multiline = true;
            this.textBoxnewnote.Name = "textBoxnewnote";
            this.textBoxnewnote.Size = new Size(184, 65);
            this.textBoxnewnote.TabIndex = 0;
            this.textBoxnewnote.TextChanged += new EventHandler(this.textBoxnewnote_TextChanged);
            // 
            // callbackLabel
            // 
            this.callbackLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.callbackLabel.AutoSize = true;
            this.callbackLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.callbackLabel.Location = new Point(3, 178);
            this.callbackLabel.Name = "callbackLabel";
            this.callbackLabel.Size = new Size(48, 13);
            this.callbackLabel.TabIndex = 9;
            this.callbackLabel.Text = "Callback";
            // 
            // callbackPanel
            // 
            this.callbackPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.callbackPanel.BorderStyle = BorderStyle.FixedSingle;
            this.callbackPanel.Controls.Add(this.callbackDividerPanel);
            this.callbackPanel.Controls.Add(this.noAnswerRadioButton);
            this.callbackPanel.Controls.Add(this.busyRadioButton);
            this.callbackPanel.Controls.Add(this.successRadioButton);
            this.callbackPanel.Controls.Add(this.textBoxcallbackpostponedate);
            this.callbackPanel.Controls.Add(this.textBoxcallbackpostponetime);
            this.callbackPanel.Controls.Add(this.labelreschedule);
            this.callbackPanel.Controls.Add(this.comboBoxreschedule);
            this.callbackPanel.Controls.Add(this.labelresult);
            this.callbackPanel.Location = new Point(5, 194);
            this.callbackPanel.Name = "callbackPanel";
            this.callbackPanel.Size = new Size(296, 94);
            this.callbackPanel.TabIndex = 11;
            // 
            // callbackDividerPanel
            // 
            this.callbackDividerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.callbackDividerPanel.BackColor = Color.DarkGray;
            this.callbackDividerPanel.Location = new Point(105, 3);
            this.callbackDividerPanel.Name = "callbackDividerPanel";
            this.callbackDividerPanel.Size = new Size(1, 86);
            this.callbackDividerPanel.TabIndex = 9;
            // 
            // noAnswerRadioButton
            // 
            this.noAnswerRadioButton.AutoSize = true;
            this.noAnswerRadioButton.Location = new Point(14, 67);
            this.noAnswerRadioButton.Name = "noAnswerRadioButton";
            this.noAnswerRadioButton.Size = new Size(76, 17);
            this.noAnswerRadioButton.TabIndex = 8;
            this.noAnswerRadioButton.TabStop = true;
            this.noAnswerRadioButton.Text = "No answer";
            this.noAnswerRadioButton.UseVisualStyleBackColor = true;
            // 
            // busyRadioButton
            // 
            this.busyRadioButton.AutoSize = true;
            this.busyRadioButton.Location = new Point(14, 44);
            this.busyRadioButton.Name = "busyRadioButton";
            this.busyRadioButton.Size = new Size(48, 17);
            this.busyRadioButton.TabIndex = 7;
            this.busyRadioButton.TabStop = true;
            this.busyRadioButton.Text = "Busy";
            this.busyRadioButton.UseVisualStyleBackColor = true;
            // 
            // successRadioButton
            // 
            this.successRadioButton.AutoSize = true;
            this.successRadioButton.Location = new Point(14, 21);
            this.successRadioButton.Name = "successRadioButton";
            this.successRadioButton.Size = new Size(66, 17);
            this.successRadioButton.TabIndex = 6;
            this.successRadioButton.TabStop = true;
            this.successRadioButton.Text = "Success";
            this.successRadioButton.UseVisualStyleBackColor = true;
            this.successRadioButton.CheckedChanged += new EventHandler(this.successRadioButton_CheckedChanged);
            // 
            // textBoxcallbackpostponedate
            // 
            this.textBoxcallbackpostponedate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBoxcallbackpostponedate.BackColor = SystemColors.Window;
            this.textBoxcallbackpostponedate.Location = new Point(192, 64);
            this.textBoxcallbackpostponedate.Name = "textBoxcallbackpostponedate";
            this.textBoxcallbackpostponedate.SelectedDate = new DateTime(0);
            this.textBoxcallbackpostponedate.Size = new Size(88, 20);
            this.textBoxcallbackpostponedate.TabIndex = 5;
            this.textBoxcallbackpostponedate.DateChanged += new DateTextBox.DateChangedHandler(this.textBoxcallbackpostponedate_DateChanged);
            // 
            // panelhandlenote
            // 
            this.panelhandlenote.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelhandlenote.Controls.Add(this.buttonnotesave);
            this.panelhandlenote.Controls.Add(this.textBoxnewnote);
            this.panelhandlenote.Controls.Add(this.buttonnotecancel);
            this.panelhandlenote.Location = new Point(468, 194);
            this.panelhandlenote.Name = "panelhandlenote";
            this.panelhandlenote.Size = new Size(184, 94);
            this.panelhandlenote.TabIndex = 13;
            // 
            // buttonnotesave
            // 
            this.buttonnotesave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonnotesave.Location = new Point(-1, 71);
            this.buttonnotesave.Name = "buttonnotesave";
            this.buttonnotesave.Size = new Size(90, 23);
            this.buttonnotesave.TabIndex = 2;
            this.buttonnotesave.Text = "Save note";
            this.buttonnotesave.UseVisualStyleBackColor = true;
            this.buttonnotesave.Click += new EventHandler(this.buttonnotesave_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Location = new Point(570, 294);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(81, 23);
            this.closeButton.TabIndex = 15;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // noteLabel
            // 
            this.noteLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.noteLabel.AutoSize = true;
            this.noteLabel.Location = new Point(463, 178);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new Size(30, 13);
            this.noteLabel.TabIndex = 16;
            this.noteLabel.Text = "Note";
            // 
            // notetextBox
            // 
            this.notetextBox.AcceptsReturn = true;
            this.notetextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.notetextBox.BackColor = Color.White;
            this.notetextBox.BorderStyle = BorderStyle.FixedSingle;
            this.notetextBox.Location = new Point(468, 3);
            this.notetextBox.Multiline = true;
            this.notetextBox.Name = "notetextBox";
            this.notetextBox.ReadOnly = true;
            this.notetextBox.ScrollBars = ScrollBars.Vertical;
            this.notetextBox.Size = new Size(184, 158);
            this.notetextBox.TabIndex = 17;
            this.notetextBox.TextChanged += new EventHandler(this.notetextBox_TextChanged);
            this.notetextBox.VisibleChanged += new EventHandler(this.notetextBox_VisibleChanged);
            // 
            // reasonCheckedListBox
            // 
            this.reasonCheckedListBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reasonCheckedListBox.BackColor = Color.White;
            this.reasonCheckedListBox.BorderStyle = BorderStyle.None;
            this.reasonCheckedListBox.FormattingEnabled = true;
            this.reasonCheckedListBox.Location = new Point(-1, -1);
            this.reasonCheckedListBox.Name = "reasonCheckedListBox";
            this.reasonCheckedListBox.Size = new Size(154, 90);
            this.reasonCheckedListBox.TabIndex = 18;
            // 
            // reasonLabel
            // 
            this.reasonLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.reasonLabel.AutoSize = true;
            this.reasonLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.reasonLabel.Location = new Point(304, 178);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new Size(49, 13);
            this.reasonLabel.TabIndex = 19;
            this.reasonLabel.Text = "Reasons";
            // 
            // reasonPanel
            // 
            this.reasonPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reasonPanel.BackColor = Color.White;
            this.reasonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.reasonPanel.Controls.Add(this.reasonSingleSelectListBox);
            this.reasonPanel.Controls.Add(this.reasonCheckedListBox);
            this.reasonPanel.Location = new Point(307, 194);
            this.reasonPanel.Name = "reasonPanel";
            this.reasonPanel.Size = new Size(154, 94);
            this.reasonPanel.TabIndex = 20;
            // 
            // reasonSingleSelectListBox
            // 
            this.reasonSingleSelectListBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reasonSingleSelectListBox.FormattingEnabled = true;
            this.reasonSingleSelectListBox.Location = new Point(-1, -1);
            this.reasonSingleSelectListBox.Name = "reasonSingleSelectListBox";
            this.reasonSingleSelectListBox.Size = new Size(154, 95);
            this.reasonSingleSelectListBox.TabIndex = 22;
            // 
            // WrapUp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.reasonPanel);
            this.Controls.Add(this.reasonLabel);
            this.Controls.Add(this.notetextBox);
            this.Controls.Add(this.noteLabel);
            this.Controls.Add(this.callbackLabel);
            this.Controls.Add(this.callbackPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.panelhandlenote);
            this.Controls.Add(this.panelgrid);
            this.Controls.Add(this.buttoncallbackpostpone);
            this.Controls.Add(this.buttoncallbackfinish);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(657, 320);
            this.Name = "WrapUp";
            this.Size = new Size(657, 320);
            this.VisibleChanged += new EventHandler(this.WrapUp_VisibleChanged);
            this.callbackPanel.ResumeLayout(false);
            this.callbackPanel.PerformLayout();
            this.panelhandlenote.ResumeLayout(false);
            this.panelhandlenote.PerformLayout();
            this.reasonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
