namespace Brivevan.Cs.App.Zydesk.Features.Time.Config {
  partial class TripPlanningTestControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.testButton = new System.Windows.Forms.Button();
      this.dataTextBox = new System.Windows.Forms.TextBox();
      this.dataLabel = new System.Windows.Forms.Label();
      this.resultLabel = new System.Windows.Forms.Label();
      this.resultTextLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // testButton
      // 
      this.testButton.Location = new System.Drawing.Point(0, 13);
      this.testButton.Name = "testButton";
      this.testButton.Size = new System.Drawing.Size(126, 23);
      this.testButton.TabIndex = 0;
      this.testButton.Text = "Test expression";
      this.testButton.UseVisualStyleBackColor = true;
      this.testButton.Click += new System.EventHandler(this.testButton_Click);
      // 
      // dataTextBox
      // 
      this.dataTextBox.Location = new System.Drawing.Point(132, 16);
      this.dataTextBox.Name = "dataTextBox";
      this.dataTextBox.Size = new System.Drawing.Size(237, 20);
      this.dataTextBox.TabIndex = 1;
      // 
      // dataLabel
      // 
      this.dataLabel.AutoSize = true;
      this.dataLabel.Location = new System.Drawing.Point(129, 0);
      this.dataLabel.Name = "dataLabel";
      this.dataLabel.Size = new System.Drawing.Size(30, 13);
      this.dataLabel.TabIndex = 2;
      this.dataLabel.Text = "Data";
      // 
      // resultLabel
      // 
      this.resultLabel.AutoSize = true;
      this.resultLabel.Location = new System.Drawing.Point(129, 39);
      this.resultLabel.Name = "resultLabel";
      this.resultLabel.Size = new System.Drawing.Size(0, 13);
      this.resultLabel.TabIndex = 3;
      // 
      // resultTextLabel
      // 
      this.resultTextLabel.AutoSize = true;
      this.resultTextLabel.Location = new System.Drawing.Point(3, 39);
      this.resultTextLabel.Name = "resultTextLabel";
      this.resultTextLabel.Size = new System.Drawing.Size(37, 13);
      this.resultTextLabel.TabIndex = 4;
      this.resultTextLabel.Text = "Result";
      // 
      // TripPlanningTestControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.resultTextLabel);
      this.Controls.Add(this.resultLabel);
      this.Controls.Add(this.dataLabel);
      this.Controls.Add(this.dataTextBox);
      this.Controls.Add(this.testButton);
      this.Name = "TripPlanningTestControl";
      this.Size = new System.Drawing.Size(378, 65);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button testButton;
    private System.Windows.Forms.TextBox dataTextBox;
    private System.Windows.Forms.Label dataLabel;
    private System.Windows.Forms.Label resultLabel;
    private System.Windows.Forms.Label resultTextLabel;
  }
}
