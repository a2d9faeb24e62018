/*
 * Builds and drives an operator softphone panel: a dial text box, a twelve-key pad, and Dial,
 * Hang-up, Answer, Transfer, Hold/Resume and Record buttons above a panel showing queue and
 * on-hold status. InitializeComponent creates the layout, the constructor loads the button icons
 * and applies colours, and Init must then be called once with an ILanguage before any method that
 * reads its strings. A controller drives the state through the public Set* methods, which are safe
 * to call from any thread because each one moves itself onto the UI thread first. User actions
 * come back out as plain events: one per action button, DigitClicked for the keypad, and a relay
 * of text changes in the dial box.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator.Properties;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
    /// <summary>
    /// A tab-control subclass that holds the whole softphone layout in contentPanel. It keeps no
    /// call state of its own apart from the record switch, the shortcut-label switch and the
    /// alternating toggle icon; everything else is read back from the child controls.
    /// </summary>
    public class SoftphoneCenter : Brivevan.Cs.Lib.Windows.Forms.FullTabControl.TabControl
    {
        #region Component Designer Declarations
        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GScaleIcon holdactive;
        /// <summary>
        /// The two toggle icon pairs (v1 and v2) are swapped on successive hold-with-toggle
        /// updates; see showToggle1.
        /// </summary>
        private GScaleIcon holdtoggle1active;
        private GScaleIcon holdtoggle1inactive;
        private GScaleIcon holdtoggle2active;
        private GScaleIcon holdtoggle2inactive;
        private GScaleIcon holdinactive;
        private GScaleIcon resumeactive;
        private GScaleIcon resumeinactive;
        private GScaleIcon dialactive;
        private GScaleIcon dialinactive;
        private GScaleIcon enddisabled;
        private GScaleIcon endenabled;
        private GScaleIcon pickenabled;
        private GScaleIcon pickdisabled;
        private GScaleIcon transferattendantenabled;
        private GScaleIcon transferattendantdisabled;
        private GScaleIcon transferenabled;
        private GScaleIcon transferdisabled;
        private GScaleIcon recordenabled;
        private GScaleIcon recorddisabled;
        private GScaleIcon cleardialfieldenabled;
        private GScaleIcon cleardialfielddisabled;
        /// <summary>
        /// Colour defaults. Those with setters repaint through SetBack_Color; the rest are
        /// read-only and are applied by the Set* methods when the related state changes.
        /// </summary>
        private Color defaultBack_Color = Color.WhiteSmoke;
        private Color defaultButtonBack_Color = Color.WhiteSmoke;
        private Color defaultFore_Color = Color.Black;
        private Color defaultDisabledFore_Color = Color.Gray;
        private Color pickBack_Color = Color.Green;
        private Color activeCall_Color = Color.LightBlue;
        /// <summary>
        /// Colour of the queue label while at least one call is waiting; noWaiting_Color below is
        /// used when the count is zero or less.
        /// </summary>
        private Color waitingCall_Color = Color.FromArgb(171, 21, 7);
        private Color noWaitingCall_Color = Color.FromArgb(1, 98, 150);
        private Color dialFieldBackgroundDisabled_Color = Color.FromArgb(235, 235, 235);
        private Color dialFieldTextDisabled_Color = Color.FromArgb(128, 128, 128);
        private Color dialFieldTextEnabled_Color = Color.Black;
        private Color dialFieldBackgroundEnabled_Color = Color.White;
        /// <summary>
        /// Global switch set by EnableRecord. When false, SetRecordButton keeps the record button
        /// hidden and disabled whatever its arguments say.
        /// </summary>
        private bool recordEnabled = true;
        /// <summary>
        /// Chooses which toggle icon pair SetHoldResumeButton uses next. It flips on every call
        /// with hold and toggle both true, so the icon alternates between v1 and v2.
        /// </summary>
        private bool showToggle1 = true;
        private TextBox textboxdial;
        private SoftphoneCenterButton buttonholdresume;
        private SoftphoneCenterButton buttondial;
        private SoftphoneCenterButton buttonend;
        private SoftphoneCenterButton buttontransfer;
        private SoftphoneCenterButton buttonpick;
        private SoftphoneCenterButton buttonRecord;
        private Label labelRecord;
        private Label hangupLabel;
        private Label holdLabel;
        private Label dialLabel;
        private Label resumeLabel;
        private Label labelPick;
        private Label labelTransfer;
        private SoftphoneCenterButton button1;
        private SoftphoneCenterButton button2;
        private SoftphoneCenterButton button3;
        private SoftphoneCenterButton button6;
        private SoftphoneCenterButton button5;
        private SoftphoneCenterButton button4;
        private SoftphoneCenterButton button9;
        private SoftphoneCenterButton button8;
        private SoftphoneCenterButton button7;
        private SoftphoneCenterButton buttonCross;
        private SoftphoneCenterButton button0;
        private SoftphoneCenterButton buttonStar;
        private ActiveCall panelActiveCall;
        private Panel inCallPanel;
        private Label textBoxWaiting;
        private Label onHoldLabel;
        private Panel panel5;
        private Label activeCallsLabel;
        private Panel panel3;
        private Panel contentPanel;
        private System.Windows.Forms.PictureBox buttonClearDialField;
        private Label textBoxDialUserInfo;
        private Label onHoldTimeLabel;
        #endregion

        #region Properties

        /// <summary>
        /// Setting this repaints the control background and the BehindColor of the five main action
        /// buttons at once.
        /// </summary>
        public Color DefaultBack_Color
        {
            get
            {
                return defaultBack_Color;
            }
            set
            {
                defaultBack_Color = value;
                SetBack_Color();
            }
        }

        public Color DefaultButtonBack_Color
        {
            get
            {
                return defaultButtonBack_Color;
            }
            set
            {
                defaultButtonBack_Color = value;
                SetBack_Color();
            }
        }

        public Color DefaultFore_Color
        {
            get
            {
                return defaultFore_Color;
            }
            set
            {
                defaultFore_Color = value;
                SetFore_Color();
            }
        }

        public Color DefaultDisabledFore_Color
        {
            get
            {
                return defaultDisabledFore_Color;
            }
        }

        /// <summary>
        /// Read by SetPickButton only when it enables the answer button, so a new value shows up on
        /// the next SetPickButton(true) call.
        /// </summary>
        public Color PickBack_Color
        {
            get
            {
                return pickBack_Color;
            }
            set
            {
                pickBack_Color = value;
                SetBack_Color();
            }
        }

        public Color ActiveCall_Color
        {
            get
            {
                return activeCall_Color;
            }
        }

        public Color WaitingCall_Color
        {
            get
            {
                return waitingCall_Color;
            }
        }

        public Color NoWaitingCall_Color
        {
            get
            {
                return noWaitingCall_Color;
            }
        }

        public Color DialFieldBackgroundDisabled_Color
        {
            get
            {
                return dialFieldBackgroundDisabled_Color;
            }
        }

        public Color DialFieldTextDisabled_Color
        {
            get
            {
                return dialFieldTextDisabled_Color;
            }
        }

        public Color DialFieldTextEnabled_Color
        {
            get
            {
                return dialFieldTextEnabled_Color;
            }
        }

        public Color DialFieldBackgroundEnabled_Color
        {
            get
            {
                return dialFieldBackgroundEnabled_Color;
            }
        }

        /// <summary>
        /// The button accessors expose the designer instances, so callers can subscribe to them or
        /// change them directly, without going through the Set* methods and their thread
        /// marshalling.
        /// </summary>
        public SoftphoneCenterButton ButtonHoldResume
        {
            get
            {
                return buttonholdresume;
            }
        }

        public SoftphoneCenterButton ButtonEnd
        {
            get
            {
                return buttonend;
            }
        }

        public SoftphoneCenterButton ButtonDial
        {
            get
            {
                return buttondial;
            }
        }

        public SoftphoneCenterButton ButtonPick
        {
            get
            {
                return buttonpick;
            }
        }

        public SoftphoneCenterButton ButtonTransfer
        {
            get
            {
                return buttontransfer;
            }
        }

        public SoftphoneCenterButton ButtonRecord
        {
            get
            {
                return buttonRecord;
            }
        }

        public System.Windows.Forms.PictureBox ButtonClearDialField
        {
            get
            {
                return buttonClearDialField;
            }
        }

        /// <summary>
        /// The panel that holds every visible child. The host can move or resize this panel as one
        /// block.
        /// </summary>
        public Panel ContentPanel
        {
            get
            {
                return contentPanel;
            }
        }

        public ActiveCall PanelActiveCall
        {
            get
            {
                return panelActiveCall;
            }
        }

        public TextBox TextBoxDial
        {
            get
            {
                return textboxdial;
            }
        }

        public Label TextBoxDialUserInfo
        {
            get
            {
                return textBoxDialUserInfo;
            }
        }

        public Label TextBoxWaiting
        {
            get
            {
                return textBoxWaiting;
            }
        }

        #endregion Properties


        /// <summary>
        /// Returns the opposite-state icon: the "disabled" numpad image while the pad is visible
        /// and the "enabled" image while it is hidden.
        /// </summary>
        public Image GetNumberPadButtonImage(bool numberpadvisible)
        {
            if (numberpadvisible)
                return Resources.numpad_disabled;
            else
                return Resources.numpad_enabled;
        }

        /// <summary>
        /// Records the current button display mode: true means text, false means picture.
        /// SetButtonDisplayMode writes it and ToogleButtonLayout inverts it.
        /// </summary>
        bool buttonDisplayText = false;
        public bool ButtonDisplayText
        {
            get
            {
                return buttonDisplayText;
            }
            set
            {
                buttonDisplayText = value;
            }
        }

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because SetBack_Color and the remaining setup read
        /// the designer-created buttons and text boxes. Icons are wrapped once here, and Init and
        /// the Set* methods later only reuse their Bitmap values.
        /// </summary>
        public SoftphoneCenter()
        {
            InitializeComponent();

            SetBack_Color(DefaultBack_Color);
            SetFore_Color(DefaultFore_Color);

            // Initiate icons
            holdactive = new GScaleIcon(Resources.Hold___Active);
            holdinactive = new GScaleIcon(Resources.Hold___Inactive);
            holdtoggle1active = new GScaleIcon(Resources.Toggle_v1___Active);
            holdtoggle1inactive = new GScaleIcon(Resources.Toggle_v1___Inactive);
            holdtoggle2active = new GScaleIcon(Resources.Toggle_v2___Active);
            holdtoggle2inactive = new GScaleIcon(Resources.Toggle_v2___Inactive);
            resumeactive = new GScaleIcon(Resources.Resume___Active);
            resumeinactive = new GScaleIcon(Resources.Resume___Inactive);
            dialactive = new GScaleIcon(Resources.Dial___Active);
            dialinactive = new GScaleIcon(Resources.Dial___Inactive);
            enddisabled = new GScaleIcon(Resources.End___Inactive);
            endenabled = new GScaleIcon(Resources.End___Active);
            pickdisabled = new GScaleIcon(Resources.Answer___Inactive);
            pickenabled = new GScaleIcon(Resources.Answer___Active);
            transferenabled = new GScaleIcon(Resources.Transfer_unattended___Active);
            transferdisabled = new GScaleIcon(Resources.Transfer_unattended___Inactive);
            transferattendantenabled = new GScaleIcon(Resources.Transfer_attended___Active);
            transferattendantdisabled = new GScaleIcon(Resources.Transfer_attended___Inactive);
            recordenabled = new GScaleIcon(Resources.Record___Active);
            recorddisabled = new GScaleIcon(Resources.Record___Inactive);
            cleardialfieldenabled = new GScaleIcon(Resources.Erase_number___Active);
            cleardialfielddisabled = new GScaleIcon(Resources.Erase_number___Inactive);

            // Gives each action button its own frame colour plus a shared light grey second
            // colour. The dial, hold and transfer buttons share one blue frame.
            buttondial.SetFrameColors(Color.FromArgb(1, 84, 129), Color.FromArgb(220, 220, 220));
            buttonend.SetFrameColors(Color.FromArgb(145, 20, 6), Color.FromArgb(220, 220, 220));
            buttonholdresume.SetFrameColors(Color.FromArgb(1, 84, 129), Color.FromArgb(220, 220, 220));
            buttonpick.SetFrameColors(Color.FromArgb(5, 75, 5), Color.FromArgb(220, 220, 220));
            buttonRecord.SetFrameColors(Color.FromArgb(214, 214, 214), Color.FromArgb(220, 220, 220));
            buttontransfer.SetFrameColors(Color.FromArgb(1, 84, 129), Color.FromArgb(220, 220, 220));

            // Starts the dial field in its enabled colours. The info label's text is grey, so it
            // reads as a hint placed over the white field.
            textBoxDialUserInfo.ForeColor = DialFieldTextDisabled_Color;
            textBoxDialUserInfo.BackColor = DialFieldBackgroundEnabled_Color;
            textboxdial.ForeColor = DialFieldTextEnabled_Color;
            textboxdial.BackColor = DialFieldBackgroundEnabled_Color;
            buttonClearDialField.BackColor = DialFieldBackgroundEnabled_Color;
        }
    
        /// <summary>
        /// Stores the language strings and captions each action button. It also assigns the enabled
        /// and disabled images and subscribes the dial-box and keypad handlers. The handlers are
        /// added, not replaced, so every further call adds another subscription, and one keypad
        /// click would then raise DigitClicked once per Init call.
        /// </summary>
        public void Init(ILanguage langconf)
        {
            this.langconf = langconf;
            buttonholdresume.EnableToggleShowImage = true;
            buttonend.EnableToggleShowImage = true;
            buttondial.EnableToggleShowImage = true;
            buttonpick.EnableToggleShowImage = true;
            buttontransfer.EnableToggleShowImage = true;
            buttonRecord.EnableToggleShowImage = true;

            buttonholdresume.ButtonText = langconf.Hold;
            buttonend.ButtonText = langconf.Hangup;
            buttondial.ButtonText = langconf.Dial;
            buttonpick.ButtonText = langconf.Answer;
            buttontransfer.ButtonText = langconf.Transfer;
            buttonRecord.ButtonText = langconf.Record;

            // The designer leaves most ImageEnabled and ImageDisabled values null, so these
            // assignments are what give the buttons their icons for both states.
            buttondial.ImageEnabled = dialactive.Bitmap;
            buttondial.ImageDisabled = dialinactive.Bitmap;
            buttonend.ImageEnabled = endenabled.Bitmap;
            buttonend.ImageDisabled = enddisabled.Bitmap;
            buttonpick.ImageEnabled = pickenabled.Bitmap;
            buttonpick.ImageDisabled = pickdisabled.Bitmap;
            buttontransfer.ImageEnabled = transferenabled.Bitmap;
            buttontransfer.ImageDisabled = transferdisabled.Bitmap;
            buttonholdresume.ImageEnabled = holdactive.Bitmap;
            buttonholdresume.ImageDisabled = holdinactive.Bitmap;
            buttonRecord.ImageDisabled = recorddisabled.Bitmap;
            buttonRecord.ImageEnabled = recordenabled.Bitmap;
            textboxdial.GotFocus += new EventHandler(textboxdial_GotFocus);
            textboxdial.TextChanged += textboxdial_TextChanged;
            textboxdial.KeyPress += textboxdial_KeyPress;
            this.buttonClearDialField.Click += new System.EventHandler(this.buttonClearDialField_Click);
            this.textBoxDialUserInfo.Click += new System.EventHandler(this.textBoxDialUserInfo_Click);
            // The info label is a Label laid over the dial box. The I-beam cursor and the click
            // handler that focuses textboxdial make it behave like part of the text field.
            textBoxDialUserInfo.Cursor = Cursors.IBeam;

            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            button3.Click += new EventHandler(button3_Click);
            button4.Click += new EventHandler(button4_Click);
            button5.Click += new EventHandler(button5_Click);
            button6.Click += new EventHandler(button6_Click);
            button7.Click += new EventHandler(button7_Click);
            button8.Click += new EventHandler(button8_Click);
            button9.Click += new EventHandler(button9_Click);
            buttonStar.Click += new EventHandler(buttonStar_Click);
            button0.Click += new EventHandler(button0_Click);
            buttonCross.Click += new EventHandler(buttonCross_Click);
        }

        /// <summary>
        /// Switches all six action buttons between text and picture mode. Each button is then
        /// redrawn through UpdateButton, because setting Mode alone is not followed by a repaint in
        /// this code.
        /// </summary>
        public void SetButtonDisplayMode(bool asText)
        {
            this.ButtonDisplayText = asText;

            if (asText)
            {
                buttondial.Mode = ButtonMode.text;
                buttonend.Mode = ButtonMode.text;
                buttonpick.Mode = ButtonMode.text;
                buttontransfer.Mode = ButtonMode.text;
                buttonholdresume.Mode = ButtonMode.text;
                buttonRecord.Mode = ButtonMode.text;
            }
            else
            {
                buttondial.Mode = ButtonMode.picture;
                buttonend.Mode = ButtonMode.picture;
                buttonpick.Mode = ButtonMode.picture;
                buttontransfer.Mode = ButtonMode.picture;
                buttonholdresume.Mode = ButtonMode.picture;
                buttonRecord.Mode = ButtonMode.picture;
            }

            buttondial.UpdateButton();
            buttonend.UpdateButton();
            buttonpick.UpdateButton();
            buttontransfer.UpdateButton();
            buttonholdresume.UpdateButton();
            buttonRecord.UpdateButton();
        }

        /// <summary>
        /// Flips the display mode only when the hosting form is active. The docked flag picks which
        /// form type ParentForm is cast to: a child form when docked, the main form otherwise.
        /// </summary>
        public void ToogleButtonLayout(bool docked)
        {
            bool isActive = false;

            if (docked)
            {
                isActive = ((Brivevan.Cs.Mod.Form.MdiChildForm)this.ParentForm).IsActive;
            }
            else
            {
                isActive = ((Brivevan.Cs.Lib.Windows.Forms.MdiForm)this.ParentForm).IsActive;
            }

            if (isActive)
            {
                SetButtonDisplayMode(!ButtonDisplayText);
            }
        }
        #endregion


        #region Events


        public event EventHandler btnClearDialField;

        /// <summary>
        /// Forwards the clear-field picture-box click with the picture box as sender. Nothing is
        /// raised when there are no subscribers.
        /// </summary>
        private void buttonClearDialField_Click(object sender, EventArgs e)
        {
            if (btnClearDialField != null)
            {
                btnClearDialField(sender, e);
            }
        }

        /// <summary>
        /// Raises DigitClicked with this control as sender. Each keypad handler below calls it with
        /// a one-character string: the digits 0 to 9, "*" for buttonStar and "#" for buttonCross.
        /// </summary>
        private void OnDigitClicked(DTMFEventArgs e)
        {
            if (DigitClicked != null)
            {
                DigitClicked(this, e);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("1"));
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("2"));
        }

        private void button3_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("3"));
        }

        private void button4_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("4"));
        }

        private void button5_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("5"));
        }

        private void button6_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("6"));
        }

        private void button7_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("7"));
        }

        private void button8_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("8"));
        }

        private void button9_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("9"));
        }

        private void buttonStar_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("*"));
        }

        private void button0_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("0"));
        }

        private void buttonCross_Click(object sender, EventArgs e)
        {
            OnDigitClicked(new DTMFEventArgs("#"));
        }

        /// <summary>
        /// Raised once per keypad click, carrying the key in DTMFEventArgs.Digits. Typing into the
        /// dial box does not raise it.
        /// </summary>
        public event EventHandler<DTMFEventArgs> DigitClicked;

        /// <summary>
        /// Event data for DigitClicked. Digits is set once in the constructor and cannot change
        /// afterwards.
        /// </summary>
        public class DTMFEventArgs : EventArgs
        {
            public readonly string Digits;
            public DTMFEventArgs(string digits)
            {
                this.Digits = digits;
            }
        }
        #endregion


        #region Member Variables
        /// <summary>
        /// If Enter is pressed while the dial button is enabled, the key acts as a dial click. The
        /// handler then suppresses every character except digits, '+' and Backspace, so letters and
        /// the Enter character itself never reach the text. char.IsDigit also accepts non-ASCII
        /// Unicode digits.
        /// </summary>
        void textboxdial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (ButtonDial.Enabled == true)
                {
                    ButtonDial.PerformClick();
                }
            }

            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != '+' && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Current state of the shortcut-hint labels. It starts true, so the labels keep their
        /// designer visibility until ShowShortcuts changes the value.
        /// </summary>
        bool showHelp = true;
        public bool ShowShortcuts
        {
            get
            {
                return showHelp;
            }

            // The comparison stores the new value and checks it against the old one in a single
            // expression, so the labels are updated only when the value actually changes. Setting
            // true twice updates once. Each action label is shown only when its button's Text
            // equals the matching language string, so for example only one of the hold and resume
            // labels shows at a time.
            set
            {
                if (showHelp != (showHelp = value))
                {
                    dialLabel.Visible = value;
                    holdLabel.Visible = value && buttonholdresume.Text == langconf.Hold;
                    resumeLabel.Visible = value && buttonholdresume.Text == langconf.Resume;
                    hangupLabel.Visible = value && buttonend.Text == langconf.Hangup;
                    labelPick.Visible = value && buttonpick.Text == langconf.Answer;
                    labelTransfer.Visible = value && buttontransfer.Text == langconf.Transfer;
                    labelRecord.Visible = value && buttonRecord.Text == langconf.Record;
                }
            }
        }

        bool enteranddial = false;
        public bool EnterAndDial { get { return enteranddial; } set { enteranddial = value; } }
        /// <summary>
        /// Each shortcut setter writes the text both to the overlay label and to the button's own
        /// shortcut caption, so the two stay in sync.
        /// </summary>
        public string DialShortcut 
        { 
            get 
            { 
                return dialLabel.Text; 
            } 
            set 
            { 
                dialLabel.Text = value; 
                ButtonDial.ButtonShortcutText = value;
            } 
        }
        public string HoldShortcut 
        { 
            get 
            { 
                return holdLabel.Text; 
            } 
            set 
            { 
                holdLabel.Text = value; 
                ButtonHoldResume.ButtonShortcutText = value;
            } 
        }
        public string EndShortcut 
        { 
            get 
            { 
                return hangupLabel.Text; 
            } 
            set 
            { 
                hangupLabel.Text = value; 
                ButtonEnd.ButtonShortcutText = value;
            } 
        }
        public string PickShortcut 
        { 
            get 
            { 
                return labelPick.Text; 
            } 
            set 
            { 
                labelPick.Text = value; 
                ButtonPick.ButtonShortcutText = value;
            } 
        }
        public string TransferShortcut 
        { 
            get 
            { 
                return labelTransfer.Text; 
            } 
            set 
            { 
                labelTransfer.Text = value; 
                ButtonTransfer.ButtonShortcutText = value;
            } 
        }
        /// <summary>
        /// Updates only the label. SetHoldResumeButton copies this value into the hold/resume
        /// button when it switches that button to its resume state.
        /// </summary>
        public string ResumeShortcut 
        { 
            get 
            { 
                return resumeLabel.Text; 
            } 
            set 
            { 
                resumeLabel.Text = value; 
            } 
        }
        public string RecordShortcut 
        { 
            get 
            { 
                return labelRecord.Text; 
            } 
            set 
            { 
                labelRecord.Text = value; 
                ButtonRecord.ButtonShortcutText = value;
            } 
        }
        #endregion

        #region Private methods

        private void SetFore_Color()
        {
            Color fc = DefaultFore_Color;
            SetFore_Color(fc);
        }

        private void SetFore_Color(Color fc)
        {

        }

        /// <summary>
        /// Reapplies DefaultBack_Color. Called by the colour property setters.
        /// </summary>
        private void SetBack_Color()
        {
            Color bc = DefaultBack_Color;
            SetBack_Color(bc);
        }

        private void SetButtonBack_Color()
        {
            Color bc = DefaultButtonBack_Color;
            SetBack_Color(bc);
        }

        /// <summary>
        /// Writes the colour to this control's background and to the BehindColor of five buttons:
        /// hold/resume, end, pick, transfer and dial. The record and keypad buttons keep their
        /// designer BehindColor.
        /// </summary>
        private void SetBack_Color(Color bc)
        {
            this.BackColor = bc;
            ButtonHoldResume.BehindColor = bc;
            ButtonEnd.BehindColor = bc;
            ButtonPick.BehindColor = bc;
            ButtonTransfer.BehindColor = bc;
            ButtonDial.BehindColor = bc;
        }

        /// <summary>
        /// Selects the whole number on focus by queuing work to the thread pool rather than calling
        /// SelectAll directly inside the focus event.
        /// </summary>
        private void textboxdial_GotFocus(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(SleepSelectDialText));
        }

        /// <summary>
        /// Runs on a pool thread. After a 100 ms pause it marshals SelectAll to the UI thread with
        /// a synchronous Invoke, so the selection is made after the focus event has returned. Any
        /// failure, for example a control that is already gone, is logged and does not propagate.
        /// </summary>
        private void SleepSelectDialText(object state)
        {
            System.Threading.Thread.Sleep(100);
            try
            {
                textboxdial.Invoke(new EmptyVoid(textboxdial.SelectAll));
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SleepSelectDialText: Failed", ex);
            }
        }

        /// <summary>
        /// Used both as the logging id and as the control's Name in InitializeComponent.
        /// </summary>
        const String logId = "SoftphoneCenter";

        #endregion

        #region Public methods for controller plug-in

        /// <summary>
        /// Sets the record visibility directly, without thread marshalling. Because recordEnabled
        /// is stored, it also limits every later SetRecordButton call.
        /// </summary>
        public void EnableRecord(bool enable)
        {
            recordEnabled = enable;
            buttonRecord.Visible = recordEnabled;
        }

        /// <summary>
        /// The Set* methods share one pattern. Called off the UI thread, they queue themselves with
        /// BeginInvoke and return at once. The change therefore happens later, and a getter such as
        /// DialEnabled read straight afterwards can still show the old state.
        /// </summary>
        public void SetDialButton(bool enabled, bool visible = true)
        {
            if (buttondial.InvokeRequired)
            {
                buttondial.BeginInvoke(new SetDialButtonDelegate(SetDialButton), new object[] { enabled, visible });
                return;
            }

            buttondial.Visible = visible;
            this.buttondial.Enabled = enabled;

            buttondial.UpdateButton();
        }

        /// <summary>
        /// Reads Enabled directly with no marshalling. The other *Enabled getters below do the
        /// same.
        /// </summary>
        public bool DialEnabled
        {
            get
            {
                return this.buttondial.Enabled;
            }
        }
        /// <summary>
        /// visible defaults to false here, so a caller that passes only enabled hides the button.
        /// attendant switches between the attended-transfer and unattended-transfer icon pairs.
        /// </summary>
        public void SetTransferButton(bool enabled, bool visible = false, bool attendant = false)
        {
            if (buttontransfer.InvokeRequired)
            {
                buttontransfer.BeginInvoke(new SetTransferButtonDelegate(SetTransferButton), new object[] { enabled, visible, attendant });
                return;
            }

            buttontransfer.Visible = visible;
            this.buttontransfer.Enabled = enabled;
            if (attendant)
            {
                buttontransfer.ImageEnabled = transferattendantenabled.Bitmap;
                buttontransfer.ImageDisabled = transferattendantdisabled.Bitmap;
            }
            else
            {
                buttontransfer.ImageEnabled = transferenabled.Bitmap;
                buttontransfer.ImageDisabled = transferdisabled.Bitmap;
            }

            buttontransfer.UpdateButton();
        }

        public bool TransferEnabled
        {
            get
            {
                return this.buttontransfer.Enabled;
            }
        }

        public void SetEndButton(bool enabled, bool visible = true)
        {
            if (buttonend.InvokeRequired)
            {
                buttonend.BeginInvoke(new SetEndButtonDelegate(SetEndButton), new object[] { enabled, visible });
                return;
            }

            buttonend.Visible = visible;
            this.buttonend.Enabled = enabled;

            buttonend.UpdateButton();
        }

        public bool HangupEnabled
        {
            get
            {
                return this.buttonend.Enabled;
            }
        }

        /// <summary>
        /// Changes only the caption. The enabled and visible state of the end button stays as it
        /// was.
        /// </summary>
        public void SetEndButtonText(string s)
        {
            if (buttonend.InvokeRequired)
            {
                buttonend.BeginInvoke(new SetEndButtonTextDelegate(SetEndButtonText), new object[] { s });
                return;
            }

            ButtonEnd.ButtonText = s;
            buttonend.UpdateButton();
        }

        /// <summary>
        /// As with transfer, visible defaults to false. Enabling the button also paints it with
        /// PickBack_Color, and disabling it restores DefaultBack_Color.
        /// </summary>
        public void SetPickButton(bool enabled, bool visible = false)
        {
            if (buttonpick.InvokeRequired)
            {
                buttonpick.BeginInvoke(new SetPickButtonDelegate(SetPickButton), new object[] { enabled, visible });
                return;
            }

            if (enabled)
            {
                buttonpick.BackColor = PickBack_Color;
            }
            else
            {
                buttonpick.BackColor = DefaultBack_Color;
            }

            buttonpick.Visible = visible;
            this.buttonpick.Enabled = enabled;

            buttonpick.UpdateButton();
        }

        public bool PickEnabled
        {
            get
            {
                return this.buttonpick.Enabled;
            }
        }

        /// <summary>
        /// Language strings set by Init. Methods that read it (SetHoldResumeButton,
        /// SetTextBoxWaiting, SetTextBoxOnHold, ShowShortcuts) depend on Init having run first.
        /// </summary>
        private ILanguage langconf;
        /// <summary>
        /// hold=true shows the hold state and hold=false shows resume. With hold and toggle both
        /// true, the caption becomes Switch and the icon alternates: the first such call uses v1
        /// and sets showToggle1 to false, the second uses v2 and sets it back to true. The hold
        /// shortcut text is kept in the toggle case.
        /// </summary>
        public void SetHoldResumeButton(bool enabled, bool hold, bool visible = true, bool toggle = false)
        {
            if (buttonholdresume.InvokeRequired)
            {
                buttonholdresume.BeginInvoke(new SetHoldResumeButtonDelegate(SetHoldResumeButton), new object[] { enabled, hold, visible, toggle });
                return;
            }

            buttonholdresume.Visible = visible;
            this.buttonholdresume.Enabled = enabled;
            // The hold images are set first so the toggle branch below only has to override them.
            if (hold)
            {
                buttonholdresume.ImageEnabled = holdactive.Bitmap;
                buttonholdresume.ImageDisabled = holdinactive.Bitmap;
                buttonholdresume.ButtonText = langconf.Hold;
                buttonholdresume.ButtonShortcutText = HoldShortcut;

                if (toggle)
                {
                    if (showToggle1)
                    {
                        buttonholdresume.ImageEnabled = holdtoggle1active.Bitmap;
                        buttonholdresume.ImageDisabled = holdtoggle1inactive.Bitmap;

                    }
                    else
                    {
                        buttonholdresume.ImageEnabled = holdtoggle2active.Bitmap;
                        buttonholdresume.ImageDisabled = holdtoggle2inactive.Bitmap;
                    }

                    showToggle1 = !showToggle1;

                    buttonholdresume.ButtonText = langconf.Switch;
                }
                else
                {
                    buttonholdresume.ImageEnabled = holdactive.Bitmap;
                    buttonholdresume.ImageDisabled = holdinactive.Bitmap;
                }
            }
            else
            {
                buttonholdresume.ImageEnabled = resumeactive.Bitmap;
                buttonholdresume.ImageDisabled = resumeinactive.Bitmap;
                buttonholdresume.ButtonText = langconf.Resume;
                buttonholdresume.ButtonShortcutText = ResumeShortcut;
            }

            buttonholdresume.UpdateButton();
        }

        public bool HoldResumeEnabled
        {
            get
            {
                return this.buttonholdresume.Enabled;
            }
        }

        /// <summary>
        /// The button is enabled only when recording is allowed globally, the caller enables it and
        /// no recording is active. For example, enabled=true with active=true gives a disabled
        /// button. Visibility is still ANDed with recordEnabled.
        /// </summary>
        public void SetRecordButton(bool enabled, bool active, bool visible = true)
        {
            if (buttonRecord.InvokeRequired)
            {
                buttonRecord.BeginInvoke(new SetRecordButtonDelegate(SetRecordButton), new object[] { enabled, active, visible });
                return;
            }

            buttonRecord.Visible = recordEnabled && visible;
            this.buttonRecord.Enabled = recordEnabled && enabled && !active;

            buttonRecord.UpdateButton();
        }

        public bool RecordEnabled
        {
            get
            {
                return this.buttonRecord.Enabled;
            }
        }

        /// <summary>
        /// Unlike the Set* methods, this uses a blocking Invoke when called off the UI thread, so
        /// the caller waits for the actual focus state. GetTextBoxDialEnabled and
        /// GetTextBoxTextBoxDial work the same way.
        /// </summary>
        public bool TextBoxDialFocused()
        {
            if (textboxdial.InvokeRequired)
            {
                return (bool)textboxdial.Invoke(new Func<bool>(() => TextBoxDialFocused()));
            }
            else
            {
                return textboxdial.Focused;
            }
        }

        /// <summary>
        /// Applies the enabled or disabled look to the dial box, the info label and the clear
        /// button's background in one call. The clear button's image and Enabled state are changed
        /// separately, through SetTextBoxDialClear.
        /// </summary>
        public void TextBoxDialEnable(bool enable)
        {
            SetTextBoxDialColor(enable);
            SetTextBoxDialUserInfoColor(enable);
            SetTextBoxDialClearColor(enable);
        }

        /// <summary>
        /// Sets Enabled and then the matching background and text colours from the DialField*
        /// properties.
        /// </summary>
        public void SetTextBoxDialColor(bool enable)
        {
            if (textboxdial.InvokeRequired)
            {
                textboxdial.BeginInvoke(new SetTextBoxDialColorDelegate(SetTextBoxDialColor), new object[] { enable });
                return;
            }

            this.textboxdial.Enabled = enable;

            if (enable)
            {
                this.textboxdial.BackColor = DialFieldBackgroundEnabled_Color;
                this.textboxdial.ForeColor = DialFieldTextEnabled_Color;
            }
            else
            {
                this.textboxdial.BackColor = DialFieldBackgroundDisabled_Color;
                this.textboxdial.ForeColor = DialFieldTextDisabled_Color;
            }
        }

        public bool GetTextBoxDialEnabled()
        {
            if (textboxdial.InvokeRequired)
            {
                return (bool)textboxdial.Invoke(new Func<bool>(() => GetTextBoxDialEnabled()));
            }
            else
            {
                return textboxdial.Enabled;
            }
        }

        public void SetTextBoxTextBoxDial(String s)
        {
            if (textboxdial.InvokeRequired)
            {
                textboxdial.BeginInvoke(new SetTextBoxTextBoxDialDelegate(SetTextBoxTextBoxDial), new object[] { s });
                return;
            }

            textboxdial.Text = s;
        }

        /// <summary>
        /// The active-form check reads ParentForm on the calling thread, before marshalling. When
        /// marshalled, the method runs again on the UI thread and repeats the check. The field is
        /// cleared only while the host form is active; otherwise the call does nothing.
        /// </summary>
        public void ResetTextBoxTextBoxDial(bool docked)
        {
            bool isActive = false;

            if (docked)
            {
                isActive = ((Brivevan.Cs.Mod.Form.MdiChildForm)this.ParentForm).IsActive;
            }
            else
            {
                isActive = ((Brivevan.Cs.Lib.Windows.Forms.MdiForm)this.ParentForm).IsActive;
            }

            if (isActive)
            {
                if (textboxdial.InvokeRequired)
                {
                    textboxdial.BeginInvoke(new ResetTextBoxTextBoxDialDelegate(ResetTextBoxTextBoxDial), new object[] { docked });
                    return;
                }

                textboxdial.Text = "";
            }
        }

        public String GetTextBoxTextBoxDial()
        {
            if (textboxdial.InvokeRequired)
            {
                return (String)textboxdial.Invoke(new Func<string>(() => GetTextBoxTextBoxDial()));
            }
            else
            {
                return textboxdial.Text;
            }
        }

        /// <summary>
        /// Swaps the clear button's background image between its active and inactive icons and sets
        /// Enabled to match. Invalidate forces a repaint so the new image shows at once.
        /// </summary>
        public void SetTextBoxDialClear(bool enable)
        {
            if (buttonClearDialField.InvokeRequired)
            {
                buttonClearDialField.BeginInvoke(new SetTextBoxDialClearDelegate(SetTextBoxDialClear), new object[] { enable });
                return;
            }

            if (enable)
            {
                buttonClearDialField.BackgroundImage = cleardialfieldenabled.Bitmap;
            }
            else
            {
                buttonClearDialField.BackgroundImage = cleardialfielddisabled.Bitmap;
            }
            buttonClearDialField.Enabled = enable;
            buttonClearDialField.Invalidate();
        }

        public void SetTextBoxDialClearColor(bool enable)
        {
            if (buttonClearDialField.InvokeRequired)
            {
                buttonClearDialField.BeginInvoke(new SetTextBoxDialClearColorDelegate(SetTextBoxDialClearColor), new object[] { enable });
                return;
            }

            if (enable)
            {
                buttonClearDialField.BackColor = DialFieldBackgroundEnabled_Color;
            }
            else
            {
                buttonClearDialField.BackColor = DialFieldBackgroundDisabled_Color;
            }
        }

        /// <summary>
        /// Builds the label text as the count, a space, then the language string; for example, 3
        /// gives "3 " followed by CallsWaiting. Counts above zero use WaitingCall_Color, and zero
        /// or negative counts use NoWaitingCall_Color.
        /// </summary>
        public void SetTextBoxWaiting(int no)
        {
            if (textBoxWaiting.InvokeRequired)
            {
                textBoxWaiting.BeginInvoke(new SetTextBoxWaitingDelegate(SetTextBoxWaiting), new object[] { no });
                return;
            }

            this.textBoxWaiting.Text = no.ToString() + " " + langconf.CallsWaiting;
            if (no > 0)
                textBoxWaiting.ForeColor = WaitingCall_Color;
            else
                textBoxWaiting.ForeColor = NoWaitingCall_Color;
        }

        /// <summary>
        /// A null or empty value shows the NoCallOnHold string in the disabled grey. Otherwise the
        /// label shows the CallOnHold string, ": " and the given value, in the normal text colour.
        /// </summary>
        public void SetTextBoxOnHold(string callOnHold)
        {
            if (onHoldLabel.InvokeRequired)
            {
                onHoldLabel.BeginInvoke(new SetTextBoxOnHoldDelegate(SetTextBoxOnHold), new object[] { callOnHold });
                return;
            }

            if (!string.IsNullOrEmpty(callOnHold))
            {
                onHoldLabel.Text = langconf.CallOnHold + ": " + callOnHold;
                onHoldLabel.ForeColor = DefaultFore_Color;
            }
            else
            {
                onHoldLabel.Text = langconf.NoCallOnHold;
                onHoldLabel.ForeColor = DefaultDisabledFore_Color;
            }
        }

        /// <summary>
        /// A null value leaves the label's text and colour as they were. Any other value, including
        /// an empty string, replaces the text.
        /// </summary>
        public void SetTextBoxOnHoldTime(string callOnHoldTime)
        {
            if (onHoldTimeLabel.InvokeRequired)
            {
                onHoldTimeLabel.BeginInvoke(new SetTextBoxOnHoldTimeDelegate(SetTextBoxOnHoldTime), new object[] { callOnHoldTime });
                return;
            }

            if (callOnHoldTime != null)
            {
                onHoldTimeLabel.Text = callOnHoldTime;
                onHoldTimeLabel.ForeColor = DefaultFore_Color;
            }
        }

        /// <summary>
        /// Clicking the info label hands focus to the dial box underneath, which in turn triggers
        /// the delayed select-all.
        /// </summary>
        private void textBoxDialUserInfo_Click(object sender, EventArgs e)
        {
            textboxdial.Focus();
        }

        public void SetTextBoxDialUserInfoColor(bool enable)
        {
            if (textBoxDialUserInfo.InvokeRequired)
            {
                textBoxDialUserInfo.BeginInvoke(new SetTextBoxDialUserInfoColorDelegate(TextBoxDialEnable), new object[] { enable });
                return;
            }

            if (enable)
            {
                this.textBoxDialUserInfo.BackColor = DialFieldBackgroundEnabled_Color;
            }
            else
            {
                this.textBoxDialUserInfo.BackColor = DialFieldBackgroundDisabled_Color;
            }
        }

        /// <summary>
        /// A null dialUserInfo changes nothing, not even visibility. Otherwise the label's width
        /// and left position are set from the arguments, so the caller controls where it sits over
        /// the dial box.
        /// </summary>
        public void SetTextBoxDialUserInfo(string dialUserInfo, bool visible, int width, int leftpos)
        {
            if (textBoxDialUserInfo.InvokeRequired)
            {
                textBoxDialUserInfo.BeginInvoke(new SetTextBoxDialUserInfoDelegate(SetTextBoxDialUserInfo), new object[] { dialUserInfo, visible, width, leftpos });
                return;
            }

            if (dialUserInfo != null)
            {
                textBoxDialUserInfo.Visible = visible;
                textBoxDialUserInfo.Width = width;
                textBoxDialUserInfo.Left = leftpos;
                textBoxDialUserInfo.Text = dialUserInfo;
            }
        }

        /// <summary>
        /// Shows or hides the placeholder label centred in the active-call panel.
        /// </summary>
        public void SetNoActiveCallTextVisible(bool visible)
        {
            if (activeCallsLabel.InvokeRequired)
            {
                activeCallsLabel.BeginInvoke(new SetNoActiveCallTextVisibleDelegate(SetNoActiveCallTextVisible), new object[] { visible });
                return;
            }

            this.activeCallsLabel.Visible = visible;
        }

        public void SetNoActiveCallText(string text)
        {
            if (activeCallsLabel.InvokeRequired)
            {
                activeCallsLabel.BeginInvoke(new SetNoActiveCallTextDelegate(SetNoActiveCallText), new object[] { text });
                return;
            }

            this.activeCallsLabel.Text = text;
        }


        public void BeforeClose()
        {
        }


        #endregion


        #region Delegates

        /// <summary>
        /// Typed delegates for BeginInvoke and Invoke. BeginInvoke passes its object[] as the
        /// arguments, so each array must match the target method's parameter count and types;
        /// otherwise the call fails on the UI thread.
        /// </summary>
        private delegate void EmptyVoid();
        private delegate void ResetTextBoxTextBoxDialDelegate(bool docked);
        private delegate void SetDialButtonDelegate(bool enabled, bool visible = true);
        private delegate void SetEndButtonDelegate(bool enabled, bool visible = true);
        private delegate void SetEndButtonTextDelegate(string s);
        private delegate void SetHoldResumeButtonDelegate(bool enabled, bool hold, bool visible, bool toggle);
        private delegate void SetNoActiveCallTextDelegate(string text);
        private delegate void SetNoActiveCallTextVisibleDelegate(bool visible);
        private delegate void SetPickButtonDelegate(bool enabled, bool visible);
        private delegate void SetRecordButtonDelegate(bool enabled, bool hold, bool visible);
        private delegate void SetTextBoxDialClearColorDelegate(bool enable);
        private delegate void SetTextBoxDialClearDelegate(bool enable);
        private delegate void SetTextBoxDialColorDelegate(bool enable);
        private delegate void SetTextBoxDialUserInfoColorDelegate(bool enable);
        private delegate void SetTextBoxDialUserInfoDelegate(string dialUserInfo, bool visible, int width, int leftpos);
        private delegate void SetTextBoxOnHoldDelegate(string callOnHold);
        private delegate void SetTextBoxOnHoldTimeDelegate(string callOnHoldTime);
        private delegate void SetTextBoxTextBoxDialDelegate(string s);
        private delegate void SetTextBoxWaitingDelegate(int no);
        private delegate void SetTransferButtonDelegate(bool enabled, bool visible, bool attendant);
        #endregion


        #region EventsRelay2


        /// <summary>
        /// Relays for the action buttons. The dial, hold/resume, end, pick and transfer relays pass
        /// the clicked button as sender, while the number-pad and record relays pass this control.
        /// </summary>
        public event EventHandler btnDialClick;
        private void buttondial_Click(object sender, EventArgs e)
        {
            if (btnDialClick != null)
            {
                btnDialClick(sender, e);
            }
        }

        public event EventHandler btnHoldResumeClick;
        private void holdresumebutton_Click(object sender, EventArgs e)
        {
            if (btnHoldResumeClick != null)
            {
                btnHoldResumeClick(sender, e);
            }
        }

        public event EventHandler btnEndClick;
        private void endbutton_Click(object sender, EventArgs e)
        {
            if (btnEndClick != null)
            {
                btnEndClick(sender, e);
            }
        }

        public event EventHandler btnPickClick;
        private void buttonpick_Click(object sender, EventArgs e)
        {
            if (btnPickClick != null)
            {
                btnPickClick(sender, e);
            }
        }

        public event EventHandler btnTransferClick;
        private void buttontransfer_Click(object sender, EventArgs e)
        {
            if (btnTransferClick != null)
            {
                btnTransferClick(sender, e);
            }
        }

        /// <summary>
        /// Relays every change to the dial box text, including changes made through
        /// SetTextBoxTextBoxDial and ResetTextBoxTextBoxDial.
        /// </summary>
        public event EventHandler textBoxDialTextChanged;
        private void textboxdial_TextChanged(object sender, EventArgs e)
        {
            if (textBoxDialTextChanged != null)
            {
                textBoxDialTextChanged(sender, e);
            }
        }

        public event EventHandler btnNumberPadClick;
        private void buttonNumberPad_Click(object sender, EventArgs e)
        {
            if (btnNumberPadClick != null)
            {
                btnNumberPadClick(this, e);
            }
        }

        public event EventHandler btnRecordClick;
        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (btnRecordClick != null)
            {
                btnRecordClick(this, e);
            }
        }


        #endregion


        #region Interface ISoftphoneCenter

        /// <summary>
        /// Language strings read by this control. Init uses Answer, Hold, Hangup, Dial, Transfer
        /// and Record as button captions. SetHoldResumeButton uses Hold, Resume and Switch. The
        /// queue and on-hold labels use CallsWaiting, CallOnHold and NoCallOnHold.
        /// </summary>
        public interface ILanguage
        {
            String Answer { get; }
            String Hold { get; }
            String Resume { get; }
            String Switch { get; }
            String Hangup { get; }
            String Dial { get; }
            String CallsWaiting { get; }
            String Redirect { get; }
            String Transfer { get; }
            String Record { get; }
            String CallOnHold { get; }
            String NoCallOnHold { get; }
        }

        #endregion

        private void SoftphoneCenter_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not from the
            // finalizer path, and then lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the fixed layout. The keypad is a 3×4 grid of 77×50 buttons, with the dial and
        /// transfer buttons below it, then the active-call status panel, then the answer button.
        /// The hold and record panel occupies the same rectangle as the answer button, so
        /// SetPickButton's visible flag decides which of the two is seen. The action buttons start
        /// disabled and their Click relays are wired here, while the keypad and dial-box handlers
        /// are wired in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.textboxdial = new System.Windows.Forms.TextBox();
            this.hangupLabel = new System.Windows.Forms.Label();
            this.holdLabel = new System.Windows.Forms.Label();
            this.dialLabel = new System.Windows.Forms.Label();
            this.resumeLabel = new System.Windows.Forms.Label();
            this.labelPick = new System.Windows.Forms.Label();
            this.labelTransfer = new System.Windows.Forms.Label();
            this.labelRecord = new System.Windows.Forms.Label();
            this.inCallPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.textBoxDialUserInfo = new System.Windows.Forms.Label();
            this.buttonClearDialField = new System.Windows.Forms.PictureBox();
            this.panelActiveCall = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.ActiveCall();
            this.onHoldTimeLabel = new System.Windows.Forms.Label();
            this.textBoxWaiting = new System.Windows.Forms.Label();
            this.onHoldLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.activeCallsLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonpick = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttonholdresume = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttonRecord = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttontransfer = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttonend = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button1 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button2 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttonCross = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button3 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button0 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button4 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttonStar = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button5 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button9 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button6 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button8 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.button7 = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.buttondial = new Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneCenterButton();
            this.inCallPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClearDialField)).BeginInit();
            this.panelActiveCall.SuspendLayout();
            this.SuspendLayout();
            // 
            // textboxdial
            // 
            this.textboxdial.BackColor = System.Drawing.Color.White;
            this.textboxdial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxdial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textboxdial.ForeColor = System.Drawing.Color.Black;
            this.textboxdial.Location = new System.Drawing.Point(3, 5);
            this.textboxdial.Name = "textboxdial";
            this.textboxdial.Size = new System.Drawing.Size(233, 21);
            this.textboxdial.TabIndex = 4;
            // 
            // hangupLabel
            // 
            this.hangupLabel.AutoSize = true;
            this.hangupLabel.BackColor = System.Drawing.Color.Black;
            this.hangupLabel.ForeColor = System.Drawing.Color.White;
            this.hangupLabel.Location = new System.Drawing.Point(150, 500);
            this.hangupLabel.Name = "hangupLabel";
            this.hangupLabel.Size = new System.Drawing.Size(84, 14);
            this.hangupLabel.TabIndex = 21;
            this.hangupLabel.Text = "hangupShortcut";
            // 
            // holdLabel
            // 
            this.holdLabel.AutoSize = true;
            this.holdLabel.BackColor = System.Drawing.Color.Black;
            this.holdLabel.ForeColor = System.Drawing.Color.White;
            this.holdLabel.Location = new System.Drawing.Point(1, 36);
            this.holdLabel.Name = "holdLabel";
            this.holdLabel.Size = new System.Drawing.Size(68, 14);
            this.holdLabel.TabIndex = 20;
            this.holdLabel.Text = "holdShortcut";
            // 
            // dialLabel
            // 
            this.dialLabel.AutoSize = true;
            this.dialLabel.BackColor = System.Drawing.Color.Black;
            this.dialLabel.ForeColor = System.Drawing.Color.White;
            this.dialLabel.Location = new System.Drawing.Point(9, 271);
            this.dialLabel.Name = "dialLabel";
            this.dialLabel.Size = new System.Drawing.Size(65, 14);
            this.dialLabel.TabIndex = 18;
            this.dialLabel.Text = "DialShortcut";
            // 
            // resumeLabel
            // 
            this.resumeLabel.AutoSize = true;
            this.resumeLabel.BackColor = System.Drawing.Color.Black;
            this.resumeLabel.ForeColor = System.Drawing.Color.White;
            this.resumeLabel.Location = new System.Drawing.Point(3, 36);
            this.resumeLabel.Name = "resumeLabel";
            this.resumeLabel.Size = new System.Drawing.Size(84, 14);
            this.resumeLabel.TabIndex = 22;
            this.resumeLabel.Text = "resumeShortcut";
            // 
            // labelPick
            // 
            this.labelPick.AutoSize = true;
            this.labelPick.BackColor = System.Drawing.Color.Black;
            this.labelPick.ForeColor = System.Drawing.Color.White;
            this.labelPick.Location = new System.Drawing.Point(6, 497);
            this.labelPick.Name = "labelPick";
            this.labelPick.Size = new System.Drawing.Size(67, 14);
            this.labelPick.TabIndex = 24;
            this.labelPick.Text = "PickShortcut";
            // 
            // labelTransfer
            // 
            this.labelTransfer.AutoSize = true;
            this.labelTransfer.BackColor = System.Drawing.Color.Black;
            this.labelTransfer.ForeColor = System.Drawing.Color.White;
            this.labelTransfer.Location = new System.Drawing.Point(150, 277);
            this.labelTransfer.Name = "labelTransfer";
            this.labelTransfer.Size = new System.Drawing.Size(90, 14);
            this.labelTransfer.TabIndex = 27;
            this.labelTransfer.Text = "TransferShortcut";
            // 
            // labelRecord
            // 
            this.labelRecord.AutoSize = true;
            this.labelRecord.BackColor = System.Drawing.Color.Black;
            this.labelRecord.ForeColor = System.Drawing.Color.White;
            this.labelRecord.Location = new System.Drawing.Point(66, 36);
            this.labelRecord.Name = "labelRecord";
            this.labelRecord.Size = new System.Drawing.Size(83, 14);
            this.labelRecord.TabIndex = 27;
            this.labelRecord.Text = "RecordShortcut";
            // 
            // inCallPanel
            // 
            this.inCallPanel.Controls.Add(this.resumeLabel);
            this.inCallPanel.Controls.Add(this.holdLabel);
            this.inCallPanel.Controls.Add(this.buttonholdresume);
            this.inCallPanel.Controls.Add(this.labelRecord);
            this.inCallPanel.Controls.Add(this.buttonRecord);
            this.inCallPanel.Location = new System.Drawing.Point(3, 464);
            this.inCallPanel.Name = "inCallPanel";
            this.inCallPanel.Size = new System.Drawing.Size(155, 50);
            this.inCallPanel.TabIndex = 41;
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.contentPanel.Controls.Add(this.panelActiveCall);
            this.contentPanel.Controls.Add(this.textBoxDialUserInfo);
            this.contentPanel.Controls.Add(this.buttonClearDialField);
            this.contentPanel.Controls.Add(this.hangupLabel);
            this.contentPanel.Controls.Add(this.labelPick);
            this.contentPanel.Controls.Add(this.buttonpick);
            this.contentPanel.Controls.Add(this.textboxdial);
            this.contentPanel.Controls.Add(this.inCallPanel);
            this.contentPanel.Controls.Add(this.labelTransfer);
            this.contentPanel.Controls.Add(this.buttontransfer);
            this.contentPanel.Controls.Add(this.buttonend);
            this.contentPanel.Controls.Add(this.dialLabel);
            this.contentPanel.Controls.Add(this.button1);
            this.contentPanel.Controls.Add(this.button2);
            this.contentPanel.Controls.Add(this.buttonCross);
            this.contentPanel.Controls.Add(this.button3);
            this.contentPanel.Controls.Add(this.button0);
            this.contentPanel.Controls.Add(this.button4);
            this.contentPanel.Controls.Add(this.buttonStar);
            this.contentPanel.Controls.Add(this.button5);
            this.contentPanel.Controls.Add(this.button9);
            this.contentPanel.Controls.Add(this.button6);
            this.contentPanel.Controls.Add(this.button8);
            this.contentPanel.Controls.Add(this.button7);
            this.contentPanel.Controls.Add(this.buttondial);
            this.contentPanel.Location = new System.Drawing.Point(2, 2);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(241, 518);
            this.contentPanel.TabIndex = 42;
            // 
            // textBoxDialUserInfo
            // 
            this.textBoxDialUserInfo.AutoEllipsis = true;
            this.textBoxDialUserInfo.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxDialUserInfo.ForeColor = System.Drawing.Color.Gray;
            this.textBoxDialUserInfo.Location = new System.Drawing.Point(5, 8);
            this.textBoxDialUserInfo.Name = "textBoxDialUserInfo";
            this.textBoxDialUserInfo.Size = new System.Drawing.Size(25, 14);
            this.textBoxDialUserInfo.TabIndex = 43;
            // 
            // buttonClearDialField
            // 
            this.buttonClearDialField.BackColor = System.Drawing.Color.White;
            this.buttonClearDialField.BackgroundImage = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Erase_number___Inactive;
            this.buttonClearDialField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClearDialField.Location = new System.Drawing.Point(210, 6);
            this.buttonClearDialField.Name = "buttonClearDialField";
            this.buttonClearDialField.Size = new System.Drawing.Size(25, 19);
            this.buttonClearDialField.TabIndex = 42;
            this.buttonClearDialField.TabStop = false;
            // 
            // panelActiveCall
            // 
            this.panelActiveCall.Active = false;
            this.panelActiveCall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelActiveCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelActiveCall.Controls.Add(this.onHoldTimeLabel);
            this.panelActiveCall.Controls.Add(this.textBoxWaiting);
            this.panelActiveCall.Controls.Add(this.onHoldLabel);
            this.panelActiveCall.Controls.Add(this.panel5);
            this.panelActiveCall.Controls.Add(this.activeCallsLabel);
            this.panelActiveCall.Controls.Add(this.panel3);
            this.panelActiveCall.Location = new System.Drawing.Point(3, 290);
            this.panelActiveCall.Name = "panelActiveCall";
            this.panelActiveCall.Size = new System.Drawing.Size(233, 170);
            this.panelActiveCall.TabIndex = 0;
            // 
            // onHoldTimeLabel
            // 
            this.onHoldTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.onHoldTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.onHoldTimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onHoldTimeLabel.ForeColor = System.Drawing.Color.Gray;
            this.onHoldTimeLabel.Location = new System.Drawing.Point(188, 150);
            this.onHoldTimeLabel.Name = "onHoldTimeLabel";
            this.onHoldTimeLabel.Size = new System.Drawing.Size(40, 14);
            this.onHoldTimeLabel.TabIndex = 31;
            this.onHoldTimeLabel.Text = "00:00";
            // 
            // textBoxWaiting
            // 
            this.textBoxWaiting.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWaiting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWaiting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(98)))), ((int)(((byte)(150)))));
            this.textBoxWaiting.Location = new System.Drawing.Point(8, 5);
            this.textBoxWaiting.Name = "textBoxWaiting";
            this.textBoxWaiting.Size = new System.Drawing.Size(164, 14);
            this.textBoxWaiting.TabIndex = 30;
            this.textBoxWaiting.Text = "0 calls in queue";
            // 
            // onHoldLabel
            // 
            this.onHoldLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.onHoldLabel.AutoEllipsis = true;
            this.onHoldLabel.BackColor = System.Drawing.Color.Transparent;
            this.onHoldLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onHoldLabel.ForeColor = System.Drawing.Color.Gray;
            this.onHoldLabel.Location = new System.Drawing.Point(8, 150);
            this.onHoldLabel.Name = "onHoldLabel";
            this.onHoldLabel.Size = new System.Drawing.Size(164, 14);
            this.onHoldLabel.TabIndex = 29;
            this.onHoldLabel.Text = "No calls on hold";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(221)))));
            this.panel5.Location = new System.Drawing.Point(1, 145);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(231, 1);
            this.panel5.TabIndex = 28;
            // 
            // activeCallsLabel
            // 
            this.activeCallsLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.activeCallsLabel.BackColor = System.Drawing.Color.Transparent;
            this.activeCallsLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activeCallsLabel.ForeColor = System.Drawing.Color.Gray;
            this.activeCallsLabel.Location = new System.Drawing.Point(23, 80);
            this.activeCallsLabel.Name = "activeCallsLabel";
            this.activeCallsLabel.Size = new System.Drawing.Size(187, 16);
            this.activeCallsLabel.TabIndex = 28;
            this.activeCallsLabel.Text = "No active calls";
            this.activeCallsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(221)))));
            this.panel3.Location = new System.Drawing.Point(1, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(231, 1);
            this.panel3.TabIndex = 27;
            // 
            // buttonpick
            // 
            this.buttonpick.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(123)))), ((int)(((byte)(26)))));
            this.buttonpick.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(78)))), ((int)(((byte)(6)))));
            this.buttonpick.BehindColor = System.Drawing.Color.White;
            this.buttonpick.ButtonShortcutText = "";
            this.buttonpick.ButtonText = "";
            this.buttonpick.CheckedColor = System.Drawing.Color.Snow;
            this.buttonpick.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonpick.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttonpick.CornerRadius = 0;
            this.buttonpick.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonpick.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonpick.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonpick.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonpick.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonpick.Enabled = false;
            this.buttonpick.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonpick.EnableToggleShowImage = false;
            this.buttonpick.ForeColor = System.Drawing.Color.White;
            this.buttonpick.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(75)))), ((int)(((byte)(5)))));
            this.buttonpick.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(180)))), ((int)(((byte)(84)))));
            this.buttonpick.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(144)))), ((int)(((byte)(89)))));
            this.buttonpick.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Answer___Active;
            this.buttonpick.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonpick.ImageDisabled = global::Brivevan.Cs.Mod.Operator.Properties.Resources.End___Inactive;
            this.buttonpick.ImageEnabled = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Answer___Active;
            this.buttonpick.Info = "";
            this.buttonpick.Location = new System.Drawing.Point(3, 464);
            this.buttonpick.Margin = new System.Windows.Forms.Padding(10, 11, 2, 2);
            this.buttonpick.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonpick.Name = "buttonpick";
            this.buttonpick.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttonpick.PressColor = System.Drawing.Color.Silver;
            this.buttonpick.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonpick.ShowImage = true;
            this.buttonpick.Size = new System.Drawing.Size(155, 50);
            this.buttonpick.TabIndex = 40;
            this.buttonpick.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonpick.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonpick.UseGradientAtCornerRadius0 = true;
            this.buttonpick.UseVisualStyleBackColor = false;
            this.buttonpick.Visible = false;
            this.buttonpick.Click += new System.EventHandler(this.buttonpick_Click);
            // 
            // buttonholdresume
            // 
            this.buttonholdresume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(123)))), ((int)(((byte)(190)))));
            this.buttonholdresume.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(89)))), ((int)(((byte)(137)))));
            this.buttonholdresume.BehindColor = System.Drawing.Color.White;
            this.buttonholdresume.ButtonShortcutText = "";
            this.buttonholdresume.ButtonText = "";
            this.buttonholdresume.CheckedColor = System.Drawing.Color.Snow;
            this.buttonholdresume.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonholdresume.ClickedFrameColor = System.Drawing.Color.Black;
            this.buttonholdresume.CornerRadius = 0;
            this.buttonholdresume.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonholdresume.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonholdresume.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonholdresume.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonholdresume.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonholdresume.Enabled = false;
            this.buttonholdresume.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonholdresume.EnableToggleShowImage = false;
            this.buttonholdresume.ForeColor = System.Drawing.Color.White;
            this.buttonholdresume.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(84)))), ((int)(((byte)(129)))));
            this.buttonholdresume.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(167)))), ((int)(((byte)(236)))));
            this.buttonholdresume.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(133)))), ((int)(((byte)(183)))));
            this.buttonholdresume.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Hold___Active;
            this.buttonholdresume.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonholdresume.ImageDisabled = null;
            this.buttonholdresume.ImageEnabled = null;
            this.buttonholdresume.Info = "";
            this.buttonholdresume.Location = new System.Drawing.Point(0, 0);
            this.buttonholdresume.Margin = new System.Windows.Forms.Padding(10, 11, 2, 2);
            this.buttonholdresume.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonholdresume.Name = "buttonholdresume";
            this.buttonholdresume.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttonholdresume.PressColor = System.Drawing.Color.Silver;
            this.buttonholdresume.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonholdresume.ShowImage = true;
            this.buttonholdresume.Size = new System.Drawing.Size(77, 50);
            this.buttonholdresume.TabIndex = 45;
            this.buttonholdresume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonholdresume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonholdresume.UseGradientAtCornerRadius0 = true;
            this.buttonholdresume.UseVisualStyleBackColor = false;
            this.buttonholdresume.Click += new System.EventHandler(this.holdresumebutton_Click);
            // 
            // buttonRecord
            // 
            this.buttonRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
            this.buttonRecord.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(202)))));
            this.buttonRecord.BehindColor = System.Drawing.Color.White;
            this.buttonRecord.ButtonShortcutText = "";
            this.buttonRecord.ButtonText = "";
            this.buttonRecord.CheckedColor = System.Drawing.Color.Snow;
            this.buttonRecord.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonRecord.ClickedFrameColor = System.Drawing.Color.Black;
            this.buttonRecord.CornerRadius = 0;
            this.buttonRecord.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonRecord.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonRecord.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonRecord.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonRecord.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonRecord.Enabled = false;
            this.buttonRecord.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonRecord.EnableToggleShowImage = false;
            this.buttonRecord.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.buttonRecord.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.buttonRecord.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.buttonRecord.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Record___Active;
            this.buttonRecord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRecord.ImageDisabled = null;
            this.buttonRecord.ImageEnabled = null;
            this.buttonRecord.Info = "";
            this.buttonRecord.Location = new System.Drawing.Point(78, 0);
            this.buttonRecord.Margin = new System.Windows.Forms.Padding(10, 11, 2, 2);
            this.buttonRecord.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttonRecord.PressColor = System.Drawing.Color.Silver;
            this.buttonRecord.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonRecord.ShowImage = true;
            this.buttonRecord.Size = new System.Drawing.Size(77, 50);
            this.buttonRecord.TabIndex = 46;
            this.buttonRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRecord.UseGradientAtCornerRadius0 = true;
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // buttontransfer
            // 
            this.buttontransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(123)))), ((int)(((byte)(190)))));
            this.buttontransfer.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(89)))), ((int)(((byte)(137)))));
            this.buttontransfer.BehindColor = System.Drawing.Color.White;
            this.buttontransfer.ButtonShortcutText = "";
            this.buttontransfer.ButtonText = "";
            this.buttontransfer.CheckedColor = System.Drawing.Color.Snow;
            this.buttontransfer.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttontransfer.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttontransfer.CornerRadius = 0;
            this.buttontransfer.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttontransfer.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttontransfer.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttontransfer.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttontransfer.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttontransfer.Enabled = false;
            this.buttontransfer.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttontransfer.EnableToggleShowImage = false;
            this.buttontransfer.ForeColor = System.Drawing.Color.White;
            this.buttontransfer.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(84)))), ((int)(((byte)(129)))));
            this.buttontransfer.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(167)))), ((int)(((byte)(236)))));
            this.buttontransfer.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(133)))), ((int)(((byte)(183)))));
            this.buttontransfer.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Transfer_unattended___Active;
            this.buttontransfer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttontransfer.ImageDisabled = null;
            this.buttontransfer.ImageEnabled = null;
            this.buttontransfer.Info = "";
            this.buttontransfer.Location = new System.Drawing.Point(159, 236);
            this.buttontransfer.Margin = new System.Windows.Forms.Padding(10, 11, 2, 2);
            this.buttontransfer.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttontransfer.Name = "buttontransfer";
            this.buttontransfer.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttontransfer.PressColor = System.Drawing.Color.Silver;
            this.buttontransfer.PressColor2 = System.Drawing.Color.LightGray;
            this.buttontransfer.ShowImage = true;
            this.buttontransfer.Size = new System.Drawing.Size(77, 50);
            this.buttontransfer.TabIndex = 31;
            this.buttontransfer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttontransfer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttontransfer.UseGradientAtCornerRadius0 = true;
            this.buttontransfer.UseVisualStyleBackColor = false;
            this.buttontransfer.Click += new System.EventHandler(this.buttontransfer_Click);
            // 
            // buttonend
            // 
            this.buttonend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(22)))), ((int)(((byte)(7)))));
            this.buttonend.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(20)))), ((int)(((byte)(7)))));
            this.buttonend.BehindColor = System.Drawing.Color.White;
            this.buttonend.ButtonShortcutText = "";
            this.buttonend.ButtonText = "";
            this.buttonend.CheckedColor = System.Drawing.Color.Snow;
            this.buttonend.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonend.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttonend.CornerRadius = 0;
            this.buttonend.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonend.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonend.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonend.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonend.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonend.Enabled = false;
            this.buttonend.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonend.EnableToggleShowImage = false;
            this.buttonend.ForeColor = System.Drawing.Color.White;
            this.buttonend.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(20)))), ((int)(((byte)(6)))));
            this.buttonend.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(95)))), ((int)(((byte)(81)))));
            this.buttonend.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(93)))), ((int)(((byte)(81)))));
            this.buttonend.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.End___Active;
            this.buttonend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonend.ImageDisabled = null;
            this.buttonend.ImageEnabled = null;
            this.buttonend.Info = "";
            this.buttonend.Location = new System.Drawing.Point(159, 464);
            this.buttonend.Margin = new System.Windows.Forms.Padding(10, 11, 2, 2);
            this.buttonend.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonend.Name = "buttonend";
            this.buttonend.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttonend.PressColor = System.Drawing.Color.Silver;
            this.buttonend.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonend.ShowImage = true;
            this.buttonend.Size = new System.Drawing.Size(77, 50);
            this.buttonend.TabIndex = 48;
            this.buttonend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonend.UseGradientAtCornerRadius0 = true;
            this.buttonend.UseVisualStyleBackColor = false;
            this.buttonend.Click += new System.EventHandler(this.endbutton_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button1.BehindColor = System.Drawing.Color.White;
            this.button1.ButtonShortcutText = "";
            this.button1.ButtonText = "";
            this.button1.CheckedColor = System.Drawing.Color.Snow;
            this.button1.CheckedColor2 = System.Drawing.Color.Snow;
            this.button1.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button1.CornerRadius = 0;
            this.button1.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button1.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button1.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button1.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button1.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button1.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button1.EnableToggleShowImage = false;
            this.button1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button1.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button1.ImageDisabled = null;
            this.button1.ImageEnabled = null;
            this.button1.Info = "";
            this.button1.Location = new System.Drawing.Point(3, 30);
            this.button1.Margin = new System.Windows.Forms.Padding(1);
            this.button1.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button1.PressColor = System.Drawing.Color.Silver;
            this.button1.PressColor2 = System.Drawing.Color.LightGray;
            this.button1.ShowImage = true;
            this.button1.Size = new System.Drawing.Size(77, 50);
            this.button1.TabIndex = 11;
            this.button1.Text = "1";
            this.button1.UseGradientAtCornerRadius0 = true;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button2.BehindColor = System.Drawing.Color.White;
            this.button2.ButtonShortcutText = "";
            this.button2.ButtonText = "";
            this.button2.CheckedColor = System.Drawing.Color.Snow;
            this.button2.CheckedColor2 = System.Drawing.Color.Snow;
            this.button2.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button2.CornerRadius = 0;
            this.button2.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button2.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button2.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button2.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button2.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button2.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button2.EnableToggleShowImage = false;
            this.button2.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button2.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button2.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button2.ImageDisabled = null;
            this.button2.ImageEnabled = null;
            this.button2.Info = "";
            this.button2.Location = new System.Drawing.Point(81, 30);
            this.button2.Margin = new System.Windows.Forms.Padding(1);
            this.button2.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button2.Name = "button2";
            this.button2.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button2.PressColor = System.Drawing.Color.Silver;
            this.button2.PressColor2 = System.Drawing.Color.LightGray;
            this.button2.ShowImage = true;
            this.button2.Size = new System.Drawing.Size(77, 50);
            this.button2.TabIndex = 12;
            this.button2.Text = "2";
            this.button2.UseGradientAtCornerRadius0 = true;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // buttonCross
            // 
            this.buttonCross.BackColor = System.Drawing.Color.White;
            this.buttonCross.BackColor2 = System.Drawing.Color.Gainsboro;
            this.buttonCross.BehindColor = System.Drawing.Color.White;
            this.buttonCross.ButtonShortcutText = "";
            this.buttonCross.ButtonText = "";
            this.buttonCross.CheckedColor = System.Drawing.Color.Snow;
            this.buttonCross.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonCross.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttonCross.CornerRadius = 0;
            this.buttonCross.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonCross.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonCross.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonCross.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonCross.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonCross.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonCross.EnableToggleShowImage = false;
            this.buttonCross.Font = new System.Drawing.Font("Tahoma", 11F);
            this.buttonCross.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.buttonCross.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.buttonCross.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.buttonCross.ImageDisabled = null;
            this.buttonCross.ImageEnabled = null;
            this.buttonCross.Info = "";
            this.buttonCross.Location = new System.Drawing.Point(159, 182);
            this.buttonCross.Margin = new System.Windows.Forms.Padding(1);
            this.buttonCross.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonCross.Name = "buttonCross";
            this.buttonCross.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.buttonCross.PressColor = System.Drawing.Color.Silver;
            this.buttonCross.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonCross.ShowImage = true;
            this.buttonCross.Size = new System.Drawing.Size(77, 50);
            this.buttonCross.TabIndex = 22;
            this.buttonCross.Text = "#";
            this.buttonCross.UseGradientAtCornerRadius0 = true;
            this.buttonCross.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button3.BehindColor = System.Drawing.Color.White;
            this.button3.ButtonShortcutText = "";
            this.button3.ButtonText = "";
            this.button3.CheckedColor = System.Drawing.Color.Snow;
            this.button3.CheckedColor2 = System.Drawing.Color.Snow;
            this.button3.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button3.CornerRadius = 0;
            this.button3.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button3.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button3.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button3.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button3.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button3.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button3.EnableToggleShowImage = false;
            this.button3.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button3.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button3.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button3.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button3.ImageDisabled = null;
            this.button3.ImageEnabled = null;
            this.button3.Info = "";
            this.button3.Location = new System.Drawing.Point(159, 30);
            this.button3.Margin = new System.Windows.Forms.Padding(1);
            this.button3.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button3.Name = "button3";
            this.button3.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button3.PressColor = System.Drawing.Color.Silver;
            this.button3.PressColor2 = System.Drawing.Color.LightGray;
            this.button3.ShowImage = true;
            this.button3.Size = new System.Drawing.Size(77, 50);
            this.button3.TabIndex = 13;
            this.button3.Text = "3";
            this.button3.UseGradientAtCornerRadius0 = true;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.Color.White;
            this.button0.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button0.BehindColor = System.Drawing.Color.White;
            this.button0.ButtonShortcutText = "";
            this.button0.ButtonText = "";
            this.button0.CheckedColor = System.Drawing.Color.Snow;
            this.button0.CheckedColor2 = System.Drawing.Color.Snow;
            this.button0.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button0.CornerRadius = 0;
            this.button0.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button0.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button0.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button0.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button0.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button0.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button0.EnableToggleShowImage = false;
            this.button0.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button0.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button0.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button0.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button0.ImageDisabled = null;
            this.button0.ImageEnabled = null;
            this.button0.Info = "";
            this.button0.Location = new System.Drawing.Point(81, 182);
            this.button0.Margin = new System.Windows.Forms.Padding(1);
            this.button0.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button0.Name = "button0";
            this.button0.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button0.PressColor = System.Drawing.Color.Silver;
            this.button0.PressColor2 = System.Drawing.Color.LightGray;
            this.button0.ShowImage = true;
            this.button0.Size = new System.Drawing.Size(77, 50);
            this.button0.TabIndex = 21;
            this.button0.Text = "0";
            this.button0.UseGradientAtCornerRadius0 = true;
            this.button0.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.White;
            this.button4.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button4.BehindColor = System.Drawing.Color.White;
            this.button4.ButtonShortcutText = "";
            this.button4.ButtonText = "";
            this.button4.CheckedColor = System.Drawing.Color.Snow;
            this.button4.CheckedColor2 = System.Drawing.Color.Snow;
            this.button4.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button4.CornerRadius = 0;
            this.button4.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button4.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button4.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button4.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button4.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button4.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button4.EnableToggleShowImage = false;
            this.button4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button4.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button4.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button4.ImageDisabled = null;
            this.button4.ImageEnabled = null;
            this.button4.Info = "";
            this.button4.Location = new System.Drawing.Point(3, 81);
            this.button4.Margin = new System.Windows.Forms.Padding(1);
            this.button4.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button4.Name = "button4";
            this.button4.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button4.PressColor = System.Drawing.Color.Silver;
            this.button4.PressColor2 = System.Drawing.Color.LightGray;
            this.button4.ShowImage = true;
            this.button4.Size = new System.Drawing.Size(77, 50);
            this.button4.TabIndex = 14;
            this.button4.Text = "4";
            this.button4.UseGradientAtCornerRadius0 = true;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // buttonStar
            // 
            this.buttonStar.BackColor = System.Drawing.Color.White;
            this.buttonStar.BackColor2 = System.Drawing.Color.Gainsboro;
            this.buttonStar.BehindColor = System.Drawing.Color.White;
            this.buttonStar.ButtonShortcutText = "";
            this.buttonStar.ButtonText = "";
            this.buttonStar.CheckedColor = System.Drawing.Color.Snow;
            this.buttonStar.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttonStar.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttonStar.CornerRadius = 0;
            this.buttonStar.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonStar.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttonStar.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttonStar.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttonStar.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttonStar.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttonStar.EnableToggleShowImage = false;
            this.buttonStar.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStar.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.buttonStar.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.buttonStar.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.buttonStar.ImageDisabled = null;
            this.buttonStar.ImageEnabled = null;
            this.buttonStar.Info = "";
            this.buttonStar.Location = new System.Drawing.Point(3, 182);
            this.buttonStar.Margin = new System.Windows.Forms.Padding(1);
            this.buttonStar.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttonStar.Name = "buttonStar";
            this.buttonStar.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.buttonStar.PressColor = System.Drawing.Color.Silver;
            this.buttonStar.PressColor2 = System.Drawing.Color.LightGray;
            this.buttonStar.ShowImage = true;
            this.buttonStar.Size = new System.Drawing.Size(77, 50);
            this.buttonStar.TabIndex = 20;
            this.buttonStar.Text = "*";
            this.buttonStar.UseGradientAtCornerRadius0 = true;
            this.buttonStar.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button5.BehindColor = System.Drawing.Color.White;
            this.button5.ButtonShortcutText = "";
            this.button5.ButtonText = "";
            this.button5.CheckedColor = System.Drawing.Color.Snow;
            this.button5.CheckedColor2 = System.Drawing.Color.Snow;
            this.button5.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button5.CornerRadius = 0;
            this.button5.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button5.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button5.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button5.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button5.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button5.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button5.EnableToggleShowImage = false;
            this.button5.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button5.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button5.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button5.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button5.ImageDisabled = null;
            this.button5.ImageEnabled = null;
            this.button5.Info = "";
            this.button5.Location = new System.Drawing.Point(81, 81);
            this.button5.Margin = new System.Windows.Forms.Padding(1);
            this.button5.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button5.Name = "button5";
            this.button5.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button5.PressColor = System.Drawing.Color.Silver;
            this.button5.PressColor2 = System.Drawing.Color.LightGray;
            this.button5.ShowImage = true;
            this.button5.Size = new System.Drawing.Size(77, 50);
            this.button5.TabIndex = 15;
            this.button5.Text = "5";
            this.button5.UseGradientAtCornerRadius0 = true;
            this.button5.UseVisualStyleBackColor = false;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.White;
            this.button9.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button9.BehindColor = System.Drawing.Color.White;
            this.button9.ButtonShortcutText = "";
            this.button9.ButtonText = "";
            this.button9.CheckedColor = System.Drawing.Color.Snow;
            this.button9.CheckedColor2 = System.Drawing.Color.Snow;
            this.button9.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button9.CornerRadius = 0;
            this.button9.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button9.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button9.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button9.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button9.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button9.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button9.EnableToggleShowImage = false;
            this.button9.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button9.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button9.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button9.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button9.ImageDisabled = null;
            this.button9.ImageEnabled = null;
            this.button9.Info = "";
            this.button9.Location = new System.Drawing.Point(159, 131);
            this.button9.Margin = new System.Windows.Forms.Padding(1);
            this.button9.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button9.Name = "button9";
            this.button9.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button9.PressColor = System.Drawing.Color.Silver;
            this.button9.PressColor2 = System.Drawing.Color.LightGray;
            this.button9.ShowImage = true;
            this.button9.Size = new System.Drawing.Size(77, 50);
            this.button9.TabIndex = 19;
            this.button9.Text = "9";
            this.button9.UseGradientAtCornerRadius0 = true;
            this.button9.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.White;
            this.button6.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button6.BehindColor = System.Drawing.Color.White;
            this.button6.ButtonShortcutText = "";
            this.button6.ButtonText = "";
            this.button6.CheckedColor = System.Drawing.Color.Snow;
            this.button6.CheckedColor2 = System.Drawing.Color.Snow;
            this.button6.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button6.CornerRadius = 0;
            this.button6.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button6.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button6.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button6.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button6.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button6.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button6.EnableToggleShowImage = false;
            this.button6.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button6.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button6.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button6.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button6.ImageDisabled = null;
            this.button6.ImageEnabled = null;
            this.button6.Info = "";
            this.button6.Location = new System.Drawing.Point(159, 81);
            this.button6.Margin = new System.Windows.Forms.Padding(1);
            this.button6.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button6.Name = "button6";
            this.button6.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button6.PressColor = System.Drawing.Color.Silver;
            this.button6.PressColor2 = System.Drawing.Color.LightGray;
            this.button6.ShowImage = true;
            this.button6.Size = new System.Drawing.Size(77, 50);
            this.button6.TabIndex = 16;
            this.button6.Text = "6";
            this.button6.UseGradientAtCornerRadius0 = true;
            this.button6.UseVisualStyleBackColor = false;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            this.button8.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button8.BehindColor = System.Drawing.Color.White;
            this.button8.ButtonShortcutText = "";
            this.button8.ButtonText = "";
            this.button8.CheckedColor = System.Drawing.Color.Snow;
            this.button8.CheckedColor2 = System.Drawing.Color.Snow;
            this.button8.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button8.CornerRadius = 0;
            this.button8.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button8.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button8.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button8.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button8.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button8.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button8.EnableToggleShowImage = false;
            this.button8.Font = new System.Drawing.Font("Tahoma", 11F);
            this.button8.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button8.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button8.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button8.ImageDisabled = null;
            this.button8.ImageEnabled = null;
            this.button8.Info = "";
            this.button8.Location = new System.Drawing.Point(81, 131);
            this.button8.Margin = new System.Windows.Forms.Padding(1);
            this.button8.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button8.Name = "button8";
            this.button8.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button8.PressColor = System.Drawing.Color.Silver;
            this.button8.PressColor2 = System.Drawing.Color.LightGray;
            this.button8.ShowImage = true;
            this.button8.Size = new System.Drawing.Size(77, 50);
            this.button8.TabIndex = 18;
            this.button8.Text = "8";
            this.button8.UseGradientAtCornerRadius0 = true;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.White;
            this.button7.BackColor2 = System.Drawing.Color.Gainsboro;
            this.button7.BehindColor = System.Drawing.Color.White;
            this.button7.ButtonShortcutText = "";
            this.button7.ButtonText = "";
            this.button7.CheckedColor = System.Drawing.Color.Snow;
            this.button7.CheckedColor2 = System.Drawing.Color.Snow;
            this.button7.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.button7.CornerRadius = 0;
            this.button7.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button7.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.button7.DisabledForeColor = System.Drawing.Color.DimGray;
            this.button7.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.button7.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.button7.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.button7.EnableToggleShowImage = false;
            this.button7.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.button7.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.button7.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(233)))));
            this.button7.ImageDisabled = null;
            this.button7.ImageEnabled = null;
            this.button7.Info = "";
            this.button7.Location = new System.Drawing.Point(3, 131);
            this.button7.Margin = new System.Windows.Forms.Padding(1);
            this.button7.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.button7.Name = "button7";
            this.button7.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.button7.PressColor = System.Drawing.Color.Silver;
            this.button7.PressColor2 = System.Drawing.Color.LightGray;
            this.button7.ShowImage = true;
            this.button7.Size = new System.Drawing.Size(77, 50);
            this.button7.TabIndex = 17;
            this.button7.Text = "7";
            this.button7.UseGradientAtCornerRadius0 = true;
            this.button7.UseVisualStyleBackColor = false;
            // 
            // buttondial
            // 
            this.buttondial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(123)))), ((int)(((byte)(190)))));
            this.buttondial.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(89)))), ((int)(((byte)(137)))));
            this.buttondial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttondial.BehindColor = System.Drawing.Color.White;
            this.buttondial.ButtonShortcutText = "";
            this.buttondial.ButtonText = "";
            this.buttondial.CheckedColor = System.Drawing.Color.Snow;
            this.buttondial.CheckedColor2 = System.Drawing.Color.Snow;
            this.buttondial.ClickedFrameColor = System.Drawing.Color.Gainsboro;
            this.buttondial.CornerRadius = 0;
            this.buttondial.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttondial.DisabledBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.buttondial.DisabledForeColor = System.Drawing.Color.DimGray;
            this.buttondial.DisabledFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.buttondial.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.buttondial.Enabled = false;
            this.buttondial.EnabledFrameColor = System.Drawing.Color.DarkBlue;
            this.buttondial.EnableToggleShowImage = false;
            this.buttondial.ForeColor = System.Drawing.Color.White;
            this.buttondial.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(84)))), ((int)(((byte)(129)))));
            this.buttondial.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(167)))), ((int)(((byte)(236)))));
            this.buttondial.HoverColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(133)))), ((int)(((byte)(183)))));
            this.buttondial.Image = global::Brivevan.Cs.Mod.Operator.Properties.Resources.Dial___Active;
            this.buttondial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttondial.ImageDisabled = null;
            this.buttondial.ImageEnabled = null;
            this.buttondial.Info = "";
            this.buttondial.Location = new System.Drawing.Point(3, 236);
            this.buttondial.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.buttondial.Mode = Brivevan.Cs.Mod.Operator.SoftphoneCenter.ButtonMode.picture;
            this.buttondial.Name = "buttondial";
            this.buttondial.Padding = new System.Windows.Forms.Padding(8, 3, 5, 3);
            this.buttondial.PressColor = System.Drawing.Color.Silver;
            this.buttondial.PressColor2 = System.Drawing.Color.LightGray;
            this.buttondial.ShowImage = true;
            this.buttondial.Size = new System.Drawing.Size(155, 50);
            this.buttondial.TabIndex = 30;
            this.buttondial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttondial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttondial.UseGradientAtCornerRadius0 = true;
            this.buttondial.UseVisualStyleBackColor = false;
            this.buttondial.Click += new System.EventHandler(this.buttondial_Click);
            // 
            // SoftphoneCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.contentPanel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = logId;
            this.Size = new System.Drawing.Size(245, 523);
            this.Load += new System.EventHandler(this.SoftphoneCenter_Load);
            this.inCallPanel.ResumeLayout(false);
            this.inCallPanel.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClearDialField)).EndInit();
            this.panelActiveCall.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
