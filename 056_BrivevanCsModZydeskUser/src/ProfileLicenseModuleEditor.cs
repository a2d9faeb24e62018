/*
 * Edits which license modules a profile uses, in a checkbox tree of two levels: license nodes with
 * no Tag, and module nodes whose Tag holds the LicenseModule. AllModules builds the tree, and
 * ActiveModules reads and sets the checked modules; set AllModules first, because the
 * ActiveModules setter only checks nodes that already exist. The AfterCheck handler keeps license
 * and module checks in step and colors a license gray when only some of its modules are checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileLicenseModuleEditor : UserControl
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label profileLabel;
        private GroupBox groupBox2;
        private TreeView treeView1;

        /// <summary>
        /// Yields only the module nodes, the second level; license nodes are never included.
        /// </summary>
        private IEnumerable<TreeNode> AllChildren
        {
            get
            {
                foreach (TreeNode parent in this.treeView1.Nodes)
                {
                    foreach (TreeNode child in parent.Nodes)
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// The text for the profile name header
        /// </summary>
        public string ProfileName
        {
            set
            {
                this.profileLabel.Text = value;
            }
        }

        /// <summary>
        /// All available modules
        /// </summary>
        public IEnumerable<LicenseModule> AllModules
        {
            // Rebuilds the tree. Modules are grouped under a node keyed and labeled by
            // LicenseName, created the first time that license appears.
            set
            {
                this.treeView1.Nodes.Clear();
                foreach (LicenseModule module in value)
                {
                    //MDR-3-Zeitfunktionen ist deaktiviert, d.h. nicht mehr im Lizenztool einstellbar
                    if(module.Name == "Time_TripPlanning")
                    {
                        continue;
                    }
                    TreeNode parent;
                    if (treeView1.Nodes.ContainsKey(module.LicenseName))
                    {
                        parent = treeView1.Nodes[module.LicenseName];
                    }
                    else
                    {
                        parent = treeView1.Nodes.Add(module.LicenseName, module.LicenseName);
                    }
                    // The child shows the module name, and its Tag holds the module so
                    // ActiveModules can return it.
                    TreeNode child = parent.Nodes.Add(module.Name);
                    child.Tag = module;
                }
            }
        }

        /// <summary>
        /// Get or modify checked modules
        /// </summary>
        public IEnumerable<LicenseModule> ActiveModules
        {
            get
            {
                // Only checked nodes that carry a module Tag are returned.
                foreach (TreeNode node in this.AllChildren)
                {
                    if (node.Checked && node.Tag != null)
                    {
                        yield return node.Tag as LicenseModule;
                    }
                }
            }

            set
            {
                // Unchecking a license node raises AfterCheck, whose handler unchecks that
                // license's modules.
                foreach (TreeNode license in this.treeView1.Nodes)
                {
                    license.Checked  = false;
                }
                foreach (LicenseModule lm in value)
                {
                    foreach (TreeNode license in this.AllChildren)
                    {
                        // Matching uses LicenseModule's Equals, so modules given here must compare
                        // equal to the ones passed to AllModules. Checking a module also checks
                        // its license through the handler.
                        if (license.Tag != null && license.Tag.Equals(lm))
                        {
                            license.Checked = true;
                        }
                    }
                }
            }
        }

        public ProfileLicenseModuleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Guard against re-entry. The handler's own Checked changes raise AfterCheck again, and
        /// while the flag is set those nested calls do nothing.
        /// </summary>
        private bool isinaftercheck = false;

        /// <summary>
        /// Event handler checking/unchecking treenodes
        /// Edge case: a license node is unchecked but has modules checked. 
        /// If a module is checked again with all modules above it checkeded again the license node is checked again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!this.isinaftercheck)
            {
                this.isinaftercheck = true;
                // A license node (no Tag) sets all its modules to its own state. Thanks to the
                // guard, those child changes do not run the module branch.
                if (e.Node.Tag == null)
                {
                    this.SetNodesChildrenChecked(e.Node, e.Node.Checked);
                    this.SetNodeColor(e.Node);
                }
                else
                {
                    if (e.Node.Checked)
                    {
                        // Checking one module checks its license without cascading to the other
                        // modules. For example, checking one of three modules checks the license,
                        // leaves two unchecked and colors it gray.
                        if (!e.Node.Parent.Checked)
                        {
                            e.Node.Parent.Checked = true;
                        }
                    }
                    else
                    {
                        // The license is unchecked only when its last checked module is cleared.
                        if (!this.HasCheckedChildNode(e.Node.Parent))
                        {
                            e.Node.Parent.Checked = false;
                        }
                    }
                    this.SetNodeColor(e.Node.Parent);
                }
                this.isinaftercheck = false;
            }
        }

        /// <summary>
        /// Black when every child is checked, gray otherwise. A node with no children counts as
        /// fully checked.
        /// </summary>
        private void SetNodeColor(TreeNode node)
        {
            if (this.HasAllChildrenChecked(node))
            {
                node.ForeColor = Color.Black;
            }
            else
            {
                node.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Returns false for a node with no children.
        /// </summary>
        private bool HasCheckedChildNode(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if(child.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasAllChildrenChecked(TreeNode node)
        {
           foreach(TreeNode child in node.Nodes)
           {
                if(!child.Checked)
                {
                    return false;
                }
           }
            return true;
        }

        private void SetNodesChildrenChecked(TreeNode node, bool ischecked)
        {
            foreach(TreeNode child in node.Nodes)
            {
                child.Checked = ischecked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header label and the tree, and connects AfterCheck to the handler that
        /// keeps license and module checks in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.profileLabel = new Label();
            this.groupBox2 = new GroupBox();
            this.treeView1 = new TreeView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.profileLabel);
            this.groupBox1.Location = new Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(225, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Editing profile";
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.Location = new Point(7, 20);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new Size(35, 13);
            this.profileLabel.TabIndex = 0;
            this.profileLabel.Text = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.treeView1);
            this.groupBox2.Location = new Point(4, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(225, 300);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "License modules";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = SystemColors.Control;
            this.treeView1.BorderStyle = BorderStyle.None;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new Point(7, 20);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(212, 265);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // ProfileLicenseModuleEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ProfileLicenseModuleEditor";
            this.Size = new Size(234, 361);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
