/*
 * Shows a message as a label centered horizontally, 10 pixels from the top, inside a transparent
 * control that fills its parent when built with a message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class MsgLabel : UserControl
    {
        private Label label;
        private System.ComponentModel.IContainer components = null;

        public MsgLabel()
            :base()
        {
            InitializeComponent();
        }

        public MsgLabel(string msg, string name)
            : this()
        {
            this.Dock = DockStyle.Fill;
            Name = name;
            label.Text = msg;
        }

        private void MsgLabel_SizeChanged( object sender, EventArgs e )
        {
            SetLocation();
        }

        private void label_SizeChanged( object sender, EventArgs e )
        {
            SetLocation();
        }

        /// <summary>
        /// Runs on both size changes, since the auto-sized label resizes when its text is set. For
        /// example, width 150 and label width 35 give x = 75 - 17 = 58.
        /// </summary>
        private void SetLocation()
        {
            label.Location = new Point( Width / 2 - label.Width / 2, 10 );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(54, 10);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(35, 13);
            this.label.TabIndex = 0;
            this.label.Text = "label1";
            this.label.SizeChanged += new System.EventHandler(this.label_SizeChanged);
            // 
            // MsgLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label);
            this.Name = "MsgLabel";
            this.Size = new System.Drawing.Size(150, 36);
            this.SizeChanged += new System.EventHandler(this.MsgLabel_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
