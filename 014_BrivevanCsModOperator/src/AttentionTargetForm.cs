/*
 * Lets the user pick recipients from a list of tagged targets and type a message to send to them.
 * The constructor applies the localized texts, fills the list box and preselects the first target.
 * The OK and Cancel buttons carry a DialogResult, so showing the form as a dialog returns which
 * one closed it. After that the caller reads SendTo and Message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;



namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// A Form to select attention targets (location) and message + sound to send.
    /// </summary>
    /// <seealso cref="Brivevan.Cs.Lib.Windows.Forms.MdiForm" />
    /// <typeparam name="T">Object type.</typeparam>
    public class AttentionTargetForm<T>
        : MdiForm
    {
        #region private variables

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ListBox sendToListBox;
        private System.Windows.Forms.Label sendtoLabel;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox messageTextBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region public variables and properties

        /// <summary>
        /// A collection of selected send toes.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Brivevan.Cs.Lib.Windows.Forms.Tag<T>> SendTo
        {
            // This is an iterator, so the list box is read only when the result is enumerated, not
            // when the property is fetched.
            get
            {
                // With exactly one target, that target is returned even if the user cleared the
                // selection. For example, a list holding only "Hall" always yields "Hall".
                if (sendToListBox.Items.Count == 1)
                {
                    yield return sendToListBox.Items[0] as TargetItem<T>;
                }
                else
                {
                    // With zero items this yields nothing. With two or more it yields only the
                    // selected ones, which is at most one under the list box's default
                    // single-selection mode.
                    foreach (Object item in sendToListBox.SelectedItems)
                    {
                        // The as cast turns any item that is not a TargetItem<T> into null instead
                        // of throwing.
                        yield return item as TargetItem<T>;
                    }
                }
            }
        }

        /// <summary>
        /// The Mp3 file to be played as sound.
        /// </summary>
        public string Sound { get { return ""; } }

        /// <summary>
        /// The message to be displayed.
        /// </summary>
        public string Message { get { return messageTextBox.Text; } }

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AttentionTargetForm&lt;T&gt;"/> class.
        /// </summary>
        public AttentionTargetForm(System.Collections.Generic.IEnumerable<Brivevan.Cs.Lib.Windows.Forms.Tag<T>> targets, System.Collections.Generic.IEnumerable<string> sounds, ILangConfig lang)
        {
            InitializeComponent();

            // The localized texts replace the English defaults set in InitializeComponent, so
            // InitializeComponent must run first.
            Text = lang.Attention;

            sendtoLabel.Text = lang.AttentionLabelSendTo;
            messageLabel.Text = lang.AttentionLabelMessage;
            okButton.Text = lang.AttentionButtonOk;
            cancelButton.Text = lang.AttentionButtonCancel;

            foreach (var target in targets)
            {
                sendToListBox.Items.Add(target);
                // Only the first target added gets selected, because SelectedItem stays non-null
                // after that.
                if (sendToListBox.SelectedItem == null)
                {
                    sendToListBox.SelectedItem = target;
                }
            }
        }

        #endregion
        #region private methods

        /// <summary>
        /// Handles the CloseClicked event of the AttentionTargetForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AttentionTargetForm_CloseClicked(object sender, EventArgs e)
        {
            // Clicking the cancel button makes the form end with DialogResult.Cancel, as if the
            // user had pressed Cancel.
            cancelButton.PerformClick();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose. The base class
            // is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.sendToListBox = new System.Windows.Forms.ListBox();
            this.sendtoLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(285, 246);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(366, 246);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // sendToListBox
            // 
            this.sendToListBox.FormattingEnabled = true;
            this.sendToListBox.Location = new System.Drawing.Point(13, 41);
            this.sendToListBox.Name = "sendToListBox";
            this.sendToListBox.Size = new System.Drawing.Size(209, 199);
            this.sendToListBox.TabIndex = 3;
            // 
            // sendtoLabel
            // 
            this.sendtoLabel.AutoSize = true;
            this.sendtoLabel.Location = new System.Drawing.Point(12, 23);
            this.sendtoLabel.Name = "sendtoLabel";
            this.sendtoLabel.Size = new System.Drawing.Size(47, 13);
            this.sendtoLabel.TabIndex = 4;
            this.sendtoLabel.Text = "Send to:";
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(225, 23);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(53, 13);
            this.messageLabel.TabIndex = 5;
            this.messageLabel.Text = "Message:";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(228, 41);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.Size = new System.Drawing.Size(213, 199);
            this.messageTextBox.TabIndex = 6;
            // 
            // AttentionTargetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(453, 284);
            this.ControlBox = false;
            this.Controls.Add(this.sendtoLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.sendToListBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.messageTextBox);
            this.DesignablesSizes = new int[0];
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(50, 32);
            this.Name = "AttentionTargetForm";
            this.Resizeable = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attention";
            this.TopMost = false;
            this.Controls.SetChildIndex(this.messageTextBox, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.sendToListBox, 0);
            this.Controls.SetChildIndex(this.messageLabel, 0);
            this.Controls.SetChildIndex(this.sendtoLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
