/*
 * A settings panel where the user chooses whether to save the layout on exit and which layout set
 * to open at startup: the last used one, an admin default set, or a user set. The control does not
 * load the sets itself: LoadLayouts raises RequestWriteLayoutSets and sorts whatever sets the
 * subscribers supply into a default list and a user list. Subscribing to that event triggers a
 * load at once, and the reload button repeats it. The choice is exposed through AutosaveEnabled
 * and StartupLayout, whose setters raise LayoutValuesChanged. StartupLayout holds either the
 * USE_LAST_LAYOUT_SET marker or a layout id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Layout
{
    /// <summary>
    /// Config control for startup and exit layout settings.
    /// </summary>
    public class StartupExitControl : UserControl
    {
        /// <summary>
        /// Value used when the last used layout set should be loaded at startup.
        /// </summary>
        public const string USE_LAST_LAYOUT_SET = "USE_LAST_LAYOUT_SET";

        private GroupBox groupBox1;
        private ComboBox startupuserComboBox;
        private CheckBox autosaveCheckBox;
        private Button reloadButton;
        private RadioButton useuserRadioButton;
        private RadioButton usedefaultRadioButton;
        private GroupBox autosaveGroupBox;
        private ComboBox startupdefaultComboBox;
        private RadioButton uselastlayoutsetRadioButton;
        
    /// <summary>
    /// Custom delegate for getting layout sets
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void LayoutSetDelegate(object sender, LayoutSetEventArgs e);

		/// <summary>
		/// Event for reloading layout sets.
		/// </summary>
		public event LayoutSetDelegate RequestWriteLayoutSets
		{
			// Adding a subscriber triggers an immediate load, so the lists fill as soon as a
			// provider of layout sets attaches.
			add
			{
				this.InternalRequestWriteLayoutSets += value;
                this.LoadLayouts();
			}
			remove { this.InternalRequestWriteLayoutSets -= value; }
		}
   
        /// <summary>
        /// Backing event for the custom accessors above; only OnRequestWriteLayoutSets invokes it.
        /// </summary>
        private event StartupExitControl.LayoutSetDelegate InternalRequestWriteLayoutSets;

        /// <summary>
        /// Raised by both property setters, including when LoadLayouts restores the previous
        /// values.
        /// </summary>
        public event EventHandler LayoutValuesChanged;

        /// <summary>
        /// Flag for usage of autosave.
        /// </summary>
        public bool AutosaveEnabled
        {
            get { return this.autosaveCheckBox.Checked; }
            set
            {
                // LayoutValuesChanged is raised even when the checkbox value does not change.
                this.autosaveCheckBox.Checked = value;
                this.OnLayoutValuesChanged(new EventArgs());
            }
        }

        /// <summary>
        /// currently selected startup set
        /// </summary>
        public string StartupLayout
        {
            get
            {
                // Order: the last-used marker first, then the user list, then the default list. A
                // checked radio button whose list has no selection yields empty.
                if (this.uselastlayoutsetRadioButton.Checked)
                {
                    return USE_LAST_LAYOUT_SET;
                }
                if (this.useuserRadioButton.Checked)
                {
                    if (this.startupuserComboBox.SelectedIndex > -1)
                    {
                        // LoadLayouts adds only Layoutset objects to these lists.
                        Layoutset set = this.startupuserComboBox.SelectedItem as Layoutset;
                        return set.LayoutID;
                    }
                }
                else if (this.usedefaultRadioButton.Checked)
                {
                    if (this.startupdefaultComboBox.SelectedIndex > -1)
                    {
                        Layoutset set = this.startupdefaultComboBox.SelectedItem as Layoutset;
                        return set.LayoutID;
                    }
                }
                return "";
            }
            set
            {

                // Before matching, each non-empty list without a selection falls back to its first
                // entry, so an unmatched value still leaves both lists with a selection.
                if (this.startupdefaultComboBox.Items.Count > 0 && this.startupdefaultComboBox.SelectedIndex == -1)
                {
                    this.startupdefaultComboBox.SelectedIndex = 0;
                }
                if (this.startupuserComboBox.Items.Count > 0 && this.startupuserComboBox.SelectedIndex == -1)
                {
                    this.startupuserComboBox.SelectedIndex = 0;
                }
                // Matching order is the marker, then user sets, then default sets; the first set
                // with an equal LayoutID wins.
                if (value.Length > 0)
                {
                    if (value.Equals(USE_LAST_LAYOUT_SET))
                    {
                        this.uselastlayoutsetRadioButton.Checked = true;
                        OnLayoutValuesChanged(new EventArgs());
                        return;
                    }
                    foreach (object o in this.startupuserComboBox.Items)
                    {
                        Layoutset set = o as Layoutset;
                        if (set.LayoutID.Equals(value))
                        {
                            this.useuserRadioButton.Checked = true;
                            this.startupuserComboBox.SelectedItem = o;
                            OnLayoutValuesChanged(new EventArgs());
                            return;
                        }
                    }
                    // Example: with user sets A and B and default set C, the value "C" checks the
                    // default radio button and selects C.
                    foreach (object o in this.startupdefaultComboBox.Items)
                    {
                        Layoutset set = o as Layoutset;
                        if (set.LayoutID.Equals(value))
                        {
                            this.usedefaultRadioButton.Checked = true;
                            this.startupdefaultComboBox.SelectedItem = o;
                            OnLayoutValuesChanged(new EventArgs());
                            return;
                        }
                    }
                }
                else
                {
                    // An empty value only unchecks the user radio button; the other radio buttons
                    // keep their state.
                    this.useuserRadioButton.Checked = false;
                }
                // Reached for an empty or unmatched value; on every path, this setter raises
                // LayoutValuesChanged exactly once.
                OnLayoutValuesChanged(new EventArgs());                
            }
        }

        /// <summary>
        /// Subclass of eventargs for loading layout sets.
        /// </summary>
        public class LayoutSetEventArgs : EventArgs
        {
            /// <summary>
            /// Assigning Sets replaces the list contents with a copy of the given items, so a
            /// second assignment discards the first.
            /// </summary>
            private List<Layoutset> set = new List<Layoutset>();
            /// <summary>
            /// Sets to be loaded.
            /// </summary>
            public IEnumerable<Layoutset> Sets
            {
                get { return this.set; }
                set
                {
                    this.set.Clear();
                    this.set.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Guards LoadLayouts against re-entry while a load is already running.
        /// </summary>
        private bool inloadlayoutsets = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard constructor with localization.
        /// </summary>
        public StartupExitControl(LanguageConfig langconf)
        {
            // Controls must exist before Localize sets their captions. The first LoadLayouts finds
            // no subscriber yet and leaves both lists empty.
            this.InitializeComponent();
            this.Localize(langconf);
            this.LoadLayouts();
            // Enables only the list that belongs to the checked radio button; at first this is the
            // default one.
            this.UpdateEnabled();
        }

        /// <summary>
        /// Localization method.
        /// </summary>
        /// <param name="langconf"></param>
        private void Localize(LanguageConfig langconf)
        {
			this.groupBox1.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_startup);
			this.autosaveGroupBox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_autosave);
			this.uselastlayoutsetRadioButton.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_use_last_layout_set);
			// A colon is added to the two captions that are followed by a drop-down list.
			this.useuserRadioButton.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_use_user_layout_set) + ":";
			this.usedefaultRadioButton.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_use_admin_layout_set) + ":";
			this.reloadButton.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_reload_layout_sets);
            this.autosaveCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_layout_autosave_desc);
        }

        /// <summary>
        /// Loads layout sets.
        /// </summary>
        private void LoadLayouts()
        {
            if (this.inloadlayoutsets == false)
            {
                this.inloadlayoutsets = true;
                // The current choice is captured before the lists are cleared and restored by the
                // setters below, which reselect the same layout id if it is still offered.
                bool save = this.AutosaveEnabled;
                string prev = this.StartupLayout;
                this.startupuserComboBox.Items.Clear();
                this.startupdefaultComboBox.Items.Clear();
                StartupExitControl.LayoutSetEventArgs e = new LayoutSetEventArgs();
                this.OnRequestWriteLayoutSets(e);
                foreach (Layoutset set in e.Sets)
                {
                    // Sets marked IsDeducted are left out. Sets whose Owner equals Id.Empty.Value
                    // go to the default list, and all others go to the user list.
                    if (!set.IsDeducted)
                    {
                        if (set.Owner.Equals(Id.Empty.Value))
                        {
                            this.startupdefaultComboBox.Items.Add(set);
                        }
                        else
                        {
                            this.startupuserComboBox.Items.Add(set);
                        }
                    }
                }               
                
                this.AutosaveEnabled = save;
                // Restoring the values raises LayoutValuesChanged twice, once for each setter.
                this.StartupLayout = prev;
                this.inloadlayoutsets = false;
            }
        }

        private void useexitvaluesradioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabled();
        }

        private void usefaultRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabled();
        }

        private void useuserRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEnabled();
        }

        private void UpdateEnabled()
        {
            // All three radio handlers call this method, so whenever the selection changes, only
            // the chosen list stays editable.
            this.startupdefaultComboBox.Enabled = this.usedefaultRadioButton.Checked;
            this.startupuserComboBox.Enabled = this.useuserRadioButton.Checked;
        }

        private void reloadButton_Click(object sender, EventArgs e)
        {
            this.LoadLayouts();
        }

        private void OnRequestWriteLayoutSets(StartupExitControl.LayoutSetEventArgs e)
        {
            // With no subscriber, e.Sets stays empty and both lists end up cleared.
            if (this.InternalRequestWriteLayoutSets != null)
            {
                this.InternalRequestWriteLayoutSets(this, e);
            }
        }

        private void OnLayoutValuesChanged(EventArgs e)
        {
            if (this.LayoutValuesChanged != null)
            {
                this.LayoutValuesChanged(this, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the Exit group with the autosave checkbox and the Startup group with three radio
        /// buttons, two drop-down lists and the reload button. The default radio button starts
        /// checked, and Localize later replaces the captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.uselastlayoutsetRadioButton = new RadioButton();
            this.startupdefaultComboBox = new ComboBox();
            this.reloadButton = new Button();
            this.useuserRadioButton = new RadioButton();
            this.usedefaultRadioButton = new RadioButton();
            this.startupuserComboBox = new ComboBox();
            this.autosaveCheckBox = new CheckBox();
            this.autosaveGroupBox = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.autosaveGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.uselastlayoutsetRadioButton);
            this.groupBox1.Controls.Add(this.startupdefaultComboBox);
            this.groupBox1.Controls.Add(this.reloadButton);
            this.groupBox1.Controls.Add(this.useuserRadioButton);
            this.groupBox1.Controls.Add(this.usedefaultRadioButton);
            this.groupBox1.Controls.Add(this.startupuserComboBox);
            this.groupBox1.Location = new System.Drawing.Point(4, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 196);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup";
            // 
            // uselastlayoutsetRadioButton
            // 
            this.uselastlayoutsetRadioButton.AutoSize = true;
            this.uselastlayoutsetRadioButton.Location = new System.Drawing.Point(20, 26);
            this.uselastlayoutsetRadioButton.Name = "uselastlayoutsetRadioButton";
            this.uselastlayoutsetRadioButton.Size = new System.Drawing.Size(97, 17);
            this.uselastlayoutsetRadioButton.TabIndex = 2;
            this.uselastlayoutsetRadioButton.TabStop = true;
            this.uselastlayoutsetRadioButton.Text = "Use exit values";
            this.uselastlayoutsetRadioButton.UseVisualStyleBackColor = true;
            this.uselastlayoutsetRadioButton.CheckedChanged += new EventHandler(this.useexitvaluesradioButton_CheckedChanged);
            // 
            // startupdefaultComboBox
            // 
            this.startupdefaultComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.startupdefaultComboBox.FormattingEnabled = true;
            this.startupdefaultComboBox.Location = new System.Drawing.Point(60, 80);
            this.startupdefaultComboBox.Name = "startupdefaultComboBox";
            this.startupdefaultComboBox.Size = new System.Drawing.Size(168, 21);
            this.startupdefaultComboBox.TabIndex = 5;
            // 
            // reloadButton
            // 
            this.reloadButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.reloadButton.AutoSize = true;
            this.reloadButton.Location = new System.Drawing.Point(107, 167);
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new System.Drawing.Size(121, 23);
            this.reloadButton.TabIndex = 7;
            this.reloadButton.Text = "Reload layout sets";
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new EventHandler(this.reloadButton_Click);
            // 
            // useuserRadioButton
            // 
            this.useuserRadioButton.AutoSize = true;
            this.useuserRadioButton.Location = new System.Drawing.Point(20, 105);
            this.useuserRadioButton.Name = "useuserRadioButton";
            this.useuserRadioButton.Size = new System.Drawing.Size(118, 17);
            this.useuserRadioButton.TabIndex = 4;
            this.useuserRadioButton.Text = "Use user layout set:";
            this.useuserRadioButton.UseVisualStyleBackColor = true;
            this.useuserRadioButton.CheckedChanged += new EventHandler(this.useuserRadioButton_CheckedChanged);
            // 
            // usedefaultRadioButton
            // 
            this.usedefaultRadioButton.AutoSize = true;
            this.usedefaultRadioButton.Checked = true;
            this.usedefaultRadioButton.Location = new System.Drawing.Point(20, 57);
            this.usedefaultRadioButton.Name = "usedefaultRadioButton";
            this.usedefaultRadioButton.Size = new System.Drawing.Size(127, 17);
            this.usedefaultRadioButton.TabIndex = 3;
            this.usedefaultRadioButton.TabStop = true;
            this.usedefaultRadioButton.Text = "Use default layout set";
            this.usedefaultRadioButton.UseVisualStyleBackColor = true;
            this.usedefaultRadioButton.CheckedChanged += new EventHandler(this.usefaultRadioButton_CheckedChanged);
            // 
            // startupuserComboBox
            // 
            this.startupuserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.startupuserComboBox.FormattingEnabled = true;
            this.startupuserComboBox.Location = new System.Drawing.Point(60, 128);
            this.startupuserComboBox.Name = "startupuserComboBox";
            this.startupuserComboBox.Size = new System.Drawing.Size(168, 21);
            this.startupuserComboBox.TabIndex = 6;
            // 
            // autosaveCheckBox
            // 
            this.autosaveCheckBox.AutoSize = true;
            this.autosaveCheckBox.Location = new System.Drawing.Point(20, 29);
            this.autosaveCheckBox.Name = "autosaveCheckBox";
            this.autosaveCheckBox.Size = new System.Drawing.Size(138, 17);
            this.autosaveCheckBox.TabIndex = 1;
            this.autosaveCheckBox.Text = "Save exit values on exit";
            this.autosaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // autosaveGroupBox
            // 
            this.autosaveGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.autosaveGroupBox.Controls.Add(this.autosaveCheckBox);
            this.autosaveGroupBox.Location = new System.Drawing.Point(4, 3);
            this.autosaveGroupBox.Name = "autosaveGroupBox";
            this.autosaveGroupBox.Size = new System.Drawing.Size(396, 61);
            this.autosaveGroupBox.TabIndex = 0;
            this.autosaveGroupBox.TabStop = false;
            this.autosaveGroupBox.Text = "Exit";
            // 
            // StartupExitControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.autosaveGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Name = "StartupExitControl";
            this.Size = new System.Drawing.Size(404, 275);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.autosaveGroupBox.ResumeLayout(false);
            this.autosaveGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
