namespace Brivevan.Cs.App.Zydesk.Features.MailSend {
    partial class MailAdrForm {
        private System.Windows.Forms.TextBox textBoxMailAdr;
        private System.Windows.Forms.Label labelMailAdr;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelSendTo;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelSendTo = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelMailAdr = new System.Windows.Forms.Label();
            this.textBoxMailAdr = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBoxMailAdr);
            this.panel1.Controls.Add(this.labelMailAdr);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.labelSendTo);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(403, 114);
            // 
            // labelSendTo
            // 
            this.labelSendTo.AutoSize = true;
            this.labelSendTo.Location = new System.Drawing.Point(19, 21);
            this.labelSendTo.Name = "labelSendTo";
            this.labelSendTo.Size = new System.Drawing.Size(0, 13);
            this.labelSendTo.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(315, 73);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 29);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(239, 73);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(70, 29);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelMailAdr
            // 
            this.labelMailAdr.AutoSize = true;
            this.labelMailAdr.Location = new System.Drawing.Point(19, 18);
            this.labelMailAdr.Name = "labelMailAdr";
            this.labelMailAdr.Size = new System.Drawing.Size(47, 13);
            this.labelMailAdr.TabIndex = 3;
            this.labelMailAdr.Text = "Mail adr:";
            // 
            // textBoxMailAdr
            // 
            this.textBoxMailAdr.Location = new System.Drawing.Point(21, 41);
            this.textBoxMailAdr.Name = "textBoxMailAdr";
            this.textBoxMailAdr.Size = new System.Drawing.Size(364, 20);
            this.textBoxMailAdr.TabIndex = 4;
            // 
            // MailAdrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(407, 136);
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Name = "MailAdrForm";
            this.Text = "MailAdrForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
