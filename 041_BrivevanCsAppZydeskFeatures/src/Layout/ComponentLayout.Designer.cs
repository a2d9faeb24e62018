namespace Brivevan.Cs.App.Zydesk.Features.Layout {
    partial class ComponentLayout {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentLayout));
            this.toolstripLabel = new System.Windows.Forms.Label();
            this.decorationsLabel = new System.Windows.Forms.Label();
            this.componentLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.dockableLabel = new System.Windows.Forms.Label();
            this.customizeToolbarCheckBox = new System.Windows.Forms.CheckBox();
            this.moveToolbarCheckbox = new System.Windows.Forms.CheckBox();
            this.lockDockstripTabsCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optionsLabel);
            this.panel1.Controls.Add(this.lockDockstripTabsCheckBox);
            this.panel1.Controls.Add(this.moveToolbarCheckbox);
            this.panel1.Controls.Add(this.customizeToolbarCheckBox);
            this.panel1.Controls.Add(this.dockableLabel);
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Controls.Add(this.toolstripLabel);
            this.panel1.Controls.Add(this.decorationsLabel);
            this.panel1.Controls.Add(this.componentLabel);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(473, 493);
            // 
            // toolstripLabel
            // 
            this.toolstripLabel.AutoSize = true;
            this.toolstripLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolstripLabel.Location = new System.Drawing.Point(284, 120);
            this.toolstripLabel.Name = "toolstripLabel";
            this.toolstripLabel.Size = new System.Drawing.Size(56, 13);
            this.toolstripLabel.TabIndex = 5;
            this.toolstripLabel.Text = "Toolstrip";
            // 
            // decorationsLabel
            // 
            this.decorationsLabel.AutoSize = true;
            this.decorationsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.decorationsLabel.Location = new System.Drawing.Point(187, 120);
            this.decorationsLabel.Name = "decorationsLabel";
            this.decorationsLabel.Size = new System.Drawing.Size(75, 13);
            this.decorationsLabel.TabIndex = 4;
            this.decorationsLabel.Text = "Decorations";
            // 
            // componentLabel
            // 
            this.componentLabel.AutoSize = true;
            this.componentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.componentLabel.Location = new System.Drawing.Point(10, 120);
            this.componentLabel.Name = "componentLabel";
            this.componentLabel.Size = new System.Drawing.Size(70, 13);
            this.componentLabel.TabIndex = 3;
            this.componentLabel.Text = "Component";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(389, 481);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // dockableLabel
            // 
            this.dockableLabel.AutoSize = true;
            this.dockableLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockableLabel.Location = new System.Drawing.Point(389, 120);
            this.dockableLabel.Name = "dockableLabel";
            this.dockableLabel.Size = new System.Drawing.Size(61, 13);
            this.dockableLabel.TabIndex = 7;
            this.dockableLabel.Text = "Dockable";
            // 
            // customizeToolbarCheckBox
            // 
            this.customizeToolbarCheckBox.AutoSize = true;
            this.customizeToolbarCheckBox.Location = new System.Drawing.Point(13, 38);
            this.customizeToolbarCheckBox.Name = "customizeToolbarCheckBox";
            this.customizeToolbarCheckBox.Size = new System.Drawing.Size(109, 17);
            this.customizeToolbarCheckBox.TabIndex = 8;
            this.customizeToolbarCheckBox.Text = "Customize toolbar";
            this.customizeToolbarCheckBox.UseVisualStyleBackColor = true;
            this.customizeToolbarCheckBox.CheckedChanged += new System.EventHandler(this.customizeToolbarCheckBox_CheckedChanged);
            // 
            // moveToolbarCheckbox
            // 
            this.moveToolbarCheckbox.AutoSize = true;
            this.moveToolbarCheckbox.Location = new System.Drawing.Point(13, 61);
            this.moveToolbarCheckbox.Name = "moveToolbarCheckbox";
            this.moveToolbarCheckbox.Size = new System.Drawing.Size(88, 17);
            this.moveToolbarCheckbox.TabIndex = 9;
            this.moveToolbarCheckbox.Text = "Move toolbar";
            this.moveToolbarCheckbox.UseVisualStyleBackColor = true;
            this.moveToolbarCheckbox.CheckedChanged += new System.EventHandler(this.moveToolbarCheckbox_CheckedChanged);
            // 
            // lockDockstripTabsCheckBox
            // 
            this.lockDockstripTabsCheckBox.AutoSize = true;
            this.lockDockstripTabsCheckBox.Location = new System.Drawing.Point(13, 84);
            this.lockDockstripTabsCheckBox.Name = "lockDockstripTabsCheckBox";
            this.lockDockstripTabsCheckBox.Size = new System.Drawing.Size(122, 17);
            this.lockDockstripTabsCheckBox.TabIndex = 10;
            this.lockDockstripTabsCheckBox.Text = "Lock dock strip tabs";
            this.lockDockstripTabsCheckBox.UseVisualStyleBackColor = true;
            this.lockDockstripTabsCheckBox.CheckedChanged += new System.EventHandler(this.lockDockstripTabsCheckBox_CheckedChanged);
            // 
            // optionsLabel
            // 
            this.optionsLabel.AutoSize = true;
            this.optionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optionsLabel.Location = new System.Drawing.Point(10, 13);
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.Size = new System.Drawing.Size(98, 13);
            this.optionsLabel.TabIndex = 11;
            this.optionsLabel.Text = "General Options";
            // 
            // ComponentLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(477, 515);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.Name = "ComponentLayout";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Component Layout";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.CloseClicked += new System.EventHandler(this.ComponentLayout_CloseClicked);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
