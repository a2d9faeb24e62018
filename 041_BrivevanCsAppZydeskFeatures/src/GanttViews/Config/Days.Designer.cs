namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    partial class Days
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
            this.subjectInBarsCheckBox = new System.Windows.Forms.CheckBox();
            this.hourLinesCheckBox = new System.Windows.Forms.CheckBox();
            this.weekendsCheckBox = new System.Windows.Forms.CheckBox();
            this.daysIntervalContainer = new System.Windows.Forms.GroupBox();
            this.daysAheadLabel = new System.Windows.Forms.Label();
            this.daysAheadNumeric = new System.Windows.Forms.NumericUpDown();
            this.daysBackLabel = new System.Windows.Forms.Label();
            this.daysBackNumeric = new System.Windows.Forms.NumericUpDown();
            this.timeIntervalContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hourEndNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourStartNumeric)).BeginInit();
            this.optionsContainer.SuspendLayout();
            this.daysIntervalContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysAheadNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysBackNumeric)).BeginInit();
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
            this.optionsContainer.Controls.Add(this.subjectInBarsCheckBox);
            this.optionsContainer.Controls.Add(this.hourLinesCheckBox);
            this.optionsContainer.Controls.Add(this.weekendsCheckBox);
            this.optionsContainer.Location = new System.Drawing.Point(220, 3);
            this.optionsContainer.Name = "optionsContainer";
            this.optionsContainer.Size = new System.Drawing.Size(211, 94);
            this.optionsContainer.TabIndex = 4;
            this.optionsContainer.TabStop = false;
            this.optionsContainer.Text = "Options";
            // 
            // subjectInBarsCheckBox
            // 
            this.subjectInBarsCheckBox.AutoSize = true;
            this.subjectInBarsCheckBox.Location = new System.Drawing.Point(6, 22);
            this.subjectInBarsCheckBox.Name = "subjectInBarsCheckBox";
            this.subjectInBarsCheckBox.Size = new System.Drawing.Size(96, 17);
            this.subjectInBarsCheckBox.TabIndex = 4;
            this.subjectInBarsCheckBox.Text = "Subject in bars";
            this.subjectInBarsCheckBox.UseVisualStyleBackColor = true;
            // 
            // hourLinesCheckBox
            // 
            this.hourLinesCheckBox.AutoSize = true;
            this.hourLinesCheckBox.Location = new System.Drawing.Point(6, 45);
            this.hourLinesCheckBox.Name = "hourLinesCheckBox";
            this.hourLinesCheckBox.Size = new System.Drawing.Size(73, 17);
            this.hourLinesCheckBox.TabIndex = 3;
            this.hourLinesCheckBox.Text = "Hour lines";
            this.hourLinesCheckBox.UseVisualStyleBackColor = true;
            // 
            // weekendsCheckBox
            // 
            this.weekendsCheckBox.AutoSize = true;
            this.weekendsCheckBox.Location = new System.Drawing.Point(6, 68);
            this.weekendsCheckBox.Name = "weekendsCheckBox";
            this.weekendsCheckBox.Size = new System.Drawing.Size(78, 17);
            this.weekendsCheckBox.TabIndex = 2;
            this.weekendsCheckBox.Text = "Weekends";
            this.weekendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // daysIntervalContainer
            // 
            this.daysIntervalContainer.Controls.Add(this.daysAheadLabel);
            this.daysIntervalContainer.Controls.Add(this.daysAheadNumeric);
            this.daysIntervalContainer.Controls.Add(this.daysBackLabel);
            this.daysIntervalContainer.Controls.Add(this.daysBackNumeric);
            this.daysIntervalContainer.Location = new System.Drawing.Point(3, 103);
            this.daysIntervalContainer.Name = "daysIntervalContainer";
            this.daysIntervalContainer.Size = new System.Drawing.Size(211, 90);
            this.daysIntervalContainer.TabIndex = 4;
            this.daysIntervalContainer.TabStop = false;
            this.daysIntervalContainer.Text = "Days interval";
            // 
            // daysAheadLabel
            // 
            this.daysAheadLabel.AutoSize = true;
            this.daysAheadLabel.Location = new System.Drawing.Point(6, 66);
            this.daysAheadLabel.Name = "daysAheadLabel";
            this.daysAheadLabel.Size = new System.Drawing.Size(64, 13);
            this.daysAheadLabel.TabIndex = 2;
            this.daysAheadLabel.Text = "Days ahead";
            // 
            // daysAheadNumeric
            // 
            this.daysAheadNumeric.Location = new System.Drawing.Point(112, 64);
            this.daysAheadNumeric.Name = "daysAheadNumeric";
            this.daysAheadNumeric.Size = new System.Drawing.Size(43, 20);
            this.daysAheadNumeric.TabIndex = 2;
            this.daysAheadNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // daysBackLabel
            // 
            this.daysBackLabel.AutoSize = true;
            this.daysBackLabel.Location = new System.Drawing.Point(6, 26);
            this.daysBackLabel.Name = "daysBackLabel";
            this.daysBackLabel.Size = new System.Drawing.Size(58, 13);
            this.daysBackLabel.TabIndex = 1;
            this.daysBackLabel.Text = "Days back";
            // 
            // daysBackNumeric
            // 
            this.daysBackNumeric.Location = new System.Drawing.Point(112, 22);
            this.daysBackNumeric.Name = "daysBackNumeric";
            this.daysBackNumeric.Size = new System.Drawing.Size(43, 20);
            this.daysBackNumeric.TabIndex = 0;
            this.daysBackNumeric.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // Days
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.daysIntervalContainer);
            this.Controls.Add(this.optionsContainer);
            this.Controls.Add(this.timeIntervalContainer);
            this.Name = "Days";
            this.Size = new System.Drawing.Size(438, 224);
            this.timeIntervalContainer.ResumeLayout(false);
            this.timeIntervalContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hourEndNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hourStartNumeric)).EndInit();
            this.optionsContainer.ResumeLayout(false);
            this.optionsContainer.PerformLayout();
            this.daysIntervalContainer.ResumeLayout(false);
            this.daysIntervalContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysAheadNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysBackNumeric)).EndInit();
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
        private System.Windows.Forms.GroupBox daysIntervalContainer;
        private System.Windows.Forms.Label daysBackLabel;
        private System.Windows.Forms.NumericUpDown daysBackNumeric;
        private System.Windows.Forms.CheckBox subjectInBarsCheckBox;
        private System.Windows.Forms.CheckBox hourLinesCheckBox;
        private System.Windows.Forms.Label daysAheadLabel;
        private System.Windows.Forms.NumericUpDown daysAheadNumeric;
    }
}
