/*
 * Base row control with a label at the left and a panel at the right. Subclasses set the label
 * text and dock their input control into Panel.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System.Windows.Forms;
    using System.ComponentModel;

    public class BaseControl : UserControl
    {

        private IContainer components;
        private Label label;
        private Panel panel;

        protected Label Label { get { return label; } }
        protected Panel Panel { get { return panel; } }

        public BaseControl() =>
            InitializeComponent();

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
            label = new Label();
            panel = new Panel();
            SuspendLayout();
            // 
            // label
            // 
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(4, 7);
            label.Name = "label";
            label.Size = new System.Drawing.Size(35, 13);
            label.TabIndex = 0;
            label.Text = "label1";
            // 
            // panel
            // 
            panel.Location = new System.Drawing.Point(159, 3);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(150, 21);
            panel.TabIndex = 1;
            // 
            // BaseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(panel);
            Controls.Add(label);
            Name = "BaseControl";
            Size = new System.Drawing.Size(314, 27);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
