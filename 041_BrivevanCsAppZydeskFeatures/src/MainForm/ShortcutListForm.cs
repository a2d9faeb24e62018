/*
 * Hosts a ShortcutListControl above an OK button and resizes itself whenever the control's size
 * changes. Init must be called to build the list: it passes the form's MaximumSize.Height as the
 * height limit and then centers the form on its parent. The OK button, the control's Close event
 * and the header's close click all end in Close().
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    public class ShortcutListForm : MdiChildForm
    {
        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        private ShortcutListControl control;
        private Button okButton;
        /// <summary>
        /// Makes sure the header's close click calls Close at most once.
        /// </summary>
        private bool closecalled = false;

        public ShortcutListForm(Language.Config.LanguageConfig langconf) : base("ShortcultList")
        {
			// The base-class flag is true only while the designer code runs.
			this.InInitializeComponent = true;

            InitializeComponent();

            this.InInitializeComponent = false;

            this.langconf = langconf;

            this.okButton.Text = langconf.EntryString(LanguageIdentifiers.ok);

            this.AutoScroll = false;

            this.MaximizeButton = false;

            // events
            this.CloseClicked += new EventHandler(ShortcutListForm_CloseClicked);
            control.Close += new EventHandler(control_Close);
            control.SizeChanged += new EventHandler(control_SizeChanged);
        }

        /// <summary>
        /// Uses the same 90% threshold as ShortcutListControl.Init so that the scrollbar allowance
        /// agrees. Example: a control 540 px high with a 23 px button gives a form height of 598.
        /// </summary>
        void control_SizeChanged(object sender, EventArgs e)
        {
            int scrollbarwidth = 0;

            if (control.Height > this.MaximumSize.Height * 0.9)
            {
                scrollbarwidth = 18;
            }

            this.Height = control.Height + this.okButton.Height + 35;
            this.Width = control.Width + scrollbarwidth + 10;
        }

        void control_Close(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShortcutListForm_CloseClicked(object sender, EventArgs e)
        {
            if (!this.closecalled)
            {
                this.closecalled = true;
                this.Close();
            }
        }

        /// <summary>
        /// The control ignores repeated Init calls while its Inited flag is true, so a later call
        /// only recenters the form.
        /// </summary>
        public void Init()
        {
            this.control.Init(this.MaximumSize.Height);
            InvokeCenterToParent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.okButton = new System.Windows.Forms.Button();
            this.control = new Brivevan.Cs.App.Zydesk.Features.MainForm.ShortcutListControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.control);
            this.panel1.Location = new System.Drawing.Point(2, 20);
            this.panel1.Size = new System.Drawing.Size(349, 396);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(264, 364);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 13;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // control
            // 
            this.control.AutoScroll = true;
            this.control.BackColor = System.Drawing.Color.White;
            this.control.Location = new System.Drawing.Point(0, 0);
            this.control.Name = "control";
            this.control.Size = new System.Drawing.Size(343, 356);
            this.control.TabIndex = 11;
            // 
            // ShortcutListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))
);
            this.BorderWidth = 2;
            this.ClientSize = new System.Drawing.Size(353, 418);
            this.ControlBox = false;
            this.DesignablesSizes = new int[0];
            this.HeaderBackDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))
;
            this.HeaderBackLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150))))
);
            this.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))
);
            this.HideToolStrip = true;
            this.IsDockable = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShortcutListForm";
            this.Resizeable = false;
            this.Text = "ShortcutListForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
