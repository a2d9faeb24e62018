namespace Brivevan.Cs.App.Zydesk.Features.Location.Config {
    partial class LocationSettingsControl {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.showLoginCheckBox = new System.Windows.Forms.CheckBox();
            this.labelLevel = new System.Windows.Forms.Label();
            this.levelComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // showLoginCheckBox
            // 
            this.showLoginCheckBox.AutoSize = true;
            this.showLoginCheckBox.Enabled = true;
            this.showLoginCheckBox.Location = new System.Drawing.Point(4, 5);
            this.showLoginCheckBox.Name = "showLoginCheckBox";
            this.showLoginCheckBox.Size = new System.Drawing.Size(77, 17);
            this.showLoginCheckBox.TabIndex = 3;
            this.showLoginCheckBox.UseVisualStyleBackColor = true;
            this.showLoginCheckBox.CheckedChanged += new System.EventHandler(this.showLoginCheckBox_CheckedChanged);
            // 
            // labelLevel
            // 
            this.labelLevel.AutoSize = true;
            this.labelLevel.ForeColor = System.Drawing.Color.Black;
            this.labelLevel.Location = new System.Drawing.Point(4, 32);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(0, 13);
            this.labelLevel.TabIndex = 2;
            // 
            // levelComboBox
            // 
            this.levelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.levelComboBox.ForeColor = System.Drawing.Color.Black;
            this.levelComboBox.FormattingEnabled = true;
            this.levelComboBox.Location = new System.Drawing.Point(150, 30);
            this.levelComboBox.Name = "levelComboBox";
            this.levelComboBox.Size = new System.Drawing.Size(154, 21);
            this.levelComboBox.TabIndex = 1;
            this.levelComboBox.SelectedIndexChanged += new System.EventHandler(this.levelComboBox_SelectedIndexChanged);
            // 
            // LocationSettingsControl
            // 
            this.Name = "LocationSettingsControl";
            this.Size = new System.Drawing.Size(457, 374);
            this.ResumeLayout(false);
            this.Controls.Add(this.labelLevel);
            this.Controls.Add(this.levelComboBox);
            this.Controls.Add(this.showLoginCheckBox);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.ComboBox levelComboBox;
        private System.Windows.Forms.CheckBox showLoginCheckBox;
    }
}
