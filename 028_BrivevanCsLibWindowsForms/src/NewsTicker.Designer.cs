namespace Brivevan.Cs.Lib.Windows.Forms
{
    partial class NewsTicker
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.expandCollapsBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.expandCollapsBox)).BeginInit();
            this.SuspendLayout();
            // 
            // expandCollapsBox
            // 
            this.expandCollapsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.expandCollapsBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandCollapsBox.Location = new System.Drawing.Point(260, 5);
            this.expandCollapsBox.Name = "expandCollapsBox";
            this.expandCollapsBox.Size = new System.Drawing.Size(16, 10);
            this.expandCollapsBox.TabIndex = 0;
            this.expandCollapsBox.TabStop = false;
            this.expandCollapsBox.Click += new System.EventHandler(this.expandCollapsBox_Click);
            // 
            // NewsTicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.expandCollapsBox);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "NewsTicker";
            this.Size = new System.Drawing.Size(279, 20);
            this.Load += new System.EventHandler(this.NewsTicker_Load);
            this.Click += new System.EventHandler(this.NewsTicker_Click);
            ((System.ComponentModel.ISupportInitialize)(this.expandCollapsBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox expandCollapsBox;
    }
}
