/*
 * Shows the program's licence modules in a two-column grid when the form loads, and writes the
 * grid back to the database on Save. LoadModules reads the stored modules once into a
 * name-to-licence map and lays it over the modules passed to the constructor. The rows therefore
 * come from that array, not from the table. Saving builds a new module from every row and then
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Keeps the licence modules of the database (zydesk_license_module) equal to the modules the
    /// program knows, each with the licence it belongs to; the licence names can be edited.
    /// </summary>
    public class LicenseModulesEditorForm : Lib.Windows.Forms.MdiForm
    {
        private MsSqlHandler sqlhandler;
        private LicenseModule[] modules;
        private LicenseModuleParser parser = new LicenseModuleParser();
        private DataGridView grid = new DataGridView();
        private Button saveButton = new Button();

        public LicenseModulesEditorForm(MsSqlHandler sqlhandler, LicenseModule[] modules)
        {
            this.sqlhandler = sqlhandler;
            this.modules = modules;

            this.grid.SetBounds(8, 26, 360, 340);
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Columns.Add("module", "Module");
            this.grid.Columns.Add("license", "License");
            // Module names stay as loaded; only the licence cell can be edited, and both cells are
            // read back on Save.
            this.grid.Columns[0].ReadOnly = true;
            this.saveButton.SetBounds(293, 372, 75, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Click += this.saveButton_Click;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.saveButton);
            this.ClientSize = new Size(376, 403);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "License Modules";
            // The rows are filled on Load, not in the constructor, so the database is first
            // queried when the form is shown.
            this.Load += (s, e) =>
            {
                foreach (LicenseModule module in this.LoadModules())
                {
                    this.grid.Rows.Add(module.Name, module.LicenseName);
                }
            };
        }

        /// <summary>
        /// The program's modules; a module the database holds keeps its stored licence name.
        /// </summary>
        public List<LicenseModule> LoadModules()
        {
            Dictionary<string, string> stored = new Dictionary<string, string>();
            foreach (LicenseModule module in this.sqlhandler.Request(this.parser.SelectAllLicenseModules(), this.parser.ToLicenseModule))
            {
                // Uses indexer assignment rather than Add, so a name returned twice keeps the
                // later licence instead of throwing.
                stored[module.Name] = module.LicenseName;
            }
            string license;
            // Example: program module A with licence X and a stored row A,Y give A,Y. A program
            // module with no stored row keeps its own licence. A stored name that is not in the
            // array yields no row.
            return this.modules.Select(m => stored.TryGetValue(m.Name, out license) ? new LicenseModule(m.Name, license) : m).ToList();
        }

        /// <summary>
        /// Stores exactly these modules.
        /// </summary>
        public void SaveModules(IEnumerable<LicenseModule> modules)
        {
            this.sqlhandler.Request(this.parser.InsertAllLicenseModulesMS(modules));
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns an empty (null) cell into an empty string, so every row
            // becomes a module even when its licence cell was cleared.
            this.SaveModules(this.grid.Rows.Cast<DataGridViewRow>().Select(r => new LicenseModule(Convert.ToString(r.Cells[0].Value), Convert.ToString(r.Cells[1].Value))));
            this.Close();
        }
    }
}
