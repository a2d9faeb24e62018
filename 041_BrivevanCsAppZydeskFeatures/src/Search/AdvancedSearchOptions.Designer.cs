namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    partial class AdvancedSearchOptions
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.advancedSearchLabel = new System.Windows.Forms.Label();
            this.allCheckBox = new System.Windows.Forms.CheckBox();
            this.aliasCheckBox = new System.Windows.Forms.CheckBox();
            this.nameCheckBox = new System.Windows.Forms.CheckBox();
            this.surnameCheckBox = new System.Windows.Forms.CheckBox();
            this.phonenumberCheckBox = new System.Windows.Forms.CheckBox();
            this.departmentCheckBox = new System.Windows.Forms.CheckBox();
            this.stateCheckBox = new System.Windows.Forms.CheckBox();
            this.countryCheckBox = new System.Windows.Forms.CheckBox();
            this.emailCheckBox = new System.Windows.Forms.CheckBox();
            this.displayNameCheckBox = new System.Windows.Forms.CheckBox();
            this.groupsCheckBox = new System.Windows.Forms.CheckBox();
            this.cityCheckBox = new System.Windows.Forms.CheckBox();
            this.subjectCheckBox = new System.Windows.Forms.CheckBox();
            this.closeLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.keywordsCheckBox = new System.Windows.Forms.CheckBox();
            this.officeCheckBox = new System.Windows.Forms.CheckBox();
            this.companyCheckBox = new System.Windows.Forms.CheckBox();
            this.titleCheckBox = new System.Windows.Forms.CheckBox();
            this.managedbycheckBox = new System.Windows.Forms.CheckBox();
            this.streetaddresscheckBox = new System.Windows.Forms.CheckBox();
            this.usesoundexcheckBox = new System.Windows.Forms.CheckBox();
            this.autocompletioncheckBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.autocompletioncheckBox);
            this.panel1.Controls.Add(this.usesoundexcheckBox);
            this.panel1.Controls.Add(this.streetaddresscheckBox);
            this.panel1.Controls.Add(this.managedbycheckBox);
            this.panel1.Controls.Add(this.titleCheckBox);
            this.panel1.Controls.Add(this.stateCheckBox);
            this.panel1.Controls.Add(this.companyCheckBox);
            this.panel1.Controls.Add(this.officeCheckBox);
            this.panel1.Controls.Add(this.keywordsCheckBox);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.allCheckBox);
            this.panel1.Controls.Add(this.aliasCheckBox);
            this.panel1.Controls.Add(this.nameCheckBox);
            this.panel1.Controls.Add(this.surnameCheckBox);
            this.panel1.Controls.Add(this.phonenumberCheckBox);
            this.panel1.Controls.Add(this.departmentCheckBox);
            this.panel1.Controls.Add(this.countryCheckBox);
            this.panel1.Controls.Add(this.subjectCheckBox);
            this.panel1.Controls.Add(this.emailCheckBox);
            this.panel1.Controls.Add(this.cityCheckBox);
            this.panel1.Controls.Add(this.displayNameCheckBox);
            this.panel1.Controls.Add(this.groupsCheckBox);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Size = new System.Drawing.Size(288, 288);
            // 
            // advancedSearchLabel
            // 
            this.advancedSearchLabel.AutoSize = true;
            this.advancedSearchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.advancedSearchLabel.Location = new System.Drawing.Point(10, 3);
            this.advancedSearchLabel.Name = "advancedSearchLabel";
            this.advancedSearchLabel.Size = new System.Drawing.Size(78, 13);
            this.advancedSearchLabel.TabIndex = 1;
            this.advancedSearchLabel.Text = "Search options";
            // 
            // allCheckBox
            // 
            this.allCheckBox.AutoEllipsis = true;
            this.allCheckBox.Location = new System.Drawing.Point(7, 47);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(132, 17);
            this.allCheckBox.TabIndex = 1;
            this.allCheckBox.Text = "All";
            this.allCheckBox.UseVisualStyleBackColor = true;
            this.allCheckBox.CheckedChanged += new System.EventHandler(this.allCheckBox_CheckedChanged);
            // 
            // aliasCheckBox
            // 
            this.aliasCheckBox.AutoEllipsis = true;
            this.aliasCheckBox.Location = new System.Drawing.Point(7, 104);
            this.aliasCheckBox.Name = "aliasCheckBox";
            this.aliasCheckBox.Size = new System.Drawing.Size(132, 17);
            this.aliasCheckBox.TabIndex = 3;
            this.aliasCheckBox.Text = "Alias";
            this.aliasCheckBox.UseVisualStyleBackColor = true;
            // 
            // nameCheckBox
            // 
            this.nameCheckBox.AutoEllipsis = true;
            this.nameCheckBox.Location = new System.Drawing.Point(7, 127);
            this.nameCheckBox.Name = "nameCheckBox";
            this.nameCheckBox.Size = new System.Drawing.Size(132, 17);
            this.nameCheckBox.TabIndex = 4;
            this.nameCheckBox.Text = "Name";
            this.nameCheckBox.UseVisualStyleBackColor = true;
            // 
            // surnameCheckBox
            // 
            this.surnameCheckBox.AutoEllipsis = true;
            this.surnameCheckBox.Location = new System.Drawing.Point(7, 150);
            this.surnameCheckBox.Name = "surnameCheckBox";
            this.surnameCheckBox.Size = new System.Drawing.Size(132, 17);
            this.surnameCheckBox.TabIndex = 5;
            this.surnameCheckBox.Text = "Surname";
            this.surnameCheckBox.UseVisualStyleBackColor = true;
            // 
            // phonenumberCheckBox
            // 
            this.phonenumberCheckBox.AutoEllipsis = true;
            this.phonenumberCheckBox.Location = new System.Drawing.Point(139, 81);
            this.phonenumberCheckBox.Name = "phonenumberCheckBox";
            this.phonenumberCheckBox.Size = new System.Drawing.Size(152, 17);
            this.phonenumberCheckBox.TabIndex = 8;
            this.phonenumberCheckBox.Text = "Phonenumber";
            this.phonenumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // departmentCheckBox
            // 
            this.departmentCheckBox.AutoEllipsis = true;
            this.departmentCheckBox.Location = new System.Drawing.Point(139, 150);
            this.departmentCheckBox.Name = "departmentCheckBox";
            this.departmentCheckBox.Size = new System.Drawing.Size(152, 17);
            this.departmentCheckBox.TabIndex = 10;
            this.departmentCheckBox.Text = "Department";
            this.departmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // stateCheckBox
            // 
            this.stateCheckBox.AutoEllipsis = true;
            this.stateCheckBox.Location = new System.Drawing.Point(139, 242);
            this.stateCheckBox.Name = "stateCheckBox";
            this.stateCheckBox.Size = new System.Drawing.Size(152, 17);
            this.stateCheckBox.TabIndex = 11;
            this.stateCheckBox.Text = "State";
            this.stateCheckBox.UseVisualStyleBackColor = true;
            // 
            // countryCheckBox
            // 
            this.countryCheckBox.AutoEllipsis = true;
            this.countryCheckBox.Location = new System.Drawing.Point(139, 265);
            this.countryCheckBox.Name = "countryCheckBox";
            this.countryCheckBox.Size = new System.Drawing.Size(152, 17);
            this.countryCheckBox.TabIndex = 12;
            this.countryCheckBox.Text = "Country";
            this.countryCheckBox.UseVisualStyleBackColor = true;
            // 
            // emailCheckBox
            // 
            this.emailCheckBox.AutoEllipsis = true;
            this.emailCheckBox.Location = new System.Drawing.Point(7, 173);
            this.emailCheckBox.Name = "emailCheckBox";
            this.emailCheckBox.Size = new System.Drawing.Size(132, 17);
            this.emailCheckBox.TabIndex = 6;
            this.emailCheckBox.Text = "E-Mail";
            this.emailCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayNameCheckBox
            // 
            this.displayNameCheckBox.AutoEllipsis = true;
            this.displayNameCheckBox.Location = new System.Drawing.Point(7, 81);
            this.displayNameCheckBox.Name = "displayNameCheckBox";
            this.displayNameCheckBox.Size = new System.Drawing.Size(132, 17);
            this.displayNameCheckBox.TabIndex = 2;
            this.displayNameCheckBox.Text = "Display name";
            this.displayNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupsCheckBox
            // 
            this.groupsCheckBox.AutoEllipsis = true;
            this.groupsCheckBox.Location = new System.Drawing.Point(7, 196);
            this.groupsCheckBox.Name = "groupsCheckBox";
            this.groupsCheckBox.Size = new System.Drawing.Size(132, 17);
            this.groupsCheckBox.TabIndex = 7;
            this.groupsCheckBox.Text = "Groups";
            this.groupsCheckBox.UseVisualStyleBackColor = true;
            // 
            // cityCheckBox
            // 
            this.cityCheckBox.AutoEllipsis = true;
            this.cityCheckBox.Location = new System.Drawing.Point(139, 219);
            this.cityCheckBox.Name = "cityCheckBox";
            this.cityCheckBox.Size = new System.Drawing.Size(152, 17);
            this.cityCheckBox.TabIndex = 13;
            this.cityCheckBox.Text = "City";
            this.cityCheckBox.UseVisualStyleBackColor = true;
            // 
            // subjectCheckBox
            // 
            this.subjectCheckBox.AutoEllipsis = true;
            this.subjectCheckBox.Location = new System.Drawing.Point(7, 242);
            this.subjectCheckBox.Name = "subjectCheckBox";
            this.subjectCheckBox.Size = new System.Drawing.Size(132, 17);
            this.subjectCheckBox.TabIndex = 14;
            this.subjectCheckBox.Text = "Subject";
            this.subjectCheckBox.UseVisualStyleBackColor = true;
            // 
            // closeLabel
            // 
            this.closeLabel.AutoSize = true;
            this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeLabel.Location = new System.Drawing.Point(273, 3);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(14, 13);
            this.closeLabel.TabIndex = 15;
            this.closeLabel.Text = "X";
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.advancedSearchLabel);
            this.panel3.Controls.Add(this.closeLabel);
            this.panel3.Location = new System.Drawing.Point(-1, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(295, 21);
            this.panel3.TabIndex = 16;
            // 
            // keywordsCheckBox
            // 
            this.keywordsCheckBox.AutoEllipsis = true;
            this.keywordsCheckBox.Location = new System.Drawing.Point(7, 219);
            this.keywordsCheckBox.Name = "keywordsCheckBox";
            this.keywordsCheckBox.Size = new System.Drawing.Size(132, 17);
            this.keywordsCheckBox.TabIndex = 17;
            this.keywordsCheckBox.Text = "Keywords";
            this.keywordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // officeCheckBox
            // 
            this.officeCheckBox.AutoEllipsis = true;
            this.officeCheckBox.Location = new System.Drawing.Point(139, 127);
            this.officeCheckBox.Name = "officeCheckBox";
            this.officeCheckBox.Size = new System.Drawing.Size(152, 17);
            this.officeCheckBox.TabIndex = 18;
            this.officeCheckBox.Text = "Office";
            this.officeCheckBox.UseVisualStyleBackColor = true;
            // 
            // companyCheckBox
            // 
            this.companyCheckBox.AutoEllipsis = true;
            this.companyCheckBox.Location = new System.Drawing.Point(139, 173);
            this.companyCheckBox.Name = "companyCheckBox";
            this.companyCheckBox.Size = new System.Drawing.Size(152, 17);
            this.companyCheckBox.TabIndex = 19;
            this.companyCheckBox.Text = "Company";
            this.companyCheckBox.UseVisualStyleBackColor = true;
            // 
            // titleCheckBox
            // 
            this.titleCheckBox.AutoEllipsis = true;
            this.titleCheckBox.Location = new System.Drawing.Point(139, 104);
            this.titleCheckBox.Name = "titleCheckBox";
            this.titleCheckBox.Size = new System.Drawing.Size(152, 17);
            this.titleCheckBox.TabIndex = 20;
            this.titleCheckBox.Text = "Title";
            this.titleCheckBox.UseVisualStyleBackColor = true;
            // 
            // managedbycheckBox
            // 
            this.managedbycheckBox.AutoEllipsis = true;
            this.managedbycheckBox.Location = new System.Drawing.Point(7, 265);
            this.managedbycheckBox.Name = "managedbycheckBox";
            this.managedbycheckBox.Size = new System.Drawing.Size(132, 17);
            this.managedbycheckBox.TabIndex = 21;
            this.managedbycheckBox.Text = "Managed by";
            this.managedbycheckBox.UseVisualStyleBackColor = true;
            // 
            // streetaddresscheckBox
            // 
            this.streetaddresscheckBox.AutoEllipsis = true;
            this.streetaddresscheckBox.Location = new System.Drawing.Point(139, 196);
            this.streetaddresscheckBox.Name = "streetaddresscheckBox";
            this.streetaddresscheckBox.Size = new System.Drawing.Size(152, 17);
            this.streetaddresscheckBox.TabIndex = 22;
            this.streetaddresscheckBox.Text = "Street address";
            this.streetaddresscheckBox.UseVisualStyleBackColor = true;
            // 
            // usesoundexcheckBox
            // 
            this.usesoundexcheckBox.AutoEllipsis = true;
            this.usesoundexcheckBox.Location = new System.Drawing.Point(139, 24);
            this.usesoundexcheckBox.Name = "usesoundexcheckBox";
            this.usesoundexcheckBox.Size = new System.Drawing.Size(152, 17);
            this.usesoundexcheckBox.TabIndex = 23;
            this.usesoundexcheckBox.Text = "Use soundex";
            this.usesoundexcheckBox.UseVisualStyleBackColor = true;
            // 
            // autocompletioncheckBox
            // 
            this.autocompletioncheckBox.AutoEllipsis = true;
            this.autocompletioncheckBox.Location = new System.Drawing.Point(139, 47);
            this.autocompletioncheckBox.Name = "autocompletioncheckBox";
            this.autocompletioncheckBox.Size = new System.Drawing.Size(152, 17);
            this.autocompletioncheckBox.TabIndex = 24;
            this.autocompletioncheckBox.Text = "Use autocompletion";
            this.autocompletioncheckBox.UseVisualStyleBackColor = true;
            // 
            // AdvancedSearchOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(292, 292);
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.HideToolStrip = true;
            this.Name = "AdvancedSearchOptions";
            this.Resizeable = false;
            this.ShowHeader = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AdvancedSearchOptions";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Label advancedSearchLabel;
        private System.Windows.Forms.CheckBox allCheckBox;
        private System.Windows.Forms.CheckBox aliasCheckBox;
        private System.Windows.Forms.CheckBox nameCheckBox;
        private System.Windows.Forms.CheckBox surnameCheckBox;
        private System.Windows.Forms.CheckBox phonenumberCheckBox;
        private System.Windows.Forms.CheckBox departmentCheckBox;
        private System.Windows.Forms.CheckBox stateCheckBox;
        private System.Windows.Forms.CheckBox countryCheckBox;
        private System.Windows.Forms.CheckBox emailCheckBox;
        private System.Windows.Forms.CheckBox displayNameCheckBox;
        private System.Windows.Forms.CheckBox groupsCheckBox;
        private System.Windows.Forms.CheckBox cityCheckBox;
        private System.Windows.Forms.CheckBox subjectCheckBox;
        private System.Windows.Forms.Label closeLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox keywordsCheckBox;
        private System.Windows.Forms.CheckBox officeCheckBox;
        private System.Windows.Forms.CheckBox companyCheckBox;
        private System.Windows.Forms.CheckBox titleCheckBox;
        private System.Windows.Forms.CheckBox managedbycheckBox;
        private System.Windows.Forms.CheckBox streetaddresscheckBox;
        private System.Windows.Forms.CheckBox autocompletioncheckBox;
        private System.Windows.Forms.CheckBox usesoundexcheckBox;

        #endregion
    }
}
