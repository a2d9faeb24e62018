/*
 * Shows one editable row per entry of a shortcut dictionary, each row a name label with a
 * ShortcutControl below it, stacked top to bottom. Assigning Value keeps the caller's dictionary
 * and rebuilds every row through Init. The ids map links each ShortcutControl back to its
 * dictionary key, so an edit writes the new Shortcut into the matching ComponentData and raises
 * ValueChanged. When a row asks for validation, its entry is passed to
 * ShortcutRegistry.ShortcutUpdated, unless the configuration reports CancelFocused, in which case
 * validation is aborted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
	public class ComponentShortcutControl : UserControl
			, Brivevan.Cs.Lib.Configuration.FormTerminals<ConfigEndpoint>.IConfigControl<Dictionary<string, ComponentShortcutTerminal.ComponentData>>
	{
		#region Variables

		/// <summary>
		/// Running y offset where the next row starts; Init resets it to 0 and AddComponent
		/// advances it.
		/// </summary>
		private int controlHeight = 0;

		private Dictionary<string, ComponentShortcutTerminal.ComponentData> data;
		/// <summary>
		/// The event handlers find an entry only through this map, so every control that raises
		/// events must be registered here, as Init does after each AddComponent.
		/// </summary>
		private Dictionary<Brivevan.Cs.Lib.Configuration.ShortcutControl, string> ids;

		private Brivevan.Cs.Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration;

		#endregion

		public ComponentShortcutControl()
		{
			InitializeComponent();

			this.data = new Dictionary<string, ComponentShortcutTerminal.ComponentData>();
			this.ids= new Dictionary<Brivevan.Cs.Lib.Configuration.ShortcutControl, string>();
		}

		#region manage

		public Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs> Configuration
		{
			set
			{
				this.configuration = value;
			}
		}

		/// <summary>
		/// Example with a 23 px label and a 20 px shortcut control, starting at offset 0: the label
		/// spans 0 to 23, the control starts at 17 and ends at 37, and the next row starts at 42.
		/// </summary>
		public Brivevan.Cs.Lib.Configuration.ShortcutControl AddComponent(string id, string name, Brivevan.Cs.Lib.Windows.Forms.KeyActionCollection value, bool isGlobalShortcut)
		{
			Label textLabel = new Label();
			textLabel.Text = name;
			this.Controls.Add(textLabel);

			textLabel.Location = new Point(0, this.controlHeight);

			// The shortcut control starts 6 px above the label's bottom, so the two overlap
			// slightly.
			this.controlHeight = textLabel.Bottom - 6;

			Brivevan.Cs.Lib.Configuration.ShortcutControl control = new Brivevan.Cs.Lib.Configuration.ShortcutControl(id, name, isGlobalShortcut);
			this.Controls.Add(control);

			control.Location = new Point(0, this.controlHeight);

			this.controlHeight = control.Bottom + 5;

			// The user control grows to fit every row added so far.
			this.Height = this.controlHeight;

			// Keeps the control drawn over the label's lower edge that it overlaps.
			control.BringToFront();

			// Assigned before the handlers are attached, so any change event from this first
			// assignment never reaches control_ValueChanged, whose ids lookup would fail before
			// Init registers the control.
			control.Value = value;

			control.ValueChanged += new EventHandler(control_ValueChanged);
			control.ValidationRequired += new EventHandler(TextBox_Leave);
			control.BeforeValidationRequired += new Brivevan.Cs.Lib.Configuration.ShortcutControl.BeforeValidationHandler(control_BeforeValidationRequired);

			return control;
		}

		/// <summary>
		/// With no configuration set, validation is never aborted.
		/// </summary>
		private void control_BeforeValidationRequired(Brivevan.Cs.Lib.Configuration.ShortcutControl.AbortValidation abortValidation)
		{
			if (this.configuration != null)
			{
				if (this.configuration.CancelFocused)
				{
					abortValidation.Abort = true;
				}
			}
		}

		/// <summary>
		/// Despite its name, this handles ValidationRequired and reports the row's current entry to
		/// the registry.
		/// </summary>
		private void TextBox_Leave(object sender, EventArgs e)
		{
			Brivevan.Cs.Lib.Configuration.ShortcutControl control = (Brivevan.Cs.Lib.Configuration.ShortcutControl) sender;
            Brivevan.Cs.Lib.Configuration.ShortcutRegistry.ShortcutUpdated(this.data[this.ids[control]]);
		}

		private void control_ValueChanged(object sender, EventArgs e)
		{
			Brivevan.Cs.Lib.Configuration.ShortcutControl control = (Brivevan.Cs.Lib.Configuration.ShortcutControl)sender;

			try
			{
				// Writes into the ComponentData object shared with the caller's dictionary. If
				// this throws ArgumentException, ValueChanged is not raised and the row's text box
				// is cleared instead.
				this.data[this.ids[control]].Shortcut = control.Value;

				if (this.ValueChanged != null)
				{
					this.ValueChanged(this, EventArgs.Empty);
				}
			}
			catch (ArgumentException)
			{
				control.TextBox.Text = "";
			}
		}

		/// <summary>
		/// Removes all child controls and mappings, then adds one row per entry in the dictionary's
		/// enumeration order. With null data the control is left empty and its Height is not
		/// changed.
		/// </summary>
		protected void Init()
		{
			ids.Clear();
			this.Controls.Clear();

			this.controlHeight = 0;

			if (this.data != null)
			{
				foreach (ComponentShortcutTerminal.ComponentData item in this.data.Values)
				{
					Brivevan.Cs.Lib.Configuration.ShortcutControl control =
						AddComponent(item.Id, item.Name, item.Shortcut, item.IsGlobalShortcut);
					ids.Add(control, item.Id);
				}
			}

			this.Invalidate();
		}

		#endregion

		/// <summary>
		/// The setter keeps the given dictionary rather than a copy, so edits made in the rows
		/// change the caller's ComponentData objects directly.
		/// </summary>
		public Dictionary<string, ComponentShortcutTerminal.ComponentData> Value
		{
			get
			{
				return data;
			}
			set
			{
				this.data = value;
				Init();
			}
		}	

		public event EventHandler ValueChanged;            

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.SuspendLayout();
            // 
            // ShortcutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ShortcutControl";
            this.Size = new System.Drawing.Size(480, 332);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
