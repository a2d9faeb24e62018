/*
 * Holds one Gantt view option, a show-group-panel checkbox inside an Options group box, and
 * converts it to and from the text "1" or "0".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.GanttViews.Config
{
    public class UsersOnly : UserControl
    {
        private GroupBox optionsContainer;
        private CheckBox showGroupPanelCheckBox;
        private IContainer components = null;

        public GroupBox OptionsContainer { get { return this.optionsContainer; } }
        public CheckBox ShowGroupPanelCheckBox { get { return this.showGroupPanelCheckBox; } }
        
        public UsersOnly()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A fresh control returns "0", because the box starts unchecked.
        /// </summary>
        public override string ToString()
        {
            string showGroupPanel = this.showGroupPanelCheckBox.Checked ? "1" : "0";
            return showGroupPanel;
        }

        /// <summary>
        /// Because the text is split on ';', any value that contains a semicolon gives more than
        /// one field and is ignored. Otherwise only the exact text "1" checks the box, and anything
        /// else clears it.
        /// </summary>
        public void fromString(string values)
        {
            char[] split = { ';' };
            string[] splitString = values.Split(split);
            if (splitString.Length != 1) return;
            string showGroupPanel = splitString[0];
            this.showGroupPanelCheckBox.Checked = (showGroupPanel.Equals("1")) ? true : false;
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
            this.optionsContainer = new GroupBox();
            this.showGroupPanelCheckBox = new CheckBox();
            this.optionsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsContainer
            // 
            this.optionsContainer.Controls.Add(this.showGroupPanelCheckBox);
            this.optionsContainer.Location = new Point(3, 3);
            this.optionsContainer.Name = "optionsContainer";
            this.optionsContainer.Size = new Size(211, 49);
            this.optionsContainer.TabIndex = 0;
            this.optionsContainer.TabStop = false;
            this.optionsContainer.Text = "Options";
            // 
            // showGroupPanelCheckBox
            // 
            this.showGroupPanelCheckBox.AutoSize = true;
            this.showGroupPanelCheckBox.Location = new Point(6, 19);
            this.showGroupPanelCheckBox.Name = "showGroupPanelCheckBox";
            this.showGroupPanelCheckBox.Size = new Size(115, 17);
            this.showGroupPanelCheckBox.TabIndex = 0;
            this.showGroupPanelCheckBox.Text = "Show Group Panel";
            this.showGroupPanelCheckBox.UseVisualStyleBackColor = true;
            // 
            // UsersOnly
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.optionsContainer);
            this.Name = "UsersOnly";
            this.Size = new Size(438, 106);
            this.optionsContainer.ResumeLayout(false);
            this.optionsContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
