namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Config
{
    partial class CalendarConfigControl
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

        private void InitializeComponent()
        {
            this.days = new System.Windows.Forms.Label();
            this.daysNumeric = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // days
            // 
            this.days.AutoSize = true;
            this.days.Location = new System.Drawing.Point(13, 9);
            this.days.Name = "days";
            this.days.Size = new System.Drawing.Size(76, 13);
            this.days.TabIndex = 0;
            this.days.Text = "Days selection";
            // 
            // daysNumeric
            // 
            this.daysNumeric.Location = new System.Drawing.Point(95, 7);
            this.daysNumeric.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.daysNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.daysNumeric.Name = "daysNumeric";
            this.daysNumeric.Size = new System.Drawing.Size(35, 20);
            this.daysNumeric.TabIndex = 1;
            this.daysNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CalendarConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.daysNumeric);
            this.Controls.Add(this.days);
            this.Name = "CalendarConfig";
            this.Size = new System.Drawing.Size(142, 39);
            ((System.ComponentModel.ISupportInitialize)(this.daysNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label days;
        private System.Windows.Forms.NumericUpDown daysNumeric;
    }
}
