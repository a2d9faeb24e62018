namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    partial class HuntgroupMembershipForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grid = new HuntgroupMembership();
            this.myRadioButton = new System.Windows.Forms.RadioButton();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.loggedOutRadioButton = new System.Windows.Forms.RadioButton();
            this.loggedInRadioButton = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.grid);
            this.panel1.Size = new System.Drawing.Size(429, 394);
            // 
            // grid
            // 
            this.grid.AllowDrop = true;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoExpandAll = false;
            this.grid.AutoScrollMinSize = new System.Drawing.Size(0, 40);
            this.grid.BackgroundMode = 0;
            this.grid.ClearSelectedOnSourceUpdate = true;
            this.grid.ContextMenuFavoritesEnabled = false;
            this.grid.ContextMenuSelectallEnabled = false;
            this.grid.EnterKeyEnabled = true;
            this.grid.Location = new System.Drawing.Point(0, 55);
            this.grid.Name = "grid";
            this.grid.PaintEnabled = true;
            this.grid.ReselectFirstAllways = false;
            this.grid.RowHeight = 20;
            this.grid.SelectedLocked = false;
            this.grid.Size = new System.Drawing.Size(426, 329);
            this.grid.TabIndex = 0;
            // 
            // myRadioButton
            // 
            this.myRadioButton.AutoSize = true;
            this.myRadioButton.Checked = true;
            this.myRadioButton.Location = new System.Drawing.Point(3, 3);
            this.myRadioButton.Name = "myRadioButton";
            this.myRadioButton.Size = new System.Drawing.Size(95, 17);
            this.myRadioButton.TabIndex = 3;
            this.myRadioButton.TabStop = true;
            this.myRadioButton.Text = "My huntgroups";
            this.myRadioButton.UseVisualStyleBackColor = true;
            this.myRadioButton.CheckedChanged += new System.EventHandler(this.myRadioButton_CheckedChanged);
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(3, 26);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(92, 17);
            this.allRadioButton.TabIndex = 4;
            this.allRadioButton.Text = "All huntgroups";
            this.allRadioButton.UseVisualStyleBackColor = true;
            this.allRadioButton.CheckedChanged += new System.EventHandler(this.allRadioButton_CheckedChanged);
            // 
            // loggedOutRadioButton
            // 
            this.loggedOutRadioButton.AutoSize = true;
            this.loggedOutRadioButton.Enabled = false;
            this.loggedOutRadioButton.Location = new System.Drawing.Point(3, 26);
            this.loggedOutRadioButton.Name = "loggedOutRadioButton";
            this.loggedOutRadioButton.Size = new System.Drawing.Size(79, 17);
            this.loggedOutRadioButton.TabIndex = 6;
            this.loggedOutRadioButton.Text = "Logged out";
            this.loggedOutRadioButton.UseVisualStyleBackColor = true;
            this.loggedOutRadioButton.CheckedChanged += new System.EventHandler(this.loggedOutRadioButton_CheckedChanged);
            // 
            // loggedInRadioButton
            // 
            this.loggedInRadioButton.AutoSize = true;
            this.loggedInRadioButton.Checked = true;
            this.loggedInRadioButton.Enabled = false;
            this.loggedInRadioButton.Location = new System.Drawing.Point(3, 3);
            this.loggedInRadioButton.Name = "loggedInRadioButton";
            this.loggedInRadioButton.Size = new System.Drawing.Size(72, 17);
            this.loggedInRadioButton.TabIndex = 5;
            this.loggedInRadioButton.TabStop = true;
            this.loggedInRadioButton.Text = "Logged in";
            this.loggedInRadioButton.UseVisualStyleBackColor = true;
            this.loggedInRadioButton.CheckedChanged += new System.EventHandler(this.loggedInRadioButton_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.loggedInRadioButton);
            this.panel3.Controls.Add(this.loggedOutRadioButton);
            this.panel3.Location = new System.Drawing.Point(218, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 43);
            this.panel3.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.myRadioButton);
            this.panel4.Controls.Add(this.allRadioButton);
            this.panel4.Location = new System.Drawing.Point(10, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 43);
            this.panel4.TabIndex = 10;
            // 
            // HuntgroupMembershipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(431, 414);
            this.DesignablesSizes = new int[0];
            this.Name = "HuntgroupMembershipForm";
            this.Text = "HuntgroupMembership";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private HuntgroupMembership grid;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton myRadioButton;
        private System.Windows.Forms.RadioButton loggedOutRadioButton;
        private System.Windows.Forms.RadioButton loggedInRadioButton;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
    }
}
