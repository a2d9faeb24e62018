namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    partial class CalendarEntryParticipantsForm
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
            this.okButton = new System.Windows.Forms.Button();
            this.listBoxParticipants = new System.Windows.Forms.ListBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelSubject = new System.Windows.Forms.Label();
            this.labelFromTo = new System.Windows.Forms.Label();
            this.labelFromTo2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelFromTo2);
            this.panel1.Controls.Add(this.labelFromTo);
            this.panel1.Controls.Add(this.labelSubject);
            this.panel1.Controls.Add(this.labelLocation);
            this.panel1.Controls.Add(this.listBoxParticipants);
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Size = new System.Drawing.Size(213, 256);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(91, 226);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(111, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // listBoxParticipants
            // 
            this.listBoxParticipants.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxParticipants.FormattingEnabled = true;
            this.listBoxParticipants.Location = new System.Drawing.Point(10, 70);
            this.listBoxParticipants.Name = "listBoxParticipants";
            this.listBoxParticipants.Size = new System.Drawing.Size(193, 147);
            this.listBoxParticipants.TabIndex = 4;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLocation.AutoEllipsis = true;
            this.labelLocation.Location = new System.Drawing.Point(9, 26);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(190, 13);
            this.labelLocation.TabIndex = 5;
            this.labelLocation.Text = "labelLocation";
            // 
            // labelSubject
            // 
            this.labelSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSubject.AutoEllipsis = true;
            this.labelSubject.Location = new System.Drawing.Point(9, 10);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(190, 13);
            this.labelSubject.TabIndex = 6;
            this.labelSubject.Text = "labelSubject";
            // 
            // labelFromTo
            // 
            this.labelFromTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFromTo.AutoEllipsis = true;
            this.labelFromTo.Location = new System.Drawing.Point(9, 41);
            this.labelFromTo.Name = "labelFromTo";
            this.labelFromTo.Size = new System.Drawing.Size(190, 13);
            this.labelFromTo.TabIndex = 7;
            this.labelFromTo.Text = "labelFromTo";
            // 
            // labelFromTo2
            // 
            this.labelFromTo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFromTo2.AutoEllipsis = true;
            this.labelFromTo2.Location = new System.Drawing.Point(10, 54);
            this.labelFromTo2.Name = "labelFromTo2";
            this.labelFromTo2.Size = new System.Drawing.Size(190, 13);
            this.labelFromTo2.TabIndex = 8;
            this.labelFromTo2.Text = "labelFromTo2";
            // 
            // CalendarEntryParticipantsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(215, 276);
            this.CloseButton = false;
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HideToolStrip = true;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.MinimumSize = new System.Drawing.Size(215, 165);
            this.Name = "CalendarEntryParticipantsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar Entry";
            this.UseShortCuts = false;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ListBox listBoxParticipants;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelFromTo;
        private System.Windows.Forms.Label labelFromTo2;
    }
}
