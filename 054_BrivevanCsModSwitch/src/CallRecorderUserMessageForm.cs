/*
 * Modal dialog in which the user explains why a call was recorded before it is mailed.
 * SendRecording creates it, sets its texts with Localize and shows it with ShowDialog. It then
 * reads UserMessage only when the result is OK. Save gives OK, and the discard button gives
 * Cancel.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch
{
    public class CallRecorderUserMessageForm : MdiChildForm
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label whyRecordedLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button saveButton;

        private System.ComponentModel.IContainer components = null;

        public string UserMessage
        {
            get
            {
                return this.textBox1.Text;
            }
        }

        public CallRecorderUserMessageForm()
        {
            // The base form's InInitializeComponent flag is raised only while the designer setup
            // runs.
            this.InInitializeComponent = true;
            InitializeComponent();
            this.InInitializeComponent = false;
            this.IsDockable = false;
        }

        /// <summary>
        /// Replaces the designer's default texts; the title goes to the window caption.
        /// </summary>
        public void Localize(string title, string whyWasThisRecorded, string discardRecording, string send)
        {
            Text = title;

            this.whyRecordedLabel.Text = whyWasThisRecorded;
            this.cancelButton.Text = discardRecording;
            this.saveButton.Text = send;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls on the base form's panel1 and fixes the size, with no control box
        /// and a centred start position.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.whyRecordedLabel = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.whyRecordedLabel);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.saveButton);
            this.panel1.Size = new System.Drawing.Size(338, 145);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(171, 112);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(157, 23);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(10, 112);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(157, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Don't save recording";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // whyRecordedLabel
            // 
            this.whyRecordedLabel.AutoSize = true;
            this.whyRecordedLabel.Location = new System.Drawing.Point(10, 3);
            this.whyRecordedLabel.Name = "whyRecordedLabel";
            this.whyRecordedLabel.Size = new System.Drawing.Size(115, 13);
            this.whyRecordedLabel.TabIndex = 2;
            this.whyRecordedLabel.Text = "Why was this recorded";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(10, 19);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(317, 86);
            this.textBox1.TabIndex = 3;
            // 
            // CallRecorderUserMessageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(340, 165);
            this.CloseButton = false;
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HideToolStrip = true;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.MinimumSize = new System.Drawing.Size(340, 165);
            this.Name = "CallRecorderUserMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recording message";
            this.UseShortCuts = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
