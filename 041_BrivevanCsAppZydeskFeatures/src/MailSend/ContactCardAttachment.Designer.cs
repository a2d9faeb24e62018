namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    partial class ContactCardAttachment
    {
        private System.Windows.Forms.Label AttachmentName;
        private System.Windows.Forms.Button RemoveAttachmentButton;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AttachmentName = new System.Windows.Forms.Label();
            this.RemoveAttachmentButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AttachmentName
            // 
            this.AttachmentName.AutoSize = true;
            this.AttachmentName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AttachmentName.Location = new System.Drawing.Point(3, 1);
            this.AttachmentName.Name = "AttachmentName";
            this.AttachmentName.Size = new System.Drawing.Size(102, 14);
            this.AttachmentName.TabIndex = 0;
            this.AttachmentName.Text = "TheAttachment";
            // 
            // RemoveAttachmentButton
            // 
            this.RemoveAttachmentButton.AutoSize = true;
            this.RemoveAttachmentButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.RemoveAttachmentButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RemoveAttachmentButton.FlatAppearance.BorderSize = 0;
            this.RemoveAttachmentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveAttachmentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveAttachmentButton.Location = new System.Drawing.Point(111, -3);
            this.RemoveAttachmentButton.Name = "RemoveAttachmentButton";
            this.RemoveAttachmentButton.Size = new System.Drawing.Size(25, 23);
            this.RemoveAttachmentButton.TabIndex = 1;
            this.RemoveAttachmentButton.TabStop = false;
            this.RemoveAttachmentButton.Text = "X";
            this.RemoveAttachmentButton.UseVisualStyleBackColor = true;
            // 
            // ContactCardAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.RemoveAttachmentButton);
            this.Controls.Add(this.AttachmentName);
            this.Name = "ContactCardAttachment";
            this.Size = new System.Drawing.Size(139, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
