namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
	public class Day : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Day()
		{
			InitializeComponent();
		}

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
			this.timeIntervalContainer = new System.Windows.Forms.GroupBox();
			this.hourEndLabel = new System.Windows.Forms.Label();
			this.hourEndNumeric = new System.Windows.Forms.NumericUpDown();
			this.hourStartLabel = new System.Windows.Forms.Label();
			this.hourStartNumeric = new System.Windows.Forms.NumericUpDown();
			this.optionsContainer = new System.Windows.Forms.GroupBox();
			this.hourLinesCheckBox = new System.Windows.Forms.CheckBox();
			this.subjectInBarsCheckBox = new System.Windows.Forms.CheckBox();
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
			this.optionsContainer.Controls.Add(this.hourLinesCheckBox);
			this.optionsContainer.Controls.Add(this.subjectInBarsCheckBox);
			this.optionsContainer.Location = new System.Drawing.Point(220, 3);
			this.optionsContainer.Name = "optionsContainer";
			this.optionsContainer.Size = new System.Drawing.Size(211, 94);
			this.optionsContainer.TabIndex = 4;
			this.optionsContainer.TabStop = false;
			this.optionsContainer.Text = "Options";
			// 
			// hourLinesCheckBox
			// 
			this.hourLinesCheckBox.AutoSize = true;
			this.hourLinesCheckBox.Location = new System.Drawing.Point(6, 45);
			this.hourLinesCheckBox.Name = "hourLinesCheckBox";
			this.hourLinesCheckBox.Size = new System.Drawing.Size(73, 17);
			this.hourLinesCheckBox.TabIndex = 1;
			this.hourLinesCheckBox.Text = "Hour lines";
			this.hourLinesCheckBox.UseVisualStyleBackColor = true;
			// 
			// subjectInBarsCheckBox
			// 
			this.subjectInBarsCheckBox.AutoSize = true;
			this.subjectInBarsCheckBox.Location = new System.Drawing.Point(6, 22);
			this.subjectInBarsCheckBox.Name = "subjectInBarsCheckBox";
			this.subjectInBarsCheckBox.Size = new System.Drawing.Size(96, 17);
			this.subjectInBarsCheckBox.TabIndex = 0;
			this.subjectInBarsCheckBox.Text = "Subject in bars";
			this.subjectInBarsCheckBox.UseVisualStyleBackColor = true;
			// 
			// Day
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.optionsContainer);
			this.Controls.Add(this.timeIntervalContainer);
			this.Name = "Day";
			this.Size = new System.Drawing.Size(438, 106);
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
		private System.Windows.Forms.CheckBox hourLinesCheckBox;
		private System.Windows.Forms.CheckBox subjectInBarsCheckBox;

		public System.Windows.Forms.GroupBox TimeIntervalContainer
		{
			get
			{
				return this.timeIntervalContainer;
			}
		}

		public System.Windows.Forms.GroupBox OptionsContainer
		{
			get
			{
				return this.optionsContainer;
			}
		}

		public System.Windows.Forms.Label HourStartLabel
		{
			get
			{
				return this.hourStartLabel;
			}
		}

		public System.Windows.Forms.Label HourEndLabel
		{
			get
			{
				return this.hourEndLabel;
			}
		}

		public System.Windows.Forms.NumericUpDown HourStartNumeric
		{
			get
			{
				return this.hourStartNumeric;
			}
		}

		public System.Windows.Forms.NumericUpDown HourEndNumeric
		{
			get
			{
				return this.hourEndNumeric;
			}
		}

		public System.Windows.Forms.CheckBox HourLinesCheckBox
		{
			get
			{
				return this.hourLinesCheckBox;
			}
		}

		public System.Windows.Forms.CheckBox SubjectInBarsCheckBox
		{
			get
			{
				return this.subjectInBarsCheckBox;
			}
		}

		public override string ToString()
		{
			string param1 = this.hourStartNumeric.Value.ToString();
			string param2 = this.hourEndNumeric.Value.ToString();
			string param3 = this.subjectInBarsCheckBox.Checked ? "1" : "0";
			string param4 = this.hourLinesCheckBox.Checked ? "1" : "0";

			return param1 + ";" + param2 + ";" + param3 + ";" + param4;
		}

		public void fromString(string values)
		{
			string[] parameters = values.Split(';');

			if (parameters.Length != 4)
				return;

			string param1 = parameters[0];
			string param2 = parameters[1];
			string param3 = parameters[2];
			string param4 = parameters[3];

			this.hourStartNumeric.Value = decimal.Parse(param1);
			this.hourEndNumeric.Value = decimal.Parse(param2);
			this.hourLinesCheckBox.Checked = param4.Equals("1") ? true : false;
			this.subjectInBarsCheckBox.Checked = param3.Equals("1") ? true : false;
		}
	}
}
