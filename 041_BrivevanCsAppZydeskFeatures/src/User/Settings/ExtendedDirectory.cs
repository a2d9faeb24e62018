/*
 * Builds a settings page with one checkbox per active user field read from the database, and
 * writes the user's choices back as extension columns. Each checkbox is checked when the database
 * already returns a column for that field, and it carries that column in its Tag. Fields without a
 * column get a placeholder with ColId 0 instead. When the configuration is applied, the panel
 * compares each Tag with its check state to work out which columns to delete and which to insert.
 * The panel is only built once the configurator asks for the control, so apply does nothing until
 * the page has been shown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.ExtendedDirectory;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
	/// <summary>
	/// Registers the terminal under the user_extended endpoint and forwards the configurator's
	/// Apply event to it, so edits are written only on apply.
	/// </summary>
	public class ExtendedDirectory
	{
		private EmptyControl econtrol;

		public ExtendedDirectory(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf, MsSqlHandler sqlhandler)
		{
			this.econtrol = new EmptyControl(sqlhandler, langconf);
			configuration.RegisterTerminal(ConfigEndpoint.user_extended, this.econtrol);
			configuration.Apply += this.configuration_Apply;
		}

		private void configuration_Apply(object sender, EventArgs e)
		{
			this.econtrol.OnApply();
		}

		public class CheckboxControl : Panel
		{
			public event EventHandler ValueChanged;

			private MsSqlHandler sqlhandler;
			private UserParser parser;

			/// <summary>
			/// Columns that exist in the database (ColId &gt; 0) but whose checkbox the user has
			/// cleared. Controls that are not checkboxes, or that have no ExtendedCol tag, are
			/// skipped.
			/// </summary>
			public IEnumerable<ExtendedCol> Remove
			{
				get
				{
					foreach (Control ctr in this.Controls)
					{
						if (!(ctr is CheckBox checkBox))
							continue;

						if (checkBox.Tag == null)
							continue;

						if (!(checkBox.Tag is ExtendedCol extCol))
							continue;

						if (!checkBox.Checked && extCol.ColId > 0)
							yield return extCol;
					}
				}
			}


			/// <summary>
			/// Checkboxes the user ticked that still hold an Init placeholder (ColId 0), meaning no
			/// column exists for that field yet.
			/// </summary>
			public IEnumerable<ExtendedCol> Insert
			{
				get
				{
					foreach (Control ctr in this.Controls)
					{
						if (!(ctr is CheckBox checkBox))
							continue;

						if (checkBox.Tag == null)
							continue;

						if (!(checkBox.Tag is ExtendedCol extCol))
							continue;

						if (checkBox.Checked && extCol.ColId == 0)
							yield return extCol;
					}
				}
			}


			public CheckboxControl(MsSqlHandler sqlhandler, LanguageConfig langconf)
			{
				this.sqlhandler = sqlhandler;
				this.parser = new UserParser();
			}

			private ActiveFieldName[] GetActiveNames()
			{
				return sqlhandler.Request(
					parser.SelectActiveFieldNames(),
					parser.ParseActiveFieldName);
			}

			private ActiveFieldType[] GetActiveFields()
			{
				return sqlhandler.Request(
					parser.SelectActiveFieldTypes(),
					parser.ParseActiveFieldType);
			}

			/// <summary>
			/// Rebuilds the panel from the database and discards any unapplied check changes. With
			/// a closed connection the panel stays empty, so Remove and Insert yield nothing.
			/// </summary>
			public void Init(LanguageConfig langconf)
			{
				this.Controls.Clear();

				if (!this.sqlhandler.IsOpen)
					return;

				var afields = this.GetActiveNames();

				var dbCols = this.sqlhandler.Request(
					new Statement("EXEC zydesk_usr_field_col_get"),
					parser.ParseExtensionCol);

				// The sort sets the top-to-bottom order of the checkboxes, using ActiveFieldName's
				// own comparison.
				Array.Sort(afields);
				for (int i = 0; i < afields.Length; i++)
				{
					// The loc field gets no checkbox, but i still advances, so its row position is
					// left blank.
					if (afields[i].FieldName == FieldName.loc)
						continue;

					var cb = new CheckBox();

					switch (afields[i].FieldName)
					{
						case FieldName.city:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_city, "City");
							break;
						case FieldName.company:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_company, "Company");
							break;
						case FieldName.country:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_country, "Country");
							break;
						case FieldName.department:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_department, "Department");
							break;
						case FieldName.displayname:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_displayname, "Displayname");
							break;
						case FieldName.name:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_name, "Name");
							break;
						case FieldName.office:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_office, "Office");
							break;
						case FieldName.postal_code:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_postal_code, "Postal code");
							break;
						case FieldName.state:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_state, "State");
							break;
						case FieldName.streetaddress:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_streetaddress, "Street address");
							break;
						case FieldName.surname:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_surname, "Surname");
							break;
						case FieldName.title:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_title, "Title");
							break;
						case FieldName.fax_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_fax_phonenumber, "Fax phonenumber");
							break;
						case FieldName.home_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_home_phonenumber, "Home phonenumber");
							break;
						case FieldName.mobile_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_mobile_phonenumber, "Mobile phonenumber");
							break;
						case FieldName.pager_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_pager_phonenumber, "Pager phonenumber");
							break;
						case FieldName.office_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_office_phonenumber, "Office phonenumber");
							break;
						case FieldName.smtp_address:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_smtp_address, "E-mail");
							break;
						case FieldName.short_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_short_phonenumber, "Short phone number");
							break;
						case FieldName.lync_phonenumber:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_lync_phonenumber, "Lync phone number");
							break;
						case FieldName.callback_priority:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_routing_priority, "Routing priority");
							break;
						case FieldName.queue_name:
							cb.Text = langconf.EntryString(LanguageIdentifiers.user_settings_extdir_queue_name, "Priority queue");
							break;
						// Field names without a translation entry show the enum name as is.
						default:
							cb.Text = afields[i].FieldName.ToString();
							break;
					}

					// Rows are placed by index, so with i = 3 and a height of 24 the checkbox sits
					// at y = 3 * 24 + 10 = 82.
					cb.Location = new Point(10, i * cb.Height + 10);
					cb.Width = 150;

					// A field counts as enabled when the column list has an entry with the same
					// ColName; the first match wins.
					foreach (var col in dbCols)
					{
						if (col.ColName != afields[i].FieldName)
							continue;

						cb.Tag = col;
						cb.Checked = true;
						break;
					}

					// No matching column, so the Tag gets a placeholder with ColId 0 and
					// FieldType.user, which Insert reports if the box is later ticked.
					if (cb.Tag == null)
					{
						cb.Tag = new ExtendedCol(0, afields[i].FieldName, FieldType.user);
						cb.Checked = false;
					}

					cb.CheckedChanged += this.cb_CheckedChanged;
					this.Controls.Add(cb);

					// Set on every pass, so the final size is the last checkbox's bottom plus a
					// 10-pixel margin.
					this.Size = new Size(150, cb.Bottom + 10);
				}
			}

			private void cb_CheckedChanged(object sender, EventArgs e)
			{
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Connects the checkbox panel to the configurator: it creates the panel when asked, passes
		/// on its change events and performs the database writes on apply.
		/// </summary>
		class EmptyControl : FormTerminals<ConfigEndpoint>.EmptyControl<CheckboxControl>, ITerminalValue
		{
			public bool RequiresRestart { get { return true; } }

			public event EventHandler ValueChanged;

			private MsSqlHandler sqlhandler;
			private LanguageConfig langconf;
			private CheckboxControl cbcontrol;

			/// <summary>
			/// The endpoint passed here matches the one ExtendedDirectory registers this terminal
			/// under.
			/// </summary>
			public EmptyControl(MsSqlHandler sqlhandler, LanguageConfig langconf) : base(ConfigEndpoint.user_extended, null)
			{
				this.sqlhandler = sqlhandler;
				this.langconf = langconf;
			}

			/// <summary>
			/// The panel is created once and then reused, but it is reloaded from the database on
			/// every request.
			/// </summary>
			protected override CheckboxControl ControlGet()
			{
				if (this.cbcontrol == null)
				{
					this.cbcontrol = new CheckboxControl(this.sqlhandler, this.langconf);
					this.cbcontrol.ValueChanged += this.cbcontrol_ValueChanged;
				}

				this.cbcontrol.Init(this.langconf);
				return this.cbcontrol;
			}

			private void cbcontrol_ValueChanged(object sender, EventArgs e)
			{
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}

			/// <summary>
			/// Clearing the reference makes OnApply a no-op until the configurator asks for the
			/// control again.
			/// </summary>
			protected override void ControlDispose(CheckboxControl control)
			{
				this.cbcontrol = null;
				base.ControlDispose(control);
			}

			/// <summary>
			/// Deletes columns for unchecked boxes first, then inserts columns for newly checked
			/// ones. The type and name are sent as the enum names.
			/// </summary>
			public void OnApply()
			{
				if (this.cbcontrol == null || !this.sqlhandler.IsOpen)
					return;

				foreach (var col in this.cbcontrol.Remove)
				{
					var cmd = new SqlCommand("zydesk_usr_field_col_del");
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.Parameters.AddWithValue("@type", col.ExtensionType.ToString());
					cmd.Parameters.AddWithValue("@name", col.ColName.ToString());
					this.sqlhandler.Request(cmd);
				}

				foreach (var col in this.cbcontrol.Insert)
				{
					var cmd = new SqlCommand("zydesk_usr_field_col_ins");
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.Parameters.AddWithValue("@type", col.ExtensionType.ToString());
					cmd.Parameters.AddWithValue("@name", col.ColName.ToString());
					this.sqlhandler.Request(cmd);
				}

				// Reloads the Tags from the database. Without this, the Tags stay unchanged, and a
				// second apply would send the same deletes and inserts again.
				this.cbcontrol.Init(this.langconf);
			}
		}
	}
}
