namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  partial class BehaviourControl
  {
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.RadioButton showenqueuedRadioButton;
    private System.Windows.Forms.RadioButton hideRadioButton;
    private System.Windows.Forms.RadioButton restoreRadioButton;
    private System.Windows.Forms.GroupBox minimizedGroupBox;
    private System.Windows.Forms.CheckBox focusCheckBox;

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
      this.showenqueuedRadioButton = new System.Windows.Forms.RadioButton();
      this.hideRadioButton = new System.Windows.Forms.RadioButton();
      this.restoreRadioButton = new System.Windows.Forms.RadioButton();
      this.minimizedGroupBox = new System.Windows.Forms.GroupBox();
      this.focusCheckBox = new System.Windows.Forms.CheckBox();
      this.minimizedGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // showenqueuedRadioButton
      // 
      this.showenqueuedRadioButton.AutoSize = true;
      this.showenqueuedRadioButton.Checked = true;
      this.showenqueuedRadioButton.ForeColor = System.Drawing.Color.Black;
      this.showenqueuedRadioButton.Location = new System.Drawing.Point(6, 18);
      this.showenqueuedRadioButton.Name = "showenqueuedRadioButton";
      this.showenqueuedRadioButton.Size = new System.Drawing.Size(248, 17);
      this.showenqueuedRadioButton.TabIndex = 1;
      this.showenqueuedRadioButton.TabStop = true;
      this.showenqueuedRadioButton.Text = "Show minimized window when call is enqueued";
      this.showenqueuedRadioButton.UseVisualStyleBackColor = true;
      // 
      // hideRadioButton
      // 
      this.hideRadioButton.AutoSize = true;
      this.hideRadioButton.ForeColor = System.Drawing.Color.Black;
      this.hideRadioButton.Location = new System.Drawing.Point(6, 64);
      this.hideRadioButton.Name = "hideRadioButton";
      this.hideRadioButton.Size = new System.Drawing.Size(82, 17);
      this.hideRadioButton.TabIndex = 2;
      this.hideRadioButton.Text = "Hide always";
      this.hideRadioButton.UseVisualStyleBackColor = true;
      // 
      // restoreRadioButton
      // 
      this.restoreRadioButton.AutoSize = true;
      this.restoreRadioButton.ForeColor = System.Drawing.Color.Black;
      this.restoreRadioButton.Location = new System.Drawing.Point(6, 41);
      this.restoreRadioButton.Name = "restoreRadioButton";
      this.restoreRadioButton.Size = new System.Drawing.Size(206, 17);
      this.restoreRadioButton.TabIndex = 3;
      this.restoreRadioButton.TabStop = true;
      this.restoreRadioButton.Text = "Restore Switch when call is enqueued";
      this.restoreRadioButton.UseVisualStyleBackColor = true;
      // 
      // minimizedGroupBox
      // 
      this.minimizedGroupBox.Controls.Add(this.restoreRadioButton);
      this.minimizedGroupBox.Controls.Add(this.showenqueuedRadioButton);
      this.minimizedGroupBox.Controls.Add(this.hideRadioButton);
      this.minimizedGroupBox.ForeColor = System.Drawing.Color.Gray;
      this.minimizedGroupBox.Location = new System.Drawing.Point(3, 3);
      this.minimizedGroupBox.Name = "minimizedGroupBox";
      this.minimizedGroupBox.Size = new System.Drawing.Size(346, 90);
      this.minimizedGroupBox.TabIndex = 4;
      this.minimizedGroupBox.TabStop = false;
      this.minimizedGroupBox.Text = "Incoming call when minimized";
      // 
      // focusCheckBox
      // 
      this.focusCheckBox.AutoSize = true;
      this.focusCheckBox.ForeColor = System.Drawing.Color.Black;
      this.focusCheckBox.Location = new System.Drawing.Point(9, 96);
      this.focusCheckBox.Name = "focusCheckBox";
      this.focusCheckBox.Size = new System.Drawing.Size(134, 17);
      this.focusCheckBox.TabIndex = 0;
      this.focusCheckBox.Text = "Move ZyDesk to focus";
      this.focusCheckBox.UseVisualStyleBackColor = true;
      // 
      // BehaviourControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.minimizedGroupBox);
      this.Controls.Add(this.focusCheckBox);
      this.Name = "BehaviourControl";
      this.Size = new System.Drawing.Size(352, 120);
      this.minimizedGroupBox.ResumeLayout(false);
      this.minimizedGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
