namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    partial class Month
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.timeIntervalContainer = new System.Windows.Forms.GroupBox();
            this.hourEndLabel = new System.Windows.Forms.Label();
            this.hourEndNumeric = new System.Windows.Forms.NumericUpDown();
            this.hourStartLabel = new System.Windows.Forms.Label();
            this.hourStartNumeric = new System.Windows.Forms.NumericUpDown();
            this.optionsContainer = new System.Windows.Forms.GroupBox();
            this.weekendsCheckBox = new System.Windows.Forms.CheckBox();
            this.timeIntervalContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hourEndNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourStartNumeric)).BeginInit();
            this.optionsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeIntervalContainer
            // 
            this.timeIntervalContainer.Controls.Add(this.hourEndLabel);
            this.timeIntervalContainer.Controls.Add(this.hourEndNumeric);
            this.timeIntervalContainer.Controls.Add(this.hourStartLabel);
            this.timeIntervalContainer.Controls.Add(this.hourStartNumeric);
            this.timeIntervalContainer.Location = new System.Drawing.Point(3, 3);
            this.timeIntervalContainer.Name = "timeIntervalContainer";
            this.timeIntervalContainer.Size = new System.Drawing.Size(211, 94);
            this.timeIntervalContainer.TabIndex = 0;
            this.timeIntervalContainer.TabStop = false;
            this.timeIntervalContainer.Text = "Time interval";
            // 
            // hourEndLabel
            // 
            this.hourEndLabel.AutoSize = true;
            this.hourEndLabel.Location = new System.Drawing.Point(6, 68);
            this.hourEndLabel.Name = "hourEndLabel";
            this.hourEndLabel.Size = new System.Drawing.Size(52, 13);
            this.hourEndLabel.TabIndex = 3;
            this.hourEndLabel.Text = "Hour End";
            // 
            // hourEndNumeric
            // 
            this.hourEndNumeric.Location = new System.Drawing.Point(112, 66);
            this.hourEndNumeric.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hourEndNumeric.Name = "hourEndNumeric";
            this.hourEndNumeric.Size = new System.Drawing.Size(43, 20);
            this.hourEndNumeric.TabIndex = 2;
            this.hourEndNumeric.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // hourStartLabel
            // 
            this.hourStartLabel.AutoSize = true;
            this.hourStartLabel.Location = new System.Drawing.Point(6, 26);
            this.hourStartLabel.Name = "hourStartLabel";
            this.hourStartLabel.Size = new System.Drawing.Size(55, 13);
            this.hourStartLabel.TabIndex = 1;
            this.hourStartLabel.Text = "Hour Start";
            // 
            // hourStartNumeric
            // 
            this.hourStartNumeric.Location = new System.Drawing.Point(112, 22);
            this.hourStartNumeric.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hourStartNumeric.Name = "hourStartNumeric";
            this.hourStartNumeric.Size = new System.Drawing.Size(43, 20);
            this.hourStartNumeric.TabIndex = 0;
            this.hourStartNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // optionsContainer
            // 
            this.optionsContainer.Controls.Add(this.weekendsCheckBox);
            this.optionsContainer.Location = new System.Drawing.Point(220, 3);
            this.optionsContainer.Name = "optionsContainer";
            this.optionsContainer.Size = new System.Drawing.Size(211, 94);
            this.optionsContainer.TabIndex = 4;
            this.optionsContainer.TabStop = false;
            this.optionsContainer.Text = "Options";
            // 
            // weekendsCheckBox
            // 
            this.weekendsCheckBox.AutoSize = true;
            this.weekendsCheckBox.Location = new System.Drawing.Point(6, 68);
            this.weekendsCheckBox.Name = "weekendsCheckBox";
            this.weekendsCheckBox.Size = new System.Drawing.Size(78, 17);
            this.weekendsCheckBox.TabIndex = 0;
            this.weekendsCheckBox.Text = "Weekends";
            this.weekendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // Day
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.optionsContainer);
            this.Controls.Add(this.timeIntervalContainer);
            this.Name = "Day";
            this.Size = new System.Drawing.Size(438, 109);
            this.timeIntervalContainer.ResumeLayout(false);
            this.timeIntervalContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hourEndNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourStartNumeric)).EndInit();
            this.optionsContainer.ResumeLayout(false);
            this.optionsContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox timeIntervalContainer;
        private System.Windows.Forms.Label hourEndLabel;
        private System.Windows.Forms.NumericUpDown hourEndNumeric;
        private System.Windows.Forms.Label hourStartLabel;
        private System.Windows.Forms.NumericUpDown hourStartNumeric;
        private System.Windows.Forms.GroupBox optionsContainer;
        private System.Windows.Forms.CheckBox weekendsCheckBox;
    }
}
