/*
 * Hosts a row of three buttons for a queued callback: a call button and a play-message button,
 * whose clicks are throttled and re-raised as DialButtonClicked and MessageButtonClicked, and a
 * small button that opens a modal DialCallbackControl for typing a number by hand. When the
 * dialog's Call button is pressed, the number is relayed outward as
 * CallButtonCallbackControlClicked. CustomDialogChanged fires when that dialog opens and again
 * when it closes, and DialCallbackControlVisible tells which of the two happened. Button widths
 * are computed from the width captured at construction, both on every Layout event and from
 * AdjustSize, which also narrows the control when the play button is hidden. Localize should run
 * before the dialog is opened, because the dialog's texts come from the strings it stores.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls
{
    public class CallbackControl : UserControl
    {
        public event EventHandler DialButtonClicked;
        public event EventHandler MessageButtonClicked;
        public event EventHandler CustomDialogChanged;
        /// <summary>
        /// Carries the number typed in the dialog; the RoutedEventArgs is the dialog's own
        /// instance, so a subscriber that sets Handled makes the dialog close itself.
        /// </summary>
        public event CallButtonCallbackControlEventHandler CallButtonCallbackControlClicked;

        public delegate void CallButtonCallbackControlEventHandler(object sender, string extension, RoutedEventArgs e);

        /// <summary>
        /// Enabled and disabled image pairs; the EnabledChanged handlers swap each button's Image
        /// between the two Bitmaps of a pair.
        /// </summary>
        private Brivevan.Cs.Lib.Windows.Forms.GScaleIcon dial;
        private Brivevan.Cs.Lib.Windows.Forms.GScaleIcon dialDisabled;
        private Brivevan.Cs.Lib.Windows.Forms.GScaleIcon listen;
        private Brivevan.Cs.Lib.Windows.Forms.GScaleIcon listenDisabled;

        /// <summary>
        /// Width of the control right after InitializeComponent, 200 from the designer size; later
        /// resizes, including the one in OnParentChanged, leave it unchanged, and all button sizing
        /// is computed from it.
        /// </summary>
        private int controlwidth;
        /// <summary>
        /// These texts are handed to the dialog when it opens; they stay null until Localize runs.
        /// </summary>
        private string callControlHeader;
        private string callControlNumber;
        private string callControlCall;
        private string callControlCancel;
        private ToolTip dialCustomButtonToolTip;
        private DialCallbackControl dialCallbackControl;
        private static string logId = "CallbackControl";

        public bool DialButtonEnabled
        {
            get { return dialbutton.Enabled; }
            set { dialbutton.Enabled = value; }
        }

        public bool DialCustomButtonEnabled
        {
            get { return dialCustomButton.Enabled; }
            set { dialCustomButton.Enabled = value; }
        }


        public bool MessageButtonEnabled
        {
            get { return messageButton.Enabled; }
            set { messageButton.Enabled = value; }
        }

        public bool DialButtonVisible
        {
            get { return dialbutton.Visible; }
            set { dialbutton.Visible = value; }
        }

        public bool MessageButtonVisible
        {
            get { return messageButton.Visible; }
            set { messageButton.Visible = value; }
        }

        public void ClickDialButton()
        {
            dialbutton.PerformClick();
        }

        public void ClickMessageButton()
        {
            messageButton.PerformClick();
        }

        /// <summary>
        /// Times of the last accepted clicks; they start at MinValue so the first click always
        /// passes the one-second throttle.
        /// </summary>
        private DateTime lastPlayClick = DateTime.MinValue;
        private DateTime lastDialClick = DateTime.MinValue;

        public bool DialCallbackControlEnabled { get; set; } = true;
        /// <summary>
        /// True from the moment the small dial button is clicked until the dialog's Closed event;
        /// CustomDialogChanged handlers can read it to know which transition happened.
        /// </summary>
        public bool DialCallbackControlVisible { get; set; } = false;

        public string CallbackNumber { get; set; } = "";

        public CallbackControl()
        {
            InitializeComponent();
            dial = new Brivevan.Cs.Lib.Windows.Forms.GScaleIcon(Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_callback_enabled);
            dialDisabled = new Brivevan.Cs.Lib.Windows.Forms.GScaleIcon(Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_callback_disabled);
            listen = new Brivevan.Cs.Lib.Windows.Forms.GScaleIcon(Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Play_message_enabled);
            listenDisabled = new Brivevan.Cs.Lib.Windows.Forms.GScaleIcon(Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Play_message_disabled);

            // Taken after InitializeComponent so it holds the designer size, before
            // OnParentChanged stretches the control to its parent.
            controlwidth = this.Width;

            dialbutton.Click += new EventHandler(dialbutton_Click);
            messageButton.Click += new EventHandler(messageButton_Click);
            dialCustomButtonToolTip = new ToolTip();
        }

        private void messageButton_Click(object sender, EventArgs e)
        {
            // A click less than 1000 ms after the last accepted one is dropped; for example, two
            // clicks 300 ms apart raise MessageButtonClicked once. UtcNow keeps local clock
            // changes from shifting the window.
            if (DateTime.UtcNow - lastPlayClick > TimeSpan.FromMilliseconds(1000))
            {
                lastPlayClick = DateTime.UtcNow;
                OnMessageButtonClicked();
            }
        }

        private void dialbutton_Click(object sender, EventArgs e)
        {
            // Same one-second throttle, tracked in its own field, so a dial click and a play click
            // do not block each other.
            if (DateTime.UtcNow - lastDialClick > TimeSpan.FromMilliseconds(1000))
            {
                lastDialClick = DateTime.UtcNow;
                OnDialButtonClicked();
            }
        }

        /// <summary>
        /// The call text doubles as the dial button's caption and the dialog's Call button text;
        /// the optional texts default to empty strings, and callCustom becomes the tooltip of the
        /// small dial button.
        /// </summary>
        public void Localize(string call, string play, string callControlHeader = "", string callControlNumber = "", string callControlCancel = "", string callCustom = "")
        {
            dialbutton.Text = call;
            messageButton.Text = play;
            dialCustomButtonToolTip.SetToolTip(this.dialCustomButton,callCustom);
            this.callControlCall = call;
            this.callControlHeader = callControlHeader;
            this.callControlNumber = callControlNumber;
            this.callControlCancel = callControlCancel;
        }

        /// <summary>
        /// Reports 0 when the control is hidden or when neither the dial nor the play button is
        /// visible, even if the small dial button still shows; GetHeight follows the same rule.
        /// </summary>
        public int GetWidth()
        {
            int width = 0;
            if (this.Visible)
            {
                if (dialbutton.Visible || messageButton.Visible)
                {
                    width = this.Width;
                }
            }
            return width;
        }

        public int GetHeight()
        {
            int height = 0;
            if (this.Visible)
            {
                if (dialbutton.Visible || messageButton.Visible)
                {
                    height = this.Height;
                }
            }
            return height;
        }

        /// <summary>
        /// With the play button hidden, the control shrinks to hold just the dial button and the
        /// small button: with controlwidth 200 and a 25-pixel small button, (200 + 25 + 3) / 2 =
        /// 114. When the control is hidden, its width is left alone and only the buttons are
        /// rearranged.
        /// </summary>
        public void AdjustSize()
        {
            if (this.Visible)
            {
                if (!this.messageButton.Visible)
                {
                    this.Width = (this.controlwidth + this.dialCustomButton.Width + 3) / 2;
                }
                else
                {
                    this.Width = this.controlwidth;
                }
            }
            SetButtonSize();
        }

        /// <summary>
        /// Each time the control is reparented it is pinned to the parent's top-left corner and
        /// stretched to the parent's width; controlwidth is not updated here.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                this.Left = 0;
                this.Top = 0;
                this.Width = this.Parent.Width;
            }
        }

        private void dialbutton_EnabledChanged(object sender, EventArgs e)
        {
            this.dialbutton.Image = (dialbutton.Enabled ? dial.Bitmap : dialDisabled.Bitmap);
        }

        private void messageButton_EnabledChanged(object sender, EventArgs e)
        {
            this.messageButton.Image = (messageButton.Enabled ? listen.Bitmap : listenDisabled.Bitmap);
        }

        /// <summary>
        /// Splits controlwidth into two equal buttons plus the small button, with 3-pixel gaps: for
        /// 200 and 25, bwidth = (200 - 34) / 2 = 83, giving dial 3–86, play 89–172 and the small
        /// button 175–200. With play hidden, play collapses to width 0 and the small button follows
        /// the dial button at 89.
        /// </summary>
        private void SetButtonSize()
        {
            int bwidth = (this.controlwidth - (this.dialCustomButton.Width + 9)) / 2;
            this.dialbutton.Left = 3;
            this.dialbutton.Width = bwidth;
            if (this.messageButton.Visible)
            {
                this.messageButton.Left = this.dialbutton.Right + 3;
                this.messageButton.Width = bwidth;
                this.dialCustomButton.Left = this.messageButton.Right + 3;
            }
            else
            {
                this.messageButton.Left = 3;
                this.messageButton.Width = 0;
                this.dialCustomButton.Left = this.dialbutton.Right + 3;
            }
        }

        /// <summary>
        /// Runs on every Layout event, so the button positions are reapplied whenever the control
        /// is laid out.
        /// </summary>
        private void CallbackControl_Layout(object sender, LayoutEventArgs e)
        {
            SetButtonSize();
        }

        protected virtual void OnDialButtonClicked()
        {
            DialButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnMessageButtonClicked()
        {
            MessageButtonClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The flag and the event are set before ShowDialog because that call blocks until the
        /// dialog closes. A new dialog is created on each click, and it starts with an empty number
        /// and the caret at the end.
        /// </summary>
        private void dialCustomButton_Click(object sender, EventArgs e)
        {
            DialCallbackControlVisible = true;
            OnCustomDialogChanged();
            dialCallbackControl = new DialCallbackControl();
            dialCallbackControl.CallButtonClicked += DialCallbackControl_CallButtonClicked;
            dialCallbackControl.Localize(callControlHeader, callControlNumber, callControlCall, callControlCancel);
            dialCallbackControl.CallerNumber = "";
            dialCallbackControl.SetCaretAtEnd();
            dialCallbackControl.Closed += DialCallbackControl_Closed;
            // Lets the WPF window receive keyboard input, such as typing into its number box,
            // while it is shown from a Windows Forms host.
            ElementHost.EnableModelessKeyboardInterop(dialCallbackControl);
            dialCallbackControl.ShowDialog();
        }

        /// <summary>
        /// Undoes the opening steps: clears the flag, notifies subscribers and drops the reference,
        /// so CloseDialCallbackDialog then has nothing to close.
        /// </summary>
        private void DialCallbackControl_Closed(object sender, EventArgs e)
        {
            DialCallbackControlVisible = false;
            OnCustomDialogChanged();
            dialCallbackControl = null;

        }

        /// <summary>
        /// Does nothing when no dialog is open; a failure while closing is logged instead of
        /// thrown.
        /// </summary>
        public void CloseDialCallbackDialog()
        {
            try
            {
                dialCallbackControl?.Close();

            }
            catch(Exception ex)
            {
                Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "CloseDialCallbackDialog", ex);
            }
        }

        /// <summary>
        /// Logs the number and re-raises it with this control as sender, passing the dialog's
        /// RoutedEventArgs on unchanged.
        /// </summary>
        private void DialCallbackControl_CallButtonClicked(object sender, string extension, RoutedEventArgs e)
        {
            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "DialCallbackControl_CallButtonClicked,  extension = "+extension);
            CallButtonCallbackControlClicked?.Invoke(this, extension, e);
        }

        private void OnCustomDialogChanged()
        {
            CustomDialogChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private ContactCenterButton messageButton;
        private ContactCenterButton dialbutton;
        private ContactCenterButton dialCustomButton;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialCustomButton = new ContactCenterButton();
            this.messageButton = new ContactCenterButton();
            this.dialbutton = new ContactCenterButton();
            this.SuspendLayout();
            // 
            // dialCustomButton
            // 
            this.dialCustomButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dialCustomButton.BackColor = System.Drawing.Color.FromArgb(254, 254, 253);
            this.dialCustomButton.BackColor2 = System.Drawing.Color.FromArgb(211, 211, 202);
            this.dialCustomButton.BehindColor = System.Drawing.Color.White;
            this.dialCustomButton.CheckedColor = System.Drawing.Color.Snow;
            this.dialCustomButton.CheckedColor2 = System.Drawing.Color.Snow;
            this.dialCustomButton.ClickedFrameColor = System.Drawing.Color.Black;
            this.dialCustomButton.CornerRadius = 3;
            this.dialCustomButton.DisabledBackColor = System.Drawing.Color.White;
            this.dialCustomButton.DisabledBackColor2 = System.Drawing.Color.White;
            this.dialCustomButton.DisabledForeColor = System.Drawing.Color.DimGray;
            this.dialCustomButton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.dialCustomButton.EnableToggleShowImage = false;
            this.dialCustomButton.ForeColor = System.Drawing.Color.Black;
            this.dialCustomButton.FrameColor = System.Drawing.Color.FromArgb(206, 206, 195);
            this.dialCustomButton.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
            this.dialCustomButton.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
            this.dialCustomButton.Image = Brivevan.Cs.Mod.Switch.Properties.Resources.dial_icon;
            this.dialCustomButton.ImageDisabled = null;
            this.dialCustomButton.ImageEnabled = null;
            this.dialCustomButton.Info = "";
            this.dialCustomButton.Location = new System.Drawing.Point(237, 5);
            this.dialCustomButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.dialCustomButton.Name = "dialCustomButton";
            this.dialCustomButton.Padding = new System.Windows.Forms.Padding(3);
            this.dialCustomButton.PressColor = System.Drawing.Color.Silver;
            this.dialCustomButton.PressColor2 = System.Drawing.Color.LightGray;
            this.dialCustomButton.ShowImage = true;
            this.dialCustomButton.Size = new System.Drawing.Size(25, 23);
            this.dialCustomButton.TabIndex = 15;
            this.dialCustomButton.Text = "Dial";
            this.dialCustomButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dialCustomButton.UseGradientAtCornerRadius0 = false;
            this.dialCustomButton.UseVisualStyleBackColor = true;
            this.dialCustomButton.Click += new System.EventHandler(this.dialCustomButton_Click);
            // 
            // messageButton
            // 
            this.messageButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.messageButton.BackColor = System.Drawing.Color.FromArgb(254, 254, 253);
            this.messageButton.BackColor2 = System.Drawing.Color.FromArgb(211, 211, 202);
            this.messageButton.BehindColor = System.Drawing.Color.White;
            this.messageButton.CheckedColor = System.Drawing.Color.Snow;
            this.messageButton.CheckedColor2 = System.Drawing.Color.Snow;
            this.messageButton.ClickedFrameColor = System.Drawing.Color.Black;
            this.messageButton.CornerRadius = 3;
            this.messageButton.DisabledBackColor = System.Drawing.Color.White;
            this.messageButton.DisabledBackColor2 = System.Drawing.Color.White;
            this.messageButton.DisabledForeColor = System.Drawing.Color.DimGray;
            this.messageButton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.messageButton.EnableToggleShowImage = false;
            this.messageButton.ForeColor = System.Drawing.Color.Black;
            this.messageButton.FrameColor = System.Drawing.Color.FromArgb(206, 206, 195);
            this.messageButton.HoverColor = System.Drawing.Color.LightGoldenrodYellow;
            this.messageButton.HoverColor2 = System.Drawing.Color.LightGoldenrodYellow;
            this.messageButton.Image = Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Play_message_enabled;
            this.messageButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.messageButton.ImageDisabled = null;
            this.messageButton.ImageEnabled = null;
            this.messageButton.Info = "";
            this.messageButton.Location = new System.Drawing.Point(126, 5);
            this.messageButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.messageButton.Name = "messageButton";
            this.messageButton.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.messageButton.PressColor = System.Drawing.Color.Silver;
            this.messageButton.PressColor2 = System.Drawing.Color.LightGray;
            this.messageButton.ShowImage = true;
            this.messageButton.Size = new System.Drawing.Size(79, 23);
            this.messageButton.TabIndex = 14;
            this.messageButton.Text = "Play";
            this.messageButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.messageButton.UseGradientAtCornerRadius0 = false;
            this.messageButton.UseVisualStyleBackColor = true;
            this.messageButton.EnabledChanged += new System.EventHandler(this.messageButton_EnabledChanged);
            // 
            // dialbutton
            // 
            this.dialbutton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dialbutton.BackColor = System.Drawing.Color.ForestGreen;
            this.dialbutton.BackColor2 = System.Drawing.Color.FromArgb(0, 64, 0);
            this.dialbutton.BehindColor = System.Drawing.Color.Empty;
            this.dialbutton.CheckedColor = System.Drawing.Color.Snow;
            this.dialbutton.CheckedColor2 = System.Drawing.Color.Snow;
            this.dialbutton.ClickedFrameColor = System.Drawing.Color.Black;
            this.dialbutton.CornerRadius = 3;
            this.dialbutton.DisabledBackColor = System.Drawing.Color.White;
            this.dialbutton.DisabledBackColor2 = System.Drawing.Color.White;
            this.dialbutton.DisabledForeColor = System.Drawing.Color.DimGray;
            this.dialbutton.DisabledInfoForeColor = System.Drawing.Color.DimGray;
            this.dialbutton.EnableToggleShowImage = false;
            this.dialbutton.ForeColor = System.Drawing.Color.White;
            this.dialbutton.FrameColor = System.Drawing.Color.LightGray;
            this.dialbutton.HoverColor = System.Drawing.Color.LimeGreen;
            this.dialbutton.HoverColor2 = System.Drawing.Color.Green;
            this.dialbutton.Image = Brivevan.Cs.Mod.Switch.Properties.Resources.ContactCenter_Dial_callback_enabled;
            this.dialbutton.ImageDisabled = null;
            this.dialbutton.ImageEnabled = null;
            this.dialbutton.Info = "";
            this.dialbutton.Location = new System.Drawing.Point(9, 5);
            this.dialbutton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.dialbutton.Name = "dialbutton";
            this.dialbutton.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.dialbutton.PressColor = System.Drawing.Color.ForestGreen;
            this.dialbutton.PressColor2 = System.Drawing.Color.LimeGreen;
            this.dialbutton.ShowImage = true;
            this.dialbutton.Size = new System.Drawing.Size(79, 23);
            this.dialbutton.TabIndex = 13;
            this.dialbutton.Text = "Call";
            this.dialbutton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dialbutton.UseGradientAtCornerRadius0 = false;
            this.dialbutton.UseVisualStyleBackColor = false;
            this.dialbutton.EnabledChanged += new System.EventHandler(this.dialbutton_EnabledChanged);
            // 
            // CallbackControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dialCustomButton);
            this.Controls.Add(this.messageButton);
            this.Controls.Add(this.dialbutton);
            this.Name = "CallbackControl";
            this.Size = new System.Drawing.Size(200, 30);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CallbackControl_Layout);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
