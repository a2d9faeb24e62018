namespace Brivevan.Cs.Mod.SwitchSocial
{
    partial class StandardSocialMessageManagerConfigurator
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardSocialMessageManagerConfigurator));
            this.Messages = new System.Windows.Forms.ListBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.newMessageBox = new System.Windows.Forms.TextBox();
            this.personalUpButton = new System.Windows.Forms.Button();
            this.workDownButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Messages
            // 
            this.Messages.FormattingEnabled = true;
            this.Messages.Location = new System.Drawing.Point(4, 162);
            this.Messages.Name = "Messages";
            this.Messages.Size = new System.Drawing.Size(430, 160);
            this.Messages.TabIndex = 9;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(440, 26);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 10;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(440, 244);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 11;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // newMessageBox
            // 
            this.newMessageBox.Location = new System.Drawing.Point(5, 26);
            this.newMessageBox.MaxLength = 750;
            this.newMessageBox.Multiline = true;
            this.newMessageBox.Name = "newMessageBox";
            this.newMessageBox.Size = new System.Drawing.Size(429, 96);
            this.newMessageBox.TabIndex = 12;
            // 
            // personalUpButton
            // 
            this.personalUpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("personalUpButton.BackgroundImage")));
            this.personalUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.personalUpButton.Location = new System.Drawing.Point(440, 162);
            this.personalUpButton.Name = "personalUpButton";
            this.personalUpButton.Size = new System.Drawing.Size(35, 23);
            this.personalUpButton.TabIndex = 24;
            this.personalUpButton.UseVisualStyleBackColor = true;
            this.personalUpButton.Click += new System.EventHandler(this.personalUpButton_Click);
            // 
            // workDownButton
            // 
            this.workDownButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("workDownButton.BackgroundImage")));
            this.workDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.workDownButton.Location = new System.Drawing.Point(440, 191);
            this.workDownButton.Name = "workDownButton";
            this.workDownButton.Size = new System.Drawing.Size(35, 23);
            this.workDownButton.TabIndex = 29;
            this.workDownButton.UseVisualStyleBackColor = true;
            this.workDownButton.Click += new System.EventHandler(this.workDownButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Enter new standard message";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Standard messages";
            // 
            // StandardSocialMessageManagerConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.workDownButton);
            this.Controls.Add(this.personalUpButton);
            this.Controls.Add(this.newMessageBox);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.Messages);
            this.Name = "StandardSocialMessageManagerConfigurator";
            this.Size = new System.Drawing.Size(519, 333);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListBox Messages;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.TextBox newMessageBox;
        private System.Windows.Forms.Button personalUpButton;
        private System.Windows.Forms.Button workDownButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
