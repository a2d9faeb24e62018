namespace Brivevan.Cs.Lib.Windows.Forms
{
    partial class LeftRightScroller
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftRightScroller));
            this.rightArrowButton = new ArrowButton();
            this.leftArrowButton = new ArrowButton();
            this.SuspendLayout();
            // 
            // rightArrowButton
            // 
            this.rightArrowButton.ArrowVisible = true;
            this.rightArrowButton.BackColor = System.Drawing.Color.Transparent;
            this.rightArrowButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rightArrowButton.BackgroundImage")));
            this.rightArrowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rightArrowButton.Direction = ArrowButton.ArrowDirection.Right;
            this.rightArrowButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightArrowButton.Location = new System.Drawing.Point(39, 0);
            this.rightArrowButton.Name = "rightArrowButton";
            this.rightArrowButton.Size = new System.Drawing.Size(10, 62);
            this.rightArrowButton.TabIndex = 1;
            this.rightArrowButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rightArrowButton_MouseDown);
            // 
            // leftArrowButton
            // 
            this.leftArrowButton.ArrowVisible = true;
            this.leftArrowButton.BackColor = System.Drawing.Color.Transparent;
            this.leftArrowButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leftArrowButton.BackgroundImage")));
            this.leftArrowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.leftArrowButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftArrowButton.Location = new System.Drawing.Point(0, 0);
            this.leftArrowButton.Name = "leftArrowButton";
            this.leftArrowButton.Size = new System.Drawing.Size(10, 62);
            this.leftArrowButton.TabIndex = 0;
            this.leftArrowButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftArrowButton_MouseDown);
            // 
            // LeftRightScroller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rightArrowButton);
            this.Controls.Add(this.leftArrowButton);
            this.Name = "LeftRightScroller";
            this.Size = new System.Drawing.Size(49, 62);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.LeftRightScroller_ControlAdded);
            this.Resize += new System.EventHandler(this.LeftRightScroller_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private ArrowButton leftArrowButton;
        private ArrowButton rightArrowButton;
    }
}
