/*
 * A WinForms MDI child form that hosts the WPF link view in an ElementHost placed on the form's
 * panel. The constructor runs the layout setup with InInitializeComponent raised, then stores the
 * view and attaches it as the host's child.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.LinkCollection.Views
{
    public class LinkCollectionHost : MdiChildForm
    {
        private LinkCollectionMainView LinkCollection;
        private System.Windows.Forms.Integration.ElementHost LinkCollectionElementHost;
        private System.ComponentModel.IContainer components = null;

        public LinkCollectionHost(LinkCollectionMainView linkCollection) : base("LinkCollectionHost")
        {
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            this.LinkCollection = linkCollection;
            SetElementHost();
            AllowKeyboardRedirect = false;
        }

        #region SetElementHost
        /// <summary>
        /// Fill docking makes the host cover the panel in place of the 300 by 300 size set during
        /// layout setup. The view is attached here because InitializeComponent leaves Child null.
        /// </summary>
        public void SetElementHost()
        {
            LinkCollectionElementHost.Dock = DockStyle.Fill;
            LinkCollectionElementHost.BackColorTransparent = false;
            LinkCollectionElementHost.Child = LinkCollection;
            LinkCollectionElementHost.AutoSize = true;
        }
        #endregion

        #region LinkCollectionHost
        private void InitializeComponent()
        {
            this.LinkCollectionElementHost = new System.Windows.Forms.Integration.ElementHost();

            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.LinkCollectionElementHost);
            this.panel1.Size = new System.Drawing.Size(398, 380);
            // 
            // LinkCollectionElementHost
            // 
            this.LinkCollectionElementHost.BackColor = System.Drawing.Color.White;
            this.LinkCollectionElementHost.Location = new System.Drawing.Point(0, 0);
            this.LinkCollectionElementHost.Name = "LinkCollectionElementHost";
            this.LinkCollectionElementHost.Size = new System.Drawing.Size(300, 300);
            this.LinkCollectionElementHost.TabIndex = 0;
            this.LinkCollectionElementHost.Child = null;
            // 
            // LinkCollectionHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.DesignablesSizes = new int[0];
            this.Name = "LinkCollectionHost";
            this.Text = "LinkCollectionHost";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
