namespace Brivevan.Cs.Mod.Switch
{
    partial class MinimizedCallInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.incomingLabel = new System.Windows.Forms.Label();
            this.numberLabel = new System.Windows.Forms.Label();
            this.queueLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // incomingLabel
            // 
            this.incomingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.incomingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incomingLabel.ForeColor = System.Drawing.Color.OrangeRed;
            this.incomingLabel.Location = new System.Drawing.Point(3, 0);
            this.incomingLabel.Name = "incomingLabel";
            this.incomingLabel.Size = new System.Drawing.Size(285, 21);
            this.incomingLabel.TabIndex = 0;
            this.incomingLabel.Text = "Incoming call";
            this.incomingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numberLabel
            // 
            this.numberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numberLabel.ForeColor = System.Drawing.Color.Black;
            this.numberLabel.Location = new System.Drawing.Point(143, 21);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(142, 32);
            this.numberLabel.TabIndex = 1;
            this.numberLabel.Text = "Name/Number";
            this.numberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // queueLabel
            // 
            this.queueLabel.ForeColor = System.Drawing.Color.Black;
            this.queueLabel.Location = new System.Drawing.Point(7, 21);
            this.queueLabel.Name = "queueLabel";
            this.queueLabel.Size = new System.Drawing.Size(130, 32);
            this.queueLabel.TabIndex = 2;
            this.queueLabel.Text = "Queue name";
            // 
            // MinimizedCallInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.queueLabel);
            this.Controls.Add(this.numberLabel);
            this.Controls.Add(this.incomingLabel);
            this.Name = "MinimizedCallInfo";
            this.Size = new System.Drawing.Size(288, 53);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label incomingLabel;
        private System.Windows.Forms.Label numberLabel;
        private System.Windows.Forms.Label queueLabel;
    }
}
