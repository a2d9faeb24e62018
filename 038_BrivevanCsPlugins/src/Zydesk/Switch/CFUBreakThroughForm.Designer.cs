namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    partial class CFUBreakThroughForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.msgtextBox = new System.Windows.Forms.TextBox();
            this.nobutton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nobutton);
            this.panel1.Controls.Add(this.msgtextBox);
            this.panel1.Controls.Add(this.cancelbutton);
            this.panel1.Controls.Add(this.okbutton);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(296, 110);
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(49, 77);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 0;
            this.okbutton.Text = "Yes";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(211, 77);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 2;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // msgtextBox
            // 
            this.msgtextBox.BackColor = System.Drawing.Color.White;
            this.msgtextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.msgtextBox.Location = new System.Drawing.Point(22, 12);
            this.msgtextBox.Multiline = true;
            this.msgtextBox.Name = "msgtextBox";
            this.msgtextBox.ReadOnly = true;
            this.msgtextBox.Size = new System.Drawing.Size(251, 56);
            this.msgtextBox.TabIndex = 3;
            this.msgtextBox.TabStop = false;
            // 
            // nobutton
            // 
            this.nobutton.Location = new System.Drawing.Point(130, 77);
            this.nobutton.Name = "nobutton";
            this.nobutton.Size = new System.Drawing.Size(75, 23);
            this.nobutton.TabIndex = 1;
            this.nobutton.Text = "No";
            this.nobutton.UseVisualStyleBackColor = true;
            this.nobutton.Click += new System.EventHandler(this.nobutton_Click);
            // 
            // CFUBreakThroughForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(300, 132);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.HideToolStrip = true;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.Name = "CFUBreakThroughForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CFUBreakThroughForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox msgtextBox;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button nobutton;
    }
}
