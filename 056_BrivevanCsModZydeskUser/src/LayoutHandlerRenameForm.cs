/*
 * A fixed-size single-line text entry form with OK and Cancel buttons. The caller sets the prompt
 * text and the button captions through the three string properties and reads the entered text back
 * from PromptString. Enter and Escape map to the OK and Cancel buttons, whose DialogResult values
 * become the form's result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LayoutHandlerRenameForm : Form.MdiChildForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox promptTextBox;

        public String OkString
        {
            get { return this.okButton.Text; }
            set { this.okButton.Text = value; }
        }

        public String CancelString
        {
            get { return this.cancelButton.Text; }
            set { this.cancelButton.Text = value; }
        }

        public String PromptString
        {
            get { return this.promptTextBox.Text; }
            set { this.promptTextBox.Text = value; }
        }

        public LayoutHandlerRenameForm()
            : base("LayoutHandlerRenamingForm")
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus is set here rather than in the constructor because a control can only take
            // focus once the form is visible, so typing starts in the text box.
            this.promptTextBox.Focus();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutHandlerRenameForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.promptTextBox = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.promptTextBox);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(300, 88);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(215, 55);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(134, 55);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // promptTextBox
            // 
            this.promptTextBox.Location = new System.Drawing.Point(11, 17);
            this.promptTextBox.Name = "promptTextBox";
            this.promptTextBox.Size = new System.Drawing.Size(279, 20);
            this.promptTextBox.TabIndex = 2;
            // 
            // LayoutHandlerRenameForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(304, 110);
            this.CloseButton = false;
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.HideToolStrip = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.Name = "LayoutHandlerRenameForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
