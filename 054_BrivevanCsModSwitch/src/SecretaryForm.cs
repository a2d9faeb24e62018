/*
 * Hosts the WPF SecretaryControl inside a WinForms MDI child form and keeps its dial-out list in
 * step with the state machine's login state; it also defines a background task that mails a
 * recording and a notification. The constructor sets up the form, subscribes to the state
 * machine's PropertyChanged event and then creates the hosted control. When the form is shown
 * while logged out, the needsRefresh flag postpones the list refresh until IsLoggedIn turns true.
 * Hiding the form or the control's close event clears the control's inputs. SendRecordingTask
 * splits comma-separated receiver lists and sends one memo with the file attached and one without
 * it.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brivevan.Cs.Mod.Form;
using System.ComponentModel;
using Brivevan.Cs.Lib.Data.Sql;
using StateMachine;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// The form to show the SecretaryControl in
    /// </summary>
    public class SecretaryForm : MdiChildForm
    {
        private SecretaryControl secControl;
        public StateMachine.StateMachine NewStateMachine { get; set; }
        public MsSqlHandler SQLHandler { get; set; }

        /// <summary>
        /// Set when the form is shown while logged out; the IsLoggedIn handler reads and clears it
        /// so the postponed refresh runs once.
        /// </summary>
        bool needsRefresh = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of the SecretaryForm.
        /// </summary>
        /// <param name="newStateMachine"></param>
        public SecretaryForm(StateMachine.StateMachine newStateMachine, MsSqlHandler sqlHandler, SecretaryControl.ILanguage language)
            : base("SecretaryForm")
        {
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            NewStateMachine = newStateMachine;
            IsDockable = true;
            SQLHandler = sqlHandler;

            AllowKeyboardRedirect = false;
            UseShortCuts = false;
            AutoScaleMode = AutoScaleMode.None;
            Resizeable = false;

            IsDockable = false;
            UseShortCuts = false;

            BackColor = System.Drawing.Color.FromArgb(237, 237, 242);

            // Subscribed before form_load creates secControl, so events that arrive before the
            // control exists are caught by the handler's null checks.
            NewStateMachine.PropertyChanged += new PropertyChangedEventHandler(NewStateMachine_PropertyChanged);

            form_load(language);
        }

        /// <summary>
        /// Only IsLoggedIn changes are handled: the control always gets the new connection state,
        /// and a refresh postponed by SecretaryForm_VisibleChanged runs once after login.
        /// </summary>
        private void NewStateMachine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsLoggedIn")
            {
                if (secControl != null)
                    secControl.ConnectionChanged(NewStateMachine.IsLoggedIn);

                if (NewStateMachine.IsLoggedIn && needsRefresh)
                {
                    // Cleared before queuing, so a repeated login notification does not queue a
                    // second refresh.
                    needsRefresh = false;
                    // BeginInvoke queues the work on the control's WPF dispatcher instead of
                    // running it on the thread that raised the event; secControl is checked again
                    // inside because the lambda runs later.
                    if (secControl != null) secControl.Dispatcher.BeginInvoke(new Action(() => { 
                        if (secControl != null) secControl.RefreashDialOutList();
                        if (secControl != null) secControl.SetUpcomingDialoutTabColorOnShow(); }));
                }
            }
        }



        /// <summary>
        /// Creates a Secretary control and adds it to this WinForm form.
        /// </summary>
        private void form_load(SecretaryControl.ILanguage language)
        {
            ElementHost host = new ElementHost();
            host.Name = "SecretaryHost";
            host.Dock = DockStyle.Fill;

            // The control uses this form's state machine and SQL handler, and its CloseEvent is
            // routed to secControl_CloseEvent.
            secControl = new SecretaryControl(NewStateMachine,SQLHandler, language);
            secControl.CloseEvent += secControl_CloseEvent;
            
            host.Child = secControl;

            panel1.Controls.Add(host);  
        }
        /// <summary>
        /// Fills the dial-out fields directly; this relies on secControl, which the constructor
        /// always creates through form_load.
        /// </summary>
        public void FillInfo(string userToDialout, string numberToDialout)
        {
            this.secControl.TxtDialoutNumber.Text = numberToDialout;
            this.secControl.TxtDialoutName.Text = userToDialout;
        }

        /// <summary>
        /// Clears the control's inputs before hiding, so the next show starts empty.
        /// </summary>
        void secControl_CloseEvent(object sender, EventArgs e)
        {
            this.secControl.ClearControls();
            OnHide(e);
        }

        /// <summary>
        /// Copies only the state machine reference from another form and sets the layout flags
        /// again; SQLHandler and secControl are left as they are.
        /// </summary>
        public void SetForm(SecretaryForm data)
        {
            IsDockable = true;
            NewStateMachine = data.NewStateMachine;

            AllowKeyboardRedirect = false;
            UseShortCuts = false;
            AutoScaleMode = AutoScaleMode.None;
            Resizeable = false;
        }
        /// <summary>
        /// Hiding clears the control; showing refreshes the list and tab colour at once when logged
        /// in, otherwise sets needsRefresh so the IsLoggedIn handler does it after login.
        /// </summary>
        private void SecretaryForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {

                secControl.ClearControls();
            }
            else
            {
                if(NewStateMachine.IsLoggedIn)
                {
                    secControl.RefreashDialOutList();
                    secControl.SetUpcomingDialoutTabColorOnShow();
                }
                else
                {
                    needsRefresh = true;
                }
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
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.MaximumSize = new System.Drawing.Size(434, 507);
            this.panel1.MinimumSize = new System.Drawing.Size(431, 488);
            this.panel1.Size = new System.Drawing.Size(431, 488);
            // 
            // SecretaryForm
            // 
            this.AllowKeyboardRedirect = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(435, 511);
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.MinimumSize = new System.Drawing.Size(435, 511);
            this.Name = "SecretaryForm";
            this.Resizeable = false;
            this.Text = "SecretaryForm";
            this.VisibleChanged += new System.EventHandler(this.SecretaryForm_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Task that sends the selected recording by mail, and notifies one or two recievers
    /// </summary>
    class SendRecordingTask : BackgroundTask
    {   
        private static string logId = "SendRecordingTask";

        private string userMessage;
        private string title;
        private string filePath;
        private string recordingReceiver;
        private string notificationReceiver;
        private IMailClient mailClient;

        /// <summary>
        /// statusbarText goes to the base task, and showwarning is switched on for this task.
        /// </summary>
        public SendRecordingTask(string recordingReceiver, string notificationReceiver, string userMessage, string title, string statusbarText, string filePath, IMailClient mailClient)
            : base("sendRecording", statusbarText)
        {
            this.userMessage = userMessage;
            this.showwarning = true;
            this.title = title;
            this.filePath = filePath;
            this.mailClient = mailClient;
            this.recordingReceiver = recordingReceiver;
            this.notificationReceiver = notificationReceiver;
        }

        /// <summary>
        /// The two sends are independent: a missing receiver list or a failed recording send is
        /// only logged, and the notification is still attempted. Both use the same title and
        /// message; only the recording memo passes filePath.
        /// </summary>
        public override void RunTask()
        {
            // Try and send the recording per mail to the to selected reciever
            if (!string.IsNullOrEmpty(recordingReceiver))
            {
                // Example: "a@x, b@y" splits into two entries, trimmed to "a@x" and "b@y"; a
                // trailing comma gives an empty entry that is still added as a recipient.
                string[] recievers = recordingReceiver.Split(',');
                IMailItem[] recipients = new IMailItem[recievers.Length];

                for (int i = 0; i < recipients.Length; ++i)
                {
                    string receiver = recievers[i].Trim();
                    // The trimmed string is passed as both the first and the third MailItem
                    // argument.
                    recipients[i] = new MailItem(receiver, UsrTypeName.From, receiver);
                }

                // Results are only logged by their error code; nothing is returned or thrown from
                // RunTask on failure.
                Error recordingevent = mailClient.SendMemo(recipients, title, userMessage, filePath);
                if (recordingevent.ErrorCode == Error.Code.ErrorNoError)
                    Log.LogOkLowLevel(logId, string.Format("SendMemo (recording) succeeded, error code = {0}", recordingevent.ErrorCode));
                else
                    Log.LogErrorLowLevel(logId, string.Format("SendMemo (recording) failed, error code = {0}", recordingevent.ErrorCode));
            }
            else
                Log.LogErrorLowLevel(logId, "recordingReceiver is null or empty");

            // Try and send the notification per mail to the to selected reciever
            if (!string.IsNullOrEmpty(notificationReceiver))
            {
                string[] recievers = notificationReceiver.Split(',');
                IMailItem[] recipients = new IMailItem[recievers.Length];

                for (int i = 0; i < recipients.Length; ++i)
                {
                    string receiver = recievers[i].Trim();
                    // Built the same way as the recording recipients, but from the notification
                    // receiver list.
                    recipients[i] = new MailItem(receiver, UsrTypeName.From, receiver);
                }

                Error notification = mailClient.SendMemo(recipients, title, userMessage);

                if (notification.ErrorCode == Error.Code.ErrorNoError)
                    Log.LogOkLowLevel(logId, string.Format("SendMemo (notification) succeeded, error code = {0}", notification.ErrorCode));
                else
                    Log.LogErrorLowLevel(logId, string.Format("SendMemo (notification) failed, error code = {0}", notification.ErrorCode));
            }
            else
                Log.LogErrorLowLevel(logId, "notificationReceiver is null or empty");
        }
    }
}
