/*
 * Modal dialog that hosts a StringFormatterEditor with Ok and Cancel buttons; their DialogResult
 * values close the form. Config sets Environments and Script before ShowDialog and reads Script
 * back after OK.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.StringFormatter
{
    public class StringFormatEditorForm : MdiForm
    {
        /// <summary>
        /// Gives callers direct access to the hosted editor's Environments, Script and ReadOnly
        /// properties.
        /// </summary>
        public StringFormatterEditor StringFormatEditor { get { return stringFormatterEditor1; } }

        public StringFormatEditorForm()
        {
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringFormatEditorForm));
            this.button1 = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.stringFormatterEditor1 = new Brivevan.Cs.Lib.Data.StringFormatterEditor();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(387, 392);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // okbutton
            // 
            this.okbutton.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okbutton.Location = new System.Drawing.Point(306, 392);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(75, 23);
            this.okbutton.TabIndex = 15;
            this.okbutton.Text = "Ok";
            this.okbutton.UseVisualStyleBackColor = true;
            // 
            // stringFormatterEditor1
            // 
            this.stringFormatterEditor1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.stringFormatterEditor1.Location = new System.Drawing.Point(13, 27);
            this.stringFormatterEditor1.MinimumSize = new System.Drawing.Size(300, 300);
            this.stringFormatterEditor1.Name = "stringFormatterEditor1";
            this.stringFormatterEditor1.Script = "";
            this.stringFormatterEditor1.ScriptLines = new string[0];
            this.stringFormatterEditor1.Size = new System.Drawing.Size(459, 359);
            this.stringFormatterEditor1.TabIndex = 13;
            // 
            // StringFormatEditorForm
            // 
            this.AcceptButton = this.okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(486, 427);
            this.Controls.Add(this.stringFormatterEditor1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.okbutton);
            this.DesignablesSizes = new int[0];
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(486, 427);
            this.Name = "StringFormatEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TScript editor";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("brivevan_16")));
            this.Controls.SetChildIndex(this.okbutton, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.stringFormatterEditor1, 0);
            this.ResumeLayout(false);

        }

        private Brivevan.Cs.Lib.Data.StringFormatterEditor stringFormatterEditor1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button okbutton;
        private System.ComponentModel.IContainer components = null;
    }
}
