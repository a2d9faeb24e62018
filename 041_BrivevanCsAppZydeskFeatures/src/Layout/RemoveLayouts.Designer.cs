namespace Brivevan.Cs.App.Zydesk.Features.Layout {
    partial class RemoveLayouts {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.deleteButton = new System.Windows.Forms.Button();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(80, 67);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(97, 23);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Text = "Delete!";
            this.deleteButton.UseVisualStyleBackColor = true;
            // 
            // descTextBox
            // 
            this.descTextBox.Location = new System.Drawing.Point(0, 4);
            this.descTextBox.Multiline = true;
            this.descTextBox.Name = "descTextBox";
            this.descTextBox.ReadOnly = true;
            this.descTextBox.Size = new System.Drawing.Size(177, 57);
            this.descTextBox.TabIndex = 1;
            this.descTextBox.Text = "Delete this profile users current exit values to push out administration layout";
            // 
            // RemoveLayouts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.descTextBox);
            this.Controls.Add(this.deleteButton);
            this.Name = "RemoveLayouts";
            this.Size = new System.Drawing.Size(187, 101);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.TextBox descTextBox;
    }
}
