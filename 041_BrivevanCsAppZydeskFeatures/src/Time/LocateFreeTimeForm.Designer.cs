using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    partial class LocateFreeTimeForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.userListBox = new System.Windows.Forms.CheckedListBox();
            this.resultListBox = new System.Windows.Forms.ListBox();
            this.createmeetingButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.usersLabel = new System.Windows.Forms.Label();
            this.searchresultLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.duration_hours = new System.Windows.Forms.NumericUpDown();
            this.durationhLabel = new System.Windows.Forms.Label();
            this.durationmLabel = new System.Windows.Forms.Label();
            this.duration_minutes = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.weekendCheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.workhoursRadioButton = new System.Windows.Forms.RadioButton();
            this.alldayRadioButton = new System.Windows.Forms.RadioButton();
            this.searchButton = new System.Windows.Forms.Button();
            this.timeBox = new System.Windows.Forms.ComboBox();
            this.timeLabel = new System.Windows.Forms.Label();
            this.excludeCheckBox = new System.Windows.Forms.CheckBox();
            this.searchInHoursLabel = new System.Windows.Forms.Label();
            this.searchInDatesLabel = new System.Windows.Forms.Label();
            this.fromTextBox = new System.Windows.Forms.TextBox();
            this.toTextBox = new System.Windows.Forms.TextBox();
            this.fromDateButton = new System.Windows.Forms.Button();
            this.toDateButton = new System.Windows.Forms.Button();
            this.toLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dayLabel = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.searchResultTimePeriodLabel = new System.Windows.Forms.Label();
            this.searchResultDateLabel = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.noTimeslotLabel = new System.Windows.Forms.Label();
            this.copyToClipboardButton = new System.Windows.Forms.Button();
            this.workingHoursBeginPicker = new System.Windows.Forms.DateTimePicker();
            this.excludeHoursBeginPicker = new System.Windows.Forms.DateTimePicker();
            this.workingHoursEndPicker = new System.Windows.Forms.DateTimePicker();
            this.excludeHoursEndPicker = new System.Windows.Forms.DateTimePicker();
            this.bottomLine = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration_hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration_minutes)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.bottomLine);
            this.panel1.Controls.Add(this.excludeHoursEndPicker);
            this.panel1.Controls.Add(this.excludeHoursBeginPicker);
            this.panel1.Controls.Add(this.workingHoursEndPicker);
            this.panel1.Controls.Add(this.workingHoursBeginPicker);
            this.panel1.Controls.Add(this.copyToClipboardButton);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.toLabel);
            this.panel1.Controls.Add(this.toDateButton);
            this.panel1.Controls.Add(this.fromDateButton);
            this.panel1.Controls.Add(this.toTextBox);
            this.panel1.Controls.Add(this.fromTextBox);
            this.panel1.Controls.Add(this.searchInDatesLabel);
            this.panel1.Controls.Add(this.searchInHoursLabel);
            this.panel1.Controls.Add(this.excludeCheckBox);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.weekendCheckBox);
            this.panel1.Controls.Add(this.timeLabel);
            this.panel1.Controls.Add(this.timeBox);
            this.panel1.Controls.Add(this.searchButton);
            this.panel1.Controls.Add(this.workhoursRadioButton);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.durationmLabel);
            this.panel1.Controls.Add(this.alldayRadioButton);
            this.panel1.Controls.Add(this.duration_minutes);
            this.panel1.Controls.Add(this.durationhLabel);
            this.panel1.Controls.Add(this.duration_hours);
            this.panel1.Controls.Add(this.durationLabel);
            this.panel1.Controls.Add(this.searchresultLabel);
            this.panel1.Controls.Add(this.usersLabel);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.createmeetingButton);
            this.panel1.Controls.Add(this.userListBox);
            this.panel1.Controls.Add(this.noTimeslotLabel);
            this.panel1.Controls.Add(this.resultListBox);
            this.panel1.Size = new System.Drawing.Size(761, 390);
            // 
            // userListBox
            // 
            this.userListBox.CheckOnClick = true;
            this.userListBox.FormattingEnabled = true;
            this.userListBox.Location = new System.Drawing.Point(10, 38);
            this.userListBox.Name = "userListBox";
            this.userListBox.Size = new System.Drawing.Size(200, 304);
            this.userListBox.TabIndex = 0;
            // 
            // resultListBox
            // 
            this.resultListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultListBox.FormattingEnabled = true;
            this.resultListBox.Location = new System.Drawing.Point(555, 55);
            this.resultListBox.Name = "resultListBox";
            this.resultListBox.Size = new System.Drawing.Size(181, 186);
            this.resultListBox.TabIndex = 15;
            this.resultListBox.SelectedIndexChanged += new System.EventHandler(this.resultListBox_SelectedIndexChanged);
            // 
            // createmeetingButton
            // 
            this.createmeetingButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.createmeetingButton.Location = new System.Drawing.Point(555, 347);
            this.createmeetingButton.Name = "createmeetingButton";
            this.createmeetingButton.Size = new System.Drawing.Size(186, 28);
            this.createmeetingButton.TabIndex = 18;
            this.createmeetingButton.Text = "Create meeting";
            this.createmeetingButton.UseVisualStyleBackColor = true;
            this.createmeetingButton.Click += new System.EventHandler(this.createmeetingButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.Location = new System.Drawing.Point(445, 347);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(70, 28);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // usersLabel
            // 
            this.usersLabel.AutoSize = true;
            this.usersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usersLabel.Location = new System.Drawing.Point(11, 17);
            this.usersLabel.Name = "usersLabel";
            this.usersLabel.Size = new System.Drawing.Size(49, 16);
            this.usersLabel.TabIndex = 5;
            this.usersLabel.Text = "Users";
            // 
            // searchresultLabel
            // 
            this.searchresultLabel.AutoSize = true;
            this.searchresultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchresultLabel.Location = new System.Drawing.Point(558, 17);
            this.searchresultLabel.Name = "searchresultLabel";
            this.searchresultLabel.Size = new System.Drawing.Size(99, 16);
            this.searchresultLabel.TabIndex = 6;
            this.searchresultLabel.Text = "Search result";
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(229, 42);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(89, 13);
            this.durationLabel.TabIndex = 7;
            this.durationLabel.Text = "Meeting duration:";
            // 
            // duration_hours
            // 
            this.duration_hours.Location = new System.Drawing.Point(342, 38);
            this.duration_hours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.duration_hours.Name = "duration_hours";
            this.duration_hours.Size = new System.Drawing.Size(39, 20);
            this.duration_hours.TabIndex = 1;
            this.duration_hours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.duration_hours.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // durationhLabel
            // 
            this.durationhLabel.AutoSize = true;
            this.durationhLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationhLabel.Location = new System.Drawing.Point(381, 42);
            this.durationhLabel.Name = "durationhLabel";
            this.durationhLabel.Size = new System.Drawing.Size(33, 13);
            this.durationhLabel.TabIndex = 16;
            this.durationhLabel.Text = "hours";
            // 
            // durationmLabel
            // 
            this.durationmLabel.AutoSize = true;
            this.durationmLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationmLabel.Location = new System.Drawing.Point(472, 42);
            this.durationmLabel.Name = "durationmLabel";
            this.durationmLabel.Size = new System.Drawing.Size(43, 13);
            this.durationmLabel.TabIndex = 18;
            this.durationmLabel.Text = "minutes";
            // 
            // duration_minutes
            // 
            this.duration_minutes.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.duration_minutes.Location = new System.Drawing.Point(427, 38);
            this.duration_minutes.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.duration_minutes.Name = "duration_minutes";
            this.duration_minutes.Size = new System.Drawing.Size(39, 20);
            this.duration_minutes.TabIndex = 2;
            this.duration_minutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(434, 245);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "-";
            // 
            // weekendCheckBox
            // 
            this.weekendCheckBox.AutoSize = true;
            this.weekendCheckBox.Location = new System.Drawing.Point(232, 159);
            this.weekendCheckBox.Name = "weekendCheckBox";
            this.weekendCheckBox.Size = new System.Drawing.Size(113, 17);
            this.weekendCheckBox.TabIndex = 5;
            this.weekendCheckBox.Text = "Include weekends";
            this.weekendCheckBox.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(434, 274);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "-";
            // 
            // workhoursRadioButton
            // 
            this.workhoursRadioButton.AutoSize = true;
            this.workhoursRadioButton.Location = new System.Drawing.Point(233, 241);
            this.workhoursRadioButton.Name = "workhoursRadioButton";
            this.workhoursRadioButton.Size = new System.Drawing.Size(83, 17);
            this.workhoursRadioButton.TabIndex = 6;
            this.workhoursRadioButton.TabStop = true;
            this.workhoursRadioButton.Text = "Work hours:";
            this.workhoursRadioButton.UseVisualStyleBackColor = true;
            this.workhoursRadioButton.CheckedChanged += new System.EventHandler(this.workhoursRadioButton_CheckedChanged);
            // 
            // alldayRadioButton
            // 
            this.alldayRadioButton.AutoSize = true;
            this.alldayRadioButton.Location = new System.Drawing.Point(232, 305);
            this.alldayRadioButton.Name = "alldayRadioButton";
            this.alldayRadioButton.Size = new System.Drawing.Size(56, 17);
            this.alldayRadioButton.TabIndex = 7;
            this.alldayRadioButton.TabStop = true;
            this.alldayRadioButton.Text = "All day";
            this.alldayRadioButton.UseVisualStyleBackColor = true;
            this.alldayRadioButton.CheckedChanged += new System.EventHandler(this.alldayRadioButton_CheckedChanged);
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.searchButton.Location = new System.Drawing.Point(365, 347);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(70, 28);
            this.searchButton.TabIndex = 13;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // timeBox
            // 
            this.timeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeBox.FormattingEnabled = true;
            this.timeBox.Location = new System.Drawing.Point(646, 299);
            this.timeBox.Name = "timeBox";
            this.timeBox.Size = new System.Drawing.Size(95, 21);
            this.timeBox.TabIndex = 17;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(557, 302);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(30, 13);
            this.timeLabel.TabIndex = 27;
            this.timeLabel.Text = "Time";
            // 
            // excludeCheckBox
            // 
            this.excludeCheckBox.AutoSize = true;
            this.excludeCheckBox.Location = new System.Drawing.Point(252, 273);
            this.excludeCheckBox.Name = "excludeCheckBox";
            this.excludeCheckBox.Size = new System.Drawing.Size(98, 17);
            this.excludeCheckBox.TabIndex = 8;
            this.excludeCheckBox.Text = "Exclude Hours:";
            this.excludeCheckBox.UseVisualStyleBackColor = true;
            // 
            // searchInHoursLabel
            // 
            this.searchInHoursLabel.AutoSize = true;
            this.searchInHoursLabel.Location = new System.Drawing.Point(230, 212);
            this.searchInHoursLabel.Name = "searchInHoursLabel";
            this.searchInHoursLabel.Size = new System.Drawing.Size(86, 13);
            this.searchInHoursLabel.TabIndex = 32;
            this.searchInHoursLabel.Text = "Search in Hours:";
            // 
            // searchInDatesLabel
            // 
            this.searchInDatesLabel.AutoSize = true;
            this.searchInDatesLabel.Location = new System.Drawing.Point(231, 99);
            this.searchInDatesLabel.Name = "searchInDatesLabel";
            this.searchInDatesLabel.Size = new System.Drawing.Size(84, 13);
            this.searchInDatesLabel.TabIndex = 33;
            this.searchInDatesLabel.Text = "Search in dates:";
            // 
            // fromTextBox
            // 
            this.fromTextBox.Location = new System.Drawing.Point(233, 125);
            this.fromTextBox.Name = "fromTextBox";
            this.fromTextBox.Size = new System.Drawing.Size(104, 20);
            this.fromTextBox.TabIndex = 3;
            // 
            // toTextBox
            // 
            this.toTextBox.Location = new System.Drawing.Point(390, 125);
            this.toTextBox.Name = "toTextBox";
            this.toTextBox.Size = new System.Drawing.Size(104, 20);
            this.toTextBox.TabIndex = 4;
            // 
            // fromDateButton
            // 
            this.fromDateButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.fromDateButton.BackgroundImage = global::Brivevan.Cs.App.Zydesk.Properties.Resources.button_BackgroundImage;
            this.fromDateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fromDateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fromDateButton.Location = new System.Drawing.Point(333, 125);
            this.fromDateButton.Name = "fromDateButton";
            this.fromDateButton.Size = new System.Drawing.Size(20, 20);
            this.fromDateButton.TabIndex = 36;
            this.fromDateButton.TabStop = false;
            this.fromDateButton.UseVisualStyleBackColor = false;
            this.fromDateButton.Click += new System.EventHandler(this.fromDateButton_Click);
            // 
            // toDateButton
            // 
            this.toDateButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toDateButton.BackgroundImage = global::Brivevan.Cs.App.Zydesk.Properties.Resources.button_BackgroundImage;
            this.toDateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toDateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.toDateButton.Location = new System.Drawing.Point(493, 125);
            this.toDateButton.Name = "toDateButton";
            this.toDateButton.Size = new System.Drawing.Size(20, 20);
            this.toDateButton.TabIndex = 37;
            this.toDateButton.TabStop = false;
            this.toDateButton.UseVisualStyleBackColor = false;
            this.toDateButton.Click += new System.EventHandler(this.toDateButton_Click);
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(364, 130);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(20, 13);
            this.toLabel.TabIndex = 38;
            this.toLabel.Text = "To";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.dayLabel);
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.searchResultTimePeriodLabel);
            this.panel3.Controls.Add(this.searchResultDateLabel);
            this.panel3.Location = new System.Drawing.Point(555, 36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(181, 19);
            this.panel3.TabIndex = 39;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Location = new System.Drawing.Point(91, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 13);
            this.panel4.TabIndex = 41;
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(1, 3);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(26, 13);
            this.dayLabel.TabIndex = 43;
            this.dayLabel.Text = "Day";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Silver;
            this.panel11.Location = new System.Drawing.Point(47, 4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1, 13);
            this.panel11.TabIndex = 42;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel7.Location = new System.Drawing.Point(180, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 19);
            this.panel7.TabIndex = 41;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 19);
            this.panel5.TabIndex = 40;
            // 
            // searchResultTimePeriodLabel
            // 
            this.searchResultTimePeriodLabel.AutoSize = true;
            this.searchResultTimePeriodLabel.Location = new System.Drawing.Point(92, 4);
            this.searchResultTimePeriodLabel.Name = "searchResultTimePeriodLabel";
            this.searchResultTimePeriodLabel.Size = new System.Drawing.Size(62, 13);
            this.searchResultTimePeriodLabel.TabIndex = 42;
            this.searchResultTimePeriodLabel.Text = "Time period";
            // 
            // searchResultDateLabel
            // 
            this.searchResultDateLabel.AutoSize = true;
            this.searchResultDateLabel.Location = new System.Drawing.Point(48, 4);
            this.searchResultDateLabel.Name = "searchResultDateLabel";
            this.searchResultDateLabel.Size = new System.Drawing.Size(30, 13);
            this.searchResultDateLabel.TabIndex = 40;
            this.searchResultDateLabel.Text = "Date";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel6.Location = new System.Drawing.Point(555, 36);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(180, 1);
            this.panel6.TabIndex = 40;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.DarkGray;
            this.panel8.ForeColor = System.Drawing.Color.Transparent;
            this.panel8.Location = new System.Drawing.Point(537, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(2, 390);
            this.panel8.TabIndex = 41;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DarkGray;
            this.panel9.Location = new System.Drawing.Point(232, 81);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(283, 2);
            this.panel9.TabIndex = 42;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.DarkGray;
            this.panel10.Location = new System.Drawing.Point(232, 192);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(283, 2);
            this.panel10.TabIndex = 43;
            // 
            // noTimeslotLabel
            // 
            this.noTimeslotLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.noTimeslotLabel.BackColor = System.Drawing.Color.White;
            this.noTimeslotLabel.ForeColor = System.Drawing.Color.Gray;
            this.noTimeslotLabel.Location = new System.Drawing.Point(557, 56);
            this.noTimeslotLabel.Name = "noTimeslotLabel";
            this.noTimeslotLabel.Size = new System.Drawing.Size(178, 184);
            this.noTimeslotLabel.TabIndex = 15;
            this.noTimeslotLabel.Text = "No free timeslots found";
            this.noTimeslotLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noTimeslotLabel.Visible = false;
            // 
            // copyToClipboardButton
            // 
            this.copyToClipboardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.copyToClipboardButton.Location = new System.Drawing.Point(589, 247);
            this.copyToClipboardButton.Name = "copyToClipboardButton";
            this.copyToClipboardButton.Size = new System.Drawing.Size(108, 23);
            this.copyToClipboardButton.TabIndex = 16;
            this.copyToClipboardButton.Text = "Copy to clipboard";
            this.copyToClipboardButton.UseVisualStyleBackColor = true;
            this.copyToClipboardButton.Click += new System.EventHandler(this.copyToClipboardButton_Click);
            // 
            // workingHoursBeginPicker
            // 
            this.workingHoursBeginPicker.CustomFormat = "HH:mm";
            this.workingHoursBeginPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.workingHoursBeginPicker.Location = new System.Drawing.Point(363, 241);
            this.workingHoursBeginPicker.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.workingHoursBeginPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.workingHoursBeginPicker.Name = "workingHoursBeginPicker";
            this.workingHoursBeginPicker.ShowUpDown = true;
            this.workingHoursBeginPicker.Size = new System.Drawing.Size(65, 20);
            this.workingHoursBeginPicker.TabIndex = 9;
            this.workingHoursBeginPicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.workingHoursBeginPicker.ValueChanged += new System.EventHandler(this.workhours_begin_ValueChanged);
            // 
            // workingHoursEndPicker
            // 
            this.workingHoursEndPicker.CustomFormat = "HH:mm";
            this.workingHoursEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.workingHoursEndPicker.Location = new System.Drawing.Point(450, 241);
            this.workingHoursEndPicker.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.workingHoursEndPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.workingHoursEndPicker.Name = "workingHoursEndPicker";
            this.workingHoursEndPicker.ShowUpDown = true;
            this.workingHoursEndPicker.Size = new System.Drawing.Size(65, 20);
            this.workingHoursEndPicker.TabIndex = 10;
            this.workingHoursEndPicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.workingHoursEndPicker.ValueChanged += new System.EventHandler(this.workhours_end_ValueChanged);
            // 
            // excludeHoursBeginPicker
            // 
            this.excludeHoursBeginPicker.CustomFormat = "HH:mm";
            this.excludeHoursBeginPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.excludeHoursBeginPicker.Location = new System.Drawing.Point(363, 272);
            this.excludeHoursBeginPicker.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.excludeHoursBeginPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.excludeHoursBeginPicker.Name = "excludeHoursBeginPicker";
            this.excludeHoursBeginPicker.ShowUpDown = true;
            this.excludeHoursBeginPicker.Size = new System.Drawing.Size(65, 20);
            this.excludeHoursBeginPicker.TabIndex = 11;
            this.excludeHoursBeginPicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.excludeHoursBeginPicker.ValueChanged += new System.EventHandler(this.exclude_begin_ValueChanged);
            // 
            // excludeHoursEndPicker
            // 
            this.excludeHoursEndPicker.CustomFormat = "HH:mm";
            this.excludeHoursEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.excludeHoursEndPicker.Location = new System.Drawing.Point(450, 270);
            this.excludeHoursEndPicker.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.excludeHoursEndPicker.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.excludeHoursEndPicker.Name = "excludeHoursEndPicker";
            this.excludeHoursEndPicker.ShowUpDown = true;
            this.excludeHoursEndPicker.Size = new System.Drawing.Size(65, 20);
            this.excludeHoursEndPicker.TabIndex = 12;
            this.excludeHoursEndPicker.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.excludeHoursEndPicker.ValueChanged += new System.EventHandler(this.exclude_end_ValueChanged);
            // 
            // bottomLine
            // 
            this.bottomLine.BackColor = System.Drawing.Color.Black;
            this.bottomLine.Location = new System.Drawing.Point(0, 391);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new System.Drawing.Size(761, 1);
            this.bottomLine.TabIndex = 44;
            // 
            // LocateFreeTimeForm
            // 
            this.AllowKeyboardRedirect = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(763, 410);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.HideToolStrip = true;
            this.MaximizeBox = false;
            this.MaximizeButton = false;
            this.MinimizeBox = false;
            this.MinimizeButton = false;
            this.MinimumSize = new System.Drawing.Size(50, 32);
            this.Name = "LocateFreeTimeForm";
            this.Resizeable = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find available time";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.duration_hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.duration_minutes)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Controls

        private DateTimePicker workingHoursBeginPicker;
        private DateTimePicker excludeHoursBeginPicker;

        private DateTimePicker workingHoursEndPicker;
        private DateTimePicker excludeHoursEndPicker;

        private ListBox resultListBox;
        private CheckedListBox userListBox;
        private Button cancelButton;
        private Button createmeetingButton;
        private Label durationLabel;
        private Label searchresultLabel;
        private Label usersLabel;
        private Label label7;
        private Label durationmLabel;
        private NumericUpDown duration_minutes;
        private Label durationhLabel;
        private NumericUpDown duration_hours;
        private RadioButton workhoursRadioButton;
        private RadioButton alldayRadioButton;
        private Label label8;
        private Button searchButton;
        private CheckBox weekendCheckBox;
        private Label timeLabel;
        private ComboBox timeBox;
        private CheckBox excludeCheckBox;
        private Label searchInDatesLabel;
        private Label searchInHoursLabel;
        private Button fromDateButton;
        private TextBox toTextBox;
        private TextBox fromTextBox;
        private Button toDateButton;
        private Label toLabel;
        private Panel panel3;
        private Panel panel4;
        private Label searchResultDateLabel;
        private Label searchResultTimePeriodLabel;
        private Panel panel6;
        private Panel panel7;
        private Panel panel5;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Label noTimeslotLabel;
        private Button copyToClipboardButton;
        private Label dayLabel;
        private Panel panel11;
        private Panel bottomLine;
        #endregion
        #endregion
    }
}
