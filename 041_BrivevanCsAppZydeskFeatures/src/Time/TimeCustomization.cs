/*
 * Lets the user choose a display hour range and toggle a set of display options. The from box
 * lists 00:00 to 23:00, and the to box is rebuilt whenever from changes, running from the next
 * hour to 24:00, so to is always later than from. FromVal and ToVal convert between list indices
 * and hours. SetItems rebuilds the checkboxes and resizes the form. OK raises Apply, while Cancel,
 * Escape and the close button raise Cancel, each after hiding the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
	public class TimeCustomization : MdiChildForm
	{
		private GroupBox intervalGroupBox;
    private GroupBox displayGroupBox;
    private Label toLabel;
    private ComboBox toComboBox;
    private Label fromLabel;
    private ComboBox fromComboBox;
    private Button cancelButton;
    private Button okButton;
    private Brivevan.Cs.Lib.Windows.Forms.ToolStripContainer toolStripContainer1;

    public ComboBox FromBox { get { return this.fromComboBox; } }
    public event EventHandler Apply;

    public event EventHandler Cancel;
    public List<CheckBox> Checkboxes { get { return this.checkboxes; } }

    /// <summary>
    /// The from list starts at 00:00, so the index equals the hour; setting it fires
    /// SelectedIndexChanged, which rebuilds the to list.
    /// </summary>
    public int FromVal
    {
      get
      {
        return FromBox.SelectedIndex;
      }
      set
      {
        FromBox.SelectedIndex = value;
      }
    }

    /// <summary>
    /// The to list always ends at 24 and holds 25 - begin items, so 25 - Count + index is the hour:
    /// from 07:00 gives 17 items, and index 0 is 25 - 17 + 0 = 8. The setter uses the current list,
    /// so set FromVal first.
    /// </summary>
    public int ToVal
    {
      get
      {
        return 25 - this.ToBox.Items.Count + this.ToBox.SelectedIndex;
      }
      set
      {
        ToBox.SelectedIndex = value - (25 - this.toComboBox.Items.Count);
      }
    }

    public void SetItems(IEnumerable<ToolStripItemProvider> items)
    {
      // Takes back the 12 pixels each old checkbox added; clearing the group box also removes the
      // designer's tool strip container from it.
      this.Height -= 12 * this.checkboxes.Count;
      this.checkboxes.Clear();
      this.displayGroupBox.Controls.Clear();
      foreach (ToolStripItemProvider itemprovider in items)
      {
        // Only Text and Checked are copied; the chosen states are read back through Checkboxes.
        CheckBox checkbox = new CheckBox();
        checkbox.Text = itemprovider.Text;
        checkbox.Checked = itemprovider.Checked;
        this.RegisterCheckbox(checkbox);
      }
    }

    public ComboBox ToBox { get { return this.toComboBox; } }

    private void RegisterCheckbox(CheckBox checkbox)
    {
      // The first checkbox sits at 15 and each next one 20 below the previous top, while the form
      // grows 12 per box.
      int bottom;
      if (this.checkboxes.Count == 0)
        bottom = -5;
      else
        bottom = this.checkboxes[checkboxes.Count - 1].Top;

      int checkboxtop = bottom + 20;
      this.Height += 12;
      this.displayGroupBox.Controls.Add(checkbox);
      checkbox.Location = new System.Drawing.Point(6,checkboxtop);
      checkbox.ForeColor = System.Drawing.Color.Black;
      checkbox.Width = this.displayGroupBox.Width - 10;
      this.checkboxes.Add(checkbox);
    }

    private List<CheckBox> checkboxes = new List<CheckBox>();
    private System.ComponentModel.IContainer components = null;

    public TimeCustomization(LanguageConfig langconf)
      : base("TimeCustomization")
    {

      InInitializeComponent = true;

      InitializeComponent();

      InInitializeComponent = false;

      // The from box must be filled first because the to list starts after its index; the change
      // handler is attached later, so these fills trigger no extra rebuild.
      FillFromBox();

      FillToBox();

      Localize(langconf);

      fromComboBox.SelectedIndexChanged += new EventHandler(fromComboBox_SelectedIndexChanged);
      VisibleChanged += new EventHandler(TimeCustomization_VisibleChanged);
      CloseClicked += new EventHandler(TimeCustomization_CloseClicked);
      MdiFormKeyDown += new KeyEventHandler(TimeCustomization_MdiFormKeyDown);
    }

    private void TimeCustomization_MdiFormKeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        this.Hide();
        OnCancel();
      }
    }

    private void TimeCustomization_CloseClicked(object sender, EventArgs e)
    {
      this.Hide();
      OnCancel();
    }

    private void Localize(LanguageConfig langconf)
    {
      // Every ampersand is removed from the title.
      this.Text = langconf.EntryString(LanguageIdentifiers.time_preferences).Replace("&", "");
      this.displayGroupBox.Text = langconf.EntryString(LanguageIdentifiers.time_preferences_display);
      this.intervalGroupBox.Text = langconf.EntryString(LanguageIdentifiers.time_preferences_time_interval);
      this.fromLabel.Text = langconf.EntryString(LanguageIdentifiers.time_preferences_time_interval_from);
      this.toLabel.Text = langconf.EntryString(LanguageIdentifiers.time_preferences_time_interval_to);
      this.okButton.Text = langconf.EntryString(LanguageIdentifiers.ok);
      this.cancelButton.Text = langconf.EntryString(LanguageIdentifiers.cancel);
    }

		private void TimeCustomization_VisibleChanged(object sender, EventArgs e)
		{
			InvokeCenterToParent();
		}

    private void fromComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.FillToBox();
    }

    private void FillFromBox()
    {
      this.fromComboBox.Items.Clear();
      object[] fromhours = new object[24];
      for (int fromIndex = 0; fromIndex <= 23; fromIndex++)
      {
        fromhours[fromIndex] = (fromIndex < 10 ? "0" + fromIndex : fromIndex + "") + ":00";
      }
      this.fromComboBox.Items.AddRange(fromhours);
      this.fromComboBox.SelectedIndex = 7;
    }

    /// <summary>
    /// Keeps the distance from the list end, which is always 24:00, so the to hour survives a
    /// change of from while still later. First call: Count 0 and index -1 give selitems 1,
    /// selecting 24:00. To 10:00 under from 07:00 is selitems 15; from 12:00 leaves 12 items, so
    /// 13:00 is chosen.
    /// </summary>
    private void FillToBox()
    {
      int selitems = this.toComboBox.Items.Count - this.toComboBox.SelectedIndex;
      this.toComboBox.Items.Clear();
      int begin = this.fromComboBox.SelectedIndex + 1;
      object[] tohours = new object[25 - begin];
      for (int toIndex = begin; toIndex <= 24; toIndex++)
        tohours[toIndex - begin] = (toIndex < 10 ? "0" + toIndex : toIndex + "") + ":00";
      this.toComboBox.Items.AddRange(tohours);
      if (this.toComboBox.Items.Count >= selitems)
        this.toComboBox.SelectedIndex = this.toComboBox.Items.Count - selitems;
      else
        this.toComboBox.SelectedIndex = 0;
    }

		private void okButton_Click(object sender, EventArgs e)
		{
			Hide();
			OnApply();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Hide();
			OnCancel();
		}

		private void OnApply()
		{
			if (Apply != null)
				Apply(this, EventArgs.Empty);
		}

		private void OnCancel()
		{
			if (Cancel != null)
				Cancel(this, EventArgs.Empty);
		}

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.displayGroupBox = new System.Windows.Forms.GroupBox();
      this.toolStripContainer1 = new Brivevan.Cs.Lib.Windows.Forms.ToolStripContainer();
      this.intervalGroupBox = new System.Windows.Forms.GroupBox();
      this.toLabel = new System.Windows.Forms.Label();
      this.toComboBox = new System.Windows.Forms.ComboBox();
      this.fromLabel = new System.Windows.Forms.Label();
      this.fromComboBox = new System.Windows.Forms.ComboBox();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.panel1.SuspendLayout();
      this.displayGroupBox.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.intervalGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.Control;
      this.panel1.Controls.Add(this.cancelButton);
      this.panel1.Controls.Add(this.okButton);
      this.panel1.Controls.Add(this.intervalGroupBox);
      this.panel1.Controls.Add(this.displayGroupBox);
      this.panel1.Location = new System.Drawing.Point(2, 20);
      this.panel1.Size = new System.Drawing.Size(391, 63);
      // 
      // displayGroupBox
      // 
      this.displayGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.displayGroupBox.Controls.Add(this.toolStripContainer1);
      this.displayGroupBox.ForeColor = System.Drawing.Color.Gray;
      this.displayGroupBox.Location = new System.Drawing.Point(11, 6);
      this.displayGroupBox.Name = "displayGroupBox";
      this.displayGroupBox.Size = new System.Drawing.Size(213, 9);
      this.displayGroupBox.TabIndex = 0;
      this.displayGroupBox.TabStop = false;
      this.displayGroupBox.Text = "Display";
      // 
      // toolStripContainer1
      // 
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(177, 26);
      this.toolStripContainer1.Location = new System.Drawing.Point(30, 16);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new System.Drawing.Size(177, 51);
      this.toolStripContainer1.TabIndex = 0;
      this.toolStripContainer1.Text = "toolStripContainer1";
      // 
      // intervalGroupBox
      // 
      this.intervalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.intervalGroupBox.Controls.Add(this.toLabel);
      this.intervalGroupBox.Controls.Add(this.toComboBox);
      this.intervalGroupBox.Controls.Add(this.fromLabel);
      this.intervalGroupBox.Controls.Add(this.fromComboBox);
      this.intervalGroupBox.ForeColor = System.Drawing.Color.Gray;
      this.intervalGroupBox.Location = new System.Drawing.Point(230, 6);
      this.intervalGroupBox.Name = "intervalGroupBox";
      this.intervalGroupBox.Size = new System.Drawing.Size(153, 9);
      this.intervalGroupBox.TabIndex = 1;
      this.intervalGroupBox.TabStop = false;
      this.intervalGroupBox.Text = "Time interval";
      // 
      // toLabel
      // 
      this.toLabel.AutoSize = true;
      this.toLabel.ForeColor = System.Drawing.Color.Black;
      this.toLabel.Location = new System.Drawing.Point(6, 49);
      this.toLabel.Name = "toLabel";
      this.toLabel.Size = new System.Drawing.Size(20, 13);
      this.toLabel.TabIndex = 3;
      this.toLabel.Text = "To";
      // 
      // toComboBox
      // 
      this.toComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toComboBox.FormattingEnabled = true;
      this.toComboBox.Location = new System.Drawing.Point(61, 46);
      this.toComboBox.Name = "toComboBox";
      this.toComboBox.Size = new System.Drawing.Size(86, 21);
      this.toComboBox.TabIndex = 2;
      // 
      // fromLabel
      // 
      this.fromLabel.AutoSize = true;
      this.fromLabel.ForeColor = System.Drawing.Color.Black;
      this.fromLabel.Location = new System.Drawing.Point(6, 22);
      this.fromLabel.Name = "fromLabel";
      this.fromLabel.Size = new System.Drawing.Size(30, 13);
      this.fromLabel.TabIndex = 1;
      this.fromLabel.Text = "From";
      // 
      // fromComboBox
      // 
      this.fromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.fromComboBox.FormattingEnabled = true;
      this.fromComboBox.Location = new System.Drawing.Point(61, 19);
      this.fromComboBox.Name = "fromComboBox";
      this.fromComboBox.Size = new System.Drawing.Size(86, 21);
      this.fromComboBox.TabIndex = 0;
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.Location = new System.Drawing.Point(225, 28);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 2;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.Location = new System.Drawing.Point(305, 28);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 3;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // TimeCustomization
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.BorderWidth = 2;
      this.ClientSize = new System.Drawing.Size(395, 85);
      this.ControlBox = false;
      this.DesignablesSizes = new int[0];
      this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
      this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
      this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.IsDockable = false;
      this.MaximizeBox = false;
      this.MaximizeButton = false;
      this.Name = "TimeCustomization";
      this.Resizeable = false;
      this.Text = "Time Customization";
      this.panel1.ResumeLayout(false);
      this.displayGroupBox.ResumeLayout(false);
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.intervalGroupBox.ResumeLayout(false);
      this.intervalGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }
	}
}
