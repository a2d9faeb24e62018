/*
 * A modal prompt shown after a call recording. It collects a free-text reason from the user and
 * reports whether the recording should be sent (OK) or discarded (Cancel). The caller fills in the
 * translated captions through Localize, shows the form as a dialog, and on OK reads UserMessage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.Plugins.OperatorSoftphone {
	public class CallRecorderUserMessageForm : Mod.Form.MdiChildForm {
		/// <summary>
		/// Returns the text box contents exactly as typed; it can be empty, and the caller appends
		/// its own trailer.
		/// </summary>
		public string UserMessage {
			get {
				return this.textBox1.Text;
			}
		}

		public CallRecorderUserMessageForm()
			: base() {
			// Sets the base flag around designer initialisation so the base form can tell designer
			// setup apart from later changes.
			base.InInitializeComponent = true;
			this.InitializeComponent();
			base.InInitializeComponent = false;

			base.IsDockable = false;
		}

		/// <summary>
		/// Overwrites the designer's English captions, so it must be called before the form is
		/// shown.
		/// </summary>
		public void Localize(string title, string whyWasThisRecorded, string discardRecording, string send) {
			this.Text = title;
			whyRecordedLabel.Text = whyWasThisRecorded;
			cancelButton.Text = discardRecording;
			saveButton.Text = send;
		}

		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog returns
		/// this value to the caller.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Only the designer container is disposed here; the buttons, label and text box belong
			// to panel1 and are released by the base form.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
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
			this.cancelButton.Text = "Don\'t save recording";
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
		#endregion

		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label whyRecordedLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button saveButton;
	} 
}
