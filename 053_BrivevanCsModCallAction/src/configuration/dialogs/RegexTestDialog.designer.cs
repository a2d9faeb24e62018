namespace Brivevan.Cs.Mod.CallAction.configuration.dialogs
{
    public partial class RegexTestDialog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegexTestDialog));
            this.testInputTextBox = new System.Windows.Forms.TextBox();
            this.textLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.testSingleRegexBTN = new System.Windows.Forms.Button();
            this.testResultTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // testInputTextBox
            // 
            this.testInputTextBox.AcceptsReturn = true;
            this.testInputTextBox.AllowDrop = true;
            this.testInputTextBox.Location = new System.Drawing.Point(21, 31);
            this.testInputTextBox.Multiline = true;
            this.testInputTextBox.Name = "testInputTextBox";
            this.testInputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.testInputTextBox.Size = new System.Drawing.Size(556, 82);
            this.testInputTextBox.TabIndex = 2;
            this.testInputTextBox.Tag = "ReplaceRegex";
            this.testInputTextBox.TextChanged += new System.EventHandler(this.testInputTextBox_TextChanged);
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new System.Drawing.Point(18, 15);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(107, 13);
            this.textLabel.TabIndex = 0;
            this.textLabel.Text = "Phone numbers input";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Phone numbers output";
            // 
            // testSingleRegexBTN
            // 
            this.testSingleRegexBTN.Location = new System.Drawing.Point(505, 233);
            this.testSingleRegexBTN.Name = "testSingleRegexBTN";
            this.testSingleRegexBTN.Size = new System.Drawing.Size(72, 23);
            this.testSingleRegexBTN.TabIndex = 6;
            this.testSingleRegexBTN.Text = "Test regex";
            this.testSingleRegexBTN.UseVisualStyleBackColor = true;
            this.testSingleRegexBTN.Click += new System.EventHandler(this.testSingleRegexBTN_Click);
            // 
            // testResultTextBox
            // 
            this.testResultTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.testResultTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.testResultTextBox.Location = new System.Drawing.Point(21, 137);
            this.testResultTextBox.Multiline = true;
            this.testResultTextBox.Name = "testResultTextBox";
            this.testResultTextBox.ReadOnly = true;
            this.testResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.testResultTextBox.Size = new System.Drawing.Size(556, 82);
            this.testResultTextBox.TabIndex = 2;
            this.testResultTextBox.Tag = "ReplaceRegex";
            // 
            // RegexTestDialog
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(601, 268);
            this.Controls.Add(this.testResultTextBox);
            this.Controls.Add(this.testSingleRegexBTN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.testInputTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegexTestDialog";
            this.Text = "Single Regular Expression Test Dialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox testInputTextBox;
        private System.Windows.Forms.Label textLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button testSingleRegexBTN;
        private System.Windows.Forms.TextBox testResultTextBox;
    }
}
