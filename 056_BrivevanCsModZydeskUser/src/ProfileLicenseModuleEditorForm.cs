/*
 * Edits which license modules a profile may use. On Load it fills the editor control with two
 * lists: every module, read through a stored procedure, and the profile's currently granted
 * modules, read through the map parser. On Save it first checks the granted set against the
 * restrictions the caller supplied in LicenseRestrictions. If there are no conflicts, it runs one
 * SQL batch that deletes the profile's map rows and re-inserts one row per granted module, then
 * closes. All steps share the SQL handler and the profile given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileLicenseModuleEditorForm : Lib.Windows.Forms.MdiForm
    {
        #region Delegates
        /// <summary>
        /// Callback the caller supplies to refresh the module catalogue; updateModulesButton_Click
        /// calls it and then reloads both lists.
        /// </summary>
        public delegate void UpdateModules();
        #endregion

        private MsSqlHandler sqlhandler;
        private Profile profile;
        private UpdateModules updateModules;
        /// <summary>
        /// Starts empty, so CheckForCollisions reports nothing unless the caller assigns
        /// restrictions first.
        /// </summary>
        private List<LicenseRestriction> licenseRestrictions = new List<LicenseRestriction>();

        ProfileLicenseModuleMapParser parser;

        private System.ComponentModel.IContainer components = null;
        private ProfileLicenseModuleEditor profileLicenseModuleEditor1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;

        /// <summary>
        /// profile.ProfileDesc is dereferenced right after InitializeComponent, which creates the
        /// editor control, so it must be non-null.
        /// </summary>
        public ProfileLicenseModuleEditorForm(MsSqlHandler sqlhandler, Profile profile, UpdateModules updateModules)
        {
            this.sqlhandler = sqlhandler;
            this.profile = profile;
            this.updateModules = updateModules;

            parser = new ProfileLicenseModuleMapParser();

            InitializeComponent();
            profileLicenseModuleEditor1.ProfileName = profile.ProfileDesc.Value;

        }

        /// <summary>
        /// Both lists are mapped with ToLicenseModuleMap. When the connection is closed, or a query
        /// throws, the editor lists are not updated and the user only sees a message box.
        /// </summary>
        private void LoadAll()
        {
            if (sqlhandler.IsOpen)
            {
                try
                {
                    Statement select_all_module = this.SelectLicenseModuleMap();
                    profileLicenseModuleEditor1.AllModules = sqlhandler.Request<LicenseModule>(select_all_module, this.ToLicenseModuleMap);

                    Statement select_useable_module = parser.SelectLicenseModuleMaps(this.profile.ProfileId);
                    profileLicenseModuleEditor1.ActiveModules = sqlhandler.Request<LicenseModule>(select_useable_module, this.ToLicenseModuleMap);
                }
                catch (Exception e)
                {
                    Form.MdiMessageBox.Show("Could not load license modules, " + e.Message);
                }
            }
            else
            {
                Form.MdiMessageBox.Show("Could not load license modules, no sql connection");
            }
        }

        /// <summary>
        /// Errors are shown to the user, not rethrown, so saveButton_Click closes the form whether
        /// or not the batch succeeded.
        /// </summary>
        private void SaveAll()
        {
            if (sqlhandler.IsOpen)
            {
                try
                {
                    Statement delete_insert = DeleteInsertInMap(profileLicenseModuleEditor1.ActiveModules);
                    sqlhandler.Request(delete_insert);
                }
                catch (Exception e)
                {
                    Form.MdiMessageBox.Show("Could not save license modules, " + e.Message);
                }
            }
            else
            {
                Form.MdiMessageBox.Show("Could not save license modules, no sql connection");
            }
        }

        /// <summary>
        /// Write-only and replaces the whole list; it must be set before Save for the collision
        /// check to have any effect.
        /// </summary>
        public List<LicenseRestriction> LicenseRestrictions
        {
            set
            {
                this.licenseRestrictions = value;
            }
        }

        /// <summary>
        /// Returns true when at least one restriction is broken, after showing all problems in a
        /// single message. For each restriction it collects the granted modules found in
        /// restriction.Names, using that collection's Contains. More than one hit breaks exactlyOne
        /// and atmostOne; zero hits breaks exactlyOne and atleastOne. Example: exactlyOne over {A,
        /// B} with A and B both granted gives two hits and the mutually exclusive message "{A, B}".
        /// </summary>
        private bool CheckForCollisions()
        {
            StringBuilder problem = new StringBuilder();
            foreach (LicenseRestriction restriction in this.licenseRestrictions)
            {
                List<LicenseModule> hits = new List<LicenseModule>();
                foreach (LicenseModule mod in this.profileLicenseModuleEditor1.ActiveModules)
                {
                    if (restriction.Names.Contains(mod))
                    {
                        hits.Add(mod);
                    }
                }

                if (hits.Count > 1)
                {
                    if (restriction.RestrictionType == LicenseRestriction.Type.exactlyOne
                        || restriction.RestrictionType == LicenseRestriction.Type.atmostOne)
                    {
                        problem.AppendLine("The following license modules are mutually exclusive:");
                        problem.Append("{");
                        // Despite its name, first is false only before the first item and is set
                        // true after it, so a separator precedes every name except the first,
                        // giving "{A, B, C}".
                        bool first = false;
                        foreach (LicenseModule mod in hits)
                        {
                            if (first)
                            {
                                problem.Append(", ");
                            }
                            else
                            {
                                first = true;
                            }
                            problem.Append(mod.Name);
                        }
                        problem.Append("}");
                        problem.AppendLine();
                    }
                }

                if (hits.Count < 1)
                {
                    if (restriction.RestrictionType == LicenseRestriction.Type.atleastOne
                        || restriction.RestrictionType == LicenseRestriction.Type.exactlyOne)
                    {
                        if (restriction.RestrictionType == LicenseRestriction.Type.exactlyOne)
                        {
                            problem.AppendLine("Exactly one of the following license modules are required:");
                        }
                        else
                        {
                            problem.AppendLine("At least one of the following license modules are required:");
                        }
                        problem.Append("{");
                        bool first = false;
                        // Hits is empty here, so the message lists every module of the restriction
                        // instead.
                        foreach (LicenseModule mod in restriction.Names)
                        {
                            if (first)
                            {
                                problem.Append(", ");
                            }
                            else
                            {
                                first = true;
                            }
                            problem.Append(mod.Name);
                        }
                        problem.Append("}");
                        problem.AppendLine();
                    }
                }
            }
            if (problem.Length != 0)
            {
                problem.AppendLine("Please resolve these problems before proceeding.");
                Form.MdiMessageBox.Show(problem.ToString(), "error");
                return true;
            }
            return false;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Saving and closing happen only when no restriction is broken; otherwise the form
            // stays open for the user to correct the selection.
            if (!CheckForCollisions())
            {
                SaveAll();
                this.Close();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProfileLicenseModuleEditorForm_Load(object sender, EventArgs e)
        {
            LoadAll();
        }

        private Statement DeleteInsertInMap(IEnumerable<LicenseModule> granted)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("DECLARE @c_pid INT");
            sql.AppendLine("DECLARE @catalog VARCHAR(256)");
            sql.AppendLine();
            sql.AppendLine("-- solve inheritance");
            sql.AppendLine("SELECT @c_pid = base_pid, @catalog = '['+ catalog + ']'");
            sql.AppendLine("FROM dbo.zydesk_profile_get_base(" + this.profile.ProfileId.Value.ToString() + ")");
            sql.AppendLine();
            sql.AppendLine("-- select dynamic query");
            sql.AppendLine("DECLARE @sql NVARCHAR(1024)");
            sql.AppendLine();
            sql.AppendLine("SET @sql =");
            sql.AppendLine("\t'DELETE FROM ' + @catalog + '.dbo.zydesk_profile_license_module_map");
            sql.AppendLine("\t\tWHERE profile_id = ' + CONVERT(VARCHAR(256), @c_pid)");
            sql.AppendLine("EXEC sp_executesql @statement = @sql");
            sql.AppendLine();

            foreach (LicenseModule granted_module in granted)
            {
                // The name passes through two literal levels: the batch literal that builds @sql,
                // and the literal inside @sql. So each quote is quadrupled. Example: O'Neil
                // becomes O''''Neil in the batch, O''Neil in @sql, and O'Neil when stored. A null
                // name is stored as an empty string.
                string moduleName = (granted_module.Name ?? "").Replace("'", "''''");
                sql.AppendLine(@"SET @sql = '");
                sql.AppendLine(@"    INSERT INTO ' + @catalog + '.dbo.zydesk_profile_license_module_map (profile_id, module_name)");
                // The doubled quotes around the name here become the single quotes of the string
                // literal inside @sql.
                sql.AppendLine(@"        SELECT ' + CONVERT(VARCHAR(256), @c_pid) + ', ''" + moduleName + @"''");
                sql.AppendLine(@"'");
                sql.AppendLine("EXEC sp_executesql @statement = @sql");
                sql.AppendLine();
            }

            return new Statement(sql.ToString());

        }

        private Statement SelectLicenseModuleMap()
        {
            return (MsSqlHandler.CreateEXEC("zydesk_profile_get_all_license_modules")
               .Arg("pid", this.profile.ProfileId.Value)).ToStatement();
        }

        /// <summary>
        /// Reads columns 1 and 2 as name and title and ignores column 0; a NULL in either becomes
        /// an empty string.
        /// </summary>
        private LicenseModule ToLicenseModuleMap(DbDataReader reader)
        {
            string nameStr = "";
            string titleStr = "";
            if (!(reader.GetValue(1) is DBNull)) nameStr = reader.GetString(1);
            if (!(reader.GetValue(2) is DBNull)) titleStr = reader.GetString(2);
            return new LicenseModule(nameStr, titleStr);
        }

        private void updateModulesButton_Click(object sender, EventArgs e)
        {
            // If no callback was supplied, nothing happens, not even a reload.
            if (this.updateModules != null)
            {
                this.updateModules();
                this.LoadAll();
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileLicenseModuleEditorForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.profileLicenseModuleEditor1 = new ProfileLicenseModuleEditor();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(210, 406);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(129, 406);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 15;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // profileLicenseModuleEditor1
            // 
            this.profileLicenseModuleEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.profileLicenseModuleEditor1.Location = new System.Drawing.Point(13, 27);
            this.profileLicenseModuleEditor1.Name = "profileLicenseModuleEditor1";
            this.profileLicenseModuleEditor1.Size = new System.Drawing.Size(272, 361);
            this.profileLicenseModuleEditor1.TabIndex = 13;
            // 
            // ProfileLicenseModuleEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(297, 441);
            this.Controls.Add(this.profileLicenseModuleEditor1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.DesignablesSizes = new int[0];
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProfileLicenseModuleEditorForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile License Module Editor";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.Load += new System.EventHandler(this.ProfileLicenseModuleEditorForm_Load);
            this.Controls.SetChildIndex(this.saveButton, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.profileLicenseModuleEditor1, 0);
            this.ResumeLayout(false);
        }
    }
}
