namespace Brivevan.Cs.Mod.Calendar.CalendarDetails
{
    partial class ButtonMenu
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
            this.createAppointmentButton = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.availableTimeButton = new System.Windows.Forms.Button();
            this.previousAppointmentsButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // createAppointmentButton
            // 
            this.createAppointmentButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.createAppointmentButton.Image = global::Brivevan.Cs.Mod.Calendar.Properties.Resources.calendar_details_add_meeting;
            this.createAppointmentButton.Location = new System.Drawing.Point(200, 4);
            this.createAppointmentButton.Name = "createAppointmentButton";
            this.createAppointmentButton.Size = new System.Drawing.Size(36, 36);
            this.createAppointmentButton.TabIndex = 2;
            this.createAppointmentButton.UseVisualStyleBackColor = true;
            this.createAppointmentButton.Click += new System.EventHandler(this.createAppointmentButton_Click);
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.Silver;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(239, 1);
            this.panel7.TabIndex = 5;
            // 
            // availableTimeButton
            // 
            this.availableTimeButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.availableTimeButton.Image = global::Brivevan.Cs.Mod.Calendar.Properties.Resources.hide_available;
            this.availableTimeButton.Location = new System.Drawing.Point(45, 4);
            this.availableTimeButton.Name = "availableTimeButton";
            this.availableTimeButton.Size = new System.Drawing.Size(36, 36);
            this.availableTimeButton.TabIndex = 1;
            this.availableTimeButton.UseVisualStyleBackColor = true;
            this.availableTimeButton.Click += new System.EventHandler(this.availableTimeButton_Click);
            // 
            // previousAppointmentsButton
            // 
            this.previousAppointmentsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.previousAppointmentsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.previousAppointmentsButton.ForeColor = System.Drawing.Color.Transparent;
            this.previousAppointmentsButton.Image = global::Brivevan.Cs.Mod.Calendar.Properties.Resources.show_future;
            this.previousAppointmentsButton.Location = new System.Drawing.Point(3, 4);
            this.previousAppointmentsButton.Name = "previousAppointmentsButton";
            this.previousAppointmentsButton.Size = new System.Drawing.Size(36, 36);
            this.previousAppointmentsButton.TabIndex = 0;
            this.previousAppointmentsButton.UseVisualStyleBackColor = true;
            this.previousAppointmentsButton.Click += new System.EventHandler(this.previousAppointmentsButton_Click);
            // 
            // ButtonMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.createAppointmentButton);
            this.Controls.Add(this.availableTimeButton);
            this.Controls.Add(this.previousAppointmentsButton);
            this.Name = "ButtonMenu";
            this.Size = new System.Drawing.Size(239, 43);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button createAppointmentButton;
        private System.Windows.Forms.Button previousAppointmentsButton;
        private System.Windows.Forms.Button availableTimeButton;
        private System.Windows.Forms.Panel panel7;
    }
}
