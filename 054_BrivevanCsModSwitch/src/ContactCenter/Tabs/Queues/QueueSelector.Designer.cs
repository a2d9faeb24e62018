namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
  partial class QueueSelector
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.queuecheckedListBox = new System.Windows.Forms.CheckedListBox();
      this.okbutton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // queuecheckedListBox
      // 
      this.queuecheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.queuecheckedListBox.FormattingEnabled = true;
      this.queuecheckedListBox.Location = new System.Drawing.Point(3, 3);
      this.queuecheckedListBox.Name = "queuecheckedListBox";
      this.queuecheckedListBox.Size = new System.Drawing.Size(216, 124);
      this.queuecheckedListBox.TabIndex = 0;
      // 
      // okbutton
      // 
      this.okbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okbutton.Location = new System.Drawing.Point(144, 138);
      this.okbutton.Name = "okbutton";
      this.okbutton.Size = new System.Drawing.Size(75, 23);
      this.okbutton.TabIndex = 1;
      this.okbutton.Text = "OK";
      this.okbutton.UseVisualStyleBackColor = true;
      // 
      // QueueSelector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.okbutton);
      this.Controls.Add(this.queuecheckedListBox);
      this.Name = "QueueSelector";
      this.Size = new System.Drawing.Size(222, 164);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.CheckedListBox queuecheckedListBox;
    private System.Windows.Forms.Button okbutton;
  }
}
